using System;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.NonpositiveIntegerAttribute" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.NonpositiveIntegerAttribute))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NonpositiveIntegerAttribute")]
    public class ShimNonpositiveIntegerAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.NonpositiveIntegerAttribute>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonpositiveIntegerAttribute" /> class.
        /// </summary>
        public ShimNonpositiveIntegerAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonpositiveIntegerAttribute" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimNonpositiveIntegerAttribute(global::Accord.NonpositiveIntegerAttribute instance)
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
                // Covers every NonpositiveIntegerAttribute, including ones created when reflection
                // reads attributes.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.NonpositiveIntegerAttribute), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // Members without a delegate, here only the constructor, go back to the real
            // implementation.
            ShimNonpositiveIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards, creating a NonpositiveIntegerAttribute, by new or through reflection,
            // throws NotImplementedException unless ConstructorInt32Int32 has a delegate.
            ShimNonpositiveIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonpositiveIntegerAttribute, int, int> ConstructorInt32Int32
        {
            // 20 pairs with the public-instance setter below; keep both consistent.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance replaces the two-int constructor for all objects. The delegate
                // receives the new object, then both ints in declaration order. The int, int array
                // must match exactly to select this overload.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonpositiveIntegerAttribute), null, ".ctor", typeof(void), new Type[] {
                                            typeof(int),
                                            typeof(int)});
            }
        }
    }
}
