/*
 * Lets a test replace the two-double constructor of PositiveAttribute, or tie a shim to one
 * existing PositiveAttribute object. The instance constructors bind this shim to an object, but no
 * instance accessors are generated. The static constructor property and the behavior members act
 * on the type as a whole.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for PositiveAttribute</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(PositiveAttribute))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of PositiveAttribute")]
    public class ShimPositiveAttribute : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<PositiveAttribute>
    {
        
#region All Constructors
        /// <summary>Initializes a new instance of the<see cref="ShimPositiveAttribute" /> class.</summary>
		public ShimPositiveAttribute()
		{
		}
        
        /// <summary>Initializes a new instance of the<see cref="ShimPositiveAttribute" /> class.</summary>
        /// <param name="instance">Instance to shim</param>
		public ShimPositiveAttribute(PositiveAttribute instance): base(instance)
		{
		}
#endregion

#region All Instance Accessors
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
            // Members without a delegate report themselves as not implemented rather than running
            // their real code.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets shim behavior</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the PositiveAttribute type, so it reaches every
                // instance, not only an object wrapped by this shim.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(PositiveAttribute), value);
            }
        }
        #endregion

        #region Constructor: PositiveAttribute(Double, Double)
        /// <summary>Sets the stub of PositiveAttribute(Double, Double)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.PositiveAttribute, double, double> ConstructorDoubleDouble
        {
            // The attribute marks this setter as the replacement for a public instance
            // constructor.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Passing null as the instance makes the detour apply to every construction. The
                // delegate receives the new object and both doubles in place of the real
                // constructor body, so any state that body would set stays at its default unless
                // the delegate sets it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(PositiveAttribute), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(double),
                        typeof(double)});
            }
        }
        #endregion
        
    }
}
