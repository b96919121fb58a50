/*
 * Lets Microsoft Fakes tests swap the static arithmetic, comparison and conversion methods and
 * operators of DoublePoint for test-supplied delegates. Each static property setter hands its
 * delegate to ShimRuntime.SetShimPublicStatic with the target type, the method name, the return
 * type and then the parameter types, and that full signature picks exactly one overload. The
 * Behavior setter attaches a type-wide behavior for DoublePoint, and BehaveAsCurrent and
 * BehaveAsNotImplemented both go through it. Nothing here holds instance state: every registration
 * is keyed to the DoublePoint type.
 */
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
    /// Shim type for <see cref="T:Accord.DoublePoint" />.
    /// </summary>
    [ShimClass(typeof(DoublePoint))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of DoublePoint")]
    public sealed class ShimDoublePoint : ShimBase
    {
        /// <summary>
        /// The constructor is private and no member here creates an instance, so the class only
        /// carries static setters; typeof(DoublePoint) tells ShimBase which type it stands for.
        /// </summary>
        private ShimDoublePoint() : base(typeof(DoublePoint))
        {
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DoublePoint" /> to have their logic from their pex stubs.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This goes through the Behavior setter rather than calling AttachToType directly, so
            // both behavior shortcuts share one registration path.
            ShimDoublePoint.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DoublePoint" /> to throw <see cref="T:System.NotImplementedException" />.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // Like BehaveAsCurrent, this ends in ShimBehaviors.AttachToType for DoublePoint; only
            // the behavior object passed differs.
            ShimDoublePoint.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the behavior of shimmed methods of <see cref="T:Accord.DoublePoint" />.
        /// </summary>
        public static IShimBehavior Behavior {
            // The property has no getter, so the behavior attached to DoublePoint cannot be read
            // back through this class.
            set { ShimBehaviors.AttachToType(typeof(DoublePoint), value); }
        }

        /// <summary>Sets the shim type delegate for AddDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> AddDoublePointDouble
        {
            // The name in the attribute matches the name passed to SetShimPublicStatic below; the
            // two Add shims differ only in the type of their second parameter.
            [ShimMethod("Add", 24)]
            set
            {
                // After the method name, the return type comes first and the parameter types
                // follow in order, so this targets DoublePoint Add(DoublePoint, double).
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "Add", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for AddDoublePointDoublePoint.</summary>
        public static FakesDelegates.Func<DoublePoint, DoublePoint, DoublePoint> AddDoublePointDoublePoint
        {
            // Same method name as the shim above, so only the parameter list tells the runtime
            // which overload to detour.
            [ShimMethod("Add", 24)]
            set
            {
                // The second parameter is DoublePoint here, which selects the point-plus-point
                // overload instead of the point-plus-scalar one.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "Add", typeof(DoublePoint), typeof(DoublePoint), typeof(DoublePoint));
            }
        }

        /// <summary>Sets the shim type delegate for AdditionOpDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> AdditionOpDoublePointDouble
        {
            // op_Addition is the metadata name of the + operator, so this shim and
            // AddDoublePointDouble are registered separately and each covers only its own method.
            [ShimMethod("op_Addition", 24)]
            set
            {
                // For example, an expression such as point + 2.0 binds to this (DoublePoint,
                // double) overload.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Addition", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for AdditionOpDoublePointDoublePoint.</summary>
        public static FakesDelegates.Func<DoublePoint, DoublePoint, DoublePoint> AdditionOpDoublePointDoublePoint
        {
            [ShimMethod("op_Addition", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Addition", typeof(DoublePoint), typeof(DoublePoint), typeof(DoublePoint));
            }
        }

        /// <summary>Sets the shim type delegate for DivideDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> DivideDoublePointDouble
        {
            // Only a double divisor is shimmed for Divide; both Divide and op_Division take a
            // scalar as the second argument.
            [ShimMethod("Divide", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "Divide", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for DivisionOpDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> DivisionOpDoublePointDouble
        {
            [ShimMethod("op_Division", 24)]
            set
            {
                // This is the / operator; a shim set for Divide is a separate registration and
                // does not apply to it.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Division", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for EqualityOpDoublePointDoublePoint.</summary>
        public static FakesDelegates.Func<DoublePoint, DoublePoint, bool> EqualityOpDoublePointDoublePoint
        {
            // The delegate returns bool, so typeof(bool) comes before the two operand types in the
            // call below.
            [ShimMethod("op_Equality", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Equality", typeof(bool), typeof(DoublePoint), typeof(DoublePoint));
            }
        }

        /// <summary>Sets the shim type delegate for ExplicitOpDoublePointIntPoint.</summary>
        public static FakesDelegates.Func<DoublePoint, IntPoint> ExplicitOpDoublePointIntPoint
        {
            // The two op_Explicit shims share the same name and parameter list; they differ only
            // in their return type.
            [ShimMethod("op_Explicit", 24)]
            set
            {
                // typeof(IntPoint) as the return type is what separates this cast from the cast to
                // Point below.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Explicit", typeof(IntPoint), typeof(DoublePoint));
            }
        }

        /// <summary>Sets the shim type delegate for ExplicitOpDoublePointPoint.</summary>
        public static FakesDelegates.Func<DoublePoint, Point> ExplicitOpDoublePointPoint
        {
            [ShimMethod("op_Explicit", 24)]
            set
            {
                // Same name and single DoublePoint parameter as the shim above; the Point return
                // type selects this overload.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Explicit", typeof(Point), typeof(DoublePoint));
            }
        }

        /// <summary>Sets the shim type delegate for InequalityOpDoublePointDoublePoint.</summary>
        public static FakesDelegates.Func<DoublePoint, DoublePoint, bool> InequalityOpDoublePointDoublePoint
        {
            // The != operator is a separate method, so shimming op_Equality leaves this operator
            // on its own registration.
            [ShimMethod("op_Inequality", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Inequality", typeof(bool), typeof(DoublePoint), typeof(DoublePoint));
            }
        }

        /// <summary>Sets the shim type delegate for MultiplyDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> MultiplyDoublePointDouble
        {
            // Multiply and op_Multiply each take a scalar multiplier and are shimmed
            // independently.
            [ShimMethod("Multiply", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "Multiply", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for MultiplyOpDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> MultiplyOpDoublePointDouble
        {
            [ShimMethod("op_Multiply", 24)]
            set
            {
                // This is the * operator with a DoublePoint on the left and a double on the right.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Multiply", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for SubtractDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> SubtractDoublePointDouble
        {
            // The two Subtract shims mirror the Add pair, differing only in whether the second
            // operand is double or DoublePoint.
            [ShimMethod("Subtract", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "Subtract", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for SubtractDoublePointDoublePoint.</summary>
        public static FakesDelegates.Func<DoublePoint, DoublePoint, DoublePoint> SubtractDoublePointDoublePoint
        {
            [ShimMethod("Subtract", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "Subtract", typeof(DoublePoint), typeof(DoublePoint), typeof(DoublePoint));
            }
        }

        /// <summary>Sets the shim type delegate for SubtractionOpDoublePointDouble.</summary>
        public static FakesDelegates.Func<DoublePoint, double, DoublePoint> SubtractionOpDoublePointDouble
        {
            // op_Subtraction is the - operator, registered separately from the named Subtract
            // methods.
            [ShimMethod("op_Subtraction", 24)]
            set
            {
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Subtraction", typeof(DoublePoint), typeof(DoublePoint), typeof(double));
            }
        }

        /// <summary>Sets the shim type delegate for SubtractionOpDoublePointDoublePoint.</summary>
        public static FakesDelegates.Func<DoublePoint, DoublePoint, DoublePoint> SubtractionOpDoublePointDoublePoint
        {
            [ShimMethod("op_Subtraction", 24)]
            set
            {
                // Both operands are DoublePoint here, which selects the point-minus-point operator
                // overload.
                ShimRuntime.SetShimPublicStatic((Delegate)value, typeof(DoublePoint), "op_Subtraction", typeof(DoublePoint), typeof(DoublePoint), typeof(DoublePoint));
            }
        }
    }
}
