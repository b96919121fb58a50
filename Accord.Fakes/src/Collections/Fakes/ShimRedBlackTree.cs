/*
 * Lets tests running inside a Fakes ShimsContext replace the bodies of RedBlackTree<T> methods,
 * property getters and constructors with their own delegates. Each shim property is write-only.
 * Its setter passes ShimRuntime the delegate, the tree type, the method name, the return type and
 * the exact parameter types, and ShimRuntime detours that one overload. The AllInstances setters
 * pass a null instance so a detour covers every tree, while the instance setters pass the wrapped
 * tree and first adapt the delegate with Uncurrify. Bind forwards whole interface surfaces to
 * another object, and Behavior decides what members without a delegate do.
 */
namespace Accord.Collections.Fakes {
    using global::System;
    using global::System.Diagnostics;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    
    
    /// <summary>Shim type for <see cref="T:Accord.Collections.RedBlackTree`1" />.</summary>
    [ShimClassAttribute(typeof(global::Accord.Collections.RedBlackTree<>))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of RedBlackTree`1")]
    public class ShimRedBlackTree<T> : ShimBase<global::Accord.Collections.RedBlackTree<T>> {
        
        #region All Instances Stubbing
        /// <summary>Exposes the IL shims for operations on all instances of the type <see cref="T:Accord.Collections.RedBlackTree`1" />.</summary>
        public static class AllInstances {
            /// <summary>
            /// Detours Add(RedBlackTreeNode&lt;T&gt;) on every tree. The delegate receives the tree
            /// the call was made on first and the node second, and it is an Action because this
            /// overload returns void. Add(T) is a separate overload registered by AddT0, so
            /// shimming one leaves the other running its real body.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>> AddRedBlackTreeNodeOfT0 {
                // The number 20 appears on every member in this class that is registered through
                // SetShimPublicInstance, and 36 on every one registered through
                // SetShimNonPublicInstance; keep the attribute and the setter call matched when
                // changing a member.
                [ShimMethodAttribute("Add", 20)]
                set {
                    // The null instance argument is what makes this detour apply to all trees. The
                    // method is looked up by name, return type and parameter types together, so
                    // the single-element Type array holding the node type is what separates this
                    // overload from Add(T).
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Add", typeof(void), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Detours Add(T), which returns a RedBlackTreeNode&lt;T&gt;. Whatever the delegate
            /// returns becomes the result of every Add(T) call on any tree while the shim is
            /// active, including null if the delegate returns null.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> AddT0 {
                [ShimMethodAttribute("Add", 20)]
                set {
                    // Here the Type array holds typeof(T), and the return type is the node type
                    // rather than void; both differ from the node overload above, and both must
                    // match the real signature for the lookup to succeed.
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Add", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours Clear on every tree. The method takes no arguments, so an empty Type array
            /// identifies it and the delegate takes only the tree.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>> Clear {
                [ShimMethodAttribute("Clear", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTree<T>), null, "Clear", typeof(void), new Type[0]);
                }
            }
            
            /// <summary>
            /// Property getters are shimmed through their accessor method, which C# names get_
            /// followed by the property name, so the string here is get_Comparer rather than
            /// Comparer. The delegate returns the IComparer&lt;T&gt; handed back to whoever reads
            /// the property.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IComparer<T>> ComparerGet {
                [ShimMethodAttribute("get_Comparer", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "get_Comparer", typeof(global::System.Collections.Generic.IComparer<T>), new Type[0]);
                }
            }
            
            /// <summary>
            /// Detours the Contains overload that takes a node, returning the delegate's bool in
            /// its place. Contains(T) below is a distinct overload and keeps its real behaviour
            /// unless ContainsT0 is also set.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, bool> ContainsRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("Contains", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Contains", typeof(bool), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Detours Contains(T) for every tree; the delegate gets the tree and the searched
            /// value and its bool result is returned to the caller unchanged.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, bool> ContainsT0 {
                [ShimMethodAttribute("Contains", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Contains", typeof(bool), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours CopyTo(RedBlackTreeNode&lt;T&gt;[], int). MakeArrayType builds the
            /// one-dimensional node array type so that the parameter list matches the real
            /// signature exactly; the int is passed through to the delegate as given.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>[], int> CopyToRedBlackTreeNodeOfT0ArrayInt32 {
                [ShimMethodAttribute("CopyTo", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTree<T>), null, "CopyTo", typeof(void), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>).MakeArrayType(),
                                typeof(int)});
                }
            }
            
            /// <summary>
            /// Same as the node-array CopyTo, but for the T[] overload; typeof(T).MakeArrayType()
            /// yields T[] for whatever T this shim class is closed over, for example int[] when T
            /// is int.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, T[], int> CopyToT0ArrayInt32 {
                [ShimMethodAttribute("CopyTo", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTree<T>), null, "CopyTo", typeof(void), new Type[] {
                                typeof(T).MakeArrayType(),
                                typeof(int)});
                }
            }
            
            /// <summary>
            /// Detours the Count getter through get_Count. The delegate's int is what every reader
            /// of Count sees, with no link to how many nodes the tree really holds.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, int> CountGet {
                [ShimMethodAttribute("get_Count", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "get_Count", typeof(int), new Type[0]);
                }
            }
            
            /// <summary>
            /// Detours the two-argument FindGreaterThan that takes a starting node and a value. The
            /// Type array lists the node type first and T second, in that order, because parameter
            /// order is part of the match.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindGreaterThanRedBlackTreeNodeOfT0T0 {
                [ShimMethodAttribute("FindGreaterThan", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "FindGreaterThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours the single-argument FindGreaterThan(T); it is registered separately from the
            /// node-and-value overload, so each needs its own delegate.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindGreaterThanT0 {
                [ShimMethodAttribute("FindGreaterThan", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "FindGreaterThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours FindLessThanOrEqualTo(node, value) on every tree. The delegate returns the
            /// node handed back to the caller.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanOrEqualToRedBlackTreeNodeOfT0T0 {
                [ShimMethodAttribute("FindLessThanOrEqualTo", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "FindLessThanOrEqualTo", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours FindLessThanOrEqualTo(T) on every tree, independent of the two-argument
            /// overload above.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanOrEqualToT0 {
                [ShimMethodAttribute("FindLessThanOrEqualTo", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "FindLessThanOrEqualTo", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours FindLessThan(node, value) on every tree; parameter types are listed node
            /// first, then T.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanRedBlackTreeNodeOfT0T0 {
                [ShimMethodAttribute("FindLessThan", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "FindLessThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours FindLessThan(T) on every tree; only this single-argument overload is
            /// affected.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanT0 {
                [ShimMethodAttribute("FindLessThan", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "FindLessThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours Find(T), which returns a RedBlackTreeNode&lt;T&gt;; the delegate's node, or
            /// null, becomes the result of every Find call on any tree.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindT0 {
                [ShimMethodAttribute("Find", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Find", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours the public GetEnumerator that yields RedBlackTreeNode&lt;T&gt; items. A C#
            /// foreach over a variable typed as RedBlackTree&lt;T&gt; uses this public method,
            /// while code holding the tree as IEnumerable&lt;T&gt; or IEnumerable reaches the
            /// explicit implementations shimmed further down instead.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IEnumerator<global::Accord.Collections.RedBlackTreeNode<T>>> GetEnumerator {
                [ShimMethodAttribute("GetEnumerator", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<global::Accord.Collections.RedBlackTreeNode<T>>), new Type[0]);
                }
            }
            
            /// <summary>
            /// Detours GetNextNode, which takes a node and returns a node, on every tree.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> GetNextNodeRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("GetNextNode", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "GetNextNode", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Detours GetPreviousNode on every tree; same shape as GetNextNode, registered under
            /// its own name.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> GetPreviousNodeRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("GetPreviousNode", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "GetPreviousNode", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Detours the IsReadOnly getter through its get_IsReadOnly accessor name, returning
            /// the delegate's bool.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, bool> IsReadOnlyGet {
                [ShimMethodAttribute("get_IsReadOnly", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "get_IsReadOnly", typeof(bool), new Type[0]);
                }
            }
            
            /// <summary>
            /// Max is shimmed as a method, not a property, since it is looked up under the plain
            /// name Max with no get_ prefix and an empty parameter list; the delegate returns the
            /// node reported as the maximum.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>> Max {
                [ShimMethodAttribute("Max", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Max", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[0]);
                }
            }
            
            /// <summary>
            /// Min is likewise a parameterless method returning a node; the delegate's node is
            /// returned to every caller of Min.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>> Min {
                [ShimMethodAttribute("Min", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Min", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[0]);
                }
            }
            
            /// <summary>
            /// Detours the public Remove that takes a node and returns a node. This is not the
            /// explicit ICollection&lt;RedBlackTreeNode&lt;T&gt;&gt;.Remove, which returns bool and
            /// is shimmed separately below.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> RemoveRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("Remove", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Remove", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Detours the public Remove(T), which returns a node, on every tree.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> RemoveT0 {
                [ShimMethodAttribute("Remove", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Remove", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours Resort, which takes a node and returns a node, on every tree.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> ResortRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("Resort", 20)]
                set {
                    ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "Resort", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Explicit interface implementations are private methods whose names carry the
            /// interface name, so this uses SetShimNonPublicInstance and the full qualified string.
            /// C# only reaches this method through an ICollection&lt;RedBlackTreeNode&lt;T&gt;&gt;
            /// reference, so a delegate set here does not affect calls to the public Remove
            /// overloads.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, bool> SystemCollectionsGenericICollectionAccordCollectionsRedBlackTreeNodeTRemoveRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("System.Collections.Generic.ICollection<Accord.Collections.RedBlackTreeNode<T>>.Remove", 36)]
                set {
                    // The name string must match the explicit method's name character for
                    // character, including the generic argument spelling, or the lookup will not
                    // find the method.
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "System.Collections.Generic.ICollection<Accord.Collections.RedBlackTreeNode<T>>.Remove", typeof(bool), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Detours ICollection&lt;T&gt;.Add, which returns void, unlike the public Add(T) that
            /// returns a node. Code adding values through an ICollection&lt;T&gt; reference reaches
            /// this method, not the public overload.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, T> SystemCollectionsGenericICollectionTAddT0 {
                [ShimMethodAttribute("System.Collections.Generic.ICollection<T>.Add", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "System.Collections.Generic.ICollection<T>.Add", typeof(void), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours the explicit ICollection&lt;T&gt;.Remove, which returns bool; calls through
            /// an ICollection&lt;T&gt; reference land here instead of on the public Remove(T).
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, T, bool> SystemCollectionsGenericICollectionTRemoveT0 {
                [ShimMethodAttribute("System.Collections.Generic.ICollection<T>.Remove", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "System.Collections.Generic.ICollection<T>.Remove", typeof(bool), new Type[] {
                                typeof(T)});
                }
            }
            
            /// <summary>
            /// Detours the explicit IEnumerable&lt;T&gt;.GetEnumerator, used when the tree is
            /// enumerated as IEnumerable&lt;T&gt;, for example by LINQ operators given the tree as
            /// a sequence of T.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IEnumerator<T>> SystemCollectionsGenericIEnumerableTGetEnumerator {
                [ShimMethodAttribute("System.Collections.Generic.IEnumerable<T>.GetEnumerator", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "System.Collections.Generic.IEnumerable<T>.GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<T>), new Type[0]);
                }
            }
            
            /// <summary>
            /// Detours the non-generic IEnumerable.GetEnumerator, reached only through an
            /// IEnumerable reference; it is separate from both generic enumerators above.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator {
                [ShimMethodAttribute("System.Collections.IEnumerable.GetEnumerator", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[0]);
                }
            }
            
            /// <summary>
            /// Detours the non-public parameterless check method, returning the delegate's bool.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTree<T>, bool> check {
                [ShimMethodAttribute("check", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "check", typeof(bool), new Type[0]);
                }
            }
            
            /// <summary>
            /// check_node takes an int by reference, which Func cannot express, so a RefFunc is
            /// used; the delegate can read and assign the int argument by reference. MakeByRefType
            /// turns int into int&amp; so the parameter list matches the real signature.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, int, bool> check_nodeRedBlackTreeNodeOfT0Int32Ref {
                [ShimMethodAttribute("check_node", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.Collections.RedBlackTree<T>), null, "check_node", typeof(bool), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                                typeof(int).MakeByRefType()});
                }
            }
            
            /// <summary>
            /// Detours the non-public rotate_left, which takes a node and returns void, on every
            /// tree.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>> rotate_leftRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("rotate_left", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "rotate_left", typeof(void), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
            
            /// <summary>
            /// Detours the non-public rotate_right on every tree; registered separately from
            /// rotate_left.
            /// </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>> rotate_rightRedBlackTreeNodeOfT0 {
                [ShimMethodAttribute("rotate_right", 36)]
                set {
                    ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, "rotate_right", typeof(void), new Type[] {
                                typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
                }
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Creates a shim without supplying a tree, leaving ShimBase to decide which instance the
        /// instance-level setters target.
        /// </summary>
        public ShimRedBlackTree() {
        }
        
        /// <summary>
        /// Wraps an existing tree; base.Instance then refers to it, and each instance-level setter
        /// below limits its detour to that one tree.
        /// </summary>
        public ShimRedBlackTree(global::Accord.Collections.RedBlackTree<T> instance) : 
                base(instance) {
        }
        #endregion
        
        #region Instance Stubbing
        /// <summary>
        /// Instance-level form of the Add(node) shim. The delegate omits the tree because it is
        /// tied to a single instance; only calls on base.Instance are detoured.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeNode<T>> AddRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("Add", 20)]
            set {
                // Uncurrify adapts the instance-free delegate to the (tree, node) shape that
                // ShimRuntime calls, and base.Instance replaces the null used by AllInstances so
                // the detour is limited to this tree.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Add", typeof(void), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level Add(T); the delegate takes only the value and its returned node becomes
        /// the result of Add(T) on this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, global::Accord.Collections.RedBlackTreeNode<T>> AddT0 {
            [ShimMethodAttribute("Add", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Add", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level Clear; a plain Action with no arguments, adapted by Uncurrify to take the
        /// tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action Clear {
            [ShimMethodAttribute("Clear", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>>(value), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Clear", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level Comparer getter; the delegate takes no arguments and returns the comparer
        /// this tree reports.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.IComparer<T>> ComparerGet {
            [ShimMethodAttribute("get_Comparer", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IComparer<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "get_Comparer", typeof(global::System.Collections.Generic.IComparer<T>), new Type[0]);
            }
        }

        /// <summary>Sets the shim constructor. Equivalent to specifying the constructor body using a delegate.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>> Constructor {
            // Constructor shims are static because they act before any instance exists; the
            // delegate receives the tree being built as its first argument, and ".ctor" is the
            // runtime name for an instance constructor. This one targets the parameterless
            // constructor, shown by the empty Type array.
            [ShimMethodAttribute(".ctor", 20)]
            set {
                // Null is passed as the instance here as well, so the replacement runs for every
                // tree built with this constructor while the shim is active.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTree<T>), null, ".ctor", typeof(void), new Type[0]);
            }
        }
        
        /// <summary>Sets the shim constructor. Equivalent to specifying the constructor body using a delegate.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, bool> ConstructorBoolean {
            // Targets the constructor taking a single bool; the delegate receives the tree and
            // that bool.
            [ShimMethodAttribute(".ctor", 20)]
            set {
                // The Type array with only typeof(bool) is what separates this overload from the
                // other three constructor shims.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, ".ctor", typeof(void), new Type[] {
                            typeof(bool)});
            }
        }
        
        /// <summary>Sets the shim constructor. Equivalent to specifying the constructor body using a delegate.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IComparer<T>> ConstructorIComparerOfT0 {
            // Targets the constructor taking an IComparer<T>; the delegate receives the tree and
            // the comparer argument.
            [ShimMethodAttribute(".ctor", 20)]
            set {
                // The single IComparer<T> entry selects this overload rather than the
                // (IComparer<T>, bool) one below.
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(value)), typeof(global::Accord.Collections.RedBlackTree<T>), null, ".ctor", typeof(void), new Type[] {
                            typeof(global::System.Collections.Generic.IComparer<T>)});
            }
        }
        
        /// <summary>Sets the shim constructor. Equivalent to specifying the constructor body using a delegate.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IComparer<T>, bool> ConstructorIComparerOfT0Boolean {
            // Targets the two-argument constructor taking a comparer and a bool, in that order.
            [ShimMethodAttribute(".ctor", 20)]
            set {
                // The parameter types are listed as IComparer<T> then bool, matching the order the
                // delegate receives them after the tree.
                ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Collections.RedBlackTree<T>), null, ".ctor", typeof(void), new Type[] {
                            typeof(global::System.Collections.Generic.IComparer<T>),
                            typeof(bool)});
            }
        }
        
        /// <summary>
        /// Instance-level Contains(node); the delegate takes the node and returns the bool for this
        /// tree only.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, bool> ContainsRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("Contains", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, bool>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Contains", typeof(bool), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level Contains(T) for this tree only.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, bool> ContainsT0 {
            [ShimMethodAttribute("Contains", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, bool>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Contains", typeof(bool), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level CopyTo for the node-array overload; the delegate takes the array and the
        /// int, without the tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeNode<T>[], int> CopyToRedBlackTreeNodeOfT0ArrayInt32 {
            [ShimMethodAttribute("CopyTo", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>[], int>(value), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "CopyTo", typeof(void), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>).MakeArrayType(),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Instance-level CopyTo for the T[] overload, limited to this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<T[], int> CopyToT0ArrayInt32 {
            [ShimMethodAttribute("CopyTo", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T[], int>(value), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "CopyTo", typeof(void), new Type[] {
                            typeof(T).MakeArrayType(),
                            typeof(int)});
            }
        }
        
        /// <summary>
        /// Instance-level Count getter; a Func&lt;int&gt; returning the count reported for this
        /// tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> CountGet {
            [ShimMethodAttribute("get_Count", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, int>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "get_Count", typeof(int), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level FindGreaterThan(node, value); the delegate takes the node and value and
        /// returns a node.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindGreaterThanRedBlackTreeNodeOfT0T0 {
            [ShimMethodAttribute("FindGreaterThan", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "FindGreaterThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level FindGreaterThan(T) for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, global::Accord.Collections.RedBlackTreeNode<T>> FindGreaterThanT0 {
            [ShimMethodAttribute("FindGreaterThan", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "FindGreaterThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level FindLessThanOrEqualTo(node, value) for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanOrEqualToRedBlackTreeNodeOfT0T0 {
            [ShimMethodAttribute("FindLessThanOrEqualTo", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "FindLessThanOrEqualTo", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level FindLessThanOrEqualTo(T) for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanOrEqualToT0 {
            [ShimMethodAttribute("FindLessThanOrEqualTo", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "FindLessThanOrEqualTo", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level FindLessThan(node, value) for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanRedBlackTreeNodeOfT0T0 {
            [ShimMethodAttribute("FindLessThan", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "FindLessThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level FindLessThan(T) for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, global::Accord.Collections.RedBlackTreeNode<T>> FindLessThanT0 {
            [ShimMethodAttribute("FindLessThan", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "FindLessThan", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level Find(T); the returned node is what Find yields on this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, global::Accord.Collections.RedBlackTreeNode<T>> FindT0 {
            [ShimMethodAttribute("Find", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Find", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level public GetEnumerator over nodes; affects foreach on this tree when it is
        /// typed as RedBlackTree&lt;T&gt;.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<global::Accord.Collections.RedBlackTreeNode<T>>> GetEnumerator {
            [ShimMethodAttribute("GetEnumerator", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IEnumerator<global::Accord.Collections.RedBlackTreeNode<T>>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<global::Accord.Collections.RedBlackTreeNode<T>>), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level GetNextNode for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> GetNextNodeRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("GetNextNode", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "GetNextNode", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level GetPreviousNode for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> GetPreviousNodeRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("GetPreviousNode", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "GetPreviousNode", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level IsReadOnly getter for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsReadOnlyGet {
            [ShimMethodAttribute("get_IsReadOnly", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, bool>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "get_IsReadOnly", typeof(bool), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level Max method for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>> Max {
            [ShimMethodAttribute("Max", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Max", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level Min method for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>> Min {
            [ShimMethodAttribute("Min", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Min", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level public Remove(node), returning a node, for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> RemoveRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("Remove", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Remove", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level public Remove(T), returning a node, for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, global::Accord.Collections.RedBlackTreeNode<T>> RemoveT0 {
            [ShimMethodAttribute("Remove", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Remove", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level Resort for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>> ResortRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("Resort", 20)]
            set {
                ShimRuntime.SetShimPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "Resort", typeof(global::Accord.Collections.RedBlackTreeNode<T>), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level explicit ICollection&lt;RedBlackTreeNode&lt;T&gt;&gt;.Remove; still
        /// registered as non-public, and reached only through that interface on this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Collections.RedBlackTreeNode<T>, bool> SystemCollectionsGenericICollectionAccordCollectionsRedBlackTreeNodeTRemoveRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("System.Collections.Generic.ICollection<Accord.Collections.RedBlackTreeNode<T>>.Remove", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, bool>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "System.Collections.Generic.ICollection<Accord.Collections.RedBlackTreeNode<T>>.Remove", typeof(bool), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level explicit ICollection&lt;T&gt;.Add for this tree; the delegate takes only
        /// the value.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<T> SystemCollectionsGenericICollectionTAddT0 {
            [ShimMethodAttribute("System.Collections.Generic.ICollection<T>.Add", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "System.Collections.Generic.ICollection<T>.Add", typeof(void), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level explicit ICollection&lt;T&gt;.Remove for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<T, bool> SystemCollectionsGenericICollectionTRemoveT0 {
            [ShimMethodAttribute("System.Collections.Generic.ICollection<T>.Remove", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, T, bool>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "System.Collections.Generic.ICollection<T>.Remove", typeof(bool), new Type[] {
                            typeof(T)});
            }
        }
        
        /// <summary>
        /// Instance-level explicit IEnumerable&lt;T&gt;.GetEnumerator for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<T>> SystemCollectionsGenericIEnumerableTGetEnumerator {
            [ShimMethodAttribute("System.Collections.Generic.IEnumerable<T>.GetEnumerator", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.Generic.IEnumerator<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "System.Collections.Generic.IEnumerable<T>.GetEnumerator", typeof(global::System.Collections.Generic.IEnumerator<T>), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level non-generic IEnumerable.GetEnumerator for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IEnumerator> SystemCollectionsIEnumerableGetEnumerator {
            [ShimMethodAttribute("System.Collections.IEnumerable.GetEnumerator", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::System.Collections.IEnumerator>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "System.Collections.IEnumerable.GetEnumerator", typeof(global::System.Collections.IEnumerator), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level check for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> check {
            [ShimMethodAttribute("check", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, bool>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "check", typeof(bool), new Type[0]);
            }
        }
        
        /// <summary>
        /// Instance-level check_node; the RefFunc takes the node and the int by reference, and
        /// Uncurrify adds the tree in front while keeping the by-reference parameter.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<global::Accord.Collections.RedBlackTreeNode<T>, int, bool> check_nodeRedBlackTreeNodeOfT0Int32Ref {
            [ShimMethodAttribute("check_node", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>, int, bool>(value), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "check_node", typeof(bool), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>),
                            typeof(int).MakeByRefType()});
            }
        }
        
        /// <summary>
        /// Instance-level rotate_left for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeNode<T>> rotate_leftRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("rotate_left", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "rotate_left", typeof(void), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>
        /// Instance-level rotate_right for this tree.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Collections.RedBlackTreeNode<T>> rotate_rightRedBlackTreeNodeOfT0 {
            [ShimMethodAttribute("rotate_right", 36)]
            set {
                ShimRuntime.SetShimNonPublicInstance(((System.Delegate)(FakesExtensions.Uncurrify<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.RedBlackTreeNode<T>>(value))), typeof(global::Accord.Collections.RedBlackTree<T>), base.Instance, "rotate_right", typeof(void), new Type[] {
                            typeof(global::Accord.Collections.RedBlackTreeNode<T>)});
            }
        }
        
        /// <summary>Binds the members of the interface to this shim.</summary>
        public global::Accord.Collections.Fakes.ShimRedBlackTree<T> Bind(global::System.Collections.IEnumerable target) {
            // A null target is rejected up front with ArgumentNullException naming the parameter,
            // before any binding is attempted.
            if ((target == null)) {
                throw new global::System.ArgumentNullException("target");
            }
            // ShimRuntime.Bind detours the IEnumerable members of the shimmed tree so that they
            // forward to the matching members of target.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.Fakes.ShimRedBlackTree<T>, global::System.Collections.IEnumerable>(this, target);
            // Returning the shim itself lets several Bind calls be chained on one shim.
            return this;
        }
        
        /// <summary>Binds the members of the interface to this shim.</summary>
        public global::Accord.Collections.Fakes.ShimRedBlackTree<T> Bind(global::System.Collections.Generic.ICollection<T> target) {
            // Same null guard as the other Bind overloads; nothing is bound when target is null.
            if ((target == null)) {
                throw new global::System.ArgumentNullException("target");
            }
            // Binds the ICollection<T> members of the tree to target, which covers the explicit
            // ICollection<T>.Add and Remove as well as other members of that interface.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.Fakes.ShimRedBlackTree<T>, global::System.Collections.Generic.ICollection<T>>(this, target);
            return this;
        }
        
        /// <summary>Binds the members of the interface to this shim.</summary>
        public global::Accord.Collections.Fakes.ShimRedBlackTree<T> Bind(global::System.Collections.Generic.ICollection<global::Accord.Collections.RedBlackTreeNode<T>> target) {
            // Null target is rejected before binding the node collection interface.
            if ((target == null)) {
                throw new global::System.ArgumentNullException("target");
            }
            // Binds ICollection<RedBlackTreeNode<T>> members, so node-based interface calls on
            // this tree forward to target instead of the tree's own implementation.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.Fakes.ShimRedBlackTree<T>, global::System.Collections.Generic.ICollection<global::Accord.Collections.RedBlackTreeNode<T>>>(this, target);
            return this;
        }
        
        /// <summary>Binds the members of the interface to this shim.</summary>
        public global::Accord.Collections.Fakes.ShimRedBlackTree<T> Bind(global::System.Collections.Generic.IEnumerable<T> target) {
            // Null target is rejected before binding IEnumerable<T>.
            if ((target == null)) {
                throw new global::System.ArgumentNullException("target");
            }
            // Binds IEnumerable<T>, so enumerating this tree as a sequence of T draws from target.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.Fakes.ShimRedBlackTree<T>, global::System.Collections.Generic.IEnumerable<T>>(this, target);
            return this;
        }
        
        /// <summary>Binds the members of the interface to this shim.</summary>
        public global::Accord.Collections.Fakes.ShimRedBlackTree<T> Bind(global::System.Collections.Generic.IEnumerable<global::Accord.Collections.RedBlackTreeNode<T>> target) {
            // Null target is rejected before binding IEnumerable<RedBlackTreeNode<T>>.
            if ((target == null)) {
                throw new global::System.ArgumentNullException("target");
            }
            // Binds the node enumeration interface of this tree to target.
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.Collections.RedBlackTree<T>, global::Accord.Collections.Fakes.ShimRedBlackTree<T>, global::System.Collections.Generic.IEnumerable<global::Accord.Collections.RedBlackTreeNode<T>>>(this, target);
            return this;
        }
        
        /// <summary>Sets the behavior of the <see cref="T:Accord.Collections.RedBlackTree`1" /> type shims.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior {
            // Write-only, like the shim properties; there is no getter to read the current
            // behaviour back.
            set {
                // typeof here is the closed type for this T, so setting
                // ShimRedBlackTree<int>.Behavior affects RedBlackTree<int> only and leaves
                // RedBlackTree<string> untouched.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.Collections.RedBlackTree<T>), value);
            }
        }
        
        /// <summary>Sets the shim behavior to the current behavior.</summary>
        public static void BehaveAsCurrent() {
            // CurrentProxy makes members without a delegate follow whatever ShimBehaviors.Current
            // is at the time of the call, rather than a behaviour fixed when this line runs.
            ShimRedBlackTree<T>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the shim behavior to not implemented.</summary>
        public static void BehaveAsNotImplemented() {
            // With NotImplemented, any RedBlackTree<T> member of this T that has no delegate set
            // throws NotImplementedException, which exposes calls a test did not expect.
            ShimRedBlackTree<T>.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        #endregion
    }
}
