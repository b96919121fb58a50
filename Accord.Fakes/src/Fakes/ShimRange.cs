/*
 * Lets a test replace Range's equality and inequality operators and its implicit conversion to
 * DoubleRange with delegates of its own. The private constructor means only the static members are
 * usable. Each property that can only be set registers a detour under an operator's metadata name
 * with its exact parameter and return types. The behavior members cover Range members that have no
 * delegate.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for Range</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(Range))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of Range")]
    public sealed class ShimRange : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        
        /// <summary>
        /// Because this constructor is private, no ShimRange can be made, so every registration
        /// here covers all calls rather than one object.
        /// </summary>
        private ShimRange() : 
                base(typeof(Range))
        {
        }
        
        #region Static Accessors
        /// <summary>Sets shim behavior as to current</summary>
        public static void BehaveAsCurrent()
        {
            // Members without a delegate defer to whichever behavior is current at call time.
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
                // The behavior is attached to the Range type as a whole; there is no getter to
                // read it back.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Range), value);
            }
        }
        #endregion

        #region op_Equality(Range, Range)
        /// <summary>Sets the stub of Range.operator ==(Range, Range)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Range, Accord.Range, bool> EqualityOpRangeRange
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The delegate decides what r1 == r2 returns. It does not change !=, so the two
                // can disagree unless InequalityOpRangeRange is set to match.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Range), "op_Equality", typeof(bool), new System.Type[] {
                        typeof(Range),
                        typeof(Range)});
            }
        }
        #endregion
        #region op_Implicit(Range)
        /// <summary>Sets the stub of Range.operator DoubleRange(Range)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Range, Accord.DoubleRange> ImplicitOpRangeDoubleRange
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The implicit conversion to DoubleRange runs wherever a Range is used in place of
                // a DoubleRange, even with no cast written, so this delegate can run in code that
                // does not look like a conversion.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Range), "op_Implicit", typeof(DoubleRange), new System.Type[] {
                        typeof(Range)});
            }
        }
        #endregion
        #region op_Inequality(Range, Range)
        /// <summary>Sets the stub of Range.operator !=(Range, Range)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Range, Accord.Range, bool> InequalityOpRangeRange
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // This is registered separately from op_Equality and affects only expressions
                // written with !=.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Range), "op_Inequality", typeof(bool), new System.Type[] {
                        typeof(Range),
                        typeof(Range)});
            }
        }
        #endregion
        
    }
}
