using System;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.InterlockedEx" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.InterlockedEx))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of InterlockedEx")]
    public class ShimInterlockedEx : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.InterlockedEx>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimInterlockedEx" /> class.
        /// </summary>
        public ShimInterlockedEx()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimInterlockedEx" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimInterlockedEx(global::Accord.InterlockedEx instance)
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
            // Write-only: the behavior in force cannot be read back from here.
            set
            {
                // Covers the static Add and Increment as well as the constructor, for all callers
                // at once.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.InterlockedEx), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // Restores the real arithmetic for any member that has no delegate of its own.
            ShimInterlockedEx.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards Add and Increment throw NotImplementedException unless their delegates
            // are set. Any library path that uses them then fails in the test.
            ShimInterlockedEx.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref0Func3<double, double, double> AddDoubleRefDouble
        {
            // Static method, so no instance is passed. The delegate sees only the method's own
            // arguments.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Add", 24)]
            set
            {
                // MakeByRefType is needed because the first parameter is passed by ref; plain
                // typeof(double) would describe a by-value signature instead. The delegate
                // receives the caller's storage location, so it changes the caller's variable only
                // if it writes to that parameter.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.InterlockedEx), "Add", typeof(double), new Type[] {
                                            typeof(double).MakeByRefType(),
                                            typeof(double)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.InterlockedEx> Constructor
        {
            // Parameterless constructor, hence the empty Type array below.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance replaces the constructor for every InterlockedEx created while
                // the shim is set.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.InterlockedEx), null, ".ctor", typeof(void), new Type[0]);
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<double, double> IncrementDoubleRef
        {
            // The single parameter is by ref, so the delegate can update the caller's variable as
            // well as return a value.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Increment", 24)]
            set
            {
                // One by-ref double. The array must match it exactly to select this overload.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.InterlockedEx), "Increment", typeof(double), new Type[] {
                                            typeof(double).MakeByRefType()});
            }
        }
    }
}
