/*
 * Lets Fakes tests detour the constructors, the GetMessage and GetMessageString methods, and the
 * MessageLength getter of CommunicationBufferEventArgs. Constructor shims are static and
 * type-wide, and their delegate receives the object being built as its first argument. The
 * instance properties register a shim for only the object wrapped by this shim. They adapt a
 * parameterless delegate with Uncurrify into the instance-taking form that ShimRuntime expects.
 * The nested AllInstances class registers the same members for every object, passing a null
 * instance and taking the receiver explicitly in the delegate.
 */
namespace Accord.Fakes
{
    using Accord;
    using Accord.Compatibility;
    using Accord.Math;
    using Accord.Math.Distances;
    using Accord.Math.Geometry;
    using Accord.Math.Optimization;
    using Accord.Math.Optimization.Losses;
    using Accord.Math.Random;
    using Accord.Statistics;
    using Accord.Statistics.Distributions.Fitting;
    using Accord.Statistics.Distributions.Multivariate;
    using Accord.Websites;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    
    
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of CommunicationBufferEventArgs")]
    [ShimClass(typeof(CommunicationBufferEventArgs))]
    public class ShimCommunicationBufferEventArgs : ShimBase<CommunicationBufferEventArgs>
    {
        
        public ShimCommunicationBufferEventArgs()
        {
        }
        
        /// <summary>
        /// Wraps an existing object; the instance properties below then detour calls on that object
        /// only, through this.Instance.
        /// </summary>
        public ShimCommunicationBufferEventArgs(CommunicationBufferEventArgs instance) : 
                base(instance)
        {
        }
        
        public static void BehaveAsCurrent()
        {
            // Unshimmed members of CommunicationBufferEventArgs keep running their real code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        public static void BehaveAsNotImplemented()
        {
            // Unshimmed members throw instead of running.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        public static IShimBehavior Behavior
        {
            set
            {
                // Applies to the whole type, including members not listed in this class.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.CommunicationBufferEventArgs), value);
            }
        }
        
        /// <summary>
        /// Receives the object under construction plus the byte array, so a test can set it up
        /// without the real constructor running.
        /// </summary>
        public static FakesDelegates.Action<CommunicationBufferEventArgs, byte[]> ConstructorByteArray
        {
            [ShimMethod(".ctor", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // typeof(byte).MakeArrayType() describes byte[]; the null instance makes the
                // registration apply to every construction through this overload.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.CommunicationBufferEventArgs), null, ".ctor", typeof(void), new Type[] {
                            typeof(byte).MakeArrayType()});
            }
        }
        
        public static FakesDelegates.Action<CommunicationBufferEventArgs, byte[], int, int> ConstructorByteArrayInt32Int32
        {
            [ShimMethod(".ctor", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // byte[], int, int selects the three-argument constructor; the one-argument byte[]
                // constructor is registered separately and is not affected.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.CommunicationBufferEventArgs), null, ".ctor", typeof(void), new Type[] {
                            typeof(byte).MakeArrayType(),
                            typeof(int),
                            typeof(int)});
            }
        }
        
        public FakesDelegates.Func<byte[]> GetMessage
        {
            [ShimMethod("GetMessage", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // this.Instance limits the detour to the wrapped object. Uncurrify turns the
                // test's parameterless Func<byte[]> into one that takes a
                // CommunicationBufferEventArgs, the shape ShimRuntime needs. Type.EmptyTypes
                // selects the overload with no parameters.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<CommunicationBufferEventArgs, byte[]>(), typeof(global::Accord.CommunicationBufferEventArgs), this.Instance, "GetMessage", typeof(byte).MakeArrayType(), Type.EmptyTypes);
            }
        }
        
        public FakesDelegates.Func<string> GetMessageString
        {
            [ShimMethod("GetMessageString", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // Same pattern as GetMessage, with a string return type.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<CommunicationBufferEventArgs, string>(), typeof(global::Accord.CommunicationBufferEventArgs), this.Instance, "GetMessageString", typeof(string), Type.EmptyTypes);
            }
        }
        
        public FakesDelegates.Func<int> MessageLengthGet
        {
            [ShimMethod("get_MessageLength", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // A property getter is shimmed through its accessor method get_MessageLength.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<CommunicationBufferEventArgs, int>(), typeof(global::Accord.CommunicationBufferEventArgs), this.Instance, "get_MessageLength", typeof(int), Type.EmptyTypes);
            }
        }
        
        /// <summary>
        /// Static, type-wide counterparts of the instance properties; each passes a null instance,
        /// so the delegate runs for every object and gets that object as its first argument.
        /// </summary>
        public static class AllInstances
        {
            public static FakesDelegates.Func<CommunicationBufferEventArgs, byte[]> GetMessage
            {
                [ShimMethod("GetMessage", (int)(BindingFlags.Instance | BindingFlags.Public))]
                set
                {
                    // Per-object shims registered with this.Instance and this type-wide shim both
                    // target GetMessage; a test that sets both should not assume which one a given
                    // object uses.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.CommunicationBufferEventArgs), null, "GetMessage", typeof(byte).MakeArrayType(), Type.EmptyTypes);
                }
            }
            
            public static FakesDelegates.Func<CommunicationBufferEventArgs, string> GetMessageString
            {
                [ShimMethod("GetMessageString", (int)(BindingFlags.Instance | BindingFlags.Public))]
                set
                {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.CommunicationBufferEventArgs), null, "GetMessageString", typeof(string), Type.EmptyTypes);
                }
            }
            
            public static FakesDelegates.Func<CommunicationBufferEventArgs, int> MessageLengthGet
            {
                [ShimMethod("get_MessageLength", (int)(BindingFlags.Instance | BindingFlags.Public))]
                set
                {
                    // The delegate gets the receiver, so it can compute a length per object rather
                    // than return one constant.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.CommunicationBufferEventArgs), null, "get_MessageLength", typeof(int), Type.EmptyTypes);
                }
            }
        }
    }
}
