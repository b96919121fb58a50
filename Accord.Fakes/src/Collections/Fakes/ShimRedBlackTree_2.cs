/*
 * Lets tests built on Microsoft Fakes replace the behavior of Accord's generic red-black tree,
 * either for every instance of one closed generic type or for a single wrapped instance. The
 * static members act on the whole type: Behavior attaches a fallback behavior to it, and the
 * Constructor properties swap out one constructor overload each. Instance shims come from the
 * constructor that takes a tree, and their Bind methods route each of the tree's collection and
 * enumeration interfaces to a test-supplied object. Shims registered here apply only while a
 * ShimsContext is open.
 */
namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// <summary>Shim type for <see cref="Accord.Collections.RedBlackTree{TKey, TValue}"/></summary>
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of RedBlackTree`2")]
    [ShimClass(typeof(global::Accord.Collections.RedBlackTree<,>))]
    public class ShimRedBlackTree<TKey, TValue>
        : ShimBase<global::Accord.Collections.RedBlackTree<TKey, TValue>>
    {
        #region Constructors and Destructors
        /// <summary>Initializes a new instance of the <see cref="ShimRedBlackTree{TKey, TValue}"/> class.</summary>
        public ShimRedBlackTree()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="ShimRedBlackTree{TKey, TValue}"/> class.</summary>
        /// <param name="instance">Instance of type Accord.Collections.RedBlackTree</param>
        public ShimRedBlackTree(global::Accord.Collections.RedBlackTree<TKey, TValue> instance)
            : base(instance)
        {
        }

        #endregion

        #region Static Methods
        /// <summary>Sets behavior of shim to equivalent to the <see cref="ShimBehaviors.CurrentProxy"/> method.</summary>
        public static void BehaveAsCurrent()
        {
            // Unshimmed members then defer to whatever behavior is globally current when they are
            // called, rather than to one fixed here.
            Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>Sets behavior of shim to equivalent to the <see cref="ShimBehaviors.NotImplemented"/> method.</summary>
        public static void BehaveAsNotImplemented()
        {
            // Calls to any member of this tree type that has no shim will then throw, so a test
            // notices members it did not expect to be reached.
            Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>Sets the behavior.</summary>
        public static IShimBehavior Behavior
        {
            set
            {
                // The behavior is registered against the closed generic type. Setting it for
                // RedBlackTree<int, string> leaves RedBlackTree<string, int> unchanged, and a
                // second assignment replaces the first.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(
                    typeof(global::Accord.Collections.RedBlackTree<TKey, TValue>),
                    value);
            }
        }

        #endregion

        /// <summary>Sets the current instances behavior to return the <paramref name="target"/> instance of <see cref="System.Collections.IEnumerable"/>.</summary>
        public ShimRedBlackTree<TKey, TValue> Bind(global::System.Collections.IEnumerable target)
        {
            // Rejecting null before registration means a failed call leaves no binding behind.
            if (target == null)
            {
                throw new global::System.ArgumentNullException("target");
            }

            // Calls made through the tree's non-generic IEnumerable are redirected to target, so a
            // test can feed a fixed sequence to code that only enumerates the tree.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<TKey, TValue>, ShimRedBlackTree<TKey, TValue>, global::System.Collections.IEnumerable>(this, target);

            // Returning the shim lets several Bind calls chain on one instance, one per interface
            // the tree implements.
            return this;
        }

        /// <summary>Sets the current instances behavior to return the <paramref name="target"/> instance of <see cref="System.Collections.Generic.ICollection{KeyValuePair{TKey, TValue}}"/>.</summary>
        public ShimRedBlackTree<TKey, TValue> Bind(global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<TKey, TValue>> target)
        {
            if (target == null)
            {
                throw new global::System.ArgumentNullException("target");
            }

            // This binds the key/value collection view, so members such as Count, Add or Contains
            // reached through ICollection<KeyValuePair<TKey, TValue>> use target.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<TKey, TValue>, ShimRedBlackTree<TKey, TValue>, global::System.Collections.Generic.ICollection<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>>(this, target);

            return this;
        }

        /// <summary>Sets the current instances behavior to return the <paramref name="target"/> instance of <see cref="System.Collections.Generic.ICollection{RedBlackTreeNode{KeyValuePair{TKey, TValue}}}"/>.</summary>
        public ShimRedBlackTree<TKey, TValue> Bind(global::System.Collections.Generic.ICollection<global::Accord.Collections.RedBlackTreeNode<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>> target)
        {
            if (target == null)
            {
                throw new global::System.ArgumentNullException("target");
            }

            // The tree also exposes itself as a collection of its nodes. This overload covers that
            // view, separately from the key/value view above.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<TKey, TValue>, ShimRedBlackTree<TKey, TValue>, global::System.Collections.Generic.ICollection<global::Accord.Collections.RedBlackTreeNode<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>>>(this, target);

            return this;
        }

        /// <summary>Sets the current instances behavior to return the <paramref name="target"/> instance of <see cref="System.Collections.Generic.IEnumerable{RedBlackTreeNode{KeyValuePair{TKey, TValue}}}"/>.</summary>
        public ShimRedBlackTree<TKey, TValue> Bind(global::System.Collections.Generic.IEnumerable<global::Accord.Collections.RedBlackTreeNode<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>> target)
        {
            if (target == null)
            {
                throw new global::System.ArgumentNullException("target");
            }

            // Node enumeration is bound on its own, so a test can bind nodes and pairs to
            // different sources.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<TKey, TValue>, ShimRedBlackTree<TKey, TValue>, global::System.Collections.Generic.IEnumerable<global::Accord.Collections.RedBlackTreeNode<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>>>(this, target);

            return this;
        }

        /// <summary>Sets the current instances behavior to return the <paramref name="target"/> instance of <see cref="System.Collections.Generic.IEnumerable{KeyValuePair{TKey, TValue}}"/>.</summary>
        public ShimRedBlackTree<TKey, TValue> Bind(global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<TKey, TValue>> target)
        {
            if (target == null)
            {
                throw new global::System.ArgumentNullException("target");
            }

            // This is the pair-by-pair enumeration most LINQ queries over the tree would use. It
            // stays distinct from the non-generic binding above.
            ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<TKey, TValue>, ShimRedBlackTree<TKey, TValue>, global::System.Collections.Generic.IEnumerable<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>>(this, target);

            return this;
        }

        /// <summary>Gets or sets the Ctor behavior.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<TKey, TValue>> Constructor
        {
            // The attribute marks this setter as replacing a constructor rather than an ordinary
            // method.
            [ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The empty type array selects the parameterless constructor. Once set, new
                // RedBlackTree<TKey, TValue>() passes the freshly allocated tree to the delegate,
                // and the real constructor body does not run.
                ShimRuntime.SetShimPublicInstance(
                    value,
                    typeof(global::Accord.Collections.RedBlackTree<TKey, TValue>),
                    null,
                    ".ctor",
                    typeof(void),
                    new Type[0]);
            }
        }

        /// <summary>Gets or sets the Ctor behavior.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<TKey, TValue>, bool> ConstructorBoolean
        {
            [ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The single bool in the signature picks the one-argument overload. With
                // ConstructorBoolean = (t, b) => seen = b, constructing with true stores true in
                // seen.
                ShimRuntime.SetShimPublicInstance(
                    value,
                    typeof(global::Accord.Collections.RedBlackTree<TKey, TValue>),
                    null,
                    ".ctor",
                    typeof(void),
                    new Type[] { typeof(bool) });
            }
        }

        /// <summary>Gets or sets the Ctor behavior.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<TKey, TValue>, global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>> ConstructorIComparerOfKeyValuePairOfT0T1
        {
            [ShimMethodAttribute(".ctor", 20)]
            set
            {
                // This targets only the overload that takes a comparer of key/value pairs. The
                // delegate receives the new tree and that comparer, so a test can capture the
                // comparer it was given.
                ShimRuntime.SetShimPublicInstance(
                    value,
                    typeof(global::Accord.Collections.RedBlackTree<TKey, TValue>),
                    null,
                    ".ctor",
                    typeof(void),
                    new Type[] { typeof(global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>) });
            }
        }

        /// <summary>Gets or sets the Ctor behavior.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<TKey, TValue>, global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>, bool> ConstructorIComparerOfKeyValuePairOfT0T1Boolean
        {
            [ShimMethodAttribute(".ctor", 20)]
            set
            {
                // Parameter types must match in order, comparer then bool, to select this
                // two-argument overload. Each of the four constructor shims is registered
                // independently, so setting one leaves the other overloads running their real
                // code.
                ShimRuntime.SetShimPublicInstance(
                    value,
                    typeof(global::Accord.Collections.RedBlackTree<TKey, TValue>),
                    null,
                    ".ctor",
                    typeof(void),
                    new Type[] { typeof(global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>), typeof(bool) });
            }
        }
    }
}
