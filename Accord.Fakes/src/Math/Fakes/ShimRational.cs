#pragma warning disable 1591

namespace Accord.Math.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;
    using System.Linq;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System.Runtime.CompilerServices;
    using Accord.Math;
    using global::System;

    /// <summary>
    ///     Shim type for <see cref="Accord.Math.Rational" />.
    /// </summary>
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.Math.Rational))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of Rational")]
    public sealed class ShimRational : ShimBase
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ShimRational" /> class.
        /// </summary>
        private ShimRational() : base(typeof(global::Accord.Math.Rational))
        {
        }

        #endregion
        #region Methods

        /// <summary>
        ///     Assigns the 'Current' behavior to all shimmed methods of the type.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy forwards each shimmed call that has no delegate of its own to whatever
            // ShimBehaviors.Current holds at the moment of the call. A test that later changes
            // that global behaviour also changes what these members do.
            Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        ///     Assigns the 'NotImplemented' behavior to all shimmed methods of the type.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // With this behaviour, any shimmed member of Rational that has no delegate throws when
            // called. A test then fails loudly instead of quietly running the real arithmetic for
            // a case it forgot to set up.
            Behavior = ShimBehaviors.NotImplemented;
        }

        #endregion
        #region Properties

        /// <summary>
        ///     Sets the shim behavior.
        /// </summary>
        public static IShimBehavior Behavior
        {
            // The property is write-only, so a test cannot read back which behaviour is attached.
            // Keep your own reference if it has to be restored later.
            set
            {
                // The behaviour is attached to typeof(Rational) as a whole. It covers every
                // shimmed member that has no delegate set through the properties below, while
                // members with their own delegate keep using it. Like every shim here, it only
                // applies while a ShimsContext is open and is dropped when that context is
                // disposed.
                ShimBehaviors.AttachToType(typeof(global::Accord.Math.Rational), value);
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Abs of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational> AbsRational
        {
            // The second attribute argument is a BindingFlags mask. 24 is Static (8) | Public (16)
            // and pairs with SetShimPublicStatic. Members marked 40 are Static (8) | NonPublic
            // (32) and pair with SetShimNonPublicStatic. If one side changes without the other,
            // the attribute and the actual lookup disagree.
            [ShimMethod("Abs", 24)]
            set
            {
                // The target is found by metadata name, return type and exact parameter types, not
                // by a compiled reference. A rename or signature change in Rational is therefore
                // not caught by the compiler here and only shows up when a test sets this
                // property.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Abs", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Addition of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational> AdditionOpRationalRational
        {
            // "op_Addition" is the CLR name of the binary + operator. The delegate receives the
            // left operand first, then the right. Compound a += b lowers to the same call, so it
            // is redirected too.
            [ShimMethod("op_Addition", 24)]
            set
            {
                // The Type array order must match the declared parameter order. Both are Rational
                // here, so a swap would go unnoticed, but for mixed signatures it would bind
                // nothing.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Addition", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Decrement of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational> DecrementOpRational
        {
            // Prefix and postfix -- both call op_Decrement. For postfix, the compiler itself keeps
            // the old value. The delegate only has to return the decremented value and cannot tell
            // which form was used.
            [ShimMethod("op_Decrement", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Decrement", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method DivRem of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational, global::System.Int32> DivRemRationalRationalRationalOut
        {
            // In OutFunc the last type argument is the return type, and the one before it is the
            // out parameter. So <Rational, Rational, Rational, Int32> means two Rational inputs,
            // one out Rational, and an int result. The delegate must assign the out value on every
            // path.
            [ShimMethod("DivRem", 24)]
            set
            {
                // MakeByRefType is needed because the out parameter's metadata type is Rational&.
                // A plain typeof(Rational) in that slot would match no method.
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "DivRem", typeof(int), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Division of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational> DivisionOpRationalRational
        {
            // While this delegate is set, the real division never runs. Whatever Rational does
            // with a zero divisor is bypassed, and the delegate decides the result for that case
            // too.
            [ShimMethod("op_Division", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Division", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Equality of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::System.Boolean> EqualityOpRationalRational
        {
            // Shimming == does not change !=. op_Inequality is a separate method with its own
            // property, so a test relying on both operators must set both to keep them consistent
            // with each other.
            [ShimMethod("op_Equality", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Equality", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Decimal, global::Accord.Math.Rational> ExplicitOpDecimalRational
        {
            // This is the decimal-to-Rational direction of op_Explicit, selected by the single
            // decimal parameter. It runs for an explicit (Rational) cast of a decimal value.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Decimal)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double, global::Accord.Math.Rational> ExplicitOpDoubleRational
        {
            // Every op_Explicit overload shares one name. For conversions into Rational, the
            // parameter type (double here) is what picks the overload.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Double)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Byte> ExplicitOpRationalByte
        {
            // All Rational-to-primitive conversions have the same parameter list {Rational}. Only
            // the return type argument (byte here) tells these op_Explicit overloads apart, so it
            // must name the target type exactly. The same rule holds for every conversion down to
            // UInt64.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(byte), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Decimal> ExplicitOpRationalDecimal
        {
            // This is the decimal target type. It is a different method from the
            // decimal-to-Rational conversion above, even though both are named op_Explicit.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(global::System.Decimal), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Double> ExplicitOpRationalDouble
        {
            // This is the double target type. An explicit (double) cast on a Rational goes through
            // this delegate while it is set.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(global::System.Double), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Int16> ExplicitOpRationalInt16
        {
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(short), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Int32> ExplicitOpRationalInt32
        {
            // This is the int target type. Round also produces an int from a Rational but is its
            // own method, so shimming one leaves the other running real code.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(int), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Int64> ExplicitOpRationalInt64
        {
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(long), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.SByte> ExplicitOpRationalSByte
        {
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(sbyte), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Single> ExplicitOpRationalSingle
        {
            // For a float target, the return type argument is typeof(float), the same type as
            // System.Single in the delegate signature.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(float), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.UInt16> ExplicitOpRationalUInt16
        {
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(ushort), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.UInt32> ExplicitOpRationalUInt32
        {
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(uint), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.UInt64> ExplicitOpRationalUInt64
        {
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(ulong), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Explicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single, global::Accord.Math.Rational> ExplicitOpSingleRational
        {
            // This is the Single-to-Rational direction. It is selected by the float parameter, so
            // casts of double or decimal values are not affected.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Explicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Single)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method FnvCombine of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[], global::System.Int32> FnvCombineInt32Array
        {
            // FnvCombine is non-public, hence the 40 mask and SetShimNonPublicStatic. Tests cannot
            // call it directly; the shim changes it only for its callers inside the library. The
            // delegate receives its values as one int array and returns one int.
            [ShimMethod("FnvCombine", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "FnvCombine", typeof(global::System.Int32), new Type[] {typeof(global::System.Int32[])});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method FromDecimal of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Decimal, global::System.Decimal, global::Accord.Math.Rational> FromDecimalDecimalDecimal
        {
            // The delegate takes the two decimal arguments in the order the method declares them,
            // matching the Type array.
            [ShimMethod("FromDecimal", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "FromDecimal", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Decimal), typeof(global::System.Decimal)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method FromDouble of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double, global::System.Double, global::Accord.Math.Rational> FromDoubleDoubleDouble
        {
            // Same shape as FromDecimal, but with double parameters. The two are separate methods,
            // and each needs its own delegate.
            [ShimMethod("FromDouble", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "FromDouble", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Double), typeof(global::System.Double)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method FromDoubleWithMaxDenominator of
        ///     Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double, global::System.Int32, global::System.Double, global::Accord.Math.Rational> FromDoubleWithMaxDenominatorDoubleInt32Double
        {
            // The parameter order is double, int, double. The delegate's type arguments and the
            // Type array both follow it, and the last Func argument, Rational, is the return type.
            [ShimMethod("FromDoubleWithMaxDenominator", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "FromDoubleWithMaxDenominator", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Double), typeof(global::System.Int32), typeof(global::System.Double)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Gcd of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32, global::System.Int32, global::System.Int32> GcdInt32Int32
        {
            // Gcd and Lcm each have an int and a long overload, told apart only by the Type array.
            // Shimming one width leaves the other running real code. Both are non-public (mask
            // 40).
            [ShimMethod("Gcd", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "Gcd", typeof(int), new Type[] {typeof(global::System.Int32), typeof(global::System.Int32)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Gcd of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int64, global::System.Int64, global::System.Int64> GcdInt64Int64
        {
            // This is the 64-bit Gcd. Calls with long arguments reach this overload, not the Int32
            // one above.
            [ShimMethod("Gcd", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "Gcd", typeof(long), new Type[] {typeof(global::System.Int64), typeof(global::System.Int64)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_GreaterThan of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::System.Boolean> GreaterThanOpRationalRational
        {
            // > is its own method. Shimming it does not make >=, < or <= agree with it; each has a
            // separate property.
            [ShimMethod("op_GreaterThan", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_GreaterThan", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_GreaterThanOrEqual of
        ///     Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::System.Boolean> GreaterThanOrEqualOpRationalRational
        {
            // >= is separate from both > and ==. A test that fakes ordering should set every
            // comparison operator the code under test uses.
            [ShimMethod("op_GreaterThanOrEqual", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_GreaterThanOrEqual", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Byte, global::Accord.Math.Rational> ImplicitOpByteRational
        {
            // Implicit conversions run without a cast in the source. Once this is set, every byte
            // silently converted to Rational goes through the delegate.
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(byte)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.SByte, global::Accord.Math.Rational> ImplicitOpSByteRational
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(sbyte)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int16, global::Accord.Math.Rational> ImplicitOpInt16Rational
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(short)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32, global::Accord.Math.Rational> ImplicitOpInt32Rational
        {
            // A plain C# integer literal is an int. So Rational r = 3; or passing 3 where a
            // Rational is expected calls this Int32 overload, not the Int64 one.
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(int)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int64, global::Accord.Math.Rational> ImplicitOpInt64Rational
        {
            // A long argument binds here, not to the Int32 overload. A test faking integer
            // conversion may need both if the code under test mixes widths.
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(long)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.UInt16, global::Accord.Math.Rational> ImplicitOpUInt16Rational
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(ushort)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.UInt32, global::Accord.Math.Rational> ImplicitOpUInt32Rational
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(uint)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Implicit of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.UInt64, global::Accord.Math.Rational> ImplicitOpUInt64Rational
        {
            // This is the unsigned 64-bit source. It is selected by typeof(ulong) and independent
            // of the signed Int64 overload.
            [ShimMethod("op_Implicit", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Implicit", typeof(global::Accord.Math.Rational), new Type[] {typeof(ulong)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Increment of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational> IncrementOpRational
        {
            // Like op_Decrement, both prefix and postfix ++ call this one method. The delegate
            // returns only the incremented value.
            [ShimMethod("op_Increment", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Increment", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Inequality of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::System.Boolean> InequalityOpRationalRational
        {
            [ShimMethod("op_Inequality", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Inequality", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsIndeterminate of
        ///     Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Boolean> IsIndeterminateRational
        {
            // IsIndeterminate takes the value as a parameter, not as an instance. The delegate
            // receives the Rational to test and returns the answer.
            [ShimMethod("IsIndeterminate", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "IsIndeterminate", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsInfinity of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Boolean> IsInfinityRational
        {
            // IsInfinity, IsNegativeInfinity and IsPositiveInfinity are separate methods. Set
            // every one the code under test calls, or the answers can disagree with each other.
            [ShimMethod("IsInfinity", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "IsInfinity", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsInteger of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Decimal, global::System.Decimal, global::System.Boolean> IsIntegerDecimalDecimal
        {
            // The three IsInteger overloads are non-public and take two values of the same
            // floating type: decimal, double or float. The Type array picks one, and the others
            // keep running real code.
            [ShimMethod("IsInteger", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "IsInteger", typeof(bool), new Type[] {typeof(global::System.Decimal), typeof(global::System.Decimal)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsInteger of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double, global::System.Double, global::System.Boolean> IsIntegerDoubleDouble
        {
            [ShimMethod("IsInteger", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "IsInteger", typeof(bool), new Type[] {typeof(global::System.Double), typeof(global::System.Double)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsInteger of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single, global::System.Single, global::System.Boolean> IsIntegerSingleSingle
        {
            [ShimMethod("IsInteger", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "IsInteger", typeof(bool), new Type[] {typeof(global::System.Single), typeof(global::System.Single)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsNegativeInfinity of
        ///     Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Boolean> IsNegativeInfinityRational
        {
            // This predicate is independent of IsPositiveInfinity and IsInfinity. Each needs its
            // own delegate.
            [ShimMethod("IsNegativeInfinity", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "IsNegativeInfinity", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsPositiveInfinity of
        ///     Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Boolean> IsPositiveInfinityRational
        {
            [ShimMethod("IsPositiveInfinity", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "IsPositiveInfinity", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method IsZero of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Boolean> IsZeroRational
        {
            // IsZero is a separate method from == against a zero value. Shimming one does not shim
            // the other.
            [ShimMethod("IsZero", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "IsZero", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Lcm of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32, global::System.Int32, global::System.Int32> LcmInt32Int32
        {
            // This is the Int32 Lcm. Like Gcd, it is non-public and selected only by its parameter
            // types.
            [ShimMethod("Lcm", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "Lcm", typeof(int), new Type[] {typeof(global::System.Int32), typeof(global::System.Int32)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Lcm of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int64, global::System.Int64, global::System.Int64> LcmInt64Int64
        {
            [ShimMethod("Lcm", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "Lcm", typeof(long), new Type[] {typeof(global::System.Int64), typeof(global::System.Int64)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_LessThan of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::System.Boolean> LessThanOpRationalRational
        {
            [ShimMethod("op_LessThan", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_LessThan", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_LessThanOrEqual of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::System.Boolean> LessThanOrEqualOpRationalRational
        {
            [ShimMethod("op_LessThanOrEqual", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_LessThanOrEqual", typeof(bool), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Max of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational> MaxRationalRational
        {
            // Max and Min are separate from the comparison operators. Shimming < or > does not
            // redirect these calls, and the reverse is also true.
            [ShimMethod("Max", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Max", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Min of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational> MinRationalRational
        {
            [ShimMethod("Min", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Min", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Modulus of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational> ModulusOpRationalRational
        {
            // % maps to op_Modulus. DivRem is a different method with an out parameter, so the two
            // are shimmed independently.
            [ShimMethod("op_Modulus", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Modulus", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Multiply of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational> MultiplyOpRationalRational
        {
            // * maps to op_Multiply. Compound a *= b lowers to the same call.
            [ShimMethod("op_Multiply", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Multiply", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method ParseFailure of
        ///     Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::System.Boolean, global::Accord.Math.Rational, global::System.Boolean> ParseFailureBooleanRationalOut
        {
            // ParseFailure is non-public. OutFunc<Boolean, Rational, Boolean> reads as a bool
            // input, an out Rational, and a bool result. The out parameter needs MakeByRefType
            // like the others.
            [ShimMethod("ParseFailure", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "ParseFailure", typeof(bool), new Type[] {typeof(global::System.Boolean), typeof(global::Accord.Math.Rational).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Parse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.String, global::Accord.Math.Rational> ParseString
        {
            // Each Parse overload is bound separately by its parameter list. Set the exact
            // overload the code under test calls; setting one does not replace the others.
            [ShimMethod("Parse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Parse", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.String)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Parse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.String, global::System.IFormatProvider, global::Accord.Math.Rational> ParseStringIFormatProvider
        {
            // This overload takes an IFormatProvider. Culture-specific parsing in the code under
            // test usually comes in through this or the four-argument form.
            [ShimMethod("Parse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Parse", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.String), typeof(global::System.IFormatProvider)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Parse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.String, global::System.Globalization.NumberStyles, global::Accord.Math.Rational> ParseStringNumberStyles
        {
            // The NumberStyles overload is told apart from the IFormatProvider one only by its
            // second parameter type.
            [ShimMethod("Parse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Parse", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.String), typeof(global::System.Globalization.NumberStyles)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Parse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.String, global::System.Globalization.NumberStyles, global::System.IFormatProvider, global::Accord.Math.Rational> ParseStringNumberStylesIFormatProvider
        {
            [ShimMethod("Parse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Parse", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.String), typeof(global::System.Globalization.NumberStyles), typeof(global::System.IFormatProvider)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Pow of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Int32, global::Accord.Math.Rational> PowRationalInt32
        {
            // The exponent is an int, so this shim only covers integer powers of a Rational.
            [ShimMethod("Pow", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Pow", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(int)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Round of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::System.Int32> RoundRational
        {
            // Round returns int, not Rational. The delegate must produce an int directly, and the
            // return type argument is typeof(int).
            [ShimMethod("Round", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Round", typeof(int), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Simplify of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32, global::System.Int32, global::Accord.Math.Rational> SimplifyInt32Int32
        {
            // Simplify has int and long overloads. Only the width named in the Type array is
            // replaced.
            [ShimMethod("Simplify", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Simplify", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Int32), typeof(global::System.Int32)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method Simplify of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int64, global::System.Int64, global::Accord.Math.Rational> SimplifyInt64Int64
        {
            [ShimMethod("Simplify", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "Simplify", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::System.Int64), typeof(global::System.Int64)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static constructor of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action StaticConstructor
        {
            // ".cctor" is the type initializer: a void return and an empty parameter list. It runs
            // at most once per application domain. If Rational was already initialized before this
            // is set, the shim has no effect; if it does run instead, static fields the
            // initializer would have assigned keep their default values.
            [ShimMethod(".cctor", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), ".cctor", typeof(void), new Type[] {});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_Subtraction of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational, global::Accord.Math.Rational> SubtractionOpRationalRational
        {
            // - maps to op_Subtraction, with the left operand first. Compound a -= b lowers to the
            // same call.
            [ShimMethod("op_Subtraction", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_Subtraction", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational), typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method TryParseInt of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::System.String, global::System.Globalization.NumberStyles, global::System.IFormatProvider, global::System.Boolean, global::System.Int32, global::System.Boolean> TryParseIntStringNumberStylesIFormatProviderBooleanInt32Out
        {
            // TryParseInt is non-public. OutFunc<String, NumberStyles, IFormatProvider, Boolean,
            // Int32, Boolean> means four inputs, an out int, and a bool result.
            [ShimMethod("TryParseInt", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "TryParseInt", typeof(bool), new Type[] {typeof(global::System.String), typeof(global::System.Globalization.NumberStyles), typeof(global::System.IFormatProvider), typeof(global::System.Boolean), typeof(global::System.Int32).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method TryParse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::System.String, global::System.IFormatProvider, global::Accord.Math.Rational, global::System.Boolean> TryParseStringIFormatProviderRationalOut
        {
            [ShimMethod("TryParse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "TryParse", typeof(bool), new Type[] {typeof(global::System.String), typeof(global::System.IFormatProvider), typeof(global::Accord.Math.Rational).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method TryParse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::System.String, global::System.Globalization.NumberStyles, global::System.IFormatProvider, global::System.Boolean, global::Accord.Math.Rational, global::System.Boolean> TryParseStringNumberStylesIFormatProviderBooleanRationalOut
        {
            // This non-public TryParse has an extra Boolean before the out Rational. That extra
            // parameter, and the 40 mask, are what separate it from the public overload with
            // otherwise the same leading parameters.
            [ShimMethod("TryParse", 40)]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Rational), "TryParse", typeof(bool), new Type[] {typeof(global::System.String), typeof(global::System.Globalization.NumberStyles), typeof(global::System.IFormatProvider), typeof(global::System.Boolean), typeof(global::Accord.Math.Rational).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method TryParse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::System.String, global::System.Globalization.NumberStyles, global::System.IFormatProvider, global::Accord.Math.Rational, global::System.Boolean> TryParseStringNumberStylesIFormatProviderRationalOut
        {
            // This public TryParse takes string, NumberStyles and IFormatProvider, then the out
            // Rational. It uses mask 24 and SetShimPublicStatic.
            [ShimMethod("TryParse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "TryParse", typeof(bool), new Type[] {typeof(global::System.String), typeof(global::System.Globalization.NumberStyles), typeof(global::System.IFormatProvider), typeof(global::Accord.Math.Rational).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method TryParse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::System.String, global::System.Globalization.NumberStyles, global::Accord.Math.Rational, global::System.Boolean> TryParseStringNumberStylesRationalOut
        {
            [ShimMethod("TryParse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "TryParse", typeof(bool), new Type[] {typeof(global::System.String), typeof(global::System.Globalization.NumberStyles), typeof(global::Accord.Math.Rational).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method TryParse of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::System.String, global::Accord.Math.Rational, global::System.Boolean> TryParseStringRationalOut
        {
            // This is the shortest TryParse: a string in, an out Rational, and a bool result. It
            // is a separate method from the longer overloads.
            [ShimMethod("TryParse", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "TryParse", typeof(bool), new Type[] {typeof(global::System.String), typeof(global::Accord.Math.Rational).MakeByRefType()});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_UnaryNegation of
        ///     Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational> UnaryNegationOpRational
        {
            // op_UnaryNegation is unary -x. It is distinct from op_Subtraction, so 0 - x and -x
            // can be shimmed to give different results.
            [ShimMethod("op_UnaryNegation", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_UnaryNegation", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }

        /// <summary>
        ///     Sets the shim of the static method op_UnaryPlus of Accord.Math.Rational.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Rational, global::Accord.Math.Rational> UnaryPlusOpRational
        {
            // op_UnaryPlus only runs where +x is written explicitly. Ordinary uses of a value
            // never call it.
            [ShimMethod("op_UnaryPlus", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Math.Rational), "op_UnaryPlus", typeof(global::Accord.Math.Rational), new Type[] {typeof(global::Accord.Math.Rational)});
            }
        }
        #endregion
    }
}
