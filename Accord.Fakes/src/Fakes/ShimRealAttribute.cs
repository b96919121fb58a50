/*
 * Lets a test replace the Maximum and Minimum getters and the two-double constructor of
 * RealAttribute at two scopes. Instance properties on a shim that wraps one object affect only
 * that object. The nested AllInstances class affects every RealAttribute. Instance delegates take
 * no arguments and are adapted to the runtime's form, which takes the object first; AllInstances
 * delegates receive the object directly. The behavior members cover members that have no delegate.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for RealAttribute</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(RealAttribute))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of RealAttribute")]
    public class ShimRealAttribute : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<RealAttribute>
    {
        
#region All Constructors
        /// <summary>Initializes a new instance of the<see cref="ShimRealAttribute" /> class.</summary>
		public ShimRealAttribute()
		{
		}
        
        /// <summary>Initializes a new instance of the<see cref="ShimRealAttribute" /> class.</summary>
        /// <param name="instance">Instance to shim</param>
		public ShimRealAttribute(RealAttribute instance): base(instance)
		{
		}
#endregion

#region All Instance Accessors
#region MaximumGet
        /// <summary>Sets the stub of RealAttribute.get_Maximum()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Double> MaximumGet
        {
            // Public instance binding on get_Maximum matches the SetShimPublicInstance call below.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Maximum", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Uncurrify turns the argument-free delegate into one that accepts the
                // RealAttribute and ignores it, and this.Instance limits the detour to the wrapped
                // object; for example, setting MaximumGet to () => 10 makes only that object
                // report a Maximum of 10.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<RealAttribute, System.Double>(), typeof(RealAttribute), this.Instance, "get_Maximum", typeof(System.Double), new System.Type[] {
                        });
            }
        }
        #endregion
        #region MinimumGet
        /// <summary>Sets the stub of RealAttribute.get_Minimum()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Double> MinimumGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Minimum", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // This works like MaximumGet but targets get_Minimum; the empty type array matches
                // a getter that takes no parameters.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<RealAttribute, System.Double>(), typeof(RealAttribute), this.Instance, "get_Minimum", typeof(System.Double), new System.Type[] {
                        });
            }
        }
        #endregion
#endregion

#region All Static Accessors
        /// <summary>Sets shim behavior as to current</summary>
        public static void BehaveAsCurrent()
        {
            // Members without a delegate defer to the behavior that is current at call time.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets shim behavior as to not implemented</summary>
        public static void BehaveAsNotImplemented()
        {
            // Members without a delegate report themselves as not implemented instead of running.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets shim behavior</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the RealAttribute type, so it reaches objects not
                // wrapped by any shim.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(RealAttribute), value);
            }
        }
        #region Constructor: RealAttribute(Double, Double)
        /// <summary>Sets the stub of RealAttribute(Double, Double)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.RealAttribute, double, double> ConstructorDoubleDouble
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The instance argument is null, so every construction through the double, double
                // overload runs the delegate with the new object and both values in place of the
                // real body.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(RealAttribute), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(double),
                        typeof(double)});
            }
        }
        #endregion
        /// <summary>
        /// AllInstances holds static properties whose detours cover every RealAttribute object, in
        /// contrast to the instance properties above.
        /// </summary>
        public static class AllInstances {
        #region MaximumGet
        /// <summary>Sets the stub of RealAttribute.get_Maximum()</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.RealAttribute, double> MaximumGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Maximum", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Passing null as the instance widens the detour to all objects, and the delegate
                // gets the object as its first argument, so it can still return a different
                // Maximum for each one.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(RealAttribute), null, "get_Maximum", typeof(double), new System.Type[] {
                        });
            }
        }
        #endregion
        #region MinimumGet
        /// <summary>Sets the stub of RealAttribute.get_Minimum()</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.RealAttribute, double> MinimumGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Minimum", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // This is the all-objects counterpart of MinimumGet; a delegate here applies
                // wherever no narrower shim covers the object.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(RealAttribute), null, "get_Minimum", typeof(double), new System.Type[] {
                        });
            }
        }
        #endregion
        }
#endregion
        
    }
}
