/*
 * Lets Fakes tests detour the static members of Accord.IO.Serializer. These are the public generic
 * DeepClone, GetValue, Load and Save overloads and the non-public GetBinder, GetSurrogate,
 * ParseCompression, load, resolve and the static constructor. A property cannot be generic, so
 * each generic member is shimmed through a generic method that puts T into a one-element
 * type-argument array. The shim then applies only to that closed instantiation. Overloads that
 * share a name are told apart only by the parameter-type array. In that array out and ref
 * parameters appear as MakeByRefType types, and delegates such as OutFunc, Out1Func4 and
 * Out1Action3 carry them.
 */
namespace Accord.IO.Fakes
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
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    
    
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of Serializer")]
    [ShimClass(typeof(Serializer))]
    public sealed class ShimSerializer : ShimBase
    {
        
        /// <summary>
        /// The constructor is private, so the class is used only through its static members.
        /// </summary>
        private ShimSerializer() : 
                base(typeof(Serializer))
        {
        }
        
        public static void BehaveAsCurrent()
        {
            // Unshimmed Serializer members run their real code.
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        public static void BehaveAsNotImplemented()
        {
            // Unshimmed members throw instead of running.
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        public static IShimBehavior Behavior
        {
            set
            {
                // Covers every Serializer member, generic instantiations included, that has no
                // registered delegate.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.IO.Serializer), value);
            }
        }
        
        /// <summary>
        /// Detours DeepClone&lt;T&gt;(T) for one T only; for example, DeepCloneOf1M0&lt;string&gt;
        /// changes DeepClone&lt;string&gt; but leaves DeepClone&lt;int&gt; alone.
        /// </summary>
        [ShimMethod("DeepClone", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void DeepCloneOf1M0<T>(FakesDelegates.Func<T, T> shim)
        {
            // One entry, because DeepClone has one type parameter; the array order must follow the
            // method's type-parameter order.
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "DeepClone", typeArguments, typeof(T), new Type[] {
                        typeof(T)});
        }
        
        public static FakesDelegates.Func<Type, System.Runtime.Serialization.SerializationBinder> GetBinderType
        {
            [ShimMethod("GetBinder", (int)(BindingFlags.Static | BindingFlags.NonPublic))]
            set
            {
                // GetBinder is non-public, so the non-public registration call is used to match
                // the NonPublic flag in the attribute.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.IO.Serializer), "GetBinder", typeof(System.Runtime.Serialization.SerializationBinder), new Type[] {
                            typeof(Type)});
            }
        }
        
        public static FakesDelegates.Func<Type, System.Runtime.Serialization.SurrogateSelector> GetSurrogateType
        {
            [ShimMethod("GetSurrogate", (int)(BindingFlags.Static | BindingFlags.NonPublic))]
            set
            {
                // GetSurrogate(Type) is shimmed the same way as GetBinder but returns a
                // SurrogateSelector.
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.IO.Serializer), "GetSurrogate", typeof(System.Runtime.Serialization.SurrogateSelector), new Type[] {
                            typeof(Type)});
            }
        }
        
        /// <summary>
        /// GetValue returns T and also has an out T as its third parameter; OutFunc lets the
        /// delegate set that out value.
        /// </summary>
        [ShimMethod("GetValue", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void GetValueOf1SerializationInfoStringM0Out<T>(FakesDelegates.OutFunc<System.Runtime.Serialization.SerializationInfo, string, T, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            // typeof(T).MakeByRefType() is T&, the reflection form of the out parameter; a plain
            // typeof(T) would describe a different signature.
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "GetValue", typeArguments, typeof(T), new Type[] {
                        typeof(System.Runtime.Serialization.SerializationInfo),
                        typeof(string),
                        typeof(T).MakeByRefType()});
        }
        
        /// <summary>
        /// This Load overload both returns T and writes T through its out parameter in second
        /// position, so the delegate type has the out slot in that position.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1ByteArrayM0OutSerializerCompression<T>(Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<byte[], T, global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(byte).MakeArrayType(),
                        typeof(T).MakeByRefType(),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// byte[] plus a compression value, with no out parameter, selects this overload out of the
        /// Load registrations in this class.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1ByteArraySerializerCompression<T>(FakesDelegates.Func<byte[], global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(byte).MakeArrayType(),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Selects the Load overload that takes a Stream, a BinaryFormatter and a compression
        /// value.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1StreamBinaryFormatterSerializerCompression<T>(FakesDelegates.Func<System.IO.Stream, System.Runtime.Serialization.Formatters.Binary.BinaryFormatter, global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(System.IO.Stream),
                        typeof(System.Runtime.Serialization.Formatters.Binary.BinaryFormatter),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Stream variant of the out-parameter Load; it differs from the byte[] one only in its
        /// first parameter type.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1StreamM0OutSerializerCompression<T>(Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<System.IO.Stream, T, global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(System.IO.Stream),
                        typeof(T).MakeByRefType(),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Stream plus compression, with no out parameter and no formatter.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1StreamSerializerCompression<T>(FakesDelegates.Func<System.IO.Stream, global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(System.IO.Stream),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Load&lt;T&gt;(string) with a single parameter. For example, LoadOf1String&lt;Foo&gt;
        /// does not touch Load&lt;Foo&gt;(string, SerializerCompression), which needs its own
        /// registration below.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1String<T>(FakesDelegates.Func<string, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(string)});
        }
        
        /// <summary>
        /// Load(string, out T): two parameters, the second a by-reference T.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1StringM0Out<T>(FakesDelegates.OutFunc<string, T, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(string),
                        typeof(T).MakeByRefType()});
        }
        
        /// <summary>
        /// Load(string, out T, SerializerCompression): out in second position, as in the byte[] and
        /// Stream variants.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1StringM0OutSerializerCompression<T>(Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<string, T, global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(string),
                        typeof(T).MakeByRefType(),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Load(string, SerializerCompression) without an out parameter.
        /// </summary>
        [ShimMethod("Load", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void LoadOf1StringSerializerCompression<T>(FakesDelegates.Func<string, global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Load", typeArguments, typeof(T), new Type[] {
                        typeof(string),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Non-public ParseCompression(string) returns a SerializerCompression; a shim here can
        /// force a compression choice without changing the public overloads.
        /// </summary>
        public static FakesDelegates.Func<string, global::Accord.IO.SerializerCompression> ParseCompressionString
        {
            [ShimMethod("ParseCompression", (int)(BindingFlags.Static | BindingFlags.NonPublic))]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.IO.Serializer), "ParseCompression", typeof(global::Accord.IO.SerializerCompression), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Save returns void, so the return type passed is typeof(void), and the parameter order
        /// must be T, BinaryFormatter, Stream, compression.
        /// </summary>
        [ShimMethod("Save", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void SaveOf1M0BinaryFormatterStreamSerializerCompression<T>(FakesDelegates.Action<T, System.Runtime.Serialization.Formatters.Binary.BinaryFormatter, System.IO.Stream, global::Accord.IO.SerializerCompression> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Save", typeArguments, typeof(void), new Type[] {
                        typeof(T),
                        typeof(System.Runtime.Serialization.Formatters.Binary.BinaryFormatter),
                        typeof(System.IO.Stream),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// MakeArrayType().MakeByRefType() gives byte[]&amp;, an out byte[]; applying the calls in
        /// the other order would describe a different type.
        /// </summary>
        [ShimMethod("Save", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void SaveOf1M0ByteArrayOutSerializerCompression<T>(Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Action3<T, byte[], global::Accord.IO.SerializerCompression> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Save", typeArguments, typeof(void), new Type[] {
                        typeof(T),
                        typeof(byte).MakeArrayType().MakeByRefType(),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// This Save overload returns the bytes, so byte[] is passed as the return type.
        /// </summary>
        [ShimMethod("Save", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void SaveOf1M0SerializerCompression<T>(FakesDelegates.Func<T, global::Accord.IO.SerializerCompression, byte[]> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Save", typeArguments, typeof(byte).MakeArrayType(), new Type[] {
                        typeof(T),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Save to a Stream with a compression value.
        /// </summary>
        [ShimMethod("Save", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void SaveOf1M0StreamSerializerCompression<T>(FakesDelegates.Action<T, System.IO.Stream, global::Accord.IO.SerializerCompression> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Save", typeArguments, typeof(void), new Type[] {
                        typeof(T),
                        typeof(System.IO.Stream),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// Save(T, string) with two parameters; the three-parameter string overload below is
        /// separate.
        /// </summary>
        [ShimMethod("Save", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void SaveOf1M0String<T>(FakesDelegates.Action<T, string> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Save", typeArguments, typeof(void), new Type[] {
                        typeof(T),
                        typeof(string)});
        }
        
        /// <summary>
        /// Save(T, string, SerializerCompression).
        /// </summary>
        [ShimMethod("Save", (int)(BindingFlags.Static | BindingFlags.Public))]
        public static void SaveOf1M0StringSerializerCompression<T>(FakesDelegates.Action<T, string, global::Accord.IO.SerializerCompression> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.IO.Serializer), "Save", typeArguments, typeof(void), new Type[] {
                        typeof(T),
                        typeof(string),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// .cctor is the type's static initializer; shimming it lets a test keep its real
        /// initialization from running.
        /// </summary>
        public static FakesDelegates.Action StaticConstructor
        {
            [ShimMethod(".cctor", (int)(BindingFlags.Static | BindingFlags.NonPublic))]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.IO.Serializer), ".cctor", typeof(void), Type.EmptyTypes);
            }
        }
        
        /// <summary>
        /// Method names are case-sensitive, so lowercase load is a different, non-public method
        /// from the public Load overloads, and it is registered through the non-public generic
        /// call.
        /// </summary>
        [ShimMethod("load", (int)(BindingFlags.Static | BindingFlags.NonPublic))]
        public static void loadOf1StringSerializerCompression<T>(FakesDelegates.Func<string, global::Accord.IO.SerializerCompression, T> shim)
        {
            Type[] typeArguments = new Type[1];
            typeArguments[0] = typeof(T);
            ShimRuntime.SetGenericShimNonPublicStatic(shim, typeof(global::Accord.IO.Serializer), "load", typeArguments, typeof(T), new Type[] {
                        typeof(string),
                        typeof(global::Accord.IO.SerializerCompression)});
        }
        
        /// <summary>
        /// resolve(object, ResolveEventArgs) returning an Assembly has the shape of a
        /// ResolveEventHandler; a shim here decides which assembly the method returns.
        /// </summary>
        public static FakesDelegates.Func<object, ResolveEventArgs, System.Reflection.Assembly> resolveObjectResolveEventArgs
        {
            [ShimMethod("resolve", (int)(BindingFlags.Static | BindingFlags.NonPublic))]
            set
            {
                ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.IO.Serializer), "resolve", typeof(System.Reflection.Assembly), new Type[] {
                            typeof(object),
                            typeof(ResolveEventArgs)});
            }
        }
    }
}
