namespace Microsoft.QualityTools.Testing.Fakes.Delegates
{
    using System;
    
    
    /// <summary>Modified delegate types for the method</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class AccordDelegates
    {
        /// <summary>Delegate with three parameters, the second one an out parameter</summary>
        /// <typeparam name="T0">Parameter type</typeparam>
        /// <typeparam name="TOut1">Parameter type</typeparam>
        /// <typeparam name="T2">Parameter type</typeparam>
        public delegate void Out1Action3<T0, TOut1, T2>(T0 obj, out TOut1 bytes, T2 compression);
        
        /// <summary>Delegate with three parameters, the second one an out parameter, and a result</summary>
        /// <typeparam name="T0">Parameter type</typeparam>
        /// <typeparam name="TOut1">Parameter type</typeparam>
        /// <typeparam name="T2">Parameter type</typeparam>
        /// <typeparam name="R">Result type</typeparam>
        public delegate R Out1Func4<T0, TOut1, T2, R>(T0 input, out TOut1 decision, T2 result);

        /// <summary>Delegate with two parameters, the first one a ref parameter</summary>
        /// <typeparam name="TRef0">Parameter type</typeparam>
        /// <typeparam name="T1">Parameter type</typeparam>
        public delegate void Ref0Action2<TRef0, T1>(ref TRef0 node, T1 priority);
        
        /// <summary>Delegate with two parameters, the first one a ref parameter, and a result</summary>
        /// <typeparam name="TRef0">Parameter type</typeparam>
        /// <typeparam name="T1">Parameter type</typeparam>
        /// <typeparam name="R">Result type</typeparam>
        public delegate R Ref0Func3<TRef0, T1, R>(ref TRef0 location1, T1 value);

        /// <summary>Delegate with three parameters, the second one a ref parameter</summary>
        /// <typeparam name="T0">Parameter type</typeparam>
        /// <typeparam name="TRef1">Parameter type</typeparam>
        /// <typeparam name="T2">Parameter type</typeparam>
        public delegate void Ref1Action3<T0, TRef1, T2>(T0 @this, ref TRef1 node, T2 priority);

        /// <summary>Delegate with three parameters, the second one a ref parameter, and a result</summary>
        /// <typeparam name="T0">Parameter type</typeparam>
        /// <typeparam name="TRef1">Parameter type</typeparam>
        /// <typeparam name="T2">Parameter type</typeparam>
        /// <typeparam name="R">Result type</typeparam>
        public delegate R Ref1Func4<T0, TRef1, T2, R>(T0 input, ref TRef1 decision, T2 result);
    }
}
