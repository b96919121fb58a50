/*
 * Detours members of the generic Tree type whose nodes derive from TreeNode: its Root accessors,
 * both enumerators, Traverse and its parameterless constructor. As in the node shims, static
 * members cover the whole closed type and instance members cover only the wrapped tree, with
 * AllInstances delegates taking the tree as their first argument. The Root setter and the
 * non-generic GetEnumerator go through the non-public registration path, the latter because it is
 * an explicit interface implementation. Bind can also route the tree's enumeration interfaces to
 * another sequence.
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
    /// The TNode constraint repeats the one on Tree, so only node types that Tree accepts can close
    /// this shim.
    /// </summary>
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(Accord.Collections.Tree<>))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of Tree`1")]
    public class ShimTree<TNode> : ShimBase<Tree<TNode>>
        where TNode : Accord.Collections.TreeNode<TNode>
    {
        public ShimTree() : 
                base()
        {
        }
        /// <summary>
        /// Wraps an existing tree so that detours such as RootGet change only that tree.
        /// </summary>
        public ShimTree(Accord.Collections.Tree<TNode> instance) : 
                base(instance)
        {
        }
        public static void BehaveAsCurrent()
        {
            // Every tree of this closed type runs its real code for any member that has no detour.
            Accord.Collections.Fakes.ShimTree<TNode>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        public static void BehaveAsNotImplemented()
        {
            // Every tree of this closed type throws for any member that has no detour.
            Accord.Collections.Fakes.ShimTree<TNode>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // Keyed on the closed Tree<TNode> type, so trees over different node types have
                // separate behaviors.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Accord.Collections.Tree<TNode>), value);
            }
        }
        public Accord.Collections.Fakes.ShimTree<TNode> Bind(System.Collections.IEnumerable target)
        {
            // A null target is rejected before any routing is registered.
            if (target == null)
            {
                throw new System.ArgumentNullException("target");
            }
            // Routes the wrapped tree's non-generic IEnumerable members to target; returns this
            // for chaining.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Accord.Collections.Tree<TNode>, Accord.Collections.Fakes.ShimTree<TNode>, System.Collections.IEnumerable>(this, target);
            return this;
        }
        public Accord.Collections.Fakes.ShimTree<TNode> Bind(System.Collections.Generic.IEnumerable<TNode> target)
        {
            // Same null check as the non-generic overload.
            if (target == null)
            {
                throw new System.ArgumentNullException("target");
            }
            // Routes the wrapped tree's IEnumerable<TNode> members to target, so enumeration
            // through that interface yields target's nodes.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Accord.Collections.Tree<TNode>, Accord.Collections.Fakes.ShimTree<TNode>, System.Collections.Generic.IEnumerable<TNode>>(this, target);
            return this;
        }
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.Tree<TNode>> Constructor
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor",20)]
            set
            {
                // The null instance means every parameterless construction of this closed type
                // runs the delegate instead, which gets the new tree.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.Tree<TNode>), null, ".ctor", typeof(void), new System.Type[]{});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.Generic.IEnumerator<TNode>> GetEnumerator
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetEnumerator",20)]
            set
            {
                // Uncurrify adapts the argument-free Func so that only this tree's generic
                // GetEnumerator is replaced.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.Tree<TNode>, System.Collections.Generic.IEnumerator<TNode>>(value), typeof(Accord.Collections.Tree<TNode>), this.Instance, "GetEnumerator", typeof(System.Collections.Generic.IEnumerator<TNode>), new System.Type[]{});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode> RootGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Root",20)]
            set
            {
                // For example, assigning () => someNode makes this tree report someNode as its
                // root even if Root was never set.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.Tree<TNode>, TNode>(value), typeof(Accord.Collections.Tree<TNode>), this.Instance, "get_Root", typeof(TNode), new System.Type[]{});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode> RootSetT0
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Root",36)]
            set
            {
                // Registered through the non-public path; the delegate gets only the node being
                // assigned, and the real setter does not run while the detour is in place.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.Tree<TNode>, TNode>(value), typeof(Accord.Collections.Tree<TNode>), this.Instance, "set_Root", typeof(void), new System.Type[]{typeof(TNode)});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("System.Collections.IEnumerable.GetEnumerator",36)]
            set
            {
                // Explicit interface implementations are private in C#, hence the non-public
                // registration under the fully qualified method name.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.Tree<TNode>, System.Collections.IEnumerator>(value), typeof(Accord.Collections.Tree<TNode>), this.Instance, "System.Collections.IEnumerable.GetEnumerator", typeof(System.Collections.IEnumerator), new System.Type[]{});
            }
        }
        /// <summary>
        /// Holds type-wide detours for trees; each delegate gets the receiving tree first.
        /// </summary>
        public static class AllInstances
        {
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.Tree<TNode>, System.Collections.Generic.IEnumerator<TNode>> GetEnumerator
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("GetEnumerator",20)]
                set
                {
                    // Replaces generic enumeration for every tree of the closed type; the delegate
                    // can build an enumerator from the tree passed in.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.Tree<TNode>), null, "GetEnumerator", typeof(System.Collections.Generic.IEnumerator<TNode>), new System.Type[]{});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.Tree<TNode>, TNode> RootGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Root",20)]
                set
                {
                    // Replaces the Root getter for every tree, for example tree => null makes all
                    // trees look empty to code that reads Root.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.Tree<TNode>), null, "get_Root", typeof(TNode), new System.Type[]{});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.Tree<TNode>, TNode> RootSetT0
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Root",36)]
                set
                {
                    // Replaces the non-public Root setter for every tree; the delegate gets the
                    // tree and then the new root.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Collections.Tree<TNode>), null, "set_Root", typeof(void), new System.Type[]{typeof(TNode)});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.Tree<TNode>, System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("System.Collections.IEnumerable.GetEnumerator",36)]
                set
                {
                    // Replaces the explicit non-generic GetEnumerator for every tree, using the
                    // same non-public path as the instance version.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(Accord.Collections.Tree<TNode>), null, "System.Collections.IEnumerable.GetEnumerator", typeof(System.Collections.IEnumerator), new System.Type[]{});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.Tree<TNode>, Accord.Collections.TraversalMethod<TNode>, System.Collections.Generic.IEnumerable<TNode>> TraverseTraversalMethodOfT0
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Traverse",20)]
                set
                {
                    // The Type array selects the Traverse overload that takes one
                    // TraversalMethod<TNode>; the delegate gets the tree and that method and
                    // returns the node sequence.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.Tree<TNode>), null, "Traverse", typeof(System.Collections.Generic.IEnumerable<TNode>), new System.Type[]{typeof(Accord.Collections.TraversalMethod<TNode>)});
                }
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.TraversalMethod<TNode>, System.Collections.Generic.IEnumerable<TNode>> TraverseTraversalMethodOfT0
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Traverse",20)]
            set
            {
                // The three-argument Uncurrify drops the tree but keeps the TraversalMethod
                // argument, so for this tree alone the delegate receives the requested traversal
                // and returns the nodes to yield.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.Tree<TNode>, Accord.Collections.TraversalMethod<TNode>, System.Collections.Generic.IEnumerable<TNode>>(value), typeof(Accord.Collections.Tree<TNode>), this.Instance, "Traverse", typeof(System.Collections.Generic.IEnumerable<TNode>), new System.Type[]{typeof(Accord.Collections.TraversalMethod<TNode>)});
            }
        }
    }
}
