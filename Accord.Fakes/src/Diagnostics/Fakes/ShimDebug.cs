/*
 * Lets a test replace Accord.Diagnostics.Debug.Assert(bool, string) with its own delegate while a
 * shims context is active. It also chooses what the other Debug members do when they have no
 * detour. The shim is used only through static members, because detours and behaviour are attached
 * to the type rather than to an instance.
 */
using Accord.Diagnostics;

namespace Accord.Diagnostics.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    #pragma warning disable 1591

    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.Diagnostics.Debug))]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.StyleCop.CSharp.LayoutRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName")]
    [DebuggerDisplay("Shim of Debug")]
    [DebuggerNonUserCode]
    public sealed class ShimDebug : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// Private, so no shim object is created from outside; the base receives only the type.
        /// </summary>
        private ShimDebug() 
            : base(typeof(global::Accord.Diagnostics.Debug))
        {     
        }

        public static void BehaveAsCurrent()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        public static void BehaveAsNotImplemented()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.Diagnostics.Debug), value);
            }
        }



        /// <summary>
        /// Detours the Assert overload that takes a bool and a string. A test can, for example,
        /// record failed conditions instead of letting Assert act on them.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<bool,string> AssertBooleanString
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Assert", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Diagnostics.Debug), "Assert", typeof(void), new System.Type[]{typeof(bool), typeof(string)});
            }
        }

    }
}
