/*
 * Lets a test replace the behaviour of BinaryNode<TNode> members while a shims context is active,
 * either for one node or for every node of the closed type. Each write-only property hands a
 * delegate to ShimRuntime together with a member name, a return type and parameter types, which
 * together pick the exact method or accessor to detour. Instance properties pass base.Instance, so
 * only the wrapped node is affected. The nested AllInstances class and the static Constructor pass
 * null instead, so their detours cover each BinaryNode<TNode> of that TNode. Behavior decides what
 * happens to members that have no detour.
 */
using Accord.Collections;

namespace Accord.Collections.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    #pragma warning disable 1591

    /// <summary>
    /// Shim for the closed type BinaryNode&lt;TNode&gt;. The constraint requires TNode to derive
    /// from BinaryNode of itself, so Left, Right and Children are typed as the concrete node class.
    /// Each TNode gives a separate closed type with its own detours and behaviour.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(BinaryNode<>))]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.StyleCop.CSharp.LayoutRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName")]
    [DebuggerDisplay("Shim of BinaryNode`1")]
    [DebuggerNonUserCode]
    public class ShimBinaryNode<TNode> : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.Collections.BinaryNode<TNode>>
        where TNode: global::Accord.Collections.BinaryNode<TNode>
    {

        public ShimBinaryNode()
        {
        }

        /// <summary>
        /// Wraps an existing node, so detours set through this object's instance properties apply
        /// to that node only and leave other nodes running their own code.
        /// </summary>
        public ShimBinaryNode(global::Accord.Collections.BinaryNode<TNode> instance)
            : base(instance)
        {
        }

        /// <summary>
        /// Attaches the CurrentProxy behaviour to the type, so members without a detour are handled
        /// by whichever behaviour the shims runtime currently treats as current.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Attaches the NotImplemented behaviour, so calling any BinaryNode&lt;TNode&gt; member
        /// that has no detour fails instead of running its own code.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Write-only. The value is attached to typeof(BinaryNode&lt;TNode&gt;) for this TNode
        /// only, and there is no getter to read the attached behaviour back.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(BinaryNode<TNode>), value);
            }
        }
        
        /// <summary>
        /// Redirects the ITreeNode&lt;TNode&gt; members of the wrapped node to the given target, so
        /// a test can supply a whole interface implementation at once instead of one delegate per
        /// member. Returns this so further Bind calls or detour assignments can be chained.
        /// </summary>
        public ShimBinaryNode<TNode> Bind(global::Accord.Collections.ITreeNode<TNode> target)
        {
            if (target == null)
            {
                // A null target is rejected before anything reaches ShimRuntime, so nothing is
                // bound.
                throw new global::System.ArgumentNullException("target");
            }
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.BinaryNode<TNode>, global::Accord.Collections.Fakes.ShimBinaryNode<TNode>, Accord.Collections.ITreeNode<TNode>>(this, target);
            return this;
        }

        /// <summary>
        /// Works like the ITreeNode overload but binds the IEquatable&lt;TNode&gt; members, so
        /// Equals(TNode) on the wrapped node runs the target's Equals.
        /// </summary>
        public ShimBinaryNode<TNode> Bind(global::System.IEquatable<TNode> target)
        {
            if (target == null)
            {
                throw new global::System.ArgumentNullException("target");
            }
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.BinaryNode<TNode>, global::Accord.Collections.Fakes.ShimBinaryNode<TNode>, global::System.IEquatable<TNode>>(this, target);
            return this;
        }

        /// <summary>
        /// Detours the Children getter of the wrapped node. The delegate takes no node argument;
        /// Uncurrify adds the instance as a first parameter so it fits the accessor's signature.
        /// The empty Type array marks the getter as parameterless.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode[]> ChildrenGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Children", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, TNode[]>(value), typeof(BinaryNode<TNode>), base.Instance, "get_Children", typeof(TNode[]), new System.Type[0]);
            }
        }

        /// <summary>
        /// Detours the Children setter. The single TNode[] entry in the parameter types and the
        /// void return type select set_Children.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode[]> ChildrenSetT0Array
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Children", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, TNode[]>(value), typeof(BinaryNode<TNode>), base.Instance, "set_Children", typeof(void), new System.Type[]{typeof(TNode[])});
            }
        }

        /// <summary>
        /// Static. Runs the delegate in place of the parameterless constructor for each
        /// BinaryNode&lt;TNode&gt; created while the detour holds, passing the new node as its
        /// argument. The null instance is what makes it cover all nodes.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.BinaryNode<TNode>> Constructor
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, ".ctor", typeof(void), new System.Type[0]);
            }
        }

        /// <summary>
        /// The TNode entry in the parameter types selects the Equals overload that takes a TNode,
        /// not one taking object.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode, bool> EqualsT0
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Equals", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, TNode, bool>(value), typeof(BinaryNode<TNode>), base.Instance, "Equals", typeof(bool), new System.Type[]{typeof(TNode)});
            }
        }

        /// <summary>
        /// Detours the IsLeaf getter of the wrapped node, for example to report a node as a leaf
        /// while it still has children set.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsLeafGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_IsLeaf", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, bool>(value), typeof(BinaryNode<TNode>), base.Instance, "get_IsLeaf", typeof(bool), new System.Type[0]);
            }
        }

        /// <summary>
        /// Left and Right each have a getter detour and a setter detour. The getter is registered
        /// with return type TNode and no parameters; the setter is registered with void and one
        /// TNode parameter.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode> LeftGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Left", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, TNode>(value), typeof(BinaryNode<TNode>), base.Instance, "get_Left", typeof(TNode), new System.Type[0]);
            }
        }

        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode> LeftSetT0
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Left", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, TNode>(value), typeof(BinaryNode<TNode>), base.Instance, "set_Left", typeof(void), new System.Type[]{typeof(TNode)});
            }
        }

        /// <summary>
        /// Detours the Right getter for the wrapped node only.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode> RightGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Right", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, TNode>(value), typeof(BinaryNode<TNode>), base.Instance, "get_Right", typeof(TNode), new System.Type[0]);
            }
        }

        /// <summary>
        /// Detours the Right setter. While the detour holds, assignments no longer reach the node's
        /// own setter.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode> RightSetT0
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Right", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Collections.BinaryNode<TNode>, TNode>(value), typeof(BinaryNode<TNode>), base.Instance, "set_Right", typeof(void), new System.Type[]{typeof(TNode)});
            }
        }

        /// <summary>
        /// Counterparts of the instance detours that apply to every BinaryNode&lt;TNode&gt; rather
        /// than to one wrapped node. Their delegates already take the node as the first parameter,
        /// so no Uncurrify step is needed, and null is passed as the instance.
        /// </summary>
        public static class AllInstances
        {

            /// <summary>
            /// For example, setting this to a delegate that returns an empty TNode[] makes Children
            /// empty on every node of this closed type.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryNode<TNode>, TNode[]> ChildrenGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Children", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "get_Children", typeof(TNode[]), new System.Type[0]);
                }
            }
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.BinaryNode<TNode>, TNode[]> ChildrenSetT0Array
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Children", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "set_Children", typeof(void), new System.Type[]{typeof(TNode[])});
                }
            }
            /// <summary>
            /// Receives the node and the TNode it is compared against, and returns the equality
            /// result for any such pair.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryNode<TNode>, TNode, bool> EqualsT0
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("Equals", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "Equals", typeof(bool), new System.Type[]{typeof(TNode)});
                }
            }
            /// <summary>
            /// Receives the node being asked and returns its IsLeaf answer.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryNode<TNode>, bool> IsLeafGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_IsLeaf", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "get_IsLeaf", typeof(bool), new System.Type[0]);
                }
            }
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryNode<TNode>, TNode> LeftGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Left", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "get_Left", typeof(TNode), new System.Type[0]);
                }
            }
            /// <summary>
            /// Receives the node and the new left child; the delegate decides whether anything is
            /// stored.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.BinaryNode<TNode>, TNode> LeftSetT0
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Left", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "set_Left", typeof(void), new System.Type[]{typeof(TNode)});
                }
            }
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryNode<TNode>, TNode> RightGet
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Right", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "get_Right", typeof(TNode), new System.Type[0]);
                }
            }
            /// <summary>
            /// Receives the node and the new right child for every set_Right call on any node.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.BinaryNode<TNode>, TNode> RightSetT0
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Right", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(BinaryNode<TNode>), null, "set_Right", typeof(void), new System.Type[]{typeof(TNode)});
                }
            }
        }
    }
}
