/*
 * Lets a test replace the two-int constructor of PositiveIntegerAttribute, or tie a shim to one
 * existing object of that type. The instance constructors exist for binding a shim to an object,
 * but no instance accessors are generated. The constructor property and the behavior members act
 * on the whole type.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for PositiveIntegerAttribute</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(PositiveIntegerAttribute))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of PositiveIntegerAttribute")]
    public class ShimPositiveIntegerAttribute : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<PositiveIntegerAttribute>
    {
        
#region All Constructors
        /// <summary>Initializes a new instance of the<see cref="ShimPositiveIntegerAttribute" /> class.</summary>
		public ShimPositiveIntegerAttribute()
		{
		}
        
        /// <summary>Initializes a new instance of the<see cref="ShimPositiveIntegerAttribute" /> class.</summary>
        /// <param name="instance">Instance to shim</param>
		public ShimPositiveIntegerAttribute(PositiveIntegerAttribute instance): base(instance)
		{
		}
#endregion

#region All Instance Accessors
#endregion

#region All Static Accessors
        /// <summary>Sets shim behavior as to current</summary>
        public static void BehaveAsCurrent()
        {
            // Members without a delegate are forwarded to the behavior that is current when they
            // are called.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets shim behavior as to not implemented</summary>
        public static void BehaveAsNotImplemented()
        {
            // Members without a delegate report themselves as not implemented, so any call the
            // test did not plan for shows up.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets shim behavior</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the PositiveIntegerAttribute type, not to a single
                // object.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(PositiveIntegerAttribute), value);
            }
        }
        #endregion

        #region Constructor: PositiveIntegerAttribute(Int32, Int32)
        /// <summary>Sets the stub of PositiveIntegerAttribute(Int32, Int32)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.PositiveIntegerAttribute, int, int> ConstructorInt32Int32
        {
            // The .ctor name with public instance binding ties this setter to a constructor.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The instance is null, so every construction through the int, int overload calls
                // the delegate with the new object and both integers instead of running the real
                // body; two int entries select exactly this overload.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(PositiveIntegerAttribute), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(int),
                        typeof(int)});
            }
        }
        #endregion
        
    }
}
