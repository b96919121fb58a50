namespace Accord.Collections.Fakes
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Accord.Collections;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    
    
    /// <summary>
    /// Shim type for <see cref="Accord.Collections.TreeTraversal" />.
    /// </summary>
    [ShimClass(typeof(global::Accord.Collections.TreeTraversal))]
    [global::System.Diagnostics.DebuggerDisplay("Shim of TreeTraversal")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public sealed class ShimTreeTraversal : ShimBase
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimTreeTraversal"/> class that shims all instance and
        /// static members of the <see cref="Accord.Collections.TreeTraversal"/> class.
        /// </summary>
        private ShimTreeTraversal()
            : base(typeof(global::Accord.Collections.TreeTraversal))
        {
        }
        
        /// <summary>
        /// Sets the fake behaviors to the current shims. This instructs all shimmed members to behave as the real object.<br />
        /// This is the default behavior for a behavior-backed shim.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Members that have no delegate of their own run the real TreeTraversal code under
            // this behavior. Shims take effect only while a ShimsContext is open.
            ShimTreeTraversal.Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Sets the fake behaviors to be not implemented. This instructs the shimmed methods to throw exceptions.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // Any TreeTraversal member that has no delegate set throws when called, so a test
            // fails as soon as it reaches a traversal it did not shim.
            ShimTreeTraversal.Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// <para>Sets the fake behaviors for methods, property accessors, and event accessors belonging to the target type, and types in the target's assembly that derive from the target type or one of its derived types. This does not apply to static constructors for the target type or for derived types.</para>
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // The property is write-only. A behavior can be attached but not read back from this
            // class.
            set
            {
                // The behavior is bound to the TreeTraversal type as a whole, not to one method,
                // so every traversal routine follows the same fallback.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.Collections.TreeTraversal), value);
            }
        }
        
        /// <summary>
        /// Sets the shim logic for method <see cref="Accord.Collections.TreeTraversal.BreadthFirst{TNode}(BinaryTree{TNode})" />.
        /// </summary>
        /// <typeparam name="TNode">Type parameter.</typeparam>
        [ShimMethod("BreadthFirst", 24)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Malformed delegate shims")]
        public static void BreadthFirstOf1BinaryTreeOfM0<TNode>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::System.Collections.Generic.IEnumerator<TNode>> shim)
            where TNode : global::Accord.Collections.BinaryNode<TNode>, new()
        {
            // The shim runtime cannot see TNode at run time, so it is passed explicitly. The
            // delegate then applies only to the BreadthFirst instantiation for this exact node
            // type.
            global::System.Type[] typeArguments = new global::System.Type[] {
                    typeof(TNode)};
            // Arguments after the name are the type arguments, then the return type, then the
            // parameter types. They must match the real signature exactly, including
            // IEnumerator<TNode> rather than IEnumerable<TNode>. The shim delegate is passed
            // through without a null check.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.Collections.TreeTraversal), "BreadthFirst", typeArguments, typeof(global::System.Collections.Generic.IEnumerator<TNode>), typeof(global::Accord.Collections.BinaryTree<TNode>));
        }
        
        /// <summary>
        /// Sets the shim logic for method <see cref="Accord.Collections.TreeTraversal.DepthFirst{TNode}(BinaryTree{TNode})" />.
        /// </summary>
        /// <typeparam name="TNode">Type parameter.</typeparam>
        [ShimMethod("DepthFirst", 24)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Malformed delegate shims")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type with large number of overloads")]
        public static void DepthFirstOf1BinaryTreeOfM0<TNode>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::System.Collections.Generic.IEnumerator<TNode>> shim)
            where TNode : global::Accord.Collections.BinaryNode<TNode>
        {
            // Unlike BreadthFirst, InOrder, PreOrder and PostOrder, this constraint has no new()
            // requirement. It repeats the constraint of the shimmed DepthFirst overload.
            global::System.Type[] typeArguments = new global::System.Type[] {
                    typeof(TNode)};
            // DepthFirst has two overloads with the same name and type-argument count. Only the
            // BinaryTree<TNode> parameter type passed last selects this one over the Tree<TNode>
            // overload.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.Collections.TreeTraversal), "DepthFirst", typeArguments, typeof(global::System.Collections.Generic.IEnumerator<TNode>), typeof(global::Accord.Collections.BinaryTree<TNode>));
        }
        
        /// <summary>
        /// Sets the shim logic for method <see cref="Accord.Collections.TreeTraversal.DepthFirst{TNode}(Tree{TNode})" />.
        /// </summary>
        /// <typeparam name="TNode">Type parameter.</typeparam>
        [ShimMethod("DepthFirst", 24)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Malformed delegate shims")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type with large number of overloads")]
        public static void DepthFirstOf1TreeOfM0<TNode>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.Tree<TNode>, global::System.Collections.Generic.IEnumerator<TNode>> shim)
            where TNode : global::Accord.Collections.TreeNode<TNode>
        {
            // TNode here must derive from TreeNode<TNode>, not BinaryNode<TNode>, because this
            // overload walks general trees.
            global::System.Type[] typeArguments = new global::System.Type[] {
                    typeof(TNode)};
            // The Tree<TNode> parameter type is what routes this delegate to the general-tree
            // DepthFirst overload. Changing it would bind the delegate to a different method or to
            // none.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.Collections.TreeTraversal), "DepthFirst", typeArguments, typeof(global::System.Collections.Generic.IEnumerator<TNode>), typeof(global::Accord.Collections.Tree<TNode>));
        }
        
        /// <summary>
        /// Sets the shim logic for method <see cref="Accord.Collections.TreeTraversal.InOrder{TNode}(BinaryTree{TNode})" />.
        /// </summary>
        /// <typeparam name="TNode">Type parameter.</typeparam>
        [ShimMethod("InOrder", 24)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Malformed delegate shims")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type with large number of overloads")]
        public static void InOrderOf1BinaryTreeOfM0<TNode>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::System.Collections.Generic.IEnumerator<TNode>> shim)
            where TNode : global::Accord.Collections.BinaryNode<TNode>, new()
        {
            // The type-argument list has one entry because InOrder declares one generic parameter.
            global::System.Type[] typeArguments = new global::System.Type[] {
                    typeof(TNode)};
            // The name, return type and parameter type together identify the InOrder method that
            // the delegate replaces.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.Collections.TreeTraversal), "InOrder", typeArguments, typeof(global::System.Collections.Generic.IEnumerator<TNode>), typeof(global::Accord.Collections.BinaryTree<TNode>));
        }
        
        /// <summary>
        /// Sets the shim logic for method <see cref="Accord.Collections.TreeTraversal.PostOrder{TNode}(BinaryTree{TNode})" />.
        /// </summary>
        /// <typeparam name="TNode">Type parameter.</typeparam>
        [ShimMethod("PostOrder", 24)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Malformed delegate shims")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type with large number of overloads")]
        public static void PostOrderOf1BinaryTreeOfM0<TNode>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::System.Collections.Generic.IEnumerator<TNode>> shim)
            where TNode : global::Accord.Collections.BinaryNode<TNode>, new()
        {
            // One entry, for the single generic parameter of PostOrder.
            global::System.Type[] typeArguments = new global::System.Type[] {
                    typeof(TNode)};
            // The delegate replaces PostOrder only for BinaryTree<TNode> with this TNode. Other
            // node types keep the configured behavior.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.Collections.TreeTraversal), "PostOrder", typeArguments, typeof(global::System.Collections.Generic.IEnumerator<TNode>), typeof(global::Accord.Collections.BinaryTree<TNode>));
        }
        
        /// <summary>
        /// Sets the shim logic for method <see cref="Accord.Collections.TreeTraversal.PreOrder{TNode}(BinaryTree{TNode})" />.
        /// </summary>
        /// <typeparam name="TNode">Type parameter.</typeparam>
        [ShimMethod("PreOrder", 24)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification="Malformed delegate shims")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Type with large number of overloads")]
        public static void PreOrderOf1BinaryTreeOfM0<TNode>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.BinaryTree<TNode>, global::System.Collections.Generic.IEnumerator<TNode>> shim)
            where TNode : global::Accord.Collections.BinaryNode<TNode>, new()
        {
            // One entry, for the single generic parameter of PreOrder.
            global::System.Type[] typeArguments = new global::System.Type[] {
                    typeof(TNode)};
            // The delegate replaces PreOrder only for BinaryTree<TNode> with this TNode. Other
            // node types keep the configured behavior.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.Collections.TreeTraversal), "PreOrder", typeArguments, typeof(global::System.Collections.Generic.IEnumerator<TNode>), typeof(global::Accord.Collections.BinaryTree<TNode>));
        }
    }
}
