/*
 * Detours members of the two-parameter RedBlackTreeNode type for tests running under the Fakes
 * shim runtime. Static members act on the whole closed type: Behavior picks what happens to
 * members that have no detour, and the constructor properties replace construction for every new
 * node. Instance members act only on the node this shim wraps, and Bind routes that node's
 * interface calls to another object. Detours registered here apply only while a shims context is
 * active, so tests set them after opening one.
 */
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
namespace Accord.Collections.Fakes
{
    /// <summary>
    /// Wraps one node instance, held by the base class, which Bind targets.
    /// </summary>
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(Accord.Collections.RedBlackTreeNode<,>))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of RedBlackTreeNode`2")]
    public class ShimRedBlackTreeNode<TKey,TValue> : ShimBase<RedBlackTreeNode<TKey,TValue>>
    {
        public ShimRedBlackTreeNode() : 
                base()
        {
        }
        /// <summary>
        /// Attaches this shim to an existing node, so later instance-level routing hits that node
        /// and not one supplied by the base class.
        /// </summary>
        public ShimRedBlackTreeNode(Accord.Collections.RedBlackTreeNode<TKey, TValue> instance) : 
                base(instance)
        {
        }
        /// <summary>
        /// Members of every node of this closed type that have no detour run their real code.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            Accord.Collections.Fakes.ShimRedBlackTreeNode<TKey, TValue>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        /// <summary>
        /// Members of every node of this closed type that have no detour throw instead of running.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            Accord.Collections.Fakes.ShimRedBlackTreeNode<TKey, TValue>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // Attaches to the closed generic type, so RedBlackTreeNode<int,string> and
                // RedBlackTreeNode<int,int> keep separate behaviors.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Accord.Collections.RedBlackTreeNode<TKey, TValue>), value);
            }
        }
        public Accord.Collections.Fakes.ShimRedBlackTreeNode<TKey, TValue> Bind(Accord.Collections.ITreeNode<Accord.Collections.RedBlackTreeNode<System.Collections.Generic.KeyValuePair<TKey, TValue>>> target)
        {
            // The cast to object makes this a plain reference test, and a null target is refused
            // before anything reaches the runtime.
            if ((object)target == null)
            {
                throw new System.ArgumentNullException("target");
            }
            // Routes the interface's members on the wrapped node to target; returning this lets
            // Bind calls chain.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Accord.Collections.RedBlackTreeNode<TKey, TValue>, Accord.Collections.Fakes.ShimRedBlackTreeNode<TKey, TValue>, Accord.Collections.ITreeNode<Accord.Collections.RedBlackTreeNode<System.Collections.Generic.KeyValuePair<TKey, TValue>>>>(this, target);
            return this;
        }
        public Accord.Collections.Fakes.ShimRedBlackTreeNode<TKey, TValue> Bind(System.IEquatable<Accord.Collections.RedBlackTreeNode<System.Collections.Generic.KeyValuePair<TKey, TValue>>> target)
        {
            // A null target is rejected here too, before any registration.
            if (target == null)
            {
                throw new System.ArgumentNullException("target");
            }
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Accord.Collections.RedBlackTreeNode<TKey, TValue>, Accord.Collections.Fakes.ShimRedBlackTreeNode<TKey, TValue>, System.IEquatable<Accord.Collections.RedBlackTreeNode<System.Collections.Generic.KeyValuePair<TKey, TValue>>>>(this, target);
            return this;
        }
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<TKey, TValue>> Constructor
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor",20)]
            set
            {
                // The null instance argument makes the detour apply to every construction, and the
                // delegate receives the newly allocated node as its only argument.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.RedBlackTreeNode<TKey, TValue>), null, ".ctor", typeof(void), new System.Type[]{});
            }
        }
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<TKey, TValue>, System.Collections.Generic.KeyValuePair<TKey, TValue>> ConstructorKeyValuePairOfT0T1
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor",20)]
            set
            {
                // The Type array selects the overload that takes one KeyValuePair, keeping this
                // detour apart from the key-and-value constructor below.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.RedBlackTreeNode<TKey, TValue>), null, ".ctor", typeof(void), new System.Type[]{typeof(System.Collections.Generic.KeyValuePair<TKey, TValue>)});
            }
        }
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<TKey, TValue>, TKey, TValue> ConstructorT0T1
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor",20)]
            set
            {
                // Matches the constructor that takes key and value separately, in that order, so
                // the delegate receives the node, then the key, then the value.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.RedBlackTreeNode<TKey, TValue>), null, ".ctor", typeof(void), new System.Type[]{typeof(TKey), typeof(TValue)});
            }
        }
    }
}
