namespace Accord.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    
    
    /// <summary>
    /// Shim class for Accord.IntPoint
    /// </summary>
    [ShimClass(typeof(global::Accord.IntPoint))]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Diagnostics.DebuggerDisplay("Shim of IntPoint")]
    public sealed class ShimIntPoint : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// The constructor is private, so this shim is never instantiated. Every member below is
        /// static and affects all IntPoint calls.
        /// </summary>
        private ShimIntPoint()
                : base(typeof(global::Accord.IntPoint))
        {
        }
        /// <summary>
        /// Gets or sets the behavior of the Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior to
        /// use as a default for each instance of this type.
        /// </summary>
        /// <value>
        /// The behavior.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // There is only a setter. The behavior is attached to Accord.IntPoint and covers every
            // member without a delegate.
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.IntPoint), value);
            }
        }
        /// <summary>
        /// Indicates that all shims on this type should behave by making calls to the
        /// original assembly.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy lets unshimmed IntPoint members run the real arithmetic, so a test can
            // replace one operator and keep the others.
            ShimIntPoint.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        /// <summary>
        /// Indicates that all shims on this type should behave by raising a 
        /// NotImplementedException exception.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // NotImplemented makes any unshimmed IntPoint member throw NotImplementedException.
            ShimIntPoint.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        /// <summary>
        /// Gets an instance of IntPointAddAdd for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> AddIntPointInt32
        {
            // Add has two public static overloads, (IntPoint, int) and (IntPoint, IntPoint). The
            // parameter array decides which one this delegate replaces.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Add", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "Add", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointAddAdd for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.IntPoint, global::Accord.IntPoint> AddIntPointIntPoint
        {
            // This is the IntPoint-plus-IntPoint overload of Add. Setting it leaves the int
            // overload unchanged.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Add", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "Add", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(global::Accord.IntPoint)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointAdditionAddition for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> AdditionOpIntPointInt32
        {
            // The + operator compiles to a call to op_Addition, which is a method separate from
            // Add. A test that wants addition replaced everywhere must set both.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Addition", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointAdditionAddition for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.IntPoint, global::Accord.IntPoint> AdditionOpIntPointIntPoint
        {
            // This op_Addition takes an IntPoint on the right. p + 1 and p + q reach different
            // registrations.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Addition", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(global::Accord.IntPoint)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointDivideDivide for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> DivideIntPointInt32
        {
            // Divide has only an int divisor here. There is no IntPoint-by-IntPoint overload to
            // register.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Divide", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "Divide", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointDivisionDivision for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> DivisionOpIntPointInt32
        {
            // The / operator compiles to op_Division, which is registered apart from Divide.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Division", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Division", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointEqualityEquality for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.IntPoint, bool> EqualityOpIntPointIntPoint
        {
            // == compiles to op_Equality, and != is op_Inequality below. They are registered
            // separately, so shimming only one can make a == b and a != b disagree with each
            // other.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Equality", typeof(bool), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(global::Accord.IntPoint)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointImplicitImplicit for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.DoublePoint> ImplicitOpIntPointDoublePoint
        {
            // Both op_Implicit shims take the same single IntPoint parameter. The return type
            // passed below, DoublePoint here and Point in the next, is the only thing that tells
            // them apart.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Implicit", typeof(global::Accord.DoublePoint), new Type[] {
                            typeof(global::Accord.IntPoint)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointImplicitImplicit for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.Point> ImplicitOpIntPointPoint
        {
            // This conversion is selected by its Point return type. Shimming it does not affect
            // conversions to DoublePoint.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Implicit", typeof(global::Accord.Point), new Type[] {
                            typeof(global::Accord.IntPoint)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointInequalityInequality for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.IntPoint, bool> InequalityOpIntPointIntPoint
        {
            // Set together with EqualityOpIntPointIntPoint if the test needs == and != to stay
            // consistent.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Inequality", typeof(bool), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(global::Accord.IntPoint)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointMultiplyMultiply for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> MultiplyIntPointInt32
        {
            // Multiply takes only an int factor and is separate from the * operator below.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Multiply", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "Multiply", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointMultiplyMultiply for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> MultiplyOpIntPointInt32
        {
            // The * operator with an IntPoint on the left and an int on the right compiles to this
            // op_Multiply, not to Multiply.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Multiply", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Multiply", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointSubtractSubtract for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> SubtractIntPointInt32
        {
            // Subtract has an int overload and an IntPoint overload, and the parameter array picks
            // between them.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Subtract", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "Subtract", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointSubtractSubtract for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.IntPoint, global::Accord.IntPoint> SubtractIntPointIntPoint
        {
            // The IntPoint-minus-IntPoint Subtract is registered apart from the int version above.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Subtract", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "Subtract", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(global::Accord.IntPoint)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointSubtractionSubtraction for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, int, global::Accord.IntPoint> SubtractionOpIntPointInt32
        {
            // The - operator compiles to op_Subtraction, which is separate from Subtract.
            // Replacing subtraction everywhere needs both set.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Subtraction", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Gets an instance of IntPointSubtractionSubtraction for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.IntPoint"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntPoint, global::Accord.IntPoint, global::Accord.IntPoint> SubtractionOpIntPointIntPoint
        {
            // p - q reaches this overload, while p - 1 reaches SubtractionOpIntPointInt32.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.IntPoint), "op_Subtraction", typeof(global::Accord.IntPoint), new Type[] {
                            typeof(global::Accord.IntPoint),
                            typeof(global::Accord.IntPoint)});
            }
        }

    }
}
