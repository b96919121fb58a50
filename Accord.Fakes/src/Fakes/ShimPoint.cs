/*
 * Lets a test replace Point's static arithmetic, comparison and conversion members, one overload
 * at a time, with delegates of its own. The only constructor is private, so the class is used only
 * through static properties that can only be set. Each property registers its delegate with the
 * Fakes runtime under a metadata method name, a return type and an exact list of parameter types,
 * and those three together pick out one overload. A named method such as Add and its operator form
 * op_Addition are separate targets, so code that uses the other form still runs the real
 * implementation. The behavior members cover every Point member that has no delegate.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for Point</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(Point))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of Point")]
    public sealed class ShimPoint : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        
        /// <summary>
        /// Because this constructor is private, no ShimPoint can be created and Point has no
        /// per-object shims; every delegate registered here applies to all calls in the process.
        /// </summary>
        private ShimPoint() : 
                base(typeof(Point))
        {
        }
        
        #region Static Accessors
        /// <summary>Sets shim behavior as to current</summary>
        public static void BehaveAsCurrent()
        {
            // Point members that have no delegate defer to the Fakes current-behavior proxy, so
            // what they do depends on the behavior that is current when they are called.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets shim behavior as to not implemented</summary>
        public static void BehaveAsNotImplemented()
        {
            // After this call, any Point member without a delegate reports itself as not
            // implemented, including real methods the test meant to keep, so every operator the
            // code under test uses needs a delegate.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets shim behavior</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // AttachToType applies the behavior to the whole Point type; there is no getter,
                // so the setting cannot be read back through this class.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Point), value);
            }
        }
        #endregion

        #region Add(Point, Point)
        /// <summary>Sets the stub of Point.Add(Point, Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.Point, Accord.Point> AddPointPoint
        {
            // Static and Public in the attribute must agree with the SetShimPublicStatic call
            // below; together they tell the runtime to look for a public static method named Add.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Add", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The delegate takes both Points and returns the replacement result for
                // Point.Add(Point, Point) only; the Point-and-float overload and the + operator
                // are registered separately and keep their real code.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "Add", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(Point)});
            }
        }
        #endregion
        #region Add(Point, Single)
        /// <summary>Sets the stub of Point.Add(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> AddPointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Add", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The float in the type array selects the overload of Add that takes a scalar; a
                // test that shims only the two-Point Add still gets the real code here.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "Add", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        #region op_Addition(Point, Point)
        /// <summary>Sets the stub of Point.operator +(Point, Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.Point, Accord.Point> AdditionOpPointPoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // op_Addition is the metadata name C# gives to operator +, so this detour catches
                // a + b in code under test, while calls written as Point.Add go to the real method
                // unless AddPointPoint is also set.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Addition", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(Point)});
            }
        }
        #endregion
        #region op_Addition(Point, Single)
        /// <summary>Sets the stub of Point.operator +(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> AdditionOpPointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Addition", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // This registration shares its operator name with the one above and is told apart
                // only by the float second parameter: p + 2f runs this delegate, while p + q does
                // not.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Addition", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        #region Divide(Point, Single)
        /// <summary>Sets the stub of Point.Divide(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> DividePointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Divide", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Divide takes a Point and a float and returns a Point; setting it leaves the /
                // operator untouched, so covering both call styles takes both properties.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "Divide", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        #region op_Division(Point, Single)
        /// <summary>Sets the stub of Point.operator /(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> DivisionOpPointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Division", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // op_Division is the name behind operator /, so p / 2f in code under test runs
                // this delegate once it is set.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Division", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        #region op_Equality(Point, Point)
        /// <summary>Sets the stub of Point.operator ==(Point, Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.Point, bool> EqualityOpPointPoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Equality", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The return type passed here is bool rather than Point, to match the real
                // operator's signature. Setting == leaves != running its real code, so the two can
                // disagree unless both are set.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Equality", typeof(bool), new System.Type[] {
                        typeof(Point),
                        typeof(Point)});
            }
        }
        #endregion
        #region op_Explicit(Point)
        /// <summary>Sets the stub of Point.operator IntPoint(Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.IntPoint> ExplicitOpPointIntPoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Explicit", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // op_Explicit taking one Point and returning IntPoint is the cast written as
                // (IntPoint)p; the return type in this call is what separates it from any other
                // explicit conversion with the same parameter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Explicit", typeof(IntPoint), new System.Type[] {
                        typeof(Point)});
            }
        }
        #endregion
        #region op_Implicit(Point)
        /// <summary>Sets the stub of Point.operator DoublePoint(Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.DoublePoint> ImplicitOpPointDoublePoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Implicit", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // An implicit conversion runs wherever a Point is used in place of a DoublePoint,
                // even when no cast is written, so this delegate can fire in code that does not
                // look like a conversion.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Implicit", typeof(DoublePoint), new System.Type[] {
                        typeof(Point)});
            }
        }
        #endregion
        #region op_Inequality(Point, Point)
        /// <summary>Sets the stub of Point.operator !=(Point, Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.Point, bool> InequalityOpPointPoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Inequality", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // This is registered apart from op_Equality, so the delegate only affects
                // expressions written with !=.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Inequality", typeof(bool), new System.Type[] {
                        typeof(Point),
                        typeof(Point)});
            }
        }
        #endregion
        #region op_Multiply(Point, Single)
        /// <summary>Sets the stub of Point.operator *(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> MultiplyOpPointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Multiply", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Listing Point before float selects the p * 2f form of operator *; the result the
                // delegate returns becomes the product.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Multiply", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        #region Multiply(Point, Single)
        /// <summary>Sets the stub of Point.Multiply(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> MultiplyPointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Multiply", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The named Multiply method is a separate target from the * operator above, so
                // shimming one leaves the other running its real code.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "Multiply", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        #region Subtract(Point, Point)
        /// <summary>Sets the stub of Point.Subtract(Point, Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.Point, Accord.Point> SubtractPointPoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Subtract", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Subtract with two Points is distinct from both the float overload below and from
                // operator -, and each of them needs its own delegate.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "Subtract", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(Point)});
            }
        }
        #endregion
        #region Subtract(Point, Single)
        /// <summary>Sets the stub of Point.Subtract(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> SubtractPointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Subtract", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The float parameter picks the scalar overload of Subtract.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "Subtract", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        #region op_Subtraction(Point, Point)
        /// <summary>Sets the stub of Point.operator -(Point, Point)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, Accord.Point, Accord.Point> SubtractionOpPointPoint
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // op_Subtraction is the name behind binary -; with two Point parameters this entry
                // covers p - q.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Subtraction", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(Point)});
            }
        }
        #endregion
        #region op_Subtraction(Point, Single)
        /// <summary>Sets the stub of Point.operator -(Point, Single)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Point, float, Accord.Point> SubtractionOpPointSingle
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("op_Subtraction", (global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // This entry covers the p - 2f form, where a float is subtracted from a Point, and
                // leaves p - q with the registration above.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Point), "op_Subtraction", typeof(Point), new System.Type[] {
                        typeof(Point),
                        typeof(float)});
            }
        }
        #endregion
        
    }
}
