/*
 * Redirects calls to the static methods of Accord.ExtensionMethods to delegates supplied by a
 * test, through the Microsoft Fakes shim runtime. Each setter property or generic registration
 * method passes its delegate to ShimRuntime along with the target method's name, return type and
 * exact parameter types, and for generic targets the type arguments as well, so the runtime can
 * pick the one overload or instantiation to detour. The class cannot be instantiated and keeps no
 * state of its own. The static Behavior setter and the two BehaveAs helpers decide what happens to
 * ExtensionMethods members that have no delegate registered.
 */
namespace Accord.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;
    using System.Data;
    using System.Collections;
    
    
    /// <summary>
    /// Shim class for Accord.ExtensionMethods
    /// </summary>
    [ShimClass(typeof(global::Accord.ExtensionMethods))]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Diagnostics.DebuggerDisplay("Shim of ExtensionMethods")]
    public sealed class ShimExtensionMethods : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// The constructor is private and every other member is static, so tests use this type only
        /// through its static setters and registration methods, never through an instance.
        /// </summary>
        private ShimExtensionMethods()
                : base(typeof(global::Accord.ExtensionMethods))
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
            // Behavior can only be set, not read. The assigned value is attached to the
            // ExtensionMethods type as a whole, not to this shim class, so it governs every member
            // of that type that has no specific delegate registered.
            set
            {
                // Passing null here hands null straight to AttachToType. Whatever AttachToType
                // does with null decides the outcome, since this setter adds no check of its own.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.ExtensionMethods), value);
            }
        }
        /// <summary>
        /// Indicates that all shims on this type should behave by making calls to the
        /// original assembly.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This routes all unshimmed ExtensionMethods members back through the behavior that
            // ShimBehaviors.CurrentProxy names. Calling it after BehaveAsNotImplemented replaces
            // that earlier choice, because both helpers write to the same Behavior setter.
            ShimExtensionMethods.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        /// <summary>
        /// Indicates that all shims on this type should behave by raising a 
        /// NotImplementedException exception.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // After this call, any ExtensionMethods member without its own delegate takes the
            // NotImplemented behavior. Tests can use it to expose calls they did not expect.
            ShimExtensionMethods.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        /// <summary>
        /// AddressOf is generic, so it has no settable property. Instead the test calls this method
        /// once for each type argument it wants to detour. For example,
        /// AddressOfOf1M0&lt;int&gt;(f) registers f only for AddressOf&lt;int&gt;.
        /// </summary>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("AddressOf", ((System.Int32)(24)))]
        public static void AddressOfOf1M0<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, global::System.IntPtr> shim)
        {
            // The next steps build the type-argument array the runtime needs to close the generic
            // target. Its length must equal the target's generic arity, which is one here.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            // The only type argument is this method's own T, so the registered instantiation
            // always matches the delegate's parameter type.
            typeArguments[0] = typeof(T);
            // The name, the return type IntPtr and the single parameter type T must all match the
            // target's signature, because the runtime finds the method from these values rather
            // than from the delegate.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "AddressOf", typeArguments, typeof(global::System.IntPtr), new Type[] {
                        typeof(T)});
        }
        
        /// <summary>
        /// This differs from AddressOf in two ways: it takes a RefFunc delegate, and it targets a
        /// non-public static method.
        /// </summary>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("AddressOfRef", ((System.Int32)(40)))]
        public static void AddressOfRefOf1M0Ref<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<T, global::System.IntPtr> shim)
        {
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            // MakeByRefType turns T into T&, so the lookup matches a parameter declared as ref T.
            // A plain typeof(T) would describe a by-value parameter and would not match this
            // method.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimNonPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "AddressOfRef", typeArguments, typeof(global::System.IntPtr), new Type[] {
                        typeof(T).MakeByRefType()});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsAddAdd for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Data.DataColumnCollection, Accord.Collections.OrderedDictionary<string, Type>> AddDataColumnCollectionOrderedDictionaryOfStringType
        {
            // The two properties that follow both target a method named "Add". Only the parameter
            // type arrays in their setters tell the overloads apart.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Add", ((System.Int32)(24)))]
            set
            {
                // The second parameter type is the closed generic OrderedDictionary<string, Type>,
                // so only the overload taking exactly that instantiation is redirected.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "Add", typeof(void), new Type[] {
                            typeof(global::System.Data.DataColumnCollection),
                            typeof(Accord.Collections.OrderedDictionary<string, Type>)});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsAddAdd for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Data.DataColumnCollection, string[]> AddDataColumnCollectionStringArray
        {
            // This is the Add overload that takes a string array in place of the dictionary.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Add", ((System.Int32)(24)))]
            set
            {
                // The array type string[] in this parameter list is what selects this overload
                // over the OrderedDictionary one registered above.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "Add", typeof(void), new Type[] {
                            typeof(global::System.Data.DataColumnCollection),
                            typeof(string[])});
            }
        }
        
        /// <summary>
        /// In DeserializeAnyVersion, T appears only as the return type. Neither parameter depends
        /// on it, so the type argument is the one thing that separates one instantiation from
        /// another.
        /// </summary>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("DeserializeAnyVersion", ((System.Int32)(24)))]
        public static void DeserializeAnyVersionOf1BinaryFormatterStream<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<BinaryFormatter, global::System.IO.Stream, T> shim)
        {
            // A single type argument is needed, so the array has exactly one element.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            // The return type passed here is typeof(T) rather than object, so the shim applies
            // only to the instantiation whose result type is T.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "DeserializeAnyVersion", typeArguments, typeof(T), new Type[] {
                        typeof(System.Runtime.Serialization.Formatters.Binary.BinaryFormatter),
                        typeof(global::System.IO.Stream)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsDownloadFileWithRetryDownloadFileWithRetry for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Net.WebClient, string, string, int, bool> DownloadFileWithRetryWebClientStringStringInt32Boolean
        {
            // This property targets a non-public static method, so its setter uses
            // SetShimNonPublicStatic.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("DownloadFileWithRetry", ((System.Int32)(40)))]
            set
            {
                // The five parameter types are listed in the same order as the Action's type
                // parameters: WebClient, two strings, an int and a bool. Swapping the two string
                // entries would still match the signature, because they have the same type.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.ExtensionMethods), "DownloadFileWithRetry", typeof(void), new Type[] {
                            typeof(global::System.Net.WebClient),
                            typeof(string),
                            typeof(string),
                            typeof(global::System.Int32),
                            typeof(bool)});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsFormatFormat for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, object[], string> FormatStringObjectArray
        {
            // This detours the Format method that takes a string and an object array.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Format", ((System.Int32)(24)))]
            set
            {
                // The second parameter is registered as object[]. The target must therefore
                // declare a plain object array parameter to match this type list.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "Format", typeof(string), new Type[] {
                            typeof(string),
                            typeof(object[])});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsGetDefaultValueGetDefaultValue for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Type, object> GetDefaultValueType
        {
            // The target takes a Type and returns object, matching the Func<Type, object> that the
            // test assigns.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetDefaultValue", ((System.Int32)(24)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "GetDefaultValue", typeof(object), new Type[] {
                            typeof(System.Type)});
            }
        }
        
        /// <summary>
        /// GetDescription is generic in its single parameter, so each T is registered separately.
        /// Setting a delegate for one enum or class type leaves calls for other types untouched.
        /// </summary>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetDescription", ((System.Int32)(24)))]
        public static void GetDescriptionOf1M0<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, string> shim)
        {
            // The array is sized by the arity constant, which is one here.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            // The return type string is fixed and does not depend on T, while the parameter type
            // is T itself.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "GetDescription", typeArguments, typeof(string), new Type[] {
                        typeof(T)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsGetFieldGetField for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.IO.StreamReader, string, object> GetFieldStreamReaderString
        {
            // GetField is non-public, so a test can reach it only through this shim or through
            // reflection.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetField", ((System.Int32)(40)))]
            set
            {
                // The lookup needs both the StreamReader parameter and the string parameter, in
                // that order, to match the target.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.ExtensionMethods), "GetField", typeof(object), new Type[] {
                            typeof(global::System.IO.StreamReader),
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsGetPositionGetPosition for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.IO.StreamReader, long> GetPositionStreamReader
        {
            // The delegate receives the StreamReader and must return a long.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetPosition", ((System.Int32)(24)))]
            set
            {
                // There is one parameter type, so the matched signature is
                // GetPosition(StreamReader) returning long.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "GetPosition", typeof(long), new Type[] {
                            typeof(global::System.IO.StreamReader)});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsHasDefaultConstructorHasDefaultConstructor for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Type, bool> HasDefaultConstructorType
        {
            // The delegate decides, for a given Type, the bool result that callers of
            // HasDefaultConstructor will see.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("HasDefaultConstructor", ((System.Int32)(24)))]
            set
            {
                // The registered signature is a single Type parameter with a bool result.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "HasDefaultConstructor", typeof(bool), new Type[] {
                            typeof(System.Type)});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsHasMethodHasMethod for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, string, bool> HasMethodObjectString
        {
            // This is the non-generic HasMethod overload, which takes an object and a method name.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("HasMethod", ((System.Int32)(24)))]
            set
            {
                // The object parameter type here is what distinguishes this overload from the
                // generic HasMethod<T>(string) registered below.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "HasMethod", typeof(bool), new Type[] {
                            typeof(object),
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsHasMethodHasMethodT for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("HasMethod", ((System.Int32)(24)))]
        public static void HasMethodOf1String<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, bool> shim)
        {
            // Unlike the object-based overload, the target here is generic. T is used only as a
            // type argument and never as a parameter.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            // The parameter list contains only string, so the overload is picked by the generic
            // arity together with that single parameter.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "HasMethod", typeArguments, typeof(bool), new Type[] {
                        typeof(string)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsIsEqualIsEqual for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("IsEqual", ((System.Int32)(24)))]
        public static void IsEqualOf2IDictionaryOfM0M1IDictionaryOfM0M1<TKey, TValue>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.IDictionary<TKey, TValue>, global::System.Collections.Generic.IDictionary<TKey, TValue>, bool> shim)
        {
            // IsEqual has two type parameters, so the array holds two entries instead of one.
            System.Type[] typeArguments;
            const System.Int32 arity = 2;
            typeArguments = new System.Type[arity];
            // The order matters here: TKey must come first and TValue second, matching the
            // target's generic parameter order. For example, calling <string, int> registers
            // IsEqual<string, int>. Reversing the two entries would instead close the method over
            // IDictionary<int, string>.
            typeArguments[0] = typeof(TKey);
            typeArguments[1] = typeof(TValue);
            // Both parameters use the same closed IDictionary<TKey, TValue>, so the delegate
            // always receives two dictionaries of identical key and value types.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "IsEqual", typeArguments, typeof(bool), new Type[] {
                        typeof(global::System.Collections.Generic.IDictionary<TKey, TValue>),
                        typeof(global::System.Collections.Generic.IDictionary<TKey, TValue>)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsIsGreaterThanIsGreaterThan for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("IsGreaterThan", ((System.Int32)(24)))]
        public static void IsGreaterThanOf1M0Object<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, object, bool> shim) where T : System.IComparable
        {
            // The IComparable constraint on T matches the target's constraint. Because of it, only
            // comparable types can be supplied here, and passing any other type fails at compile
            // time.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            // One type argument closes IsGreaterThan<T>, and the second parameter stays object for
            // every instantiation.
            typeArguments[0] = typeof(T);
            // The parameter types are T and object, and the result is bool.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "IsGreaterThan", typeArguments, typeof(bool), new Type[] {
                        typeof(T),
                        typeof(object)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsIsGreaterThanOrEqualIsGreaterThanOrEqual for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("IsGreaterThanOrEqual", ((System.Int32)(24)))]
        public static void IsGreaterThanOrEqualOf1M0Object<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, object, bool> shim) where T : System.IComparable
        {
            // IsGreaterThanOrEqual is registered the same way as IsGreaterThan, with the same
            // constraint. Only the method name passed to the runtime differs.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            // The name string decides which of the four comparison methods is detoured, since all
            // four share an identical signature.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "IsGreaterThanOrEqual", typeArguments, typeof(bool), new Type[] {
                        typeof(T),
                        typeof(object)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsIsLessThanIsLessThan for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("IsLessThan", ((System.Int32)(24)))]
        public static void IsLessThanOf1M0Object<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, object, bool> shim) where T : System.IComparable
        {
            // IsLessThan follows the same pattern, again with one IComparable type argument.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            // If the name here were wrong, the lookup would find a different comparison method or
            // none at all, because the types alone cannot tell the four apart.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "IsLessThan", typeArguments, typeof(bool), new Type[] {
                        typeof(T),
                        typeof(object)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsIsLessThanOrEqualIsLessThanOrEqual for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("IsLessThanOrEqual", ((System.Int32)(24)))]
        public static void IsLessThanOrEqualOf1M0Object<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, object, bool> shim) where T : System.IComparable
        {
            // IsLessThanOrEqual is the last of the four comparison shims that share the (T,
            // object) to bool signature.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            // The shim applies only to the instantiation for the T given when this method is
            // called.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "IsLessThanOrEqual", typeArguments, typeof(bool), new Type[] {
                        typeof(T),
                        typeof(object)});
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsNewWebClientNewWebClient for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Net.WebClient> NewWebClient
        {
            // NewWebClient is a non-public factory with no parameters. Redirecting it lets a test
            // supply its own WebClient.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("NewWebClient", ((System.Int32)(40)))]
            set
            {
                // An empty Type array signals a method with no parameters. Passing null instead
                // would not describe this signature in the same way.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.ExtensionMethods), "NewWebClient", typeof(global::System.Net.WebClient), new Type[0]);
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsReadMatrixReadMatrix for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.IO.BinaryReader, Type, int[], System.Array> ReadMatrixBinaryReaderTypeInt32Array
        {
            // ReadMatrix returns System.Array, so the delegate may build an array of any rank or
            // element type.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("ReadMatrix", ((System.Int32)(24)))]
            set
            {
                // The parameter types are a BinaryReader, a Type and an int array, in that order.
                // The int array is a single parameter here, not a params list.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "ReadMatrix", typeof(global::System.Array), new Type[] {
                            typeof(global::System.IO.BinaryReader),
                            typeof(System.Type),
                            typeof(int[])});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsToObjectTo for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, Type, object> ToObjectType
        {
            // This is the non-generic To overload, which takes the target Type as an argument and
            // returns object.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("To", ((System.Int32)(24)))]
            set
            {
                // The type list (object, Type) keeps this overload apart from the generic
                // To<T>(object) registered next.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.ExtensionMethods), "To", typeof(object), new Type[] {
                            typeof(object),
                            typeof(System.Type)});
            }
        }
        
        /// <summary>
        /// Gets an instance of ExtensionMethodsToTo for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.ExtensionMethods"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("To", ((System.Int32)(24)))]
        public static void ToOf1Object<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, T> shim)
        {
            // The generic To overload takes the target type as T instead of as an argument.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            // T fills the type argument and also becomes the return type passed below, so each
            // conversion target type is registered separately.
            typeArguments[0] = typeof(T);
            // The only parameter type is object, which together with the one type argument
            // identifies To<T>(object).
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.ExtensionMethods), "To", typeArguments, typeof(T), new Type[] {
                        typeof(object)});
        }

    }
}
