/*
 * Redirects calls on the collection types BinaryTree<TNode> and KeyValuePairComparer<TKey, TValue>
 * to delegates a test supplies, using the Microsoft Fakes shim runtime. Each shim class offers
 * three kinds of write-only hooks. Instance properties detour one wrapped object. Properties under
 * AllInstances or static ones detour the member for every object of the closed generic type. Bind
 * overloads redirect an interface the object implements to another implementation. Behavior
 * settings decide what happens to members that have no detour. A hook takes effect when it is
 * assigned, so it must be set before the code under test makes the call.
 */
using System;
using System.Collections.Generic;
using Microsoft.QualityTools.Testing.Fakes;

namespace Accord.Collections.Fakes
{
    /// <summary> Shim type for <see cref="BinaryTree{Node}"/></summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.Collections.BinaryTree<>))]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Diagnostics.DebuggerDisplay("Shim of BinaryTree`1")]
    public class ShimBinaryTree<TNode> : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.Collections.BinaryTree<TNode>> where TNode : global::Accord.Collections.BinaryNode<TNode>
    {
        /// <summary>
        /// The second constructor ties the instance hooks below to an existing tree, because they
        /// pass base.Instance to the runtime. The first lets ShimBase supply the instance.
        /// </summary>
        public ShimBinaryTree() { }
        public ShimBinaryTree(global::Accord.Collections.BinaryTree<TNode> instance) : base(instance) { }
        /// <summary> Detour method to current member </summary>
        public static void BehaveAsCurrent()
        {
            // Assigning Behavior affects every member of BinaryTree<TNode> that has no explicit
            // detour, not only the members of one instance.
            ShimBinaryTree<TNode>.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary> Detour method to throwing default stub </summary>
        public static void BehaveAsNotImplemented()
        {
            // After this call, a member of the tree that has no detour throws instead of running
            // normally, as the summary's "throwing default stub" describes.
            ShimBinaryTree<TNode>.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        ///<summary> Sets shim behavior </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // The target is the closed type, so BinaryTree<A> and BinaryTree<B> keep separate
            // behaviors even though both use this one shim class.
            set { global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.Collections.BinaryTree<TNode>), value); }
        }

        /// <summary> Binds shim to specific instance object </summary>
        public ShimBinaryTree<TNode> Bind(global::System.Collections.IEnumerable target)
        {
            // The argument is checked before anything is registered, so a null target leaves the
            // instance's interface behavior unchanged.
            if (target == null) { throw new global::System.ArgumentNullException("target"); }
            // The three type arguments name the shimmed type, this shim type and the non-generic
            // IEnumerable interface. Calls to that interface's GetEnumerator on the bound tree are
            // then served by target. For example, binding a list of three nodes makes a foreach
            // over the IEnumerable yield those three nodes.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.BinaryTree<TNode>, global::Accord.Collections.Fakes.ShimBinaryTree<TNode>, global::System.Collections.IEnumerable>(this, target);
            return this;
        }

        /// <summary> Binds shim to specific instance object </summary>
        public ShimBinaryTree<TNode> Bind(global::System.Collections.Generic.IEnumerable<TNode> target)
        {
            // This overload covers the generic IEnumerable<TNode>. A test that needs both foreach
            // styles to agree must bind both interfaces, usually to the same target. Both
            // overloads return this, so the calls can be chained.
            if (target == null) { throw new global::System.ArgumentNullException("target"); }
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.BinaryTree<TNode>, global::Accord.Collections.Fakes.ShimBinaryTree<TNode>, global::System.Collections.Generic.IEnumerable<TNode>>(this, target);
            return this;
        }

        /// <summary> Sets shim delegate for default constructor </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.BinaryTree<TNode>> Constructor
        {
            // In every attribute in this file, the number is 20 wherever the setter calls
            // SetShimPublicInstance, 36 with SetShimNonPublicInstance and 24 with
            // SetShimPublicStatic. A new hook must keep that pairing.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The instance argument is null and the constructor is static, so this detour
                // replaces the parameterless constructor for every tree of this closed type. The
                // delegate receives the object being built as its only argument.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.BinaryTree<TNode>), null, ".ctor", typeof(void), new Type[0]);
            }
        }

        /// <summary> Sets shim delegate for GetEnumerator </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<TNode>> GetEnumerator
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetEnumerator", 20)]
            set
            {
                // The delegate has no parameter for the tree, unlike the AllInstances version, so
                // it is passed through Uncurrify. base.Instance limits the detour to the wrapped
                // tree.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify(), typeof(global::Accord.Collections.BinaryTree<TNode>), base.Instance, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<TNode>), new Type[0]);
            }
        }

        /// <summary> Sets shim delegate for Root </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode> RootGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Root", 20)]
            set
            {
                // The property getter is matched by the name get_Root and an empty parameter list.
                // Other trees keep their real Root.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify(), typeof(global::Accord.Collections.BinaryTree<TNode>), base.Instance, "get_Root", typeof(TNode), new Type[0]);
            }
        }

        /// <summary> Sets shim delegate for Root </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode> RootSetT0
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Root", 20)]
            set
            {
                // The setter is matched as set_Root, returning void and taking one TNode. The
                // runtime needs the name, the return type and the parameter types together to find
                // the method.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify(), typeof(global::Accord.Collections.BinaryTree<TNode>), base.Instance, "set_Root", typeof(void), new Type[] { typeof(TNode) });
            }
        }

        /// <summary> Sets shim delegate for System.Collections.IEnumerable.GetEnumerator </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("System.Collections.IEnumerable.GetEnumerator", 36)]
            set
            {
                // The name is the full qualified one because an explicit interface implementation
                // is compiled as a private method with that name. For the same reason this setter
                // uses the non-public variant.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify(), typeof(global::Accord.Collections.BinaryTree<TNode>), base.Instance, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[0]);
            }
        }

        /// <summary> Sets shim delegate for Traverse </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTraversalMethod<TNode>, global::System.Collections.Generic.IEnumerable<TNode>> TraverseBinaryTraversalMethodOfT0
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Traverse", 20)]
            set
            {
                // The single BinaryTraversalMethod<TNode> in the type array selects the Traverse
                // overload that takes a traversal method. The detour's result replaces the
                // sequence the tree would yield.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify(), typeof(global::Accord.Collections.BinaryTree<TNode>), base.Instance, "Traverse", typeof(global::System.Collections.Generic.IEnumerable<TNode>), new Type[] { typeof(global::Accord.Collections.BinaryTraversalMethod<TNode>) });
            }
        }

        /// <summary> Fake for instances of BinaryTree`1 </summary>
        public static class AllInstances
        {
            /// <summary> Sets shim delegate for GetEnumerator </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::System.Collections.Generic.IEnumerator<TNode>> GetEnumerator
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetEnumerator", 20)]
                set
                {
                    // Unlike the instance hook, this delegate takes the tree as its first argument
                    // and is registered with a null instance. It replaces GetEnumerator on every
                    // BinaryTree<TNode> of this closed type.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.BinaryTree<TNode>), null, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<TNode>), new Type[0]);
                }
            }

            /// <summary> Sets shim delegate for Root </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, TNode> RootGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Root", 20)]
                set
                {
                    // The tree whose Root is read arrives as the first argument, so one delegate
                    // can answer differently per object.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.BinaryTree<TNode>), null, "get_Root", typeof(TNode), new Type[0]);
                }
            }

            /// <summary> Sets shim delegate for Root </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.BinaryTree<TNode>, TNode> RootSetT0
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Root", 20)]
                set
                {
                    // The delegate receives the tree and the node being assigned. Without it,
                    // assignments to Root on every tree of this type run the real setter.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.BinaryTree<TNode>), null, "set_Root", typeof(void), new Type[] { typeof(TNode) });
                }
            }

            /// <summary> Sets shim delegate for System.Collections.IEnumerable.GetEnumerator </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("System.Collections.IEnumerable.GetEnumerator", 36)]
                set
                {
                    // This detours only the explicit non-generic GetEnumerator. Enumeration
                    // through IEnumerable<TNode> still goes to the generic method unless that
                    // method is also shimmed.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.Collections.BinaryTree<TNode>), null, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[0]);
                }
            }

            /// <summary> Sets shim delegate for Traverse </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::Accord.Collections.BinaryTraversalMethod<TNode>, global::System.Collections.Generic.IEnumerable<TNode>> TraverseBinaryTraversalMethodOfT0
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Traverse", 20)]
                set
                {
                    // The delegate gets the tree and the traversal method and returns the sequence
                    // to use. Because it is registered with a null instance, every tree of the
                    // type uses it.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.BinaryTree<TNode>), null, "Traverse", typeof(global::System.Collections.Generic.IEnumerable<TNode>), new Type[] { typeof(global::Accord.Collections.BinaryTraversalMethod<TNode>) });
                }
            }
        }
    }

    /// <summary> Shim type for <see cref="KeyValuePairComparer{TKey, TValue}"/></summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.Collections.KeyValuePairComparer<,>))]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Diagnostics.DebuggerDisplay("Shim of KeyValuePairComparer`2")]
    public class ShimKeyValuePairComparer<TKey, TValue> : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>>
    {
        /// <summary>
        /// The wrapped comparer, given through the second constructor, becomes base.Instance for
        /// the Compare hooks below.
        /// </summary>
        public ShimKeyValuePairComparer() { }
        public ShimKeyValuePairComparer(global::Accord.Collections.KeyValuePairComparer<TKey, TValue> instance) : base(instance) { }
        /// <summary> Detour method to current member </summary>
        public static void BehaveAsCurrent()
        {
            // As with the tree, this setting is attached to the closed comparer type. It applies
            // to every instance's members that have no detour.
            ShimKeyValuePairComparer<TKey, TValue>.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary> Detour method to throwing default stub </summary>
        public static void BehaveAsNotImplemented()
        {
            // Once this is set, any comparer member without a detour throws when called.
            ShimKeyValuePairComparer<TKey, TValue>.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        ///<summary> Sets shim behavior </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // The closed type is registered, so KeyValuePairComparer<int, string> and
            // KeyValuePairComparer<string, int> are configured independently.
            set { global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), value); }
        }

        /// <summary> Binds shim to specific instance object </summary>
        public ShimKeyValuePairComparer<TKey, TValue> Bind(global::System.Collections.IComparer target)
        {
            // The null check comes before registration here, as in the two overloads below, and
            // every overload returns this for chaining.
            if (target == null) { throw new global::System.ArgumentNullException("target"); }
            // This registers target as the implementation of the non-generic IComparer on the
            // bound comparer.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>, global::Accord.Collections.Fakes.ShimKeyValuePairComparer<TKey, TValue>, global::System.Collections.IComparer>(this, target);
            return this;
        }

        /// <summary> Binds shim to specific instance object </summary>
        public ShimKeyValuePairComparer<TKey, TValue> Bind(global::System.Collections.Generic.IComparer<TKey> target)
        {
            if (target == null) { throw new global::System.ArgumentNullException("target"); }
            // Binding the generic IComparer<TKey> interface affects only key-to-key comparisons
            // made through that interface.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>, global::Accord.Collections.Fakes.ShimKeyValuePairComparer<TKey, TValue>, global::System.Collections.Generic.IComparer<TKey>>(this, target);
            return this;
        }

        /// <summary> Binds shim to specific instance object </summary>
        public ShimKeyValuePairComparer<TKey, TValue> Bind(global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>> target)
        {
            if (target == null) { throw new global::System.ArgumentNullException("target"); }
            // This overload covers comparisons of whole pairs through IComparer<KeyValuePair<TKey,
            // TValue>>. A sort that receives the comparer as that interface then calls target.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>, global::Accord.Collections.Fakes.ShimKeyValuePairComparer<TKey, TValue>, global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>>(this, target);
            return this;
        }

        /// <summary> Sets shim delegate for Compare </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.KeyValuePair<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, int> CompareKeyValuePairOfT0T1KeyValuePairOfT0T1
        {
            // The two Compare hooks share a method name and are told apart only by the parameter
            // types passed to the runtime. This one uses two KeyValuePair<TKey, TValue>.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Compare", 20)]
            set
            {
                // The return type int and the two pair types must match the real signature
                // exactly, or the runtime cannot locate the method to detour.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify(), typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), base.Instance, "Compare", typeof(int), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>), typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
            }
        }

        /// <summary> Sets shim delegate for Compare </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TKey, TKey, int> CompareT0T0
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Compare", 20)]
            set
            {
                // The TKey, TKey type array selects the key overload. With TKey = int, a call like
                // Compare(3, 5) on the wrapped comparer goes to this delegate, while comparisons
                // of whole pairs are unaffected.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify(), typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), base.Instance, "Compare", typeof(int), new Type[] { typeof(TKey), typeof(TKey) });
            }
        }

        /// <summary> Sets shim delegate for default constructor </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>> Constructor
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The parameterless constructor is detoured for every comparer of the closed type.
                // The delegate receives the new object.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), null, ".ctor", typeof(void), new Type[0]);
            }
        }

        /// <summary> Sets shim delegate for constructor with key comparer </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>, global::System.Collections.Generic.IComparer<TKey>> ConstructorIComparerOfT0
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The one-element type array holding IComparer<TKey> picks the constructor that
                // takes a key comparer. The delegate gets the new object and that comparer.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), null, ".ctor", typeof(void), new Type[] { typeof(global::System.Collections.Generic.IComparer<TKey>) });
            }
        }

        /// <summary> Sets shim delegate for Default </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>> DefaultGet
        {
            // Default is a static getter, so there is no shim instance and no AllInstances
            // counterpart.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Default", 24)]
            set
            {
                // The delegate takes no arguments and its return value replaces the Default
                // property of this closed comparer type.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), "get_Default", typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), new Type[0]);
            }
        }

        /// <summary> Fake for instances of KeyValuePairComparer`2 </summary>
        public static class AllInstances
        {
            /// <summary> Sets shim delegate for Compare </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, int> CompareKeyValuePairOfT0T1KeyValuePairOfT0T1
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Compare", 20)]
                set
                {
                    // Here the comparer arrives as the first of three arguments, followed by the
                    // two pairs. The detour covers every comparer of the type.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), null, "Compare", typeof(int), new Type[] { typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>), typeof(global::System.Collections.Generic.KeyValuePair<TKey, TValue>) });
                }
            }

            /// <summary> Sets shim delegate for Compare </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>, TKey, TKey, int> CompareT0T0
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Compare", 20)]
                set
                {
                    // This is the key overload for all instances. Its delegate is called with the
                    // comparer and two keys and returns the ordering as an int.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), null, "Compare", typeof(int), new Type[] { typeof(TKey), typeof(TKey) });
                }
            }
        }
    }
}
