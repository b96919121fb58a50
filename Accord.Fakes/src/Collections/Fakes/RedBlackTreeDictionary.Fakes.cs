namespace Accord.Collections.Fakes
{
    using global::System;
    using global::System.Reflection;
    using global::Microsoft.QualityTools.Testing.Fakes;
    using global::Microsoft.QualityTools.Testing.Fakes.Stubs;
    using global::System.Runtime.CompilerServices;
    using global::Microsoft.QualityTools.Testing.Fakes.Shims;
    
    
    /// <summary>
    ///Shim type for Accord.Collections.RedBlackTreeDictionary`2
    ///</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of RedBlackTreeDictionary`2")]
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.Collections.RedBlackTreeDictionary<,>))]
    public class ShimRedBlackTreeDictionary<TKey,TValue> : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>>
    {
        /// <summary>
        ///Sets the static behavior of the ShimRedBlackTreeDictionary`2.AllInstances class
        ///to the behavior in the specified IShimBehavior.
        ///</summary>
        public static void BehaveAsCurrent()
        {
            // With the current-proxy behaviour, members that were not shimmed run their real code
            // instead of failing.
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        ///Sets the static behavior of the ShimRedBlackTreeDictionary`2.AllInstances class
        ///to throw NotImplementedException.
        ///</summary>
        public static void BehaveAsNotImplemented()
        {
            // After this, any member on this closed type that was not shimmed explicitly throws
            // NotImplementedException. This exposes calls the test did not expect.
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        ///Sets the static behavior of the ShimRedBlackTreeDictionary`2.AllInstances class
        ///to the specified IShimBehavior.
        ///</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // There is no getter, so a test cannot read back which behaviour is attached.
            set
            {
                // The behaviour is attached to the closed generic type, so each TKey/TValue
                // combination has its own setting. Setting it for one pair of type arguments
                // leaves other pairs unchanged.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), value);
            }
        }

        /// <summary>
        ///Creates a shim of RedBlackTreeDictionary`2 constructor to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>> Constructor
        {
            // The ".ctor" name together with Instance|Public flags names the public instance
            // constructor.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // This registers against the parameterless constructor, whose parameter-type array
                // is empty. The replacement receives the object being built and runs instead of
                // the real constructor body.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, ".ctor", typeof(void), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of RedBlackTreeDictionary`2 constructor to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.IComparer<TKey>> ConstructorIComparerOfT0
        {
            // This attribute targets the same ".ctor" name as the parameterless one. Only the
            // comparer type in the setter's array selects this overload.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // This registers against the constructor that takes an IComparer. The null target
                // makes it apply to every construction with a comparer, and the parameterless
                // constructor is not affected.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, ".ctor", typeof(void), new Type[] { typeof(global::System.Collections.Generic.IComparer<TKey>) });
            }
        }

        /// <summary>
        ///Shim type for Accord.Collections.RedBlackTreeDictionary`2+AllInstances
        ///</summary>
        public static class AllInstances
        {
            /// <summary>
            ///Creates a shim of Add method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>> AddKeyValuePairOfT0T1
            {
                [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Two public Add overloads share this name, so only the parameter-type array
                    // picks this one: a single KeyValuePair argument.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Add", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>) });
                }
            }

            /// <summary>
            ///Creates a shim of Add method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue> AddT0T1
            {
                [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // This picks the Add overload that takes the key and the value as two separate
                    // arguments. Setting one Add overload does not affect the other.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Add", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
                }
            }

            /// <summary>
            ///Creates a shim of Clear method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>> Clear
            {
                [ShimMethod("Clear", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The empty parameter-type array selects the parameterless Clear. Every
                    // instance is affected because the target is null.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Clear", typeof(void), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of ContainsKey method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, bool> ContainsKeyT0
            {
                [ShimMethod("ContainsKey", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Returns bool, and the type array holds only TKey. Shimming ContainsKey does
                    // not change Contains on a KeyValuePair.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "ContainsKey", typeof(bool), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>
            ///Creates a shim of Contains method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool> ContainsKeyValuePairOfT0T1
            {
                [ShimMethod("Contains", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Contains takes a full pair and is a separate method from ContainsKey, so
                    // each one has to be shimmed on its own.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Contains", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>) });
                }
            }

            /// <summary>
            ///Creates a shim of CopyTo method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>[], int> CopyToKeyValuePairOfT0T1ArrayInt32
            {
                [ShimMethod("CopyTo", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The array type is built with MakeArrayType so the lookup matches a
                    // KeyValuePair[] parameter. The second entry is the starting index in that
                    // array.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "CopyTo", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>).MakeArrayType(), typeof(int) });
                }
            }

            /// <summary>
            ///Creates a shim of Count property getter to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, int> CountGet
            {
                [ShimMethod("get_Count", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Property getters are registered under their accessor name, get_Count, not
                    // the property name.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "get_Count", typeof(int), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of GetEnumerator method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey,TValue>>> GetEnumerator
            {
                [ShimMethod("GetEnumerator", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // This detours only the generic GetEnumerator. Non-generic enumeration through
                    // IEnumerable uses the separate explicit-interface shim.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey,TValue>>), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of GetNext method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>> GetNextT0
            {
                [ShimMethod("GetNext", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // GetNext and GetPrevious share the same signature. They are told apart only
                    // by name, so a wrong string silently shims the other one.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "GetNext", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>
            ///Creates a shim of GetPrevious method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>> GetPreviousT0
            {
                [ShimMethod("GetPrevious", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Uses the same signature as GetNext. The name string alone picks this method.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "GetPrevious", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>
            ///Creates a shim of IsReadOnly property getter to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, bool> IsReadOnlyGet
            {
                [ShimMethod("get_IsReadOnly", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Registered under the accessor name get_IsReadOnly.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "get_IsReadOnly", typeof(bool), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of Item property getter to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue> ItemGetT0
            {
                [ShimMethod("get_Item", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The indexer getter is named get_Item. It has one TKey parameter and returns
                    // TValue.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "get_Item", typeof(TValue), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>
            ///Creates a shim of Item property setter to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue> ItemSetT0T1
            {
                [ShimMethod("set_Item", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The indexer setter is named set_Item and takes the key and then the value,
                    // in that order. It returns void.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "set_Item", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
                }
            }

            /// <summary>
            ///Creates a shim of Keys property getter to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.ICollection<TKey>> KeysGet
            {
                [ShimMethod("get_Keys", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Registered under the accessor name get_Keys, which returns ICollection of
                    // TKey.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "get_Keys", typeof(global::System.Collections.Generic.ICollection<TKey>), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of Max method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>> Max
            {
                [ShimMethod("Max", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Max and Min take no arguments and return one pair. The name string is the
                    // only difference between them.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Max", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of Min method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>> Min
            {
                [ShimMethod("Min", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Uses the same signature as Max. Only the "Min" name selects this method.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Min", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of Remove method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool> RemoveKeyValuePairOfT0T1
            {
                [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Both Remove overloads return bool and differ only in parameter type. This
                    // one takes the whole pair, so a test that shims only the key overload still
                    // reaches the real pair removal.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Remove", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>) });
                }
            }

            /// <summary>
            ///Creates a shim of Remove method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, bool> RemoveT0
            {
                [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // This is the key-only Remove. It is kept apart from the pair overload by its
                    // single TKey parameter type.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "Remove", typeof(bool), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>
            ///Creates a shim of System.Collections.IEnumerable.GetEnumerator method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
            {
                [ShimMethod("System.Collections.IEnumerable.GetEnumerator", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    // The method name has to be the full explicit-interface name, and the call has
                    // to use the NonPublic variant. Explicit implementations are private on the
                    // type, so a public lookup or the short name "GetEnumerator" would match the
                    // public overload instead.
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of TryGetNext method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool> TryGetNextT0KeyValuePairOfT0T1Out
            {
                [ShimMethod("TryGetNext", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The second parameter type must be the by-ref KeyValuePair because the method
                    // has an out parameter. A plain KeyValuePair type would not match any method,
                    // so the detour would never attach.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "TryGetNext", typeof(bool), new Type[] { typeof(TKey), typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>).MakeByRefType() });
                }
            }

            /// <summary>
            ///Creates a shim of TryGetPrevious method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool> TryGetPreviousT0KeyValuePairOfT0T1Out
            {
                [ShimMethod("TryGetPrevious", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The out parameter requires MakeByRefType here for the same reason as in
                    // TryGetNext. The OutFunc delegate lets the replacement assign the out value.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "TryGetPrevious", typeof(bool), new Type[] { typeof(TKey), typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>).MakeByRefType() });
                }
            }

            /// <summary>
            ///Creates a shim of TryGetValue method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue, bool> TryGetValueT0T1Out
            {
                [ShimMethod("TryGetValue", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The by-ref TValue matches the out value of TryGetValue. The OutFunc result
                    // becomes the bool return value, and its out argument becomes the caller's
                    // value.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "TryGetValue", typeof(bool), new Type[] { typeof(TKey), typeof(TValue).MakeByRefType() });
                }
            }

            /// <summary>
            ///Creates a shim of Values property getter to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.ICollection<TValue>> ValuesGet
            {
                [ShimMethod("get_Values", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // Registered under the accessor name get_Values, which returns ICollection of
                    // TValue.
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "get_Values", typeof(global::System.Collections.Generic.ICollection<TValue>), new Type[0]);
                }
            }

            /// <summary>
            ///Creates a shim of init method to perform
            ///an action instead of default runtime behavior.
            ///</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.IComparer<TKey>> initIComparerOfT0
            {
                // Declaring NonPublic binding flags keeps the attribute consistent with
                // SetShimNonPublicInstance below.
                [ShimMethod("init", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    // init is non-public, so it has to be registered with the NonPublic call. A
                    // public registration would find no method.
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), null, "init", typeof(void), new Type[] { typeof(global::System.Collections.Generic.IComparer<TKey>) });
                }
            }
        }

        /// <summary>
        ///Initializes a shim instance to shim Accord.Collections.RedBlackTreeDictionary`2.
        ///</summary>
        public ShimRedBlackTreeDictionary() : 
                base()
        {
        }

        /// <summary>
        ///Initializes a shim instance to shim Accord.Collections.RedBlackTreeDictionary`2.
        ///</summary>
        public ShimRedBlackTreeDictionary(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue> instance) : 
                base(instance)
        {
        }

        /// <summary>
        ///Creates a shim of Add method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Collections.Generic.KeyValuePair<TKey,TValue>> AddKeyValuePairOfT0T1
        {
            [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Uncurrify wraps the delegate, which has no instance parameter, so the runtime
                // can call it with the dictionary first. Passing base.Instance limits the detour
                // to this one object.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Add", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>) });
            }
        }

        /// <summary>
        ///Creates a shim of Add method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TKey,TValue> AddT0T1
        {
            [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // This detours only the two-argument Add on base.Instance. The KeyValuePair
                // overload keeps whatever behaviour it had.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Add", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
            }
        }

        /// <summary>
        ///Binds the Fakes Shim to a specific instance.
        ///</summary>
        public ShimRedBlackTreeDictionary<TKey,TValue> Bind(global::System.Collections.IEnumerable target)
        {
            // The null check runs before ShimRuntime.Bind, so a null target fails with the
            // parameter name and nothing is bound.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Routes every member of the IEnumerable interface on the shimmed instance to the
            // given target object. Interface members that are not set explicitly are then
            // forwarded to the target.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, ShimRedBlackTreeDictionary<TKey,TValue>, global::System.Collections.IEnumerable>(this, target);
            // Returning this lets a test chain several Bind calls on the same shim.
            return this;
        }

        /// <summary>
        ///Binds the Fakes Shim to a specific instance.
        ///</summary>
        public ShimRedBlackTreeDictionary<TKey,TValue> Bind(global::System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey,TValue>> target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Routes the ICollection members of the shimmed instance to the target. Only members
            // of this interface are affected; other members keep their own shim or the real
            // behaviour.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, ShimRedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey,TValue>>>(this, target);
            return this;
        }

        /// <summary>
        ///Binds the Fakes Shim to a specific instance.
        ///</summary>
        public ShimRedBlackTreeDictionary<TKey,TValue> Bind(global::System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey,TValue>> target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Routes the generic IEnumerable members to the target. This is kept separate from the
            // non-generic overload because each overload binds a different interface.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, ShimRedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey,TValue>>>(this, target);
            return this;
        }

        /// <summary>
        ///Binds the Fakes Shim to a specific instance.
        ///</summary>
        public ShimRedBlackTreeDictionary<TKey,TValue> Bind(global::System.Collections.Generic.IDictionary<TKey,TValue> target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Routes the IDictionary members to the target, so a real dictionary can answer
            // lookups on the shimmed object.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, ShimRedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.IDictionary<TKey,TValue>>(this, target);
            return this;
        }

        /// <summary>
        ///Creates a shim of Clear method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Clear
        {
            [ShimMethod("Clear", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The delegate has no instance parameter, so Uncurrify adds the dictionary as its
                // first argument before registration on base.Instance.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Clear", typeof(void), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of ContainsKey method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey,bool> ContainsKeyT0
        {
            [ShimMethod("ContainsKey", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Only base.Instance is detoured. Other dictionaries keep their real ContainsKey.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "ContainsKey", typeof(bool), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>
        ///Creates a shim of Contains method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.Generic.KeyValuePair<TKey,TValue>,bool> ContainsKeyValuePairOfT0T1
        {
            [ShimMethod("Contains", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // This is separate from ContainsKeyT0. Shimming one overload does not affect the
                // other.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Contains", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>) });
            }
        }

        /// <summary>
        ///Creates a shim of CopyTo method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Collections.Generic.KeyValuePair<TKey,TValue>[],int> CopyToKeyValuePairOfT0T1ArrayInt32
        {
            [ShimMethod("CopyTo", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Uses the same array-plus-int signature as the all-instances version, but the
                // detour is limited to base.Instance.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>[], int>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "CopyTo", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>).MakeArrayType(), typeof(int) });
            }
        }

        /// <summary>
        ///Creates a shim of Count property getter to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> CountGet
        {
            [ShimMethod("get_Count", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The getter is limited to base.Instance, so Count on other dictionaries is
                // unchanged.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, int>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "get_Count", typeof(int), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of GetEnumerator method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<TKey,TValue>>> GetEnumerator
        {
            [ShimMethod("GetEnumerator", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // This detours only the generic enumerator of base.Instance.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey,TValue>>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey,TValue>>), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of GetNext method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey,System.Collections.Generic.KeyValuePair<TKey,TValue>> GetNextT0
        {
            [ShimMethod("GetNext", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The name string alone separates this from GetPrevious. Both take a TKey and
                // return a pair.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "GetNext", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>
        ///Creates a shim of GetPrevious method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey,System.Collections.Generic.KeyValuePair<TKey,TValue>> GetPreviousT0
        {
            [ShimMethod("GetPrevious", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Limited to base.Instance. The signature is identical to GetNext.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "GetPrevious", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>
        ///Creates a shim of IsReadOnly property getter to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsReadOnlyGet
        {
            [ShimMethod("get_IsReadOnly", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // This is registered under the get_IsReadOnly accessor name for base.Instance.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "get_IsReadOnly", typeof(bool), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of Item property getter to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey,TValue> ItemGetT0
        {
            [ShimMethod("get_Item", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Indexer reads on base.Instance call this delegate with the key.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "get_Item", typeof(TValue), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>
        ///Creates a shim of Item property setter to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TKey,TValue> ItemSetT0T1
        {
            [ShimMethod("set_Item", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Indexer writes on base.Instance call this delegate with the key first and the
                // value second.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "set_Item", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
            }
        }

        /// <summary>
        ///Creates a shim of Keys property getter to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.ICollection<TKey>> KeysGet
        {
            [ShimMethod("get_Keys", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Registered as get_Keys, and limited to base.Instance.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.ICollection<TKey>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "get_Keys", typeof(global::System.Collections.Generic.ICollection<TKey>), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of Max method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.Generic.KeyValuePair<TKey,TValue>> Max
        {
            [ShimMethod("Max", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Max on base.Instance returns whatever pair the delegate gives.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Max", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of Min method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.Generic.KeyValuePair<TKey,TValue>> Min
        {
            [ShimMethod("Min", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Min on base.Instance returns whatever pair the delegate gives.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Min", typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of Remove method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.Generic.KeyValuePair<TKey,TValue>,bool> RemoveKeyValuePairOfT0T1
        {
            [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Limited to base.Instance, and only the KeyValuePair overload is detoured.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Remove", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>) });
            }
        }

        /// <summary>
        ///Creates a shim of Remove method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey,bool> RemoveT0
        {
            [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Limited to base.Instance, and only the TKey overload is detoured.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "Remove", typeof(bool), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>
        ///Creates a shim of System.Collections.IEnumerable.GetEnumerator method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
        {
            [ShimMethod("System.Collections.IEnumerable.GetEnumerator", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // This uses the same full explicit-interface name as the all-instances version.
                // Here the shim is limited to base.Instance, so other dictionaries keep their real
                // non-generic enumerator.
                ShimRuntime.SetShimNonPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.IEnumerator>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of TryGetNext method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TKey,System.Collections.Generic.KeyValuePair<TKey,TValue>,bool> TryGetNextT0KeyValuePairOfT0T1Out
        {
            [ShimMethod("TryGetNext", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The by-ref parameter type must match the real signature. Uncurrify adapts the
                // instance-free OutFunc into the form that takes the dictionary as its first
                // argument.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "TryGetNext", typeof(bool), new Type[] { typeof(TKey), typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>).MakeByRefType() });
            }
        }

        /// <summary>
        ///Creates a shim of TryGetPrevious method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TKey,System.Collections.Generic.KeyValuePair<TKey,TValue>,bool> TryGetPreviousT0KeyValuePairOfT0T1Out
        {
            [ShimMethod("TryGetPrevious", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Same matching rule as TryGetNext: the by-ref KeyValuePair is what separates the
                // out parameter from a plain value parameter.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, global::System.Collections.Generic.KeyValuePair<TKey,TValue>, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "TryGetPrevious", typeof(bool), new Type[] { typeof(TKey), typeof(global::System.Collections.Generic.KeyValuePair<TKey,TValue>).MakeByRefType() });
            }
        }

        /// <summary>
        ///Creates a shim of TryGetValue method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TKey,TValue,bool> TryGetValueT0T1Out
        {
            [ShimMethod("TryGetValue", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Uses the by-ref TValue and is limited to base.Instance, so only this object's
                // lookups return the test's value and flag.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, TKey, TValue, bool>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "TryGetValue", typeof(bool), new Type[] { typeof(TKey), typeof(TValue).MakeByRefType() });
            }
        }

        /// <summary>
        ///Creates a shim of Values property getter to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.ICollection<TValue>> ValuesGet
        {
            [ShimMethod("get_Values", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Registered as get_Values, and limited to base.Instance.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.ICollection<TValue>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "get_Values", typeof(global::System.Collections.Generic.ICollection<TValue>), new Type[0]);
            }
        }

        /// <summary>
        ///Creates a shim of init method to perform
        ///an action instead of default runtime behavior.
        ///</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Collections.Generic.IComparer<TKey>> initIComparerOfT0
        {
            [ShimMethod("init", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // Detours the non-public init on this instance only. It takes the comparer as its
                // one argument.
                ShimRuntime.SetShimNonPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>, global::System.Collections.Generic.IComparer<TKey>>(value), typeof(global::Accord.Collections.RedBlackTreeDictionary<TKey,TValue>), base.Instance, "init", typeof(void), new Type[] { typeof(global::System.Collections.Generic.IComparer<TKey>) });
            }
        }
    }
}
