namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;


    /// <summary>Shim type for <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /></summary>
    [ShimClass(typeof(ReadOnlyKeyedCollection<,>))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of ReadOnlyKeyedCollection`2")]
    public class ShimReadOnlyKeyedCollection<TKey, TValue> : ShimBase<ReadOnlyKeyedCollection<TKey, TValue>>
    {
        /// <summary>Initializes a new instance</summary>
        public ShimReadOnlyKeyedCollection(ReadOnlyKeyedCollection<TKey, TValue> instance)
            : base(instance)
        {
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Add method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action`1" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<KeyValuePair<TKey, TValue>> AddKeyValuePairOfT0T1 {
            [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Uncurrify turns a delegate that takes no instance into one whose first argument
                // is the collection. Passing this.Instance limits the detour to the object this
                // shim wraps. The trailing Type array picks the overload: here, the single
                // KeyValuePair<TKey, TValue> argument.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Add", typeof(void), new Type[1]
                {
          typeof (KeyValuePair<TKey, TValue>)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Add method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action`1" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<KeyValuePair<TValue, TKey>> AddKeyValuePairOfT1T0 {
            [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // This Add overload takes a KeyValuePair whose type arguments are in the order
                // TValue, TKey. The parameter array must stay in that same order, so that this
                // overload is told apart from the KeyValuePair<TKey, TValue> one.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TValue, TKey>>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Add", typeof(void), new Type[1]
                {
          typeof (KeyValuePair<TValue, TKey>)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Add method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TKey, TValue> AddT0T1 {
            [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Of the three Add overloads, this one takes two arguments, TKey then TValue. The
                // parameter order in the array has to follow the method's declared order.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Add", typeof(void), new Type[2]
                {
          typeof (TKey),
          typeof (TValue)
                });
            }
        }

        /// <summary>Sets shim behavior of type <see cref="F:Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy" /> to all instances of the faked type.</summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy sends calls that have no shim to the real implementation, for every
            // instance of this closed generic type.
            ShimReadOnlyKeyedCollection<TKey, TValue>.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>Sets shim behavior of type <see cref="F:Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented" /> to all instances of the faked type.</summary>
        public static void BehaveAsNotImplemented()
        {
            // NotImplemented makes calls that have no shim throw, for every instance of this
            // closed generic type. Use it to find members that a test reaches but never shims.
            ShimReadOnlyKeyedCollection<TKey, TValue>.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>Gets or sets the shim behavior to all instances of the faked type.</summary>
        /// <remarks>
        /// If no behaviors are set for any methods, that type will follow <see cref="P:Microsoft.QualityTools.Testing.Fakes.Shims.ShimContext.FallbackBehavior" />.
        /// </remarks>
        public static IShimBehavior Behavior {
            set {
                // Behavior is attached to the closed generic type. Each pairing of TKey and TValue
                // therefore carries its own behavior, and setting it for one pairing leaves the
                // others unchanged.
                ShimBehaviors.AttachToType(typeof(ReadOnlyKeyedCollection<TKey, TValue>), value);
            }
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.ICollection" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.ICollection" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.ICollection" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.ICollection" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(ICollection target)
        {
            // A null target is rejected with ArgumentNullException before the shim runtime is
            // touched. Nothing is bound in that case.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // Binding as ICollection redirects calls that arrive through that interface to this
            // shim. The method returns this, so several Bind calls can be chained.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, ICollection>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.IEnumerable" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.IEnumerable" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.IEnumerable" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.IEnumerable" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IEnumerable target)
        {
            // A null target throws ArgumentNullException here, before any binding happens.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // Binding through the non-generic IEnumerable covers code that enumerates the
            // collection without knowing its element type.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IEnumerable>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.IList" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.IList" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.IList" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.IList" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IList target)
        {
            // A null target throws ArgumentNullException before the runtime binds anything.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // The IList binding covers callers that hold the collection as a non-generic list.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IList>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.ICollection`1" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.ICollection`1" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.ICollection`1" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.ICollection`1" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(ICollection<TValue> target)
        {
            // A null target is rejected with ArgumentNullException, and nothing is bound.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // This binds the value-typed ICollection<TValue>. The KeyValuePair-typed ICollection
            // is a separate overload with its own binding.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, ICollection<TValue>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.ICollection`1" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.ICollection`1" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.ICollection`1" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.ICollection`1" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(ICollection<KeyValuePair<TKey, TValue>> target)
        {
            // A null target throws ArgumentNullException before anything is bound.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // This binds the pair-typed collection interface, which the dictionary-style members
            // use. It is separate from ICollection<TValue>.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.IEnumerable`1" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.IEnumerable`1" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.IEnumerable`1" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.IEnumerable`1" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IEnumerable<KeyValuePair<TKey, TValue>> target)
        {
            // A null target is rejected with ArgumentNullException.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // Binding the pair enumerable covers enumeration through
            // IEnumerable<KeyValuePair<TKey, TValue>>. The explicit GetEnumerator shim above is
            // what supplies the enumerator itself.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IEnumerable<KeyValuePair<TKey, TValue>>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.IEnumerable`1" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.IEnumerable`1" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.IEnumerable`1" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.IEnumerable`1" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IEnumerable<TValue> target)
        {
            // A null target throws ArgumentNullException before anything is bound.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // This binds enumeration over values, as opposed to enumeration over key-value pairs.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IEnumerable<TValue>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.IList`1" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.IList`1" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.IList`1" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.IList`1" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IList<TValue> target)
        {
            // A null target is rejected with ArgumentNullException.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // IList<TValue> covers callers that index the collection by position, not by key.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IList<TValue>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.IReadOnlyCollection`1" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.IReadOnlyCollection`1" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.IReadOnlyCollection`1" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.IReadOnlyCollection`1" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IReadOnlyCollection<TValue> target)
        {
            // A null target throws ArgumentNullException before anything is bound.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // The read-only collection view is bound separately from ICollection<TValue>, because
            // these are distinct interfaces.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IReadOnlyCollection<TValue>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.IReadOnlyList`1" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.IReadOnlyList`1" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.IReadOnlyList`1" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.IReadOnlyList`1" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IReadOnlyList<TValue> target)
        {
            // A null target is rejected with ArgumentNullException.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // IReadOnlyList<TValue> covers positional reads made through the read-only interface.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IReadOnlyList<TValue>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Binds an instance of type <see cref="T:System.Collections.Generic.IDictionary`2" /> to the current shim. The specified target must be an instance of type <see cref="T:System.Collections.Generic.IDictionary`2" /> if the current <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" /> instance will eventually become an implicit cast to type <see cref="T:System.Collections.Generic.IDictionary`2" /> within the test components under test.</summary>
        /// <returns>The current shim instance, so that additional calls can be chained.</returns>
        /// <param name="target">
        /// The target instance to be bound to the current shim. The instance must be a value of <see cref="T:Accord.Collections.ReadOnlyKeyedCollection`2" />.
        /// </param>
        /// <exception cref="T:System.InvalidOperationException">Occurs when the <paramref name="target" /> is not of type <see cref="T:System.Collections.Generic.IDictionary`2" /> or is null.</exception>
        public ShimReadOnlyKeyedCollection<TKey, TValue> Bind(IDictionary<TKey, TValue> target)
        {
            // A null target throws ArgumentNullException before anything is bound.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // IDictionary<TKey, TValue> covers access by key through the dictionary interface.
            ShimRuntime.Bind<ReadOnlyKeyedCollection<TKey, TValue>, ShimReadOnlyKeyedCollection<TKey, TValue>, IDictionary<TKey, TValue>>((ShimReadOnlyKeyedCollection<TKey, TValue>)this, target);
            return this;
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Clear method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Clear {
            [ShimMethod("Clear", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Clear takes no parameters, so the empty Type array selects the parameterless
                // overload.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Clear", typeof(void), new Type[0]);
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the ctor method.</summary>
        /// <returns>A delegate of type <see cref="T:System.Action`2" /></returns>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, IList<TValue>> ConstructorIListOfT1 {
            // The constructor is looked up with NonPublic binding flags. A public constructor with
            // the same single IList<TValue> parameter would not match this registration.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The constructor shim is static and passes null as the instance, because no
                // instance exists yet when a constructor runs. The delegate gets the object being
                // built as its first argument and the IList<TValue> as its second. It is
                // registered as non-public, which matches the binding flags on the attribute
                // above.
                ShimRuntime.SetShimNonPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, ".ctor", typeof(void), new Type[1]
                {
          typeof (IList<TValue>)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the ContainsKey method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey, bool> ContainsKeyT0 {
            [ShimMethod("ContainsKey", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The return type bool and the single TKey parameter identify ContainsKey. Both
                // must match the real signature.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, TKey, bool>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "ContainsKey", typeof(bool), new Type[1]
                {
          typeof (TKey)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Contains method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<KeyValuePair<TKey, TValue>, bool> ContainsKeyValuePairOfT0T1 {
            [ShimMethod("Contains", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Contains takes the whole key-value pair, not the key alone, so ContainsKey is a
                // separate shim.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>, bool>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Contains", typeof(bool), new Type[1]
                {
          typeof (KeyValuePair<TKey, TValue>)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the CopyTo method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action`3" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<KeyValuePair<TKey, TValue>[], int> CopyToKeyValuePairOfT0T1ArrayInt32 {
            [ShimMethod("CopyTo", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // KeyValuePair<TKey, TValue>[] is built with MakeArrayType so the parameter list
                // matches CopyTo(KeyValuePair<TKey, TValue>[], int). The array type must be
                // spelled out; the element type alone would describe a different overload.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>[], int>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "CopyTo", typeof(void), new Type[2]
                {
          typeof (KeyValuePair<TKey, TValue>).MakeArrayType(),
          typeof (int)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Insert method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int, TValue> InsertInt32T1 {
            [ShimMethod("Insert", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The int position comes before the value, following the order Insert declares.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, int, TValue>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Insert", typeof(void), new Type[2]
                {
          typeof (int),
          typeof (TValue)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the IsReadOnly method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`1" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsReadOnlyGet {
            [ShimMethod("get_IsReadOnly", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // Property getters are registered under their accessor name, get_IsReadOnly, with
                // no parameters.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, bool>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "get_IsReadOnly", typeof(bool), new Type[0]);
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Item method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey, TValue> ItemGetT0 {
            [ShimMethod("get_Item", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The indexer getter is get_Item with a TKey argument, so lookup is by key, not by
                // position.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "get_Item", typeof(TValue), new Type[1]
                {
          typeof (TKey)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Item method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TKey, TValue> ItemSetT0T1 {
            [ShimMethod("set_Item", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The indexer setter is set_Item and returns void. Its arguments are the key, then
                // the value being assigned.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "set_Item", typeof(void), new Type[2]
                {
          typeof (TKey),
          typeof (TValue)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Keys method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`1" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ICollection<TKey>> KeysGet {
            [ShimMethod("get_Keys", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The Keys getter is matched by its accessor name and its ICollection<TKey> return
                // type.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, ICollection<TKey>>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "get_Keys", typeof(ICollection<TKey>), new Type[0]);
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the RemoveAt method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action`1" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> RemoveAtInt32 {
            [ShimMethod("RemoveAt", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // RemoveAt takes an int position and returns void.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, int>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "RemoveAt", typeof(void), new Type[1]
                {
          typeof (int)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Remove method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<KeyValuePair<TKey, TValue>, bool> RemoveKeyValuePairOfT0T1 {
            [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // This Remove takes a whole key-value pair. The key-only overload that follows is
                // registered separately.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>, bool>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Remove", typeof(bool), new Type[1]
                {
          typeof (KeyValuePair<TKey, TValue>)
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Remove method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`2" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey, bool> RemoveT0 {
            [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // This Remove takes only the key. It shares the name "Remove" with the pair
                // overload and differs from it only in the Type array.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, TKey, bool>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "Remove", typeof(bool), new Type[1]
                {
          typeof (TKey)
                });
            }
        }

        /// <summary>
        /// Gets or sets the fake behavior implementation for overloads of the System.Collections.Generic.IEnumerable&lt;System.Collections.Generic.KeyValuePair&lt;TKey,TValue&gt;&gt;.GetEnumerator method.
        ///       
        /// </summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`1" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IEnumerator<KeyValuePair<TKey, TValue>>> SystemCollectionsGenericIEnumerableSystemCollectionsGenericKeyValuePairTKeyTValueGetEnumerator {
            // Explicit interface members are private in metadata, which is why this attribute uses
            // NonPublic binding flags and not Public ones.
            [ShimMethod("System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey,TValue>>.GetEnumerator", BindingFlags.Instance | BindingFlags.NonPublic)]
            set {
                // The target is an explicit interface implementation, so it is registered as
                // non-public under its fully qualified interface name, not as "GetEnumerator". The
                // name string must match the method name exactly, generic argument spelling
                // included, or the shim will not attach.
                ShimRuntime.SetShimNonPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, IEnumerator<KeyValuePair<TKey, TValue>>>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey,TValue>>.GetEnumerator", typeof(IEnumerator<KeyValuePair<TKey, TValue>>), new Type[0]);
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the TryGetValue method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc`3" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TKey, TValue, bool> TryGetValueT0T1Out {
            [ShimMethod("TryGetValue", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The out parameter is registered as TValue made by-reference, because TryGetValue
                // declares its second argument as out; a plain typeof(TValue) would describe a
                // different signature, and the detour would not attach to the real method.
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue, bool>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "TryGetValue", typeof(bool), new Type[2]
                {
          typeof (TKey),
          typeof (TValue).MakeByRefType()
                });
            }
        }

        /// <summary>Gets or sets the fake behavior implementation for overloads of the Values method.</summary>
        /// <returns>A delegate of type <see cref="T:Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func`1" /></returns>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ICollection<TValue>> ValuesGet {
            [ShimMethod("get_Values", BindingFlags.Instance | BindingFlags.Public)]
            set {
                // The Values getter is matched by its accessor name and its ICollection<TValue>
                // return type.
                ShimRuntime.SetShimPublicInstance((Delegate)FakesExtensions.Uncurrify<ReadOnlyKeyedCollection<TKey, TValue>, ICollection<TValue>>(value), typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)this.Instance, "get_Values", typeof(ICollection<TValue>), new Type[0]);
            }
        }

        /// <summary>Fake context for all instances of <see cref="ReadOnlyKeyedCollection{TKey,TValue}" /></summary>
        public static class AllInstances
        {
            /// <summary>Gets or sets the fake behavior for all method overloads of Add</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>> AddKeyValuePairOfT0T1 {
                [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The delegate here takes the collection explicitly as its first argument, so
                    // no Uncurrify is needed. Passing null as the instance applies the detour to
                    // all instances.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Add", typeof(void), new Type[1]
                    {
            typeof (KeyValuePair<TKey, TValue>)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Add</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TValue, TKey>> AddKeyValuePairOfT1T0 {
                [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The parameter type is KeyValuePair<TValue, TKey>. That is what keeps this
                    // registration separate from the other single-argument Add overload,
                    // registered earlier in this class.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Add", typeof(void), new Type[1]
                    {
            typeof (KeyValuePair<TValue, TKey>)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Add</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue> AddT0T1 {
                [ShimMethod("Add", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // This is the two-argument Add overload, registered for all instances. The
                    // argument order is TKey, then TValue.
                    ShimRuntime.SetShimPublicInstance(value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Add", typeof(void), new Type[2]
                    {
            typeof (TKey),
            typeof (TValue)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Clear</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>> Clear {
                [ShimMethod("Clear", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // Clear takes no parameters, so the empty Type array selects the parameterless
                    // overload. The null instance applies the detour to all collections.
                    ShimRuntime.SetShimPublicInstance(value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Clear", typeof(void), new Type[0]);
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of ContainsKey</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, TKey, bool> ContainsKeyT0 {
                [ShimMethod("ContainsKey", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // For all instances, ContainsKey is matched by its bool return type and its
                    // TKey parameter.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "ContainsKey", typeof(bool), new Type[1]
                    {
            typeof (TKey)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Contains</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>, bool> ContainsKeyValuePairOfT0T1 {
                [ShimMethod("Contains", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The pair-based Contains for all instances. Keep its Type array separate from
                    // the one for ContainsKey.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Contains", typeof(bool), new Type[1]
                    {
            typeof (KeyValuePair<TKey, TValue>)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of CopyTo</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>[], int> CopyToKeyValuePairOfT0T1ArrayInt32 {
                [ShimMethod("CopyTo", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // MakeArrayType gives the exact array parameter type of CopyTo. The int that
                    // follows is the start index, in declared order.
                    ShimRuntime.SetShimPublicInstance(value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "CopyTo", typeof(void), new Type[2]
                    {
            typeof (KeyValuePair<TKey, TValue>).MakeArrayType(),
            typeof (int)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Insert</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, int, TValue> InsertInt32T1 {
                [ShimMethod("Insert", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // Registered for all instances, with the parameters in Insert's order:
                    // position, then value.
                    ShimRuntime.SetShimPublicInstance(value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Insert", typeof(void), new Type[2]
                    {
            typeof (int),
            typeof (TValue)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of IsReadOnly</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, bool> IsReadOnlyGet {
                [ShimMethod("get_IsReadOnly", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // get_IsReadOnly for all instances. The empty Type array matches the getter,
                    // which has no parameters.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "get_IsReadOnly", typeof(bool), new Type[0]);
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Item</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue> ItemGetT0 {
                [ShimMethod("get_Item", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The key-based indexer getter, for all instances.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "get_Item", typeof(TValue), new Type[1]
                    {
            typeof (TKey)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Item</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue> ItemSetT0T1 {
                [ShimMethod("set_Item", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The indexer setter for all instances, with the key and then the value.
                    ShimRuntime.SetShimPublicInstance(value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "set_Item", typeof(void), new Type[2]
                    {
            typeof (TKey),
            typeof (TValue)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Keys</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, ICollection<TKey>> KeysGet {
                [ShimMethod("get_Keys", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The Keys getter for all instances.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "get_Keys", typeof(ICollection<TKey>), new Type[0]);
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of RemoveAt</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<ReadOnlyKeyedCollection<TKey, TValue>, int> RemoveAtInt32 {
                [ShimMethod("RemoveAt", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // RemoveAt by position, for all instances.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "RemoveAt", typeof(void), new Type[1]
                    {
            typeof (int)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Remove</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, KeyValuePair<TKey, TValue>, bool> RemoveKeyValuePairOfT0T1 {
                [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The pair-based Remove overload, for all instances.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Remove", typeof(bool), new Type[1]
                    {
            typeof (KeyValuePair<TKey, TValue>)
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Remove</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, TKey, bool> RemoveT0 {
                [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The key-based Remove overload, for all instances. It is told apart from the
                    // pair overload only by its parameter type.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "Remove", typeof(bool), new Type[1]
                    {
            typeof (TKey)
                    });
                }
            }
            /// <summary>
            /// Gets or sets the fake behavior for all method overloads of System.Collections.Generic.IEnumerable&lt;System.Collections.Generic.KeyValuePair&lt;TKey,TValue&gt;&gt;.GetEnumerator method.
            ///       
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, IEnumerator<KeyValuePair<TKey, TValue>>> SystemCollectionsGenericIEnumerableSystemCollectionsGenericKeyValuePairTKeyTValueGetEnumerator {
                // NonPublic matches how the explicit interface member is emitted. Public would
                // point at a member that does not exist under this name.
                [ShimMethod("System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey,TValue>>.GetEnumerator", BindingFlags.Instance | BindingFlags.NonPublic)]
                set {
                    // This uses the same non-public, fully qualified name as the per-instance
                    // enumerator shim. Passing null as the instance makes the detour apply to
                    // every ReadOnlyKeyedCollection of these type arguments.
                    ShimRuntime.SetShimNonPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey,TValue>>.GetEnumerator", typeof(IEnumerator<KeyValuePair<TKey, TValue>>), new Type[0]);
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of TryGetValue</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<ReadOnlyKeyedCollection<TKey, TValue>, TKey, TValue, bool> TryGetValueT0T1Out {
                [ShimMethod("TryGetValue", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The by-reference TValue matters here just as in the per-instance
                    // TryGetValue: the second parameter is out, so the registered signature must
                    // say so or the all-instances detour attaches to nothing.
                    ShimRuntime.SetShimPublicInstance(value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "TryGetValue", typeof(bool), new Type[2]
                    {
            typeof (TKey),
            typeof (TValue).MakeByRefType()
                    });
                }
            }
            /// <summary>Gets or sets the fake behavior for all method overloads of Values</summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<ReadOnlyKeyedCollection<TKey, TValue>, ICollection<TValue>> ValuesGet {
                [ShimMethod("get_Values", BindingFlags.Instance | BindingFlags.Public)]
                set {
                    // The Values getter for all instances.
                    ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ReadOnlyKeyedCollection<TKey, TValue>), (object)null, "get_Values", typeof(ICollection<TValue>), new Type[0]);
                }
            }
        }
    }
}
