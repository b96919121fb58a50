/*
 * Lets Microsoft Fakes tests replace the static operators of ByteRange with delegates. The
 * operators covered are equality, inequality and the three implicit conversions to DoubleRange,
 * IntRange and Range. Each setter passes its delegate to ShimRuntime together with the target
 * type, the operator's name, its return type and its parameter types, and these four values pick
 * exactly one operator. Behavior decides what happens to ByteRange members that have no delegate
 * of their own, and BehaveAsCurrent and BehaveAsNotImplemented are shortcuts for its two common
 * settings.
 */
namespace Accord.Fakes
{
    using Accord;
    using Accord.Compatibility;
    using Accord.Math;
    using Accord.Math.Distances;
    using Accord.Math.Geometry;
    using Accord.Math.Optimization;
    using Accord.Math.Optimization.Losses;
    using Accord.Math.Random;
    using Accord.Statistics;
    using Accord.Statistics.Distributions.Fitting;
    using Accord.Statistics.Distributions.Multivariate;
    using Accord.Websites;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    
    
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of ByteRange")]
    [ShimClass(typeof(ByteRange))]
    public sealed class ShimByteRange : ShimBase
    {
        
        /// <summary>
        /// The constructor is private, so the class is used only through its static members; the
        /// base class is told which type it detours.
        /// </summary>
        private ShimByteRange() : 
                base(typeof(ByteRange))
        {
        }
        
        public static void BehaveAsCurrent()
        {
            // CurrentProxy makes members without a shim run their real ByteRange code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        public static void BehaveAsNotImplemented()
        {
            // NotImplemented makes any ByteRange member without its own shim throw when it is
            // called, which shows calls a test did not expect.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        public static IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the whole ByteRange type, so it covers every member
                // that has no delegate of its own, not just the members listed in this class.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.ByteRange), value);
            }
        }
        
        public static FakesDelegates.Func<global::Accord.ByteRange, global::Accord.ByteRange, bool> EqualityOpByteRangeByteRange
        {
            [ShimMethod("op_Equality", (int)(BindingFlags.Static | BindingFlags.Public))]
            set
            {
                // The name op_Equality, two ByteRange parameters and a bool return together
                // identify the == operator.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ByteRange), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::Accord.ByteRange),
                            typeof(global::Accord.ByteRange)});
            }
        }
        
        public static FakesDelegates.Func<global::Accord.ByteRange, global::Accord.DoubleRange> ImplicitOpByteRangeDoubleRange
        {
            [ShimMethod("op_Implicit", (int)(BindingFlags.Static | BindingFlags.Public))]
            set
            {
                // All three implicit conversions share the name op_Implicit and a single ByteRange
                // parameter, so only the return type passed here tells them apart. Passing
                // DoubleRange selects the conversion to DoubleRange; a wrong return type would
                // detour a different conversion.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ByteRange), "op_Implicit", typeof(global::Accord.DoubleRange), new Type[] {
                            typeof(global::Accord.ByteRange)});
            }
        }
        
        public static FakesDelegates.Func<global::Accord.ByteRange, global::Accord.IntRange> ImplicitOpByteRangeIntRange
        {
            [ShimMethod("op_Implicit", (int)(BindingFlags.Static | BindingFlags.Public))]
            set
            {
                // Same lookup as the DoubleRange conversion, with IntRange as the return type that
                // distinguishes this overload.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ByteRange), "op_Implicit", typeof(global::Accord.IntRange), new Type[] {
                            typeof(global::Accord.ByteRange)});
            }
        }
        
        public static FakesDelegates.Func<global::Accord.ByteRange, global::Accord.Range> ImplicitOpByteRangeRange
        {
            [ShimMethod("op_Implicit", (int)(BindingFlags.Static | BindingFlags.Public))]
            set
            {
                // Range as the return type selects the third op_Implicit overload.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ByteRange), "op_Implicit", typeof(global::Accord.Range), new Type[] {
                            typeof(global::Accord.ByteRange)});
            }
        }
        
        public static FakesDelegates.Func<global::Accord.ByteRange, global::Accord.ByteRange, bool> InequalityOpByteRangeByteRange
        {
            [ShimMethod("op_Inequality", (int)(BindingFlags.Static | BindingFlags.Public))]
            set
            {
                // op_Inequality is the != operator; shimming == does not change !=, so a test that
                // relies on both must set both.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ByteRange), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::Accord.ByteRange),
                            typeof(global::Accord.ByteRange)});
            }
        }
    }
}
