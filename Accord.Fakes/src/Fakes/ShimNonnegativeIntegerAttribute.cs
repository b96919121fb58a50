using System;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.NonnegativeIntegerAttribute" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.NonnegativeIntegerAttribute))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NonnegativeIntegerAttribute")]
    public class ShimNonnegativeIntegerAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.NonnegativeIntegerAttribute>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonnegativeIntegerAttribute" /> class.
        /// </summary>
        public ShimNonnegativeIntegerAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonnegativeIntegerAttribute" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimNonnegativeIntegerAttribute(global::Accord.NonnegativeIntegerAttribute instance)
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
                // Covers every NonnegativeIntegerAttribute, including ones created when reflection
                // reads attributes.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.NonnegativeIntegerAttribute), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // Members without a delegate, here only the constructor, return to the real
            // implementation.
            ShimNonnegativeIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards, creating a NonnegativeIntegerAttribute, by new or through reflection,
            // throws NotImplementedException unless ConstructorInt32Int32 has a delegate.
            ShimNonnegativeIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonnegativeIntegerAttribute, int, int> ConstructorInt32Int32
        {
            // 20 pairs with the public-instance setter below; keep both in step.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance replaces the two-int constructor for all objects. The delegate
                // gets the object under construction, then both ints in order. The int, int array
                // selects the overload and must match it exactly.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonnegativeIntegerAttribute), null, ".ctor", typeof(void), new Type[] {
                                            typeof(int),
                                            typeof(int)});
            }
        }
    }
}
