/*
 * Lets tests running under Microsoft Fakes detour the members of Accord.Math.Sparse<T>, either on
 * one wrapped object or on every object of that closed type. ShimSparse<T> wraps a single
 * Sparse<T> (its Instance), and each write-only delegate property passes its delegate to
 * ShimRuntime along with that Instance, the member's metadata name and the return and parameter
 * types that pick the exact overload. The nested AllInstances class makes the same calls with a
 * null instance, so its detours cover the whole type, and its delegates receive the target object
 * as their first argument. Behavior sets what members without a detour do, and the Bind overloads
 * route one interface's members to another object. Detours take effect only while a ShimsContext
 * is active.
 */
namespace Accord.Math.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    
    
    /// <summary>
    /// The ShimClass attribute ties this class to the open generic Sparse&lt;&gt;, and each closed
    /// ShimSparse&lt;T&gt; handles the matching closed Sparse&lt;T&gt;. The T : IEquatable&lt;T&gt;
    /// constraint limits which element types this class can be closed over. DebuggerNonUserCode
    /// lets the debugger step over these members when only user code is debugged.
    /// </summary>
    [ShimClass(typeof(global::Accord.Math.Sparse<>))]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Diagnostics.DebuggerDisplay("Shim of Sparse`1")]
    public class ShimSparse<T> : ShimBase<global::Accord.Math.Sparse<T>> where T : System.IEquatable<T>
    {
        /// <summary>
        /// Supplies no object of its own and leaves Instance to ShimBase's parameterless
        /// constructor. The per-instance setters below pass this.Instance to ShimRuntime, so
        /// whatever ShimBase supplies here is the object they detour.
        /// </summary>
        public ShimSparse()
        {
        }
        
        /// <summary>
        /// Wraps an existing Sparse&lt;T&gt;. Every per-instance setter then targets exactly this
        /// object, and other Sparse&lt;T&gt; objects keep their behaviour unless AllInstances or
        /// Behavior covers them.
        /// </summary>
        public ShimSparse(global::Accord.Math.Sparse<T> instance) : 
                base(instance)
        {
        }
        
        /// <summary>
        /// Shortcut for assigning Behavior. CurrentProxy defers to whatever ShimBehaviors.Current
        /// holds when a call is made, so a later change to Current changes the outcome without
        /// attaching again.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Shortcut for assigning Behavior. With NotImplemented, a call to a Sparse&lt;T&gt; member
        /// that has no detour of its own throws, which exposes calls a test did not plan for.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Has no getter, so the behavior in force cannot be read back from here. Because it
        /// attaches to typeof(Sparse&lt;T&gt;) and not to Instance, it covers the whole closed
        /// type: setting it on ShimSparse&lt;double&gt; affects all Sparse&lt;double&gt; objects
        /// but leaves Sparse&lt;int&gt; untouched.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                ShimBehaviors.AttachToType(typeof(global::Accord.Math.Sparse<T>), value);
            }
        }
        
        /// <summary>
        /// Routes the members that Sparse&lt;T&gt; implements for ICloneable on Instance to
        /// target's implementation. A null target throws ArgumentNullException named "target"
        /// before anything is attached. Returning this lets calls chain, as in
        /// shim.Bind(a).Bind(b), where each call binds a different interface.
        /// </summary>
        public ShimSparse<T> Bind(global::System.ICloneable target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                // The three type arguments name the shimmed type, this shim type and the interface
                // whose members are redirected. The interface argument is the only thing that
                // differs between the Bind overloads.
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.ICloneable>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Routes IFormattable's single member, ToString(string, IFormatProvider) reached through
        /// that interface, to target. The public ToString overload with the same parameters can
        /// also be detoured on its own through ToStringStringIFormatProvider below. The null check
        /// and return value work as in the ICloneable overload.
        /// </summary>
        public ShimSparse<T> Bind(global::System.IFormattable target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.IFormattable>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Routes the non-generic ICollection members (Count, IsSynchronized, SyncRoot and
        /// CopyTo(Array, int)) on Instance to target. IEnumerable's GetEnumerator has its own
        /// overload. A null target throws before anything is attached.
        /// </summary>
        public ShimSparse<T> Bind(global::System.Collections.ICollection target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.Collections.ICollection>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Routes the non-generic IEnumerable.GetEnumerator of Instance to target, so code that
        /// enumerates the object through that interface walks target's enumerator. A null target
        /// throws ArgumentNullException named "target".
        /// </summary>
        public ShimSparse<T> Bind(global::System.Collections.IEnumerable target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.Collections.IEnumerable>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Routes the members declared by the non-generic IList (Add, Clear, Contains, IndexOf,
        /// Insert, Remove, RemoveAt, the object indexer, IsFixedSize and IsReadOnly) to target.
        /// ICollection and IEnumerable are bound through their own overloads. A null target throws
        /// first.
        /// </summary>
        public ShimSparse<T> Bind(global::System.Collections.IList target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.Collections.IList>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Routes ICollection&lt;T&gt;'s members (Add, Clear, Contains, CopyTo, Remove, Count and
        /// IsReadOnly) to target. T here is the same closed type as the shim's, so target must be
        /// an ICollection&lt;T&gt; of that element type. A null target throws first.
        /// </summary>
        public ShimSparse<T> Bind(global::System.Collections.Generic.ICollection<T> target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.Collections.Generic.ICollection<T>>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Routes IEnumerable&lt;T&gt;.GetEnumerator on Instance to target. The non-generic
        /// GetEnumerator is a separate interface method with its own overload, so binding only this
        /// one leaves the other as it was. A null target throws first.
        /// </summary>
        public ShimSparse<T> Bind(global::System.Collections.Generic.IEnumerable<T> target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.Collections.Generic.IEnumerable<T>>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Routes the members declared by IList&lt;T&gt; (IndexOf, Insert, RemoveAt and the
        /// indexer) to target. ICollection&lt;T&gt; and IEnumerable&lt;T&gt; have their own
        /// overloads, so binding a full list substitute takes several chained calls. A null target
        /// throws first.
        /// </summary>
        public ShimSparse<T> Bind(global::System.Collections.Generic.IList<T> target)
        {
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                ShimRuntime.Bind<global::Accord.Math.Sparse<T>, ShimSparse<T>, System.Collections.Generic.IList<T>>(this, target);
                return this;
            }
        }
        
        /// <summary>
        /// Per-instance detour for the public parameterless Clone returning object. The test's
        /// delegate takes no receiver, and Uncurrify turns it into one that takes the
        /// Sparse&lt;T&gt; first, the shape ShimRuntime invokes. Passing this.Instance confines the
        /// detour to the wrapped object.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> Clone
        {
            [ShimMethod("Clone", 20)]
            set
            {
                // The trailing typeof(object) is the return type. No parameter types follow, which
                // selects the overload of Clone with no parameters.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, object>())), typeof(Accord.Math.Sparse<T>), this.Instance, "Clone", typeof(object));
            }
        }
        
        /// <summary>
        /// Static because a constructor has no existing object to attach to, so the instance
        /// argument is null. The name ".ctor", the return type void and no parameter types select
        /// the parameterless constructor. The delegate receives the object under construction, so a
        /// test can set that object up or wrap it in a new ShimSparse&lt;T&gt; there.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>> Constructor
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, ".ctor", typeof(void));
            }
        }
        
        /// <summary>
        /// The typeof(int) after typeof(void) selects the constructor overload that takes one int.
        /// For example, new Sparse&lt;double&gt;(5) would run the delegate with the new object and
        /// 5 in place of that constructor's body.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int> ConstructorInt32
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, ".ctor", typeof(void), typeof(int));
            }
        }
        
        /// <summary>
        /// The parameter list (int[], T[]) selects the two-array constructor. new
        /// Sparse&lt;double&gt;(new[] { 1, 4 }, new[] { 2.0, 3.0 }) would run the delegate with the
        /// new object followed by those same two arrays.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int[], T[]> ConstructorInt32ArrayT0Array
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, ".ctor", typeof(void), typeof(global::System.Int32[]), typeof(T[]));
            }
        }
        
        /// <summary>
        /// Detours the public CopyTo(T[], int) on Instance. The explicit ICollection.CopyTo(Array,
        /// int) has a different metadata name and parameter types, so it is a separate method with
        /// its own setter below, and detouring this one does not cover it.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<T[], int> CopyToT0ArrayInt32
        {
            [ShimMethod("CopyTo", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, T[], int>(), typeof(Accord.Math.Sparse<T>), this.Instance, "CopyTo", typeof(void), typeof(T[]), typeof(int));
            }
        }
        
        /// <summary>
        /// Count is implemented explicitly for ICollection&lt;T&gt;. Such a method is private in
        /// metadata and named with the interface prefix, which is why this uses
        /// SetShimNonPublicInstance with the full qualified name. It is reached by calls made
        /// through an ICollection&lt;T&gt; reference.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> CountSystemCollectionsGenericICollectionTget
        {
            [ShimMethod("System.Collections.Generic.ICollection<T>.get_Count", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.ICollection<T>.get_Count", typeof(int));
            }
        }
        
        /// <summary>
        /// The non-generic ICollection's Count is a separate explicit method. Detouring only one of
        /// the two Count members lets the interfaces report different values, so a test that needs
        /// them to agree sets both.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> CountSystemCollectionsICollectionget
        {
            [ShimMethod("System.Collections.ICollection.get_Count", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.ICollection.get_Count", typeof(int));
            }
        }
        
        /// <summary>
        /// Static, because a conversion operator has no receiver, so SetShimPublicStatic takes no
        /// instance. The types name return Array and one Sparse&lt;T&gt; parameter. Array a =
        /// sparse would run the delegate with sparse and use what it returns as a.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, System.Array> ImplicitOpSparseOfT0Array
        {
            [ShimMethod("op_Implicit", 24)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), "op_Implicit", typeof(global::System.Array), typeof(Accord.Math.Sparse<T>));
            }
        }
        
        /// <summary>
        /// Detours the getter of the public Indices property through its accessor method
        /// get_Indices, which returns int[] and takes no parameters.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[]> IndicesGet
        {
            [ShimMethod("get_Indices", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int[]>())), typeof(Accord.Math.Sparse<T>), this.Instance, "get_Indices", typeof(global::System.Int32[]));
            }
        }
        
        /// <summary>
        /// The setter set_Indices is a separate method (return void, one int[] parameter).
        /// Detouring only the getter or only the setter leaves the other accessor undetoured, so an
        /// assigned array is not automatically returned by a detoured getter.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int[]> IndicesSetInt32Array
        {
            [ShimMethod("set_Indices", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, int[]>(), typeof(Accord.Math.Sparse<T>), this.Instance, "set_Indices", typeof(void), typeof(global::System.Int32[]));
            }
        }
        
        /// <summary>
        /// Explicit IList.IsFixedSize getter, located by its qualified non-public name. It returns
        /// bool and takes no parameters.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsFixedSizeSystemCollectionsIListget
        {
            [ShimMethod("System.Collections.IList.get_IsFixedSize", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.get_IsFixedSize", typeof(bool));
            }
        }
        
        /// <summary>
        /// IsFull is registered by its plain name with no get_ prefix, so it is a parameterless
        /// method returning bool and not a property. The delegate's result replaces the method's
        /// result for the wrapped object.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsFull
        {
            [ShimMethod("IsFull", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "IsFull", typeof(bool));
            }
        }
        
        /// <summary>
        /// Explicit ICollection&lt;T&gt;.IsReadOnly getter. The IList explicit IsReadOnly below is
        /// a different private method, so each interface's answer is detoured on its own.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsReadOnlySystemCollectionsGenericICollectionTget
        {
            [ShimMethod("System.Collections.Generic.ICollection<T>.get_IsReadOnly", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.ICollection<T>.get_IsReadOnly", typeof(bool));
            }
        }
        
        /// <summary>
        /// Explicit IList.IsReadOnly getter, separate from the ICollection&lt;T&gt; one above.
        /// Calls made through an IList reference reach this one.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsReadOnlySystemCollectionsIListget
        {
            [ShimMethod("System.Collections.IList.get_IsReadOnly", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.get_IsReadOnly", typeof(bool));
            }
        }
        
        /// <summary>
        /// Explicit ICollection.IsSynchronized getter, returning bool and taking no parameters.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsSynchronizedSystemCollectionsICollectionget
        {
            [ShimMethod("System.Collections.ICollection.get_IsSynchronized", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.ICollection.get_IsSynchronized", typeof(bool));
            }
        }
        
        /// <summary>
        /// Detours the public indexer's getter get_Item(int) returning T. Reading sparse[3] on the
        /// wrapped object would call the delegate with 3 and return its value.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, T> ItemGetInt32
        {
            [ShimMethod("get_Item", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int, T>())), typeof(Accord.Math.Sparse<T>), this.Instance, "get_Item", typeof(T), typeof(int));
            }
        }
        
        /// <summary>
        /// The public indexer's setter set_Item(int, T) returns void. Writing sparse[3] = x on the
        /// wrapped object would call the delegate with 3 and x.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int, T> ItemSetInt32T0
        {
            [ShimMethod("set_Item", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, int, T>(), typeof(Accord.Math.Sparse<T>), this.Instance, "set_Item", typeof(void), typeof(int), typeof(T));
            }
        }
        
        /// <summary>
        /// IList&lt;T&gt;'s explicit indexer getter is a separate method from the public get_Item,
        /// so a detour on ItemGetInt32 does not cover reads made through an IList&lt;T&gt;
        /// reference. This one covers them.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, T> ItemSystemCollectionsGenericIListTgetInt32
        {
            [ShimMethod("System.Collections.Generic.IList<T>.get_Item", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int, T>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.IList<T>.get_Item", typeof(T), typeof(int));
            }
        }
        
        /// <summary>
        /// Explicit IList&lt;T&gt; indexer setter (int, T). It pairs with the getter above, and
        /// both are needed to change reads and writes made through IList&lt;T&gt;.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int, T> ItemSystemCollectionsGenericIListTsetInt32T0
        {
            [ShimMethod("System.Collections.Generic.IList<T>.set_Item", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, int, T>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.IList<T>.set_Item", typeof(void), typeof(int), typeof(T));
            }
        }
        
        /// <summary>
        /// Explicit non-generic IList indexer getter. It returns object, not T, so the delegate
        /// must box or otherwise produce an object for reads made through IList.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, object> ItemSystemCollectionsIListgetInt32
        {
            [ShimMethod("System.Collections.IList.get_Item", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int, object>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.get_Item", typeof(object), typeof(int));
            }
        }
        
        /// <summary>
        /// Explicit non-generic IList indexer setter. It receives the value as object, so the
        /// delegate decides how to treat a value that is not a T.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int, object> ItemSystemCollectionsIListsetInt32Object
        {
            [ShimMethod("System.Collections.IList.set_Item", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, int, object>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.set_Item", typeof(void), typeof(int), typeof(object));
            }
        }
        
        /// <summary>
        /// Detours the public Length getter get_Length, returning int. It is distinct from both
        /// explicit Count getters above, so the three can report different numbers unless all are
        /// set.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> LengthGet
        {
            [ShimMethod("get_Length", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "get_Length", typeof(int));
            }
        }
        
        /// <summary>
        /// Explicit ICollection.SyncRoot getter, returning object.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> SyncRootSystemCollectionsICollectionget
        {
            [ShimMethod("System.Collections.ICollection.get_SyncRoot", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, object>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.ICollection.get_SyncRoot", typeof(object));
            }
        }
        
        /// <summary>
        /// Explicit ICollection&lt;T&gt;.Add taking one T and returning void. The IList.Add further
        /// down takes object and returns int, so the two need separate detours.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<T> SystemCollectionsGenericICollectionTAddT0
        {
            [ShimMethod("System.Collections.Generic.ICollection<T>.Add", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, T>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.ICollection<T>.Add", typeof(void), typeof(T));
            }
        }
        
        /// <summary>
        /// Clear takes no parameters, so the test's delegate is a plain Action.
        /// Uncurrify&lt;Sparse&lt;T&gt;&gt;() gives the one-parameter form that receives the
        /// instance.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action SystemCollectionsGenericICollectionTClear
        {
            [ShimMethod("System.Collections.Generic.ICollection<T>.Clear", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.ICollection<T>.Clear", typeof(void));
            }
        }
        
        /// <summary>
        /// Explicit ICollection&lt;T&gt;.Contains(T) returning bool, reached through
        /// ICollection&lt;T&gt; references.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, bool> SystemCollectionsGenericICollectionTContainsT0
        {
            [ShimMethod("System.Collections.Generic.ICollection<T>.Contains", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, T, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.ICollection<T>.Contains", typeof(bool), typeof(T));
            }
        }
        
        /// <summary>
        /// Explicit ICollection&lt;T&gt;.Remove(T) returns bool. The non-generic
        /// IList.Remove(object) below returns void, and the return type given here is part of what
        /// picks the method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, bool> SystemCollectionsGenericICollectionTRemoveT0
        {
            [ShimMethod("System.Collections.Generic.ICollection<T>.Remove", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, T, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.ICollection<T>.Remove", typeof(bool), typeof(T));
            }
        }
        
        /// <summary>
        /// Explicit IEnumerable&lt;T&gt;.GetEnumerator. A detour here changes enumeration made
        /// through an IEnumerable&lt;T&gt; reference, such as a LINQ query over the object.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.Generic.IEnumerator<T>> SystemCollectionsGenericIEnumerableTGetEnumerator
        {
            [ShimMethod("System.Collections.Generic.IEnumerable<T>.GetEnumerator", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, System.Collections.Generic.IEnumerator<T>>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.IEnumerable<T>.GetEnumerator", typeof(System.Collections.Generic.IEnumerator<T>));
            }
        }
        
        /// <summary>
        /// Explicit IList&lt;T&gt;.IndexOf(T) returning int.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, int> SystemCollectionsGenericIListTIndexOfT0
        {
            [ShimMethod("System.Collections.Generic.IList<T>.IndexOf", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, T, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.IList<T>.IndexOf", typeof(int), typeof(T));
            }
        }
        
        /// <summary>
        /// Explicit IList&lt;T&gt;.Insert(int, T), returning void.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int, T> SystemCollectionsGenericIListTInsertInt32T0
        {
            [ShimMethod("System.Collections.Generic.IList<T>.Insert", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, int, T>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.IList<T>.Insert", typeof(void), typeof(int), typeof(T));
            }
        }
        
        /// <summary>
        /// Explicit IList&lt;T&gt;.RemoveAt(int), returning void.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> SystemCollectionsGenericIListTRemoveAtInt32
        {
            [ShimMethod("System.Collections.Generic.IList<T>.RemoveAt", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.Generic.IList<T>.RemoveAt", typeof(void), typeof(int));
            }
        }
        
        /// <summary>
        /// Explicit ICollection.CopyTo(Array, int). It takes a System.Array, unlike the public
        /// CopyTo(T[], int) detoured by CopyToT0ArrayInt32.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Array, int> SystemCollectionsICollectionCopyToArrayInt32
        {
            [ShimMethod("System.Collections.ICollection.CopyTo", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, System.Array, int>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.ICollection.CopyTo", typeof(void), typeof(System.Array), typeof(int));
            }
        }
        
        /// <summary>
        /// Explicit non-generic IEnumerable.GetEnumerator, separate from the generic one above.
        /// Detour both if enumeration through either interface must change.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
        {
            [ShimMethod("System.Collections.IEnumerable.GetEnumerator", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, System.Collections.IEnumerator>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IEnumerable.GetEnumerator", typeof(System.Collections.IEnumerator));
            }
        }
        
        /// <summary>
        /// Explicit IList.Add(object) returns int, unlike ICollection&lt;T&gt;.Add. The delegate's
        /// result is what a caller using IList receives from Add.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, int> SystemCollectionsIListAddObject
        {
            [ShimMethod("System.Collections.IList.Add", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, object, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.Add", typeof(int), typeof(object));
            }
        }
        
        /// <summary>
        /// Explicit IList.Clear, separate from ICollection&lt;T&gt;.Clear. A test that clears
        /// through either interface needs both detours.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action SystemCollectionsIListClear
        {
            [ShimMethod("System.Collections.IList.Clear", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.Clear", typeof(void));
            }
        }
        
        /// <summary>
        /// Explicit IList.Contains(object) returning bool.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> SystemCollectionsIListContainsObject
        {
            [ShimMethod("System.Collections.IList.Contains", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, object, bool>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.Contains", typeof(bool), typeof(object));
            }
        }
        
        /// <summary>
        /// Explicit IList.IndexOf(object) returning int.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, int> SystemCollectionsIListIndexOfObject
        {
            [ShimMethod("System.Collections.IList.IndexOf", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, object, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.IndexOf", typeof(int), typeof(object));
            }
        }
        
        /// <summary>
        /// Explicit IList.Insert(int, object), returning void.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int, object> SystemCollectionsIListInsertInt32Object
        {
            [ShimMethod("System.Collections.IList.Insert", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, int, object>(), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.Insert", typeof(void), typeof(int), typeof(object));
            }
        }
        
        /// <summary>
        /// Explicit IList.RemoveAt(int). It is a separate method from IList&lt;T&gt;.RemoveAt,
        /// which has the same parameters but a different qualified name.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> SystemCollectionsIListRemoveAtInt32
        {
            [ShimMethod("System.Collections.IList.RemoveAt", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.RemoveAt", typeof(void), typeof(int));
            }
        }
        
        /// <summary>
        /// Explicit IList.Remove(object) returns void. It is registered with typeof(void) as the
        /// return type, unlike ICollection&lt;T&gt;.Remove.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<object> SystemCollectionsIListRemoveObject
        {
            [ShimMethod("System.Collections.IList.Remove", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, object>())), typeof(Accord.Math.Sparse<T>), this.Instance, "System.Collections.IList.Remove", typeof(void), typeof(object));
            }
        }
        
        /// <summary>
        /// Detours the public parameterless ToDense returning T[]. The empty parameter list after
        /// typeof(T[]) is what separates it from ToDense(int) below.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T[]> ToDense
        {
            [ShimMethod("ToDense", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, T[]>())), typeof(Accord.Math.Sparse<T>), this.Instance, "ToDense", typeof(T[]));
            }
        }
        
        /// <summary>
        /// Same name "ToDense", but the extra typeof(int) selects the one-int overload. A call to
        /// ToDense(10) on the wrapped object reaches this delegate with 10, while ToDense() reaches
        /// the one above.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int, T[]> ToDenseInt32
        {
            [ShimMethod("ToDense", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, int, T[]>())), typeof(Accord.Math.Sparse<T>), this.Instance, "ToDense", typeof(T[]), typeof(int));
            }
        }
        
        /// <summary>
        /// Detours the public parameterless ToSparse returning T[].
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T[]> ToSparse
        {
            [ShimMethod("ToSparse", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, T[]>())), typeof(Accord.Math.Sparse<T>), this.Instance, "ToSparse", typeof(T[]));
            }
        }
        
        /// <summary>
        /// This property shares its name with object.ToString. Assigning it detours
        /// Sparse&lt;T&gt;.ToString() on the wrapped object and does not change the shim's own
        /// ToString.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ToString
        {
            [ShimMethod("ToString", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, string>())), typeof(Accord.Math.Sparse<T>), this.Instance, "ToString", typeof(string));
            }
        }
        
        /// <summary>
        /// Detours the public ToString(string, IFormatProvider). The two parameter types after the
        /// string return type separate it from the parameterless ToString. The delegate gets the
        /// format string and provider the caller passed.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, System.IFormatProvider, string> ToStringStringIFormatProvider
        {
            [ShimMethod("ToString", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, string, System.IFormatProvider, string>())), typeof(Accord.Math.Sparse<T>), this.Instance, "ToString", typeof(string), typeof(string), typeof(global::System.IFormatProvider));
            }
        }
        
        /// <summary>
        /// Detours the public Values getter get_Values returning T[].
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T[]> ValuesGet
        {
            [ShimMethod("get_Values", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value.Uncurrify<Accord.Math.Sparse<T>, T[]>())), typeof(Accord.Math.Sparse<T>), this.Instance, "get_Values", typeof(T[]));
            }
        }
        
        /// <summary>
        /// Detours the Values setter set_Values taking T[]. It is separate from the getter, as with
        /// Indices.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<T[]> ValuesSetT0Array
        {
            [ShimMethod("set_Values", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<Accord.Math.Sparse<T>, T[]>(), typeof(Accord.Math.Sparse<T>), this.Instance, "set_Values", typeof(void), typeof(T[]));
            }
        }
        
        /// <summary>
        /// Type-wide detours. Each setter passes null as the instance, so the detour applies to
        /// every object of this closed Sparse&lt;T&gt;. Because the delegates already take the
        /// Sparse&lt;T&gt; as their first parameter, no Uncurrify step is needed, and the delegate
        /// can tell objects apart by that argument.
        /// </summary>
        public static class AllInstances
        {
            /// <summary>
            /// Type-wide Clone. The delegate receives the object being cloned and returns the
            /// object result, so it can, for example, return the receiver itself or a fresh object
            /// built from it.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, object> Clone
            {
                [ShimMethod("Clone", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "Clone", typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide public CopyTo(T[], int). The delegate gets the receiver, the destination
            /// array and the start index in that order.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, T[], int> CopyToT0ArrayInt32
            {
                [ShimMethod("CopyTo", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "CopyTo", typeof(void), typeof(T[]), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection&lt;T&gt;.Count getter. The delegate can compute a
            /// per-object count from its Sparse&lt;T&gt; argument.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int> CountSystemCollectionsGenericICollectionTget
            {
                [ShimMethod("System.Collections.Generic.ICollection<T>.get_Count", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.ICollection<T>.get_Count", typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection.Count getter, independent of the generic one above.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int> CountSystemCollectionsICollectionget
            {
                [ShimMethod("System.Collections.ICollection.get_Count", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.ICollection.get_Count", typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide Indices getter. It returns whatever int[] the delegate builds for the
            /// given object.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int[]> IndicesGet
            {
                [ShimMethod("get_Indices", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "get_Indices", typeof(global::System.Int32[]));
                }
            }
            
            /// <summary>
            /// Type-wide Indices setter. The delegate receives the object and the array being
            /// assigned.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int[]> IndicesSetInt32Array
            {
                [ShimMethod("set_Indices", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "set_Indices", typeof(void), typeof(global::System.Int32[]));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.IsFixedSize getter.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, bool> IsFixedSizeSystemCollectionsIListget
            {
                [ShimMethod("System.Collections.IList.get_IsFixedSize", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.get_IsFixedSize", typeof(bool));
                }
            }
            
            /// <summary>
            /// Type-wide IsFull method, returning the delegate's bool for each object.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, bool> IsFull
            {
                [ShimMethod("IsFull", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "IsFull", typeof(bool));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection&lt;T&gt;.IsReadOnly getter.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, bool> IsReadOnlySystemCollectionsGenericICollectionTget
            {
                [ShimMethod("System.Collections.Generic.ICollection<T>.get_IsReadOnly", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.ICollection<T>.get_IsReadOnly", typeof(bool));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.IsReadOnly getter, a separate method from the
            /// ICollection&lt;T&gt; one.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, bool> IsReadOnlySystemCollectionsIListget
            {
                [ShimMethod("System.Collections.IList.get_IsReadOnly", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.get_IsReadOnly", typeof(bool));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection.IsSynchronized getter.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, bool> IsSynchronizedSystemCollectionsICollectionget
            {
                [ShimMethod("System.Collections.ICollection.get_IsSynchronized", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.ICollection.get_IsSynchronized", typeof(bool));
                }
            }
            
            /// <summary>
            /// Type-wide public indexer getter. obj[2] on any Sparse&lt;T&gt; would call the
            /// delegate with obj and 2.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int, T> ItemGetInt32
            {
                [ShimMethod("get_Item", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "get_Item", typeof(T), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide public indexer setter. The delegate gets the object, the index and the T
            /// being stored.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int, T> ItemSetInt32T0
            {
                [ShimMethod("set_Item", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "set_Item", typeof(void), typeof(int), typeof(T));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList&lt;T&gt; indexer getter, covering reads made through
            /// IList&lt;T&gt; references on all objects.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int, T> ItemSystemCollectionsGenericIListTgetInt32
            {
                [ShimMethod("System.Collections.Generic.IList<T>.get_Item", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.IList<T>.get_Item", typeof(T), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList&lt;T&gt; indexer setter.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int, T> ItemSystemCollectionsGenericIListTsetInt32T0
            {
                [ShimMethod("System.Collections.Generic.IList<T>.set_Item", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.IList<T>.set_Item", typeof(void), typeof(int), typeof(T));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList indexer getter, returning object.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int, object> ItemSystemCollectionsIListgetInt32
            {
                [ShimMethod("System.Collections.IList.get_Item", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.get_Item", typeof(object), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList indexer setter taking object.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int, object> ItemSystemCollectionsIListsetInt32Object
            {
                [ShimMethod("System.Collections.IList.set_Item", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.set_Item", typeof(void), typeof(int), typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide Length getter.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int> LengthGet
            {
                [ShimMethod("get_Length", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "get_Length", typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection.SyncRoot getter.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, object> SyncRootSystemCollectionsICollectionget
            {
                [ShimMethod("System.Collections.ICollection.get_SyncRoot", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.ICollection.get_SyncRoot", typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection&lt;T&gt;.Add(T).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, T> SystemCollectionsGenericICollectionTAddT0
            {
                [ShimMethod("System.Collections.Generic.ICollection<T>.Add", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.ICollection<T>.Add", typeof(void), typeof(T));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection&lt;T&gt;.Clear. The delegate's only argument is the
            /// object being cleared.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>> SystemCollectionsGenericICollectionTClear
            {
                [ShimMethod("System.Collections.Generic.ICollection<T>.Clear", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.ICollection<T>.Clear", typeof(void));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection&lt;T&gt;.Contains(T).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, T, bool> SystemCollectionsGenericICollectionTContainsT0
            {
                [ShimMethod("System.Collections.Generic.ICollection<T>.Contains", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.ICollection<T>.Contains", typeof(bool), typeof(T));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection&lt;T&gt;.Remove(T), returning bool.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, T, bool> SystemCollectionsGenericICollectionTRemoveT0
            {
                [ShimMethod("System.Collections.Generic.ICollection<T>.Remove", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.ICollection<T>.Remove", typeof(bool), typeof(T));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IEnumerable&lt;T&gt;.GetEnumerator. The delegate returns the
            /// enumerator for the object it is given.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, System.Collections.Generic.IEnumerator<T>> SystemCollectionsGenericIEnumerableTGetEnumerator
            {
                [ShimMethod("System.Collections.Generic.IEnumerable<T>.GetEnumerator", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.IEnumerable<T>.GetEnumerator", typeof(System.Collections.Generic.IEnumerator<T>));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList&lt;T&gt;.IndexOf(T).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, T, int> SystemCollectionsGenericIListTIndexOfT0
            {
                [ShimMethod("System.Collections.Generic.IList<T>.IndexOf", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.IList<T>.IndexOf", typeof(int), typeof(T));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList&lt;T&gt;.Insert(int, T).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int, T> SystemCollectionsGenericIListTInsertInt32T0
            {
                [ShimMethod("System.Collections.Generic.IList<T>.Insert", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.IList<T>.Insert", typeof(void), typeof(int), typeof(T));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList&lt;T&gt;.RemoveAt(int).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int> SystemCollectionsGenericIListTRemoveAtInt32
            {
                [ShimMethod("System.Collections.Generic.IList<T>.RemoveAt", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.Generic.IList<T>.RemoveAt", typeof(void), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit ICollection.CopyTo(Array, int).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, System.Array, int> SystemCollectionsICollectionCopyToArrayInt32
            {
                [ShimMethod("System.Collections.ICollection.CopyTo", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "System.Collections.ICollection.CopyTo", typeof(void), typeof(System.Array), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit non-generic IEnumerable.GetEnumerator.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
            {
                [ShimMethod("System.Collections.IEnumerable.GetEnumerator", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IEnumerable.GetEnumerator", typeof(System.Collections.IEnumerator));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.Add(object). The delegate's int result is returned to
            /// callers using IList.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, object, int> SystemCollectionsIListAddObject
            {
                [ShimMethod("System.Collections.IList.Add", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.Add", typeof(int), typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.Clear, separate from ICollection&lt;T&gt;.Clear.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>> SystemCollectionsIListClear
            {
                [ShimMethod("System.Collections.IList.Clear", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.Clear", typeof(void));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.Contains(object).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, object, bool> SystemCollectionsIListContainsObject
            {
                [ShimMethod("System.Collections.IList.Contains", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.Contains", typeof(bool), typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.IndexOf(object).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, object, int> SystemCollectionsIListIndexOfObject
            {
                [ShimMethod("System.Collections.IList.IndexOf", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.IndexOf", typeof(int), typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.Insert(int, object).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int, object> SystemCollectionsIListInsertInt32Object
            {
                [ShimMethod("System.Collections.IList.Insert", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.Insert", typeof(void), typeof(int), typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.RemoveAt(int).
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, int> SystemCollectionsIListRemoveAtInt32
            {
                [ShimMethod("System.Collections.IList.RemoveAt", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.RemoveAt", typeof(void), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide explicit IList.Remove(object), registered with a void return.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, object> SystemCollectionsIListRemoveObject
            {
                [ShimMethod("System.Collections.IList.Remove", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "System.Collections.IList.Remove", typeof(void), typeof(object));
                }
            }
            
            /// <summary>
            /// Type-wide parameterless ToDense. The empty parameter list keeps it apart from the
            /// int overload below.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, T[]> ToDense
            {
                [ShimMethod("ToDense", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "ToDense", typeof(T[]));
                }
            }
            
            /// <summary>
            /// Type-wide ToDense(int). ToDense(10) on any object calls the delegate with that
            /// object and 10.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, int, T[]> ToDenseInt32
            {
                [ShimMethod("ToDense", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "ToDense", typeof(T[]), typeof(int));
                }
            }
            
            /// <summary>
            /// Type-wide parameterless ToSparse returning T[].
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, T[]> ToSparse
            {
                [ShimMethod("ToSparse", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "ToSparse", typeof(T[]));
                }
            }
            
            /// <summary>
            /// Registers "ToString" with a string return and no parameters, the type-wide
            /// counterpart of the instance ToString setter.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, string> ToString01
            {
                [ShimMethod("ToString", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "ToString", typeof(string));
                }
            }
            
            /// <summary>
            /// Type-wide ToString(string, IFormatProvider). The delegate gets the object, the
            /// format string and the provider.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, string, System.IFormatProvider, string> ToStringStringIFormatProvider
            {
                [ShimMethod("ToString", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "ToString", typeof(string), typeof(string), typeof(global::System.IFormatProvider));
                }
            }
            
            /// <summary>
            /// Type-wide Values getter returning T[].
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Math.Sparse<T>, T[]> ValuesGet
            {
                [ShimMethod("get_Values", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(((global::System.Delegate)(value)), typeof(Accord.Math.Sparse<T>), null, "get_Values", typeof(T[]));
                }
            }
            
            /// <summary>
            /// Type-wide Values setter. The delegate receives the object and the assigned array.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Math.Sparse<T>, T[]> ValuesSetT0Array
            {
                [ShimMethod("set_Values", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Math.Sparse<T>), null, "set_Values", typeof(void), typeof(T[]));
                }
            }
        }
    }
}
