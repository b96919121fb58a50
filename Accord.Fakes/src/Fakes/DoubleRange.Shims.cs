using Accord;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Instances;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;

namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="T:Accord.DoubleRange" />.
    /// </summary>
    [ShimClass(typeof(DoubleRange))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of DoubleRange")]
    public sealed class ShimDoubleRange : ShimBase
    {
        /// <summary>
        /// The constructor is private, so no instance is ever created. The setters below are static
        /// and apply to every DoubleRange.
        /// </summary>
        private ShimDoubleRange() : base(typeof(DoubleRange))
        {
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DoubleRange" /> to have their logic from their pex stubs.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            ShimDoubleRange.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DoubleRange" /> to throw <see cref="T:System.NotImplementedException" />.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimDoubleRange.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the behavior of shimmed methods of <see cref="T:Accord.DoubleRange" />.
        /// </summary>
        public static IShimBehavior Behavior {
            // The behaviour attaches to the whole type, so both operators below are affected
            // together.
            set { ShimBehaviors.AttachToType(typeof(DoubleRange), value); }
        }

        /// <summary>Sets the shim type delegate for EqualityOpDoubleRangeDoubleRange.</summary>
        public static FakesDelegates.Func<DoubleRange, DoubleRange, bool> EqualityOpDoubleRangeDoubleRange
        {
            [ShimMethod("op_Equality", 24)]
            set
            {
                // Equality and inequality are separate registrations. If a test sets only this
                // one, != still follows the type's current behaviour and may disagree with ==.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoubleRange), "op_Equality", typeof(bool), typeof(DoubleRange), typeof(DoubleRange));
            }
        }

        /// <summary>Sets the shim type delegate for InequalityOpDoubleRangeDoubleRange.</summary>
        public static FakesDelegates.Func<DoubleRange, DoubleRange, bool> InequalityOpDoubleRangeDoubleRange
        {
            [ShimMethod("op_Inequality", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoubleRange), "op_Inequality", typeof(bool), typeof(DoubleRange), typeof(DoubleRange));
            }
        }
    }
}
