/*
 * Redirects calls to the static methods of Accord.Math.Sparse to delegates supplied by a test,
 * through the Microsoft Fakes shim runtime. Each property setter or generic method passes its
 * delegate to ShimRuntime with the target method's name, return type and parameter types, which
 * together select one overload. Generic targets are registered for one closed type argument T per
 * call, so a test needs a separate call for each T it uses. The Behavior property instead attaches
 * a fallback to the whole Sparse type. No detour is stored in this class; the private constructor
 * means it is only used through its static members.
 */
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Instances;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Security.Policy;


namespace Accord.Math.Fakes
{
    /// <summary>Shim type for <see cref="T:Accord.Math.Sparse" /></summary>
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of Sparse")]
    [ShimClass(typeof(Sparse))]
    public sealed class ShimSparse
        : ShimBase
    {
        /// <summary>
        /// Initializes a new instance of type <see cref="T:Accord.Math.Fakes.ShimSparse"/>.
        /// </summary>
        private ShimSparse(): base(typeof(Accord.Math.Sparse)) 
        {
        }

        /// <summary>
        /// Defines the proxy behavior for the current shim.
        /// </summary>
        public static void BehaveAsCurrent() 
        {
            // Selects the current proxy behavior as the fallback for Sparse members that have no
            // shim of their own.
            Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Defines the not implemented behavior for the current shim.
        /// </summary>
        public static void BehaveAsNotImplemented() 
        {
            // With this fallback, calling a Sparse member that has no shim throws instead of
            // running the real code.
            Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the current behavior for the shim.
        /// </summary>
        public static IShimBehavior Behavior 
        {
            set 
            {
                // The behavior is attached to the Sparse type as a whole, not to one method, so it
                // affects every member of that type without a shim.
                ShimBehaviors.AttachToType(typeof(Accord.Math.Sparse), value);
            }
        }

        /// <summary>Sets the shim of Sparse.Columns(Sparse`![`!0<!!0>[])</summary>
        [ShimMethod("Columns", 24)]
        public static void ColumnsOf1SparseOfM0Array<T>(FakesDelegates.Func<Accord.Math.Sparse<T>[], int> shim) where T: System.IEquatable<T>
        {
            // The generic method is closed over this single type argument, so a shim set for T =
            // double does not apply to Columns called with Sparse<float>[].
            Type[]	typeArguments	= new Type[]{typeof(T)};
            // The parameter list holds exactly one type, Sparse<T>[], and the return type is
            // Int32; for T = int that is Columns(Sparse<int>[]).
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(Accord.Math.Sparse), "Columns", typeArguments, typeof(System.Int32), new Type[]{typeof(Accord.Math.Sparse<T>).MakeArrayType()});

        }

        /// <summary>Sets the shim of Sparse.FromDense(M0[][],Boolean)</summary>
        [ShimMethod("FromDense", 24)]
        public static void FromDenseOf1M0ArrayArrayBoolean<T>(FakesDelegates.Func<T[][], bool, Accord.Math.Sparse<T>[]> shim) where T: System.IEquatable<T>
        {
            Type[]	typeArguments	= new Type[]{typeof(T)};
            // MakeArrayType applied twice turns T into a jagged array, so for T = double the
            // shimmed overload is FromDense(double[][], bool) returning Sparse<double>[].
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(Accord.Math.Sparse), "FromDense", typeArguments, typeof(Accord.Math.Sparse<T>).MakeArrayType(), new Type[]{typeof(T).MakeArrayType().MakeArrayType(), typeof(System.Boolean)});

        }

        /// <summary>Sets the shim of Sparse.FromDense(M0[],Boolean)</summary>
        [ShimMethod("FromDense", 24)]
        public static void FromDenseOf1M0ArrayBoolean<T>(FakesDelegates.Func<T[], bool, Accord.Math.Sparse<T>> shim) where T: System.IEquatable<T>
        {
            Type[]	typeArguments	= new Type[]{typeof(T)};
            // A single MakeArrayType gives T[], which picks the vector overload returning one
            // Sparse<T> rather than the array overload above.
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(Accord.Math.Sparse), "FromDense", typeArguments, typeof(Accord.Math.Sparse<T>), new Type[]{typeof(T).MakeArrayType(), typeof(System.Boolean)});

        }

        /// <summary>Sets the shim of Sparse.FromDictionary(IDictionary`2&lt;Int32,Int32&gt;)</summary>
        public static FakesDelegates.Func<System.Collections.Generic.IDictionary<System.Int32, System.Int32>, Sparse<double>> FromDictionaryIDictionaryOfInt32Int32
        {
            [ShimMethod("FromDictionary", 24)]
            set
            {
                // This method is not generic, so the plain SetShimPublicStatic is used, and the
                // return type is fixed to Sparse<double>.
                ShimRuntime.SetShimPublicStatic(value, typeof(Accord.Math.Sparse), "FromDictionary", typeof(Accord.Math.Sparse<System.Double>), new Type[]{typeof(System.Collections.Generic.IDictionary<System.Int32, System.Int32>)});

            }
        }

        /// <summary>Sets the shim of Sparse.Parse(String[],Nullable`!0&lt;Double&gt;)</summary>
        public static FakesDelegates.Func<System.String[], System.Nullable<System.Double>, Sparse<double>> ParseStringArrayNullableOfDouble
        {
            [ShimMethod("Parse", 24)]
            set
            {
                // The Parse overloads differ only in their first parameter, String[] here against
                // String below, and that parameter array is what tells the two apart.
                ShimRuntime.SetShimPublicStatic(value, typeof(Accord.Math.Sparse), "Parse", typeof(Accord.Math.Sparse<System.Double>), new Type[]{typeof(System.String[]), typeof(System.Nullable<System.Double>)});

            }
        }

        /// <summary>Sets the shim of Sparse.Parse(String,Nullable`!0&lt;Double&gt;)</summary>
        public static FakesDelegates.Func<System.String, System.Nullable<System.Double>, Sparse<double>> ParseStringNullableOfDouble
        {
            [ShimMethod("Parse", 24)]
            set
            {
                // The second parameter is Nullable<Double>, so a delegate set here receives null
                // whenever the caller passes no value.
                ShimRuntime.SetShimPublicStatic(value, typeof(Accord.Math.Sparse), "Parse", typeof(Accord.Math.Sparse<System.Double>), new Type[]{typeof(System.String), typeof(System.Nullable<System.Double>)});

            }
        }

        /// <summary>Sets the shim of Sparse.ToDense(Sparse`![`!0<!!0>[])</summary>
        [ShimMethod("ToDense", 24)]
        public static void ToDenseOf1SparseOfM0Array<T>(FakesDelegates.Func<Accord.Math.Sparse<T>[], T[][]> shim) where T: System.IEquatable<T>
        {
            Type[]	typeArguments	= new Type[]{typeof(T)};
            // The return type is T[][], so for T = float the shim must return float[][] from a
            // Sparse<float>[] argument.
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(Accord.Math.Sparse), "ToDense", typeArguments, typeof(T).MakeArrayType().MakeArrayType(), new Type[]{typeof(Accord.Math.Sparse<T>).MakeArrayType()});

        }

        /// <summary>Sets the shim of Sparse.ToDense(Sparse`![`!0<!!0>[],Int32)</summary>
        [ShimMethod("ToDense", 24)]
        public static void ToDenseOf1SparseOfM0ArrayInt32<T>(FakesDelegates.Func<Accord.Math.Sparse<T>[], System.Int32, T[][]> shim) where T: System.IEquatable<T>
        {
            Type[]	typeArguments	= new Type[]{typeof(T)};
            // The extra Int32 in the parameter list separates this overload from the one-argument
            // ToDense above; both share the same name and return type.
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(Accord.Math.Sparse), "ToDense", typeArguments, typeof(T).MakeArrayType().MakeArrayType(), new Type[]{typeof(Accord.Math.Sparse<T>).MakeArrayType(), typeof(System.Int32)});

        }
    }
}
