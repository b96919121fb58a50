namespace Accord.Collections.Fakes
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;

    /// <summary>Shim type for <see cref="Accord.Collections.OrderedDictionary{TKey, TValue}"/></summary>
    [ShimClass(typeof(global::Accord.Collections.OrderedDictionary<,>))]
    [DebuggerDisplay("Shim of OrderedDictionary`2")]
    [DebuggerNonUserCode]
    public class ShimOrderedDictionary<TKey, TValue> : ShimBase<global::Accord.Collections.OrderedDictionary<TKey, TValue>>
    {
        /// <summary>Sets the behavior of the instances of the type shim to the current behavior.</summary>
        public static void BehaveAsCurrent() 
        {
            // Unshimmed members then run the shimmed type's own code instead of failing.
            Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>Sets the behavior of the instances of the type shim to throw a <see cref="NotImplementedException"/>.</summary>
        public static void BehaveAsNotImplemented() 
        {
            // Any member without a delegate then throws NotImplementedException, which shows which
            // calls a test did not set up.
            Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>Sets the behavior of the instances of the type shim.</summary>
        /// <value>The behavior.</value>
        public static IShimBehavior Behavior
        {
            set {
                // Attaching to the closed generic type means the behavior applies only to this
                // TKey and TValue combination; other type arguments are not affected.
                ShimBehaviors.AttachToType(typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), value);
            }
        }

        /// <summary>Binds the members of the interface to this shim.</summary>
        /// <param name="target">The target instance.</param>
        public ShimOrderedDictionary<TKey, TValue> Bind(global::System.Collections.IEnumerable target)
        {
            // A null target is rejected before binding, so no partial binding is made.
            if(target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Members of the non-generic enumerable interface on the shimmed instance are routed
            // to the target's implementation of that interface.
            ShimRuntime.Bind<global::Accord.Collections.OrderedDictionary<TKey, TValue>, ShimOrderedDictionary<TKey, TValue>, global::System.Collections.IEnumerable>(this, target);
            return this;
        }

        /// <summary>Binds the members of the interface to this shim.</summary>
        /// <param name="target">The target instance.</param>
        public ShimOrderedDictionary<TKey, TValue> Bind(ICollection<KeyValuePair<TKey, TValue>> target)
        {
            if(target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Collection members such as Add, Remove, Contains, CopyTo and Count are routed to the
            // target; the shim is returned so calls can be chained.
            ShimRuntime.Bind<global::Accord.Collections.OrderedDictionary<TKey, TValue>, ShimOrderedDictionary<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>>(this, target);
            return this;
        }

        /// <summary>Binds the members of the interface to this shim.</summary>
        /// <param name="target">The target instance.</param>
        public ShimOrderedDictionary<TKey, TValue> Bind(IEnumerable<KeyValuePair<TKey, TValue>> target)
        {
            if(target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Generic enumeration on the shimmed instance is routed to the target's enumerator.
            ShimRuntime.Bind<global::Accord.Collections.OrderedDictionary<TKey, TValue>, ShimOrderedDictionary<TKey, TValue>, IEnumerable<KeyValuePair<TKey, TValue>>>(this, target);
            return this;
        }

        /// <summary>Binds the members of the interface to this shim.</summary>
        /// <param name="target">The target instance.</param>
        public ShimOrderedDictionary<TKey, TValue> Bind(IDictionary<TKey, TValue> target)
        {
            if(target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Dictionary members on the shimmed instance are routed to the target dictionary,
            // which lets a test reuse another dictionary's implementation.
            ShimRuntime.Bind<global::Accord.Collections.OrderedDictionary<TKey, TValue>, ShimOrderedDictionary<TKey, TValue>, IDictionary<TKey, TValue>>(this, target);
            return this;
        }

        /// <summary>
        /// With no instance this shim only carries static and type-wide settings; Instance-based
        /// setters need a wrapped object.
        /// </summary>
        public ShimOrderedDictionary()
        {
        }

        /// <summary>
        /// Wraps an existing object so the instance setters below affect only that object.
        /// </summary>
        public ShimOrderedDictionary(global::Accord.Collections.OrderedDictionary<TKey, TValue> instance) : base(instance)
        {
        }

        /// <summary>Gets or sets the Add stub, instance <para>void Accord.Collections.OrderedDictionary`2.Add(System.Collections.Generic.KeyValuePair`2[TKey,TValue])</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="AddKeyValuePairOfT0T1"/> signature.</value>
        public FakesDelegates.Action<global::System.Collections.Generic.KeyValuePair<TKey, TValue>> AddKeyValuePairOfT0T1
        {
            [ShimMethod("Add", 20)]
            set {
                // Uncurrify turns the delegate that lacks the receiver into one that takes it, so
                // the same registration form serves per-instance and all-instance shims. Passing
                // Instance limits the detour to the wrapped object.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "Add", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
            }
        }

        /// <summary>Gets or sets the Add stub, instance <para>void Accord.Collections.OrderedDictionary`2.Add(TKey,TValue)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="AddT0T1"/> signature.</value>
        public FakesDelegates.Action<TKey, TValue> AddT0T1
        {
            [ShimMethod("Add", 20)]
            set {
                // The parameter type array tells this Add overload apart from the one taking a
                // single pair; both share the name "Add", so the types alone select the overload.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "Add", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
            }
        }

        /// <summary>Gets or sets the Clear stub, instance <para>void Accord.Collections.OrderedDictionary`2.Clear()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="Clear"/> signature.</value>
        public FakesDelegates.Action Clear
        {
            [ShimMethod("Clear", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "Clear", typeof(void), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the .ctor stub, constructor <para>Void Accord.Collections.OrderedDictionary`2..ctor()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="Constructor"/> signature.</value>
        public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>> Constructor
        {
            [ShimMethod(".ctor", 20)]
            set {
                // Constructors are registered with a null instance, since no object exists before
                // construction; the delegate receives the new object as its first argument, so
                // this detour applies to every construction through this overload.
                ShimRuntime.SetShimPublicInstance(
                    value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, ".ctor", typeof(void), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the .ctor stub, constructor <para>Void Accord.Collections.OrderedDictionary`2..ctor(System.Collections.Generic.IDictionary`2[TKey,TValue],System.Collections.Generic.IEqualityComparer`1[TKey])</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ConstructorIDictionaryOfT0T1IEqualityComparerOfT0"/> signature.</value>
        public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.IDictionary<TKey, TValue>, global::System.Collections.Generic.IEqualityComparer<TKey>> ConstructorIDictionaryOfT0T1IEqualityComparerOfT0
        {
            [ShimMethod(".ctor", 20)]
            set {
                // The two parameter types here select the dictionary-and-comparer constructor
                // among the overloads sharing the ".ctor" name.
                ShimRuntime.SetShimPublicInstance(
                    value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, ".ctor", typeof(void), new Type[] { typeof(global::System.Collections.Generic.IDictionary<TKey, TValue>), typeof(global::System.Collections.Generic.IEqualityComparer<TKey>) });
            }
        }

        /// <summary>Gets or sets the .ctor stub, constructor <para>Void Accord.Collections.OrderedDictionary`2..ctor(System.Collections.Generic.IEqualityComparer`1[TKey])</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ConstructorIEqualityComparerOfT0"/> signature.</value>
        public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.IEqualityComparer<TKey>> ConstructorIEqualityComparerOfT0
        {
            [ShimMethod(".ctor", 20)]
            set {
                // Only the comparer constructor is replaced here; the other overloads keep their
                // own behavior unless set separately.
                ShimRuntime.SetShimPublicInstance(
                    value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, ".ctor", typeof(void), new Type[] { typeof(global::System.Collections.Generic.IEqualityComparer<TKey>) });
            }
        }

        /// <summary>Gets or sets the .ctor stub, constructor <para>Void Accord.Collections.OrderedDictionary`2..ctor(Int32)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ConstructorInt32"/> signature.</value>
        public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int> ConstructorInt32
        {
            [ShimMethod(".ctor", 20)]
            set {
                // The int parameter type selects this constructor; the overload taking an int and
                // a comparer is a separate registration.
                ShimRuntime.SetShimPublicInstance(
                    value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, ".ctor", typeof(void), new Type[] { typeof(int) });
            }
        }

        /// <summary>Gets or sets the .ctor stub, constructor <para>Void Accord.Collections.OrderedDictionary`2..ctor(Int32,System.Collections.Generic.IEqualityComparer`1[TKey])</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ConstructorInt32IEqualityComparerOfT0"/> signature.</value>
        public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int, global::System.Collections.Generic.IEqualityComparer<TKey>> ConstructorInt32IEqualityComparerOfT0
        {
            [ShimMethod(".ctor", 20)]
            set {
                // The int and comparer types together select this constructor and no other.
                ShimRuntime.SetShimPublicInstance(
                    value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, ".ctor", typeof(void), new Type[] { typeof(int), typeof(global::System.Collections.Generic.IEqualityComparer<TKey>) });
            }
        }

        /// <summary>Gets or sets the ContainsKey stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.ContainsKey(TKey)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ContainsKeyT0"/> signature.</value>
        public FakesDelegates.Func<TKey, bool> ContainsKeyT0
        {
            [ShimMethod("ContainsKey", 20)]
            set {
                // The key lookup is replaced only for the wrapped instance; TryGetValue and the
                // indexer are separate registrations and keep their own behavior.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, bool>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "ContainsKey", typeof(bool), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>Gets or sets the Contains stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.Contains(System.Collections.Generic.KeyValuePair`2[TKey,TValue])</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ContainsKeyValuePairOfT0T1"/> signature.</value>
        public FakesDelegates.Func<global::System.Collections.Generic.KeyValuePair<TKey, TValue>, bool> ContainsKeyValuePairOfT0T1
        {
            [ShimMethod("Contains", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, bool>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "Contains", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
            }
        }

        /// <summary>Gets or sets the CopyTo stub, instance <para>Void Accord.Collections.OrderedDictionary`2.CopyTo(System.Collections.Generic.KeyValuePair`2[TKey,TValue][],Int32)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="CopyToKeyValuePairOfT0T1ArrayInt32"/> signature.</value>
        public FakesDelegates.Action<global::System.Collections.Generic.KeyValuePair<TKey, TValue>[], int> CopyToKeyValuePairOfT0T1ArrayInt32
        {
            [ShimMethod("CopyTo", 20)]
            set {
                // The first parameter is registered as an array of pairs; a plain pair type would
                // not match the CopyTo signature.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>[], int>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "CopyTo", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>).MakeArrayType(), typeof(int) });
            }
        }

        /// <summary>Gets or sets the get_Count stub, instance <para>Int32 Accord.Collections.OrderedDictionary`2.get_Count()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="CountGet"/> signature.</value>
        public FakesDelegates.Func<int> CountGet
        {
            [ShimMethod("get_Count", 20)]
            set {
                // Replacing Count does not change what enumeration or CopyTo produce, so a test
                // that fakes one should fake the others it relies on.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "get_Count", typeof(int), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the GetEnumerator stub, instance <para>System.Collections.Generic.IEnumerator`1[System.Collections.Generic.KeyValuePair`2[TKey,TValue]] Accord.Collections.OrderedDictionary`2.GetEnumerator()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="GetEnumerator"/> signature.</value>
        public FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>> GetEnumerator
        {
            [ShimMethod("GetEnumerator", 20)]
            set {
                // Only the generic enumerator is replaced here; the non-generic one below is a
                // separate member and keeps its behavior unless also set.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the GetKeyByIndex stub, instance <para>TKey Accord.Collections.OrderedDictionary`2.GetKeyByIndex(Int32)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="GetKeyByIndexInt32"/> signature.</value>
        public FakesDelegates.Func<int, TKey> GetKeyByIndexInt32
        {
            [ShimMethod("GetKeyByIndex", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int, TKey>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "GetKeyByIndex", typeof(TKey), new Type[] { typeof(int) });
            }
        }

        /// <summary>Gets or sets the GetValueByIndex stub, instance <para>TValue Accord.Collections.OrderedDictionary`2.GetValueByIndex(Int32)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="GetValueByIndexInt32"/> signature.</value>
        public FakesDelegates.Func<int, TValue> GetValueByIndexInt32
        {
            [ShimMethod("GetValueByIndex", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int, TValue>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "GetValueByIndex", typeof(TValue), new Type[] { typeof(int) });
            }
        }

        /// <summary>Gets or sets the get_IsReadOnly stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.get_IsReadOnly()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="IsReadOnlyGet"/> signature.</value>
        public FakesDelegates.Func<bool> IsReadOnlyGet
        {
            [ShimMethod("get_IsReadOnly", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, bool>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "get_IsReadOnly", typeof(bool), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the get_Item stub, instance <para>TValue Accord.Collections.OrderedDictionary`2.get_Item(TKey)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ItemGetT0"/> signature.</value>
        public FakesDelegates.Func<TKey, TValue> ItemGetT0
        {
            [ShimMethod("get_Item", 20)]
            set {
                // The getter and the setter of the indexer are separate methods, so faking one
                // leaves the other unchanged.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "get_Item", typeof(TValue), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>Gets or sets the set_Item stub, instance <para>void Accord.Collections.OrderedDictionary`2.set_Item(TKey,TValue)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ItemSetT0T1"/> signature.</value>
        public FakesDelegates.Action<TKey, TValue> ItemSetT0T1
        {
            [ShimMethod("set_Item", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "set_Item", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
            }
        }

        /// <summary>Gets or sets the get_Keys stub, instance <para>System.Collections.Generic.ICollection`1[TKey] Accord.Collections.OrderedDictionary`2.get_Keys()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="KeysGet"/> signature.</value>
        public FakesDelegates.Func<global::System.Collections.Generic.ICollection<TKey>> KeysGet
        {
            [ShimMethod("get_Keys", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.ICollection<TKey>>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "get_Keys", typeof(global::System.Collections.Generic.ICollection<TKey>), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the Remove stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.Remove(System.Collections.Generic.KeyValuePair`2[TKey,TValue])</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="RemoveKeyValuePairOfT0T1"/> signature.</value>
        public FakesDelegates.Func<global::System.Collections.Generic.KeyValuePair<TKey, TValue>, bool> RemoveKeyValuePairOfT0T1
        {
            [ShimMethod("Remove", 20)]
            set {
                // Both Remove overloads share a name, so the single pair parameter type is what
                // selects this one rather than the key overload.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, bool>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "Remove", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
            }
        }

        /// <summary>Gets or sets the Remove stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.Remove(TKey)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="RemoveT0"/> signature.</value>
        public FakesDelegates.Func<TKey, bool> RemoveT0
        {
            [ShimMethod("Remove", 20)]
            set {
                // The single TKey parameter type selects this Remove overload rather than the pair
                // overload.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, bool>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "Remove", typeof(bool), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>Gets or sets the System.Collections.IEnumerable.GetEnumerator stub, instance <para>System.Collections.IEnumerator Accord.Collections.OrderedDictionary`2.System.Collections.IEnumerable.GetEnumerator()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="SystemCollectionsIEnumerableGetEnumerator"/> signature.</value>
        public FakesDelegates.Func<global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
        {
            [ShimMethod("System.Collections.IEnumerable.GetEnumerator", 36)]
            set {
                // The explicit interface implementation is not public on the shimmed type, so this
                // goes through the non-public setter; the public setter would not match this
                // member.
                ShimRuntime.SetShimNonPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.IEnumerator>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the TryGetValue stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.TryGetValue(TKey,TValue ByRef)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="TryGetValueT0T1Out"/> signature.</value>
        public FakesDelegates.OutFunc<TKey, TValue, bool> TryGetValueT0T1Out
        {
            [ShimMethod("TryGetValue", 20)]
            set {
                // The second parameter type must be the by-ref form of TValue; the plain TValue
                // would not match the out parameter of TryGetValue.
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue, bool>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "TryGetValue", typeof(bool), new Type[] { typeof(TKey), typeof(TValue).MakeByRefType() });
            }
        }

        /// <summary>Gets or sets the get_Values stub, instance <para>System.Collections.Generic.ICollection`1[TValue] Accord.Collections.OrderedDictionary`2.get_Values()</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="ValuesGet"/> signature.</value>
        public FakesDelegates.Func<global::System.Collections.Generic.ICollection<TValue>> ValuesGet
        {
            [ShimMethod("get_Values", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.ICollection<TValue>>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "get_Values", typeof(global::System.Collections.Generic.ICollection<TValue>), new Type[] {  });
            }
        }

        /// <summary>Gets or sets the &lt;get_Values&gt;b__15_0 stub, instance <para>TValue Accord.Collections.OrderedDictionary`2.&lt;get_Values&gt;b__15_0(TKey)</para> method call behavior substitution</summary>
        /// <value>A delegate with the <see cref="_get_Valuesb__15_0T0"/> signature.</value>
        public FakesDelegates.Func<TKey, TValue> _get_Valuesb__15_0T0
        {
            [ShimMethod("<get_Values>b__15_0", 36)]
            set {
                // This member is not public on the shimmed type, so it is registered through the
                // non-public setter under its exact name; renaming it in the shimmed type stops
                // this setter from matching.
                ShimRuntime.SetShimNonPublicInstance(
                    value.Uncurrify<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue>(), typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), Instance, "<get_Values>b__15_0", typeof(TValue), new Type[] { typeof(TKey) });
            }
        }

        /// <summary>Provides access to all instances of type <see cref="ShimOrderedDictionary{TKey, TValue}"/></summary>
        public static class AllInstances
        {
            /// <summary>Gets or sets the Add stub, instance <para>void Accord.Collections.OrderedDictionary`2.Add(System.Collections.Generic.KeyValuePair`2[TKey,TValue])</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="AddKeyValuePairOfT0T1"/> signature.</value>
            public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>> AddKeyValuePairOfT0T1
            {
                [ShimMethod("Add", 20)]
                set {
                    // All-instance setters take the receiver as their first parameter and pass a
                    // null instance, so the detour applies to every object of this closed type.
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "Add", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
                }
            }

            /// <summary>Gets or sets the Add stub, instance <para>void Accord.Collections.OrderedDictionary`2.Add(TKey,TValue)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="AddT0T1"/> signature.</value>
            public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue> AddT0T1
            {
                [ShimMethod("Add", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "Add", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
                }
            }

            /// <summary>Gets or sets the Clear stub, instance <para>void Accord.Collections.OrderedDictionary`2.Clear()</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="Clear"/> signature.</value>
            public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>> Clear
            {
                [ShimMethod("Clear", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "Clear", typeof(void), new Type[] {  });
                }
            }

            /// <summary>Gets or sets the ContainsKey stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.ContainsKey(TKey)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="ContainsKeyT0"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, bool> ContainsKeyT0
            {
                [ShimMethod("ContainsKey", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "ContainsKey", typeof(bool), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>Gets or sets the Contains stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.Contains(System.Collections.Generic.KeyValuePair`2[TKey,TValue])</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="ContainsKeyValuePairOfT0T1"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, bool> ContainsKeyValuePairOfT0T1
            {
                [ShimMethod("Contains", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "Contains", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
                }
            }

            /// <summary>Gets or sets the CopyTo stub, instance <para>Void Accord.Collections.OrderedDictionary`2.CopyTo(System.Collections.Generic.KeyValuePair`2[TKey,TValue][],Int32)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="CopyToKeyValuePairOfT0T1ArrayInt32"/> signature.</value>
            public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>[], int> CopyToKeyValuePairOfT0T1ArrayInt32
            {
                [ShimMethod("CopyTo", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "CopyTo", typeof(void), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>).MakeArrayType(), typeof(int) });
                }
            }

            /// <summary>Gets or sets the get_Count stub, instance <para>Int32 Accord.Collections.OrderedDictionary`2.get_Count()</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="CountGet"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int> CountGet
            {
                [ShimMethod("get_Count", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "get_Count", typeof(int), new Type[] {  });
                }
            }

            /// <summary>Gets or sets the GetEnumerator stub, instance <para>System.Collections.Generic.IEnumerator`1[System.Collections.Generic.KeyValuePair`2[TKey,TValue]] Accord.Collections.OrderedDictionary`2.GetEnumerator()</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="GetEnumerator"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>> GetEnumerator
            {
                [ShimMethod("GetEnumerator", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>), new Type[] {  });
                }
            }

            /// <summary>Gets or sets the GetKeyByIndex stub, instance <para>TKey Accord.Collections.OrderedDictionary`2.GetKeyByIndex(Int32)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="GetKeyByIndexInt32"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int, TKey> GetKeyByIndexInt32
            {
                [ShimMethod("GetKeyByIndex", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "GetKeyByIndex", typeof(TKey), new Type[] { typeof(int) });
                }
            }

            /// <summary>Gets or sets the GetValueByIndex stub, instance <para>TValue Accord.Collections.OrderedDictionary`2.GetValueByIndex(Int32)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="GetValueByIndexInt32"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, int, TValue> GetValueByIndexInt32
            {
                [ShimMethod("GetValueByIndex", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "GetValueByIndex", typeof(TValue), new Type[] { typeof(int) });
                }
            }

            /// <summary>Gets or sets the get_IsReadOnly stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.get_IsReadOnly()</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="IsReadOnlyGet"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, bool> IsReadOnlyGet
            {
                [ShimMethod("get_IsReadOnly", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "get_IsReadOnly", typeof(bool), new Type[] {  });
                }
            }

            /// <summary>Gets or sets the get_Item stub, instance <para>TValue Accord.Collections.OrderedDictionary`2.get_Item(TKey)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="ItemGetT0"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue> ItemGetT0
            {
                [ShimMethod("get_Item", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "get_Item", typeof(TValue), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>Gets or sets the set_Item stub, instance <para>void Accord.Collections.OrderedDictionary`2.set_Item(TKey,TValue)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="ItemSetT0T1"/> signature.</value>
            public static FakesDelegates.Action<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue> ItemSetT0T1
            {
                [ShimMethod("set_Item", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "set_Item", typeof(void), new Type[] { typeof(TKey), typeof(TValue) });
                }
            }

            /// <summary>Gets or sets the get_Keys stub, instance <para>System.Collections.Generic.ICollection`1[TKey] Accord.Collections.OrderedDictionary`2.get_Keys()</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="KeysGet"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.ICollection<TKey>> KeysGet
            {
                [ShimMethod("get_Keys", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "get_Keys", typeof(global::System.Collections.Generic.ICollection<TKey>), new Type[] {  });
                }
            }

            /// <summary>Gets or sets the Remove stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.Remove(System.Collections.Generic.KeyValuePair`2[TKey,TValue])</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="RemoveKeyValuePairOfT0T1"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, bool> RemoveKeyValuePairOfT0T1
            {
                [ShimMethod("Remove", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "Remove", typeof(bool), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
                }
            }

            /// <summary>Gets or sets the Remove stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.Remove(TKey)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="RemoveT0"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, bool> RemoveT0
            {
                [ShimMethod("Remove", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "Remove", typeof(bool), new Type[] { typeof(TKey) });
                }
            }

            /// <summary>Gets or sets the System.Collections.IEnumerable.GetEnumerator stub, instance <para>System.Collections.IEnumerator Accord.Collections.OrderedDictionary`2.System.Collections.IEnumerable.GetEnumerator()</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="SystemCollectionsIEnumerableGetEnumerator"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
            {
                [ShimMethod("System.Collections.IEnumerable.GetEnumerator", 36)]
                set {
                    // The non-public setter is needed here as well, for the same reason as the
                    // per-instance version.
                    ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[] {  });
                }
            }

            /// <summary>Gets or sets the TryGetValue stub, instance <para>Boolean Accord.Collections.OrderedDictionary`2.TryGetValue(TKey,TValue ByRef)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="TryGetValueT0T1Out"/> signature.</value>
            public static FakesDelegates.OutFunc<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue, bool> TryGetValueT0T1Out
            {
                [ShimMethod("TryGetValue", 20)]
                set {
                    // The by-ref TValue type must match the out parameter, as in the per-instance
                    // version.
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "TryGetValue", typeof(bool), new Type[] { typeof(TKey), typeof(TValue).MakeByRefType() });
                }
            }

            /// <summary>Gets or sets the get_Values stub, instance <para>System.Collections.Generic.ICollection`1[TValue] Accord.Collections.OrderedDictionary`2.get_Values()</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="ValuesGet"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, global::System.Collections.Generic.ICollection<TValue>> ValuesGet
            {
                [ShimMethod("get_Values", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "get_Values", typeof(global::System.Collections.Generic.ICollection<TValue>), new Type[] {  });
                }
            }

            /// <summary>Gets or sets the &lt;get_Values&gt;b__15_0 stub, instance <para>TValue Accord.Collections.OrderedDictionary`2.&lt;get_Values&gt;b__15_0(TKey)</para> method call behavior substitution</summary>
            /// <value>A delegate with the <see cref="_get_Valuesb__15_0T0"/> signature.</value>
            public static FakesDelegates.Func<global::Accord.Collections.OrderedDictionary<TKey, TValue>, TKey, TValue> _get_Valuesb__15_0T0
            {
                [ShimMethod("<get_Values>b__15_0", 36)]
                set {
                    // Registered through the non-public setter by its exact name; the name must
                    // match the member on the shimmed type.
                    ShimRuntime.SetShimNonPublicInstance(
                        value, typeof(global::Accord.Collections.OrderedDictionary<TKey, TValue>), null, "<get_Values>b__15_0", typeof(TValue), new Type[] { typeof(TKey) });
                }
            }
        }
    }
}
