using System;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.NonpositiveAttribute" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.NonpositiveAttribute))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NonpositiveAttribute")]
    public class ShimNonpositiveAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.NonpositiveAttribute>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonpositiveAttribute" /> class.
        /// </summary>
        public ShimNonpositiveAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonpositiveAttribute" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimNonpositiveAttribute(global::Accord.NonpositiveAttribute instance)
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
                // Applies to every NonpositiveAttribute, including ones reflection creates when
                // reading attributes.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.NonpositiveAttribute), value);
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
            ShimNonpositiveAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards, creating a NonpositiveAttribute, whether by new or by reflection, throws
            // NotImplementedException unless ConstructorDoubleDouble has a delegate.
            ShimNonpositiveAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonpositiveAttribute, double, double> ConstructorDoubleDouble
        {
            // 20 pairs with the public-instance setter below; change them together.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance replaces the two-double constructor for every object. The
                // delegate gets the new object, then both doubles in declaration order. The array
                // must read double, double to hit this overload.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonpositiveAttribute), null, ".ctor", typeof(void), new Type[] {
                                            typeof(double),
                                            typeof(double)});
            }
        }
    }
}
