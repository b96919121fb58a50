using System;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.NegativeIntegerAttribute" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.NegativeIntegerAttribute))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NegativeIntegerAttribute")]
    public class ShimNegativeIntegerAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.NegativeIntegerAttribute>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNegativeIntegerAttribute" /> class.
        /// </summary>
        public ShimNegativeIntegerAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNegativeIntegerAttribute" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimNegativeIntegerAttribute(global::Accord.NegativeIntegerAttribute instance)
            : base(instance)
        {
        }

        /// <summary>
        /// Gets or sets the behavior of the shim.
        /// </summary>
        /// <value>
        /// A reference to an object that represents the behavior of the shim. The default behavior is to use the original method. 
        /// This property can be set to <see cref="ShimBehaviors.NotImplemented" /> or <see cref="ShimBehaviors.CurrentProxy" />.
        /// </value>
        /// <remarks>The behavior of the shim applies to all methods and constructors of all instances of the class, except for overloads that have a shim delegate specified for them. For the default shim behavior, see <see cref="ShimBehaviors.Current" />.</remarks>
        /// <seealso cref="ShimBehaviors" />
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // Write-only; the behavior in force cannot be read back.
            set
            {
                // Covers every NegativeIntegerAttribute, including ones created when reflection
                // reads attributes.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.NegativeIntegerAttribute), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // Members with no delegate, here only the constructor, run the real code again.
            ShimNegativeIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards, creating a NegativeIntegerAttribute by new or by reflection throws
            // NotImplementedException unless ConstructorInt32Int32 has a delegate.
            ShimNegativeIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NegativeIntegerAttribute, int, int> ConstructorInt32Int32
        {
            // 20 pairs with the public-instance setter below; change neither alone.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance replaces the two-int constructor for all objects. The delegate
                // gets the new object, then both ints in order. The int, int array is what selects
                // this overload over any other.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NegativeIntegerAttribute), null, ".ctor", typeof(void), new Type[] {
                                            typeof(int),
                                            typeof(int)});
            }
        }
    }
}
