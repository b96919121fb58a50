using System;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.IntRange" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.IntRange))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of IntRange")]
    public sealed class ShimIntRange : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimIntRange" /> class.
        /// </summary>
        private ShimIntRange()
            : base(typeof(global::Accord.IntRange))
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
            // Write-only, like the other Behavior setters.
            set
            {
                // The constructor is private and the class derives from the non-generic ShimBase,
                // so no ShimIntRange object exists. Only these static operator shims are
                // available.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.IntRange), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // Operators without a delegate go back to the real IntRange code.
            ShimIntRange.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards ==, !=, and both implicit conversions throw NotImplementedException
            // unless their delegates are set.
            ShimIntRange.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntRange, global::Accord.IntRange, bool> EqualityOpIntRangeIntRange
        {
            // == and != are shimmed separately. Setting only one can make a == b and a != b both
            // true, or both false, in the same test.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", 24)]
            set
            {
                // The order of the two IntRange entries matches the delegate's argument order:
                // left operand, then right.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntRange), "op_Equality", typeof(bool), new Type[] {
                                            typeof(global::Accord.IntRange),
                                            typeof(global::Accord.IntRange)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntRange, global::Accord.DoubleRange> ImplicitOpIntRangeDoubleRange
        {
            // op_Implicit appears twice with the same parameter type. Only the return type tells
            // the two apart.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", 24)]
            set
            {
                // The DoubleRange return type passed here is what separates this overload from the
                // Range conversion below.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntRange), "op_Implicit", typeof(global::Accord.DoubleRange), new Type[] {
                                            typeof(global::Accord.IntRange)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntRange, global::Accord.Range> ImplicitOpIntRangeRange
        {
            // Counterpart of ImplicitOpIntRangeDoubleRange: same input, Range result.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", 24)]
            set
            {
                // Passing typeof(global::Accord.Range) as the return type selects this conversion
                // and not the DoubleRange one.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntRange), "op_Implicit", typeof(global::Accord.Range), new Type[] {
                                            typeof(global::Accord.IntRange)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntRange, global::Accord.IntRange, bool> InequalityOpIntRangeIntRange
        {
            // Keep this consistent with EqualityOpIntRangeIntRange when both are shimmed. The real
            // != is not rerouted through a shimmed ==.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", 24)]
            set
            {
                // Both operands are IntRange, listed in the delegate's argument order.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntRange), "op_Inequality", typeof(bool), new Type[] {
                                            typeof(global::Accord.IntRange),
                                            typeof(global::Accord.IntRange)});
            }
        }
    }
}
