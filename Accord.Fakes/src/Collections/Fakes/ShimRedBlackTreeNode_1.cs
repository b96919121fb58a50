/*
 * Detours members of the single-parameter RedBlackTreeNode type: its Color, Parent and Value
 * accessors, ToString and its two constructors. Each accessor can be replaced in two ways: through
 * an instance property on the shim, which affects only the wrapped node, or through a static
 * property under AllInstances, which affects every node of the closed type. The runtime passes the
 * receiving node as the first argument, so AllInstances delegates take it explicitly, while
 * per-instance delegates leave it out and Uncurrify adapts them. Members with no detour follow the
 * Behavior last set for the type.
 */
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
namespace Accord.Collections.Fakes
{
    /// <summary>
    /// Wraps one RedBlackTreeNode&lt;T&gt;; every per-instance setter below passes this.Instance so
    /// its detour is scoped to that node.
    /// </summary>
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(Accord.Collections.RedBlackTreeNode<>))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of RedBlackTreeNode`1")]
    public class ShimRedBlackTreeNode<T> : ShimBase<RedBlackTreeNode<T>>
    {
        public ShimRedBlackTreeNode() : 
                base()
        {
        }
        /// <summary>
        /// Wraps an existing node, so its Color, Parent or Value can be faked while other nodes
        /// keep their real accessors.
        /// </summary>
        public ShimRedBlackTreeNode(Accord.Collections.RedBlackTreeNode<T> instance) : 
                base(instance)
        {
        }
        public static void BehaveAsCurrent()
        {
            // Switches every node of this closed type back to its real members wherever no detour
            // is set.
            Accord.Collections.Fakes.ShimRedBlackTreeNode<T>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        public static void BehaveAsNotImplemented()
        {
            // Makes every node of this closed type throw on any member that has no detour.
            Accord.Collections.Fakes.ShimRedBlackTreeNode<T>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // Keyed on the closed type, so RedBlackTreeNode<int> and RedBlackTreeNode<string>
                // hold independent behaviors.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Accord.Collections.RedBlackTreeNode<T>), value);
            }
        }
        public Accord.Collections.Fakes.ShimRedBlackTreeNode<T> Bind(Accord.Collections.ITreeNode<Accord.Collections.RedBlackTreeNode<T>> target)
        {
            // The object cast forces a reference comparison, and a null target stops the call
            // before the runtime is touched.
            if ((object)target == null)
            {
                throw new System.ArgumentNullException("target");
            }
            // Routes the node's ITreeNode members on this instance to target; the shim is returned
            // for chaining.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.Fakes.ShimRedBlackTreeNode<T>, Accord.Collections.ITreeNode<Accord.Collections.RedBlackTreeNode<T>>>(this, target);
            return this;
        }
        public Accord.Collections.Fakes.ShimRedBlackTreeNode<T> Bind(System.IEquatable<Accord.Collections.RedBlackTreeNode<T>> target)
        {
            // Rejects a null target, as the other Bind overload does.
            if (target == null)
            {
                throw new System.ArgumentNullException("target");
            }
            // Routes the IEquatable members of the wrapped node to target, so equality checks on
            // it use target's implementation.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.Fakes.ShimRedBlackTreeNode<T>, System.IEquatable<Accord.Collections.RedBlackTreeNode<T>>>(this, target);
            return this;
        }
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<T>> Constructor
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor",20)]
            set
            {
                // A null instance applies this to every parameterless construction of the closed
                // type, and the delegate gets the new node.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.RedBlackTreeNode<T>), null, ".ctor", typeof(void), new System.Type[]{});
            }
        }
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<T>, T> ConstructorT0
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor",20)]
            set
            {
                // Selected by the single T parameter, so only the constructor that takes a value
                // is replaced; the delegate gets the node first, then that value.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Accord.Collections.RedBlackTreeNode<T>), null, ".ctor", typeof(void), new System.Type[]{typeof(T)});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.RedBlackTreeNodeType> ColorGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Color",20)]
            set
            {
                // Uncurrify turns the argument-free Func into one that takes the node and ignores
                // it, and passing this.Instance limits the detour to that node, so other nodes
                // still report their real color.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNodeType>(value), typeof(Accord.Collections.RedBlackTreeNode<T>), this.Instance, "get_Color", typeof(Accord.Collections.RedBlackTreeNodeType), new System.Type[]{});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNodeType> ColorSetRedBlackTreeNodeType
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Color",20)]
            set
            {
                // The real setter does not run while this is set, so the node's stored color stays
                // as it was unless the delegate records the assigned RedBlackTreeNodeType itself.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNodeType>(value), typeof(Accord.Collections.RedBlackTreeNode<T>), this.Instance, "set_Color", typeof(void), new System.Type[]{typeof(Accord.Collections.RedBlackTreeNodeType)});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.RedBlackTreeNode<T>> ParentGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Parent",20)]
            set
            {
                // For example, assigning () => null makes only this node appear to have no parent
                // to any code that reads Parent.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNode<T>>(value), typeof(Accord.Collections.RedBlackTreeNode<T>), this.Instance, "get_Parent", typeof(Collections.RedBlackTreeNode<T>), new System.Type[]{});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<T>> ParentSetRedBlackTreeNodeOfT0
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Parent",20)]
            set
            {
                // Replaces the Parent setter for this node alone; the delegate sees only the new
                // parent node, because Uncurrify drops the receiver.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNode<T>>(value), typeof(Accord.Collections.RedBlackTreeNode<T>), this.Instance, "set_Parent", typeof(void), new System.Type[]{typeof(Collections.RedBlackTreeNode<T>)});
            }
        }
        /// <summary>
        /// Holds type-wide detours; each delegate gets the receiving node as its first argument, so
        /// one delegate can tell nodes apart.
        /// </summary>
        public static class AllInstances
        {
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNodeType> ColorGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Color",20)]
                set
                {
                    // The null instance makes this apply to every node, for example node =>
                    // RedBlackTreeNodeType.Black reports the same color for all of them.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Collections.RedBlackTreeNode<T>), null, "get_Color", typeof(Accord.Collections.RedBlackTreeNodeType), new System.Type[]{});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNodeType> ColorSetRedBlackTreeNodeType
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Color",20)]
                set
                {
                    // Replaces the Color setter on every node; the delegate gets the node and then
                    // the assigned color.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Collections.RedBlackTreeNode<T>), null, "set_Color", typeof(void), new System.Type[]{typeof(Accord.Collections.RedBlackTreeNodeType)});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNode<T>> ParentGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Parent",20)]
                set
                {
                    // Replaces the Parent getter on every node; the delegate can compute a parent
                    // from the node passed in.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Collections.RedBlackTreeNode<T>), null, "get_Parent", typeof(Accord.Collections.RedBlackTreeNode<T>), new System.Type[]{});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<T>, Accord.Collections.RedBlackTreeNode<T>> ParentSetRedBlackTreeNodeOfT0
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Parent",20)]
                set
                {
                    // Replaces the Parent setter on every node; the delegate receives the child
                    // first and then the new parent.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Collections.RedBlackTreeNode<T>), null, "set_Parent", typeof(void), new System.Type[]{typeof(Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.RedBlackTreeNode<T>, string> ToString01
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("ToString",20)]
                set
                {
                    // Replaces ToString on every node; since the delegate gets the node, it can
                    // build the text from that node's own state.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Collections.RedBlackTreeNode<T>), null, "ToString", typeof(string), new System.Type[]{});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.Collections.RedBlackTreeNode<T>, T> ValueGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Value",20)]
                set
                {
                    // Replaces the Value getter type-wide; the delegate's return type is T,
                    // matching the closed type.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Collections.RedBlackTreeNode<T>), null, "get_Value", typeof(T), new System.Type[]{});
                }
            }
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.Collections.RedBlackTreeNode<T>, T> ValueSetT0
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Value",20)]
                set
                {
                    // Replaces the Value setter type-wide; the delegate gets the node, then the
                    // value being assigned.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Collections.RedBlackTreeNode<T>), null, "set_Value", typeof(void), new System.Type[]{typeof(T)});
                }
            }
        }
        /// <summary>
        /// The new modifier hides the inherited ToString member name so this detour can be assigned
        /// under that name; it affects only the wrapped node.
        /// </summary>
        public new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ToString
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("ToString",20)]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.RedBlackTreeNode<T>, string>(value), typeof(Accord.Collections.RedBlackTreeNode<T>), this.Instance, "ToString", typeof(string), new System.Type[]{});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T> ValueGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Value",20)]
            set
            {
                // The argument-free Func<T> is adapted by Uncurrify, so this node's Value returns
                // whatever the delegate yields while other nodes keep their stored values.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.RedBlackTreeNode<T>, T>(value), typeof(Accord.Collections.RedBlackTreeNode<T>), this.Instance, "get_Value", typeof(T), new System.Type[]{});
            }
        }
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<T> ValueSetT0
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Value",20)]
            set
            {
                // The delegate receives only the assigned value, and the real setter is skipped,
                // so the node's stored value is left unchanged by this assignment.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.Collections.RedBlackTreeNode<T>, T>(value), typeof(Accord.Collections.RedBlackTreeNode<T>), this.Instance, "set_Value", typeof(void), new System.Type[]{typeof(T)});
            }
        }
    }
}
