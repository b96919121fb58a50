/*
 * Lets a test replace the constructors of NotConnectedException with delegates of its own, and
 * bind a shim to one existing object through its ISerializable implementation. Each static
 * property can only be set. Assigning a delegate registers it with the Fakes shim runtime for the
 * one constructor whose parameter list the property names. The behavior members decide what
 * happens to members that have no delegate. No instance accessors exist, so the only per-object
 * shimming this class offers is the Bind call.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for NotConnectedException</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(NotConnectedException))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of NotConnectedException")]
    public class ShimNotConnectedException : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<NotConnectedException>
    {
        
#region All Constructors
        /// <summary>Initializes a new instance of the<see cref="ShimNotConnectedException" /> class.</summary>
		public ShimNotConnectedException()
		{
		}
        
        /// <summary>Initializes a new instance of the<see cref="ShimNotConnectedException" /> class.</summary>
        /// <param name="instance">Instance to shim</param>
		public ShimNotConnectedException(NotConnectedException instance): base(instance)
		{
		}
#endregion

#region All Instance Accessors
#endregion

#region All Static Accessors
        /// <summary>Sets shim behavior as to current</summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy hands any member without its own delegate to the Fakes current-behavior
            // proxy, so the outcome depends on whichever behavior is current when the call
            // happens.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets shim behavior as to not implemented</summary>
        public static void BehaveAsNotImplemented()
        {
            // With NotImplemented, a call to a member left without a delegate reports itself as
            // not implemented instead of running code, so an unplanned call shows up in the test.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets shim behavior</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the NotConnectedException type as a whole, not to
                // one object, so it also reaches objects this shim never wrapped; with no getter,
                // the choice cannot be read back here.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(NotConnectedException), value);
            }
        }
        #endregion

        #region Attach/detach
        /// <summary>Attaches the shim to instance specified</summary>
        /// <param name="target">Instance to attach</param>
        /// <returns>Current shim</returns>
        public ShimNotConnectedException Bind(ISerializable target)
        {
            // Casting to object makes this a plain reference comparison, so no equality operator
            // on the target's type can change the result of the null check.
            if (((object)(target)) == null)
            {
                // Throwing here stops a null target before it reaches the shim runtime.
                throw new global::System.ArgumentNullException("target");
            }
            // The three type arguments name the shimmed type, this shim type and the interface
            // whose implementation on the target gets rerouted; returning this lets a test chain
            // further setup onto the call.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<NotConnectedException, ShimNotConnectedException, System.Runtime.Serialization.ISerializable>(this, target);
            return this;
        }
        #endregion

        #region Constructor: NotConnectedException()
        /// <summary>Sets the stub of NotConnectedException()</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.NotConnectedException> Constructor
        {
            // The metadata name .ctor, together with public instance binding, is how the runtime
            // ties this setter to a constructor rather than to an ordinary method.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The instance argument is null, so the delegate runs for every object built with
                // the parameterless constructor; the delegate receives the new object, and the
                // empty type array picks the overload that takes no arguments.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NotConnectedException), null, ".ctor", typeof(void), new System.Type[0]);
            }
        }
        #endregion
        
        #region Constructor: NotConnectedException(SerializationInfo, StreamingContext)
        /// <summary>Sets the stub of NotConnectedException(SerializationInfo, StreamingContext)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.NotConnectedException, System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The two types select the serialization constructor; the delegate receives the
                // object being rebuilt together with the SerializationInfo and StreamingContext
                // the caller passed.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NotConnectedException), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(System.Runtime.Serialization.SerializationInfo),
                        typeof(System.Runtime.Serialization.StreamingContext)});
            }
        }
        #endregion
        
        #region Constructor: NotConnectedException(String)
        /// <summary>Sets the stub of NotConnectedException(String)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.NotConnectedException, string> ConstructorString
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Only the single-string overload matches this array, so a delegate set here
                // leaves the string-and-exception constructor running its real code.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NotConnectedException), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(string)});
            }
        }
        #endregion
        
        #region Constructor: NotConnectedException(String, Exception)
        /// <summary>Sets the stub of NotConnectedException(String, Exception)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.NotConnectedException, string, System.Exception> ConstructorStringException
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The array must list string and then Exception in that order; any other list
                // would not name this overload.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(NotConnectedException), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(string),
                        typeof(System.Exception)});
            }
        }
        #endregion
        
    }
}
