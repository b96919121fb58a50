/*
 * Lets Fakes tests detour the three public constructors of ConnectionFailedException. It can also
 * redirect the wrapped exception's ISerializable members to another object. The constructor shims
 * are static and type-wide; each is told apart by its parameter list: none, a string, or a string
 * plus an inner exception. An instance shim wraps one exception object, and Bind then attaches an
 * ISerializable implementation to that object.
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
    [DebuggerDisplay("Shim of ConnectionFailedException")]
    [ShimClass(typeof(ConnectionFailedException))]
    public class ShimConnectionFailedException : ShimBase<ConnectionFailedException>
    {
        
        public ShimConnectionFailedException()
        {
        }
        
        /// <summary>
        /// Wraps an existing exception so that Bind applies to that object.
        /// </summary>
        public ShimConnectionFailedException(ConnectionFailedException instance) : 
                base(instance)
        {
        }
        
        public static void BehaveAsCurrent()
        {
            // Unshimmed members run their real code.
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
                // The behavior covers every ConnectionFailedException member that has no delegate
                // of its own.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.ConnectionFailedException), value);
            }
        }
        
        /// <summary>
        /// Calls made through the ISerializable interface on the wrapped exception are routed to
        /// target. The method returns this so that calls can be chained.
        /// </summary>
        public ShimConnectionFailedException Bind(System.Runtime.Serialization.ISerializable target)
        {
            // A null target is rejected before anything is registered, so a failed call leaves the
            // shim unchanged.
            if ((target == null)) {
                throw new System.ArgumentNullException("target");
            }
            ShimRuntime.Bind<global::Accord.ConnectionFailedException, ShimConnectionFailedException, System.Runtime.Serialization.ISerializable>(this, target);
            return this;
        }
        
        public static FakesDelegates.Action<ConnectionFailedException> Constructor
        {
            [ShimMethod(".ctor", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // Type.EmptyTypes selects the parameterless constructor; the delegate gets the
                // exception under construction.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.ConnectionFailedException), null, ".ctor", typeof(void), Type.EmptyTypes);
            }
        }
        
        public static FakesDelegates.Action<ConnectionFailedException, string> ConstructorString
        {
            [ShimMethod(".ctor", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // A single string parameter selects this constructor.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.ConnectionFailedException), null, ".ctor", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        public static FakesDelegates.Action<ConnectionFailedException, string, System.Exception> ConstructorStringException
        {
            [ShimMethod(".ctor", (int)(BindingFlags.Instance | BindingFlags.Public))]
            set
            {
                // string plus System.Exception selects the two-argument constructor; the other two
                // constructors keep their own registrations.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.ConnectionFailedException), null, ".ctor", typeof(void), new Type[] {
                            typeof(string),
                            typeof(System.Exception)});
            }
        }
    }
}
