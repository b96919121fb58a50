/*
 * Lets a test replace the static method PolishExpression.Evaluate with a delegate, so code under
 * test gets a chosen number back instead of running the real evaluation. The only constructor is
 * private, so everything here is static: one property that can only be set registers the detour,
 * and the behavior members decide what happens to the type's other members.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for PolishExpression</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(PolishExpression))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of PolishExpression")]
    public sealed class ShimPolishExpression : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        
        /// <summary>
        /// Being private, this constructor keeps anyone from creating a ShimPolishExpression, so
        /// PolishExpression has no per-object shims.
        /// </summary>
        private ShimPolishExpression() : 
                base(typeof(PolishExpression))
        {
        }
        
        #region Static Accessors
        /// <summary>Sets shim behavior as to current</summary>
        public static void BehaveAsCurrent()
        {
            // Members without a delegate defer to whichever behavior is current when they are
            // called.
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
                // The behavior is attached to the whole PolishExpression type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(PolishExpression), value);
            }
        }
        #endregion

        #region Evaluate(String, double[])
        /// <summary>Sets the stub of PolishExpression.Evaluate(String, Double[])</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, double[], double> EvaluateStringDoubleArray
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Evaluate", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The delegate receives the expression string and the double array the caller
                // passed, and its return value becomes the result of Evaluate; the string and
                // double[] types must match the real overload for the runtime to select it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(PolishExpression), "Evaluate", typeof(double), new System.Type[] {
                        typeof(string),
                        typeof(double[])});
            }
        }
        #endregion
        
    }
}
