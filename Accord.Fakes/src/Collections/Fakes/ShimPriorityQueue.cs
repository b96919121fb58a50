/*
 * Lets tests that run under Microsoft Fakes replace members of Accord's generic PriorityQueue<T>
 * with delegates. Each setter-only property passes its delegate to ShimRuntime along with the
 * target type, member name, return type and parameter types. That full signature is what picks out
 * one method among overloads. Properties on the outer class act only on the queue held in
 * this.Instance, and they first reshape the delegate with Uncurrify so the queue becomes its
 * leading argument. The nested AllInstances class takes that shape directly and passes null as the
 * instance, so its detours reach every PriorityQueue<T>. Behavior and Bind work on the whole type
 * or on interfaces rather than on single members.
 */
using Microsoft.QualityTools.Testing.Fakes.Shims;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.QualityTools.Testing.Fakes;
using Accord;

namespace Accord.Collections.Fakes
{
    /// <summary>Shim type for <see cref ="T:Accord.Collections.PriorityQueue{T}" />.</summary>
    [DebuggerDisplay("Shim of PriorityQueue`1"), DebuggerNonUserCode]
    [ShimClass(typeof(PriorityQueue<>))]
    public class ShimPriorityQueue<T> : ShimBase<PriorityQueue<T>>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimPriorityQueue{T}" /> class.
        /// </summary>
        public ShimPriorityQueue() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimPriorityQueue{T}" /> class.
        /// </summary>
        /// <param name="instance">The instance.</param>
        public ShimPriorityQueue(PriorityQueue<T> instance) : base(instance) { }

        /// <summary>
        /// Redirects all instances created with ctors to this shim instance.
        /// </summary>
        public static void BehaveAsCurrent() => Behavior = ShimBehaviors.CurrentProxy;

        /// <summary>
        /// Let all the methods return the default value without running the actual code.
        /// </summary>
        public static void BehaveAsNotImplemented() => Behavior = ShimBehaviors.NotImplemented;

        /// <summary>Sets the behavior.</summary>
        /// <value>The behavior.</value>
        public static IShimBehavior Behavior { set => ShimBehaviors.AttachToType(typeof(PriorityQueue<T>), value); }

        /// <summary>Binds this <see cref="ShimPriorityQueue{T}" />instance to <paramref name="target" />.</summary>
        public ShimPriorityQueue<T> Bind(IEnumerable target)
        {
            // The null check runs before ShimRuntime is reached, so a missing target fails here
            // with the parameter name "target".
            if (target == null) throw new ArgumentNullException("target");
            // The third type argument, the non-generic IEnumerable, tells ShimRuntime which
            // interface this binding is for. The shim itself and the target are passed as the two
            // ends of the binding.
            ShimRuntime.Bind<PriorityQueue<T>, ShimPriorityQueue<T>, IEnumerable>(this, target);
            // Returning the shim lets a test chain Bind with further stub assignments in one
            // expression.
            return this;
        }

        /// <summary>Binds this <see cref="ShimPriorityQueue{T}" />instance to <paramref name="target" />.</summary>
        public ShimPriorityQueue<T> Bind(IEnumerable<PriorityQueueNode<T>> target)
        {
            // Same guard as the non-generic overload: a null target throws before any binding is
            // attempted.
            if (target == null) throw new ArgumentNullException("target");
            // This overload binds the generic IEnumerable<PriorityQueueNode<T>> interface instead,
            // so enumeration typed as queue nodes is covered separately from the non-generic form.
            ShimRuntime.Bind<PriorityQueue<T>, ShimPriorityQueue<T>, IEnumerable<PriorityQueueNode<T>>>(this, target);
            // Returns this shim so assignments can follow in a chain.
            return this;
        }

        /// <summary>Sets the stub of<see cref="P:Accord.Collections.PriorityQueue{T}.Capacity" /></summary>
        public FakesDelegates.Func<int> CapacityGet
        {
            // Detours the Capacity getter of the wrapped queue only. Uncurrify<PriorityQueue<T>,
            // int> turns the test's Func<int> into a Func<PriorityQueue<T>, int>, the shape
            // AllInstances.CapacityGet takes, and Type.EmptyTypes matches a getter with no
            // parameters.
            [ShimMethod("get_Capacity", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, int>(), typeof(PriorityQueue<T>), this.Instance, "get_Capacity", typeof(int), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.CheckQueue" /></summary>
        public FakesDelegates.Action CheckQueue
        {
            // CheckQueue is declared non-public, so the attribute flags and the call both use the
            // NonPublic form to match how the member is declared. typeof(void) with no parameter
            // types completes its signature.
            [ShimMethod("CheckQueue", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>>(), typeof(PriorityQueue<T>), this.Instance, "CheckQueue", typeof(void), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Clear" /></summary>
        public FakesDelegates.Action Clear
        {
            // Replaces Clear on this queue. The parameterless Action becomes an
            // Action<PriorityQueue<T>> through Uncurrify, so the test's delegate is never handed
            // the queue it runs for.
            [ShimMethod("Clear", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>>(), typeof(PriorityQueue<T>), this.Instance, "Clear", typeof(void), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.#ctor(System.Int32,Accord.Collections.PriorityOrder)" /></summary>
        public static FakesDelegates.Action<PriorityQueue<T>, int, PriorityOrder> ConstructorInt32PriorityOrder
        {
            // This property is static because a constructor has no instance yet, so null is passed
            // in place of this.Instance. The delegate receives the new PriorityQueue<T> first,
            // then the int and PriorityOrder arguments. The two-element type array selects the
            // (int, PriorityOrder) constructor over any other.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, ".ctor", typeof(void), new Type[] { typeof(int), typeof(PriorityOrder) });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Contains(Accord.Collections.PriorityQueueNode{``0})" /></summary>
        public FakesDelegates.Func<PriorityQueueNode<T>, bool> ContainsPriorityQueueNodeOfT0
        {
            // The return type bool and the single parameter type PriorityQueueNode<T> identify
            // Contains. After Uncurrify, a call queue.Contains(n) reaches the test's delegate as
            // just n.
            [ShimMethod("Contains", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityQueueNode<T>, bool>(), typeof(PriorityQueue<T>), this.Instance, "Contains", typeof(bool), new Type[] { typeof(PriorityQueueNode<T>) });
        }

        /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.Count" /></summary>
        public FakesDelegates.Func<int> CountGet
        {
            // The Count getter is matched by its compiler name get_Count with no parameters. The
            // stub's int becomes the count seen by callers of this queue.
            [ShimMethod("get_Count", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, int>(), typeof(PriorityQueue<T>), this.Instance, "get_Count", typeof(int), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Dequeue" /></summary>
        public FakesDelegates.Func<PriorityQueueNode<T>> Dequeue
        {
            // The stub must return a PriorityQueueNode<T> itself, because the detoured Dequeue
            // body does not run for this queue.
            [ShimMethod("Dequeue", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityQueueNode<T>>(), typeof(PriorityQueue<T>), this.Instance, "Dequeue", typeof(PriorityQueueNode<T>), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Enqueue(`0,System.Double)" /></summary>
        public FakesDelegates.Func<T, double, PriorityQueueNode<T>> EnqueueT0Double
        {
            // Parameter types (T, double) select Enqueue. For example, queue.Enqueue(x, 2.5) on
            // this instance reaches the test's Func as (x, 2.5), and whatever node it returns is
            // the call's result.
            [ShimMethod("Enqueue", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, T, double, PriorityQueueNode<T>>(), typeof(PriorityQueue<T>), this.Instance, "Enqueue", typeof(PriorityQueueNode<T>), new Type[] { typeof(T), typeof(double) });
        }

        /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.First" /></summary>
        public FakesDelegates.Func<PriorityQueueNode<T>> FirstGet
        {
            // Detours the First getter. Like Dequeue, the stub decides which node callers see, and
            // no element is removed by this registration.
            [ShimMethod("get_First", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityQueueNode<T>>(), typeof(PriorityQueue<T>), this.Instance, "get_First", typeof(PriorityQueueNode<T>), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.GetEnumerator" /></summary>
        public FakesDelegates.Func<IEnumerator<PriorityQueueNode<T>>> GetEnumerator
        {
            // Targets the public, strongly typed GetEnumerator. The explicit non-generic
            // IEnumerable.GetEnumerator is a separate member with its own setter further down.
            [ShimMethod("GetEnumerator", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, IEnumerator<PriorityQueueNode<T>>>(), typeof(PriorityQueue<T>), this.Instance, "GetEnumerator", typeof(IEnumerator<PriorityQueueNode<T>>), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.HasHigherPriority(System.Int32,System.Int32)" /></summary>
        public FakesDelegates.Func<int, int, bool> HasHigherPriorityInt32Int32
        {
            // HasHigherPriority takes two int arguments and is non-public. Both the flags and the
            // SetShimNonPublicInstance call must say so for the (int, int) signature to be
            // registered as declared.
            [ShimMethod("HasHigherPriority", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>, int, int, bool>(), typeof(PriorityQueue<T>), this.Instance, "HasHigherPriority", typeof(bool), new Type[] { typeof(int), typeof(int) });
        }

        /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.IsReadOnly" /></summary>
        public FakesDelegates.Func<bool> IsReadOnlyGet
        {
            // Getter detour for IsReadOnly. The stub's bool is returned for this queue only.
            [ShimMethod("get_IsReadOnly", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, bool>(), typeof(PriorityQueue<T>), this.Instance, "get_IsReadOnly", typeof(bool), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.IsValidQueue" /></summary>
        public FakesDelegates.Func<bool> IsValidQueue
        {
            // IsValidQueue is public, unlike CheckQueue, so the public registration path is used
            // even though both check the queue.
            [ShimMethod("IsValidQueue", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, bool>(), typeof(PriorityQueue<T>), this.Instance, "IsValidQueue", typeof(bool), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.OnNodeUpdated(Accord.Collections.PriorityQueueNode{``0}@)" /></summary>
        public FakesDelegates.RefAction<PriorityQueueNode<T>> OnNodeUpdatedPriorityQueueNodeOfT0Ref
        {
            // OnNodeUpdated takes its node by reference, so its parameter type is built with
            // MakeByRefType. The RefAction delegate lets the stub read and reassign the caller's
            // node variable.
            [ShimMethod("OnNodeUpdated", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityQueueNode<T>>(), typeof(PriorityQueue<T>), this.Instance, "OnNodeUpdated", typeof(void), new Type[] { typeof(PriorityQueueNode<T>).MakeByRefType() });
        }

        /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.Order" /></summary>
        public FakesDelegates.Func<PriorityOrder> OrderGet
        {
            // get_Order and set_Order are separate methods, and each gets its own setter here.
            // This one replaces only the read side.
            [ShimMethod("get_Order", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityOrder>(), typeof(PriorityQueue<T>), this.Instance, "get_Order", typeof(PriorityOrder), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.Order" /></summary>
        public FakesDelegates.Action<PriorityOrder> OrderSetPriorityOrder
        {
            // Replaces the Order setter. The signature is void with one PriorityOrder parameter,
            // and the new value is the stub's only argument after Uncurrify.
            [ShimMethod("set_Order", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityOrder>(), typeof(PriorityQueue<T>), this.Instance, "set_Order", typeof(void), new Type[] { typeof(PriorityOrder) });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Remove(Accord.Collections.PriorityQueueNode{``0})" /></summary>
        public FakesDelegates.Action<PriorityQueueNode<T>> RemovePriorityQueueNodeOfT0
        {
            // Detours Remove(PriorityQueueNode<T>). The void return means the stub only needs side
            // effects.
            [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityQueueNode<T>>(), typeof(PriorityQueue<T>), this.Instance, "Remove", typeof(void), new Type[] { typeof(PriorityQueueNode<T>) });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Resize(System.Int32)" /></summary>
        public FakesDelegates.Action<int> ResizeInt32
        {
            // Resize is matched by its single int parameter. The stub receives the requested size
            // and the real resize logic does not run.
            [ShimMethod("Resize", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, int>(), typeof(PriorityQueue<T>), this.Instance, "Resize", typeof(void), new Type[] { typeof(int) });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Accord#Core##System#Collections#IEnumerable#GetEnumerator" /></summary>
        public FakesDelegates.Func<IEnumerator> SystemCollectionsIEnumerableGetEnumerator
        {
            // Explicit interface implementations are named after the full interface member,
            // "System.Collections.IEnumerable.GetEnumerator", and are not public. That is why this
            // uses the NonPublic path and the long name.
            [ShimMethod("System.Collections.IEnumerable.GetEnumerator", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>, IEnumerator>(), typeof(PriorityQueue<T>), this.Instance, "System.Collections.IEnumerable.GetEnumerator", typeof(IEnumerator), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.ToArray(System.Boolean)" /></summary>
        public FakesDelegates.Func<bool, PriorityQueueNode<T>[]> ToArrayBoolean
        {
            // MakeArrayType turns the node type into PriorityQueueNode<T>[] so the return type
            // matches ToArray(bool). The bool argument is passed straight through to the stub.
            [ShimMethod("ToArray", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, bool, PriorityQueueNode<T>[]>(), typeof(PriorityQueue<T>), this.Instance, "ToArray", typeof(PriorityQueueNode<T>).MakeArrayType(), new Type[] { typeof(bool) });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.ToString" /></summary>
        public FakesDelegates.Func<string> ToString
        {
            // Detours the parameterless ToString of this queue. The stub supplies the whole string
            // returned to callers.
            [ShimMethod("ToString", BindingFlags.Instance | BindingFlags.Public)]
            set => ShimRuntime.SetShimPublicInstance(value.Uncurrify<PriorityQueue<T>, string>(), typeof(PriorityQueue<T>), this.Instance, "ToString", typeof(string), Type.EmptyTypes);
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.cascadeDown(Accord.Collections.PriorityQueueNode{``0}@)" /></summary>
        public FakesDelegates.RefAction<PriorityQueueNode<T>> cascadeDownPriorityQueueNodeOfT0Ref
        {
            // cascadeDown takes its node by reference and is non-public, so its parameter type
            // uses MakeByRefType and the registration goes through SetShimNonPublicInstance.
            [ShimMethod("cascadeDown", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityQueueNode<T>>(), typeof(PriorityQueue<T>), this.Instance, "cascadeDown", typeof(void), new Type[] { typeof(PriorityQueueNode<T>).MakeByRefType() });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.cascadeUp(Accord.Collections.PriorityQueueNode{``0}@)" /></summary>
        public FakesDelegates.RefAction<PriorityQueueNode<T>> cascadeUpPriorityQueueNodeOfT0Ref
        {
            // cascadeUp mirrors cascadeDown: a non-public void method with one by-ref
            // PriorityQueueNode<T>, replaced by a RefAction stub that can change the caller's node
            // variable.
            [ShimMethod("cascadeUp", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>, PriorityQueueNode<T>>(), typeof(PriorityQueue<T>), this.Instance, "cascadeUp", typeof(void), new Type[] { typeof(PriorityQueueNode<T>).MakeByRefType() });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.checkChildren(System.Int32,System.Int32)" /></summary>
        public FakesDelegates.Func<int, int, bool> checkChildrenInt32Int32
        {
            // checkChildren is matched as non-public, returning bool and taking two ints. The
            // stub's answer replaces the real check for this queue.
            [ShimMethod("checkChildren", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>, int, int, bool>(), typeof(PriorityQueue<T>), this.Instance, "checkChildren", typeof(bool), new Type[] { typeof(int), typeof(int) });
        }

        /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.swap(System.Int32,System.Int32)" /></summary>
        public FakesDelegates.Action<int, int> swapInt32Int32
        {
            // swap is a non-public void method with two int parameters. A stub given here receives
            // both indices.
            [ShimMethod("swap", BindingFlags.Instance | BindingFlags.NonPublic)]
            set => ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<PriorityQueue<T>, int, int>(), typeof(PriorityQueue<T>), this.Instance, "swap", typeof(void), new Type[] { typeof(int), typeof(int) });
        }

        /// <summary>
        /// Exposes the static delegates for all the instances of <see cref ="T:Accord.Collections.PriorityQueue{T}" />
        ///  type.
        /// </summary>
        public static class AllInstances
        {
            /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.Capacity" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, int> CapacityGet
            {
                // From here on, each delegate already takes the queue as its first argument, so it
                // is passed unchanged with null as the instance. This makes the detour apply to
                // every PriorityQueue<T> rather than one.
                [ShimMethod("get_Capacity", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "get_Capacity", typeof(int), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.CheckQueue" /></summary>
            public static FakesDelegates.Action<PriorityQueue<T>> CheckQueue
            {
                // Type-wide detour of the non-public CheckQueue. The stub learns which queue is
                // being checked through its single argument.
                [ShimMethod("CheckQueue", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "CheckQueue", typeof(void), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Clear" /></summary>
            public static FakesDelegates.Action<PriorityQueue<T>> Clear
            {
                // Replaces Clear for all queues. The stub's argument tells it which queue was
                // asked to clear.
                [ShimMethod("Clear", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "Clear", typeof(void), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Contains(Accord.Collections.PriorityQueueNode{``0})" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, PriorityQueueNode<T>, bool> ContainsPriorityQueueNodeOfT0
            {
                // The delegate gets the queue and the node, in that order, and its bool answers
                // Contains for any instance.
                [ShimMethod("Contains", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "Contains", typeof(bool), new Type[] { typeof(PriorityQueueNode<T>) });
            }

            /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.Count" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, int> CountGet
            {
                // Count getter detoured for every queue. The stub can return a different count per
                // instance by inspecting its argument.
                [ShimMethod("get_Count", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "get_Count", typeof(int), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Dequeue" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, PriorityQueueNode<T>> Dequeue
            {
                // Every Dequeue call on any PriorityQueue<T> goes to this stub, which must supply
                // the returned node.
                [ShimMethod("Dequeue", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "Dequeue", typeof(PriorityQueueNode<T>), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Enqueue(`0,System.Double)" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, T, double, PriorityQueueNode<T>> EnqueueT0Double
            {
                // A call queue.Enqueue(x, 2.5) on any instance reaches this stub as (queue, x,
                // 2.5). Its return value is the node the caller receives.
                [ShimMethod("Enqueue", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "Enqueue", typeof(PriorityQueueNode<T>), new Type[] { typeof(T), typeof(double) });
            }

            /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.First" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, PriorityQueueNode<T>> FirstGet
            {
                // Type-wide First getter. As with the instance form, the stub chooses the node
                // reported.
                [ShimMethod("get_First", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "get_First", typeof(PriorityQueueNode<T>), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.GetEnumerator" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, IEnumerator<PriorityQueueNode<T>>> GetEnumerator
            {
                // Public generic GetEnumerator for all instances. The explicit non-generic form is
                // registered separately below.
                [ShimMethod("GetEnumerator", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "GetEnumerator", typeof(IEnumerator<PriorityQueueNode<T>>), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.HasHigherPriority(System.Int32,System.Int32)" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, int, int, bool> HasHigherPriorityInt32Int32
            {
                // The non-public HasHigherPriority(int, int) is replaced for every queue. The stub
                // receives the queue followed by both indices.
                [ShimMethod("HasHigherPriority", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "HasHigherPriority", typeof(bool), new Type[] { typeof(int), typeof(int) });
            }

            /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.IsReadOnly" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, bool> IsReadOnlyGet
            {
                // Returns the stub's value as IsReadOnly for whichever queue is asked.
                [ShimMethod("get_IsReadOnly", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "get_IsReadOnly", typeof(bool), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.IsValidQueue" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, bool> IsValidQueue
            {
                // Public IsValidQueue detour shared by all instances.
                [ShimMethod("IsValidQueue", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "IsValidQueue", typeof(bool), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.OnNodeUpdated(Accord.Collections.PriorityQueueNode{``0}@)" /></summary>
            public static FakesDelegates.RefAction<PriorityQueue<T>, PriorityQueueNode<T>> OnNodeUpdatedPriorityQueueNodeOfT0Ref
            {
                // The by-ref node parameter again needs MakeByRefType. The RefAction takes the
                // queue by value and the node by reference.
                [ShimMethod("OnNodeUpdated", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "OnNodeUpdated", typeof(void), new Type[] { typeof(PriorityQueueNode<T>).MakeByRefType() });
            }

            /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.Order" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, PriorityOrder> OrderGet
            {
                // Read side of Order for every queue. The matching write side follows as its own
                // member.
                [ShimMethod("get_Order", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "get_Order", typeof(PriorityOrder), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="P:Accord.Collections.PriorityQueue{T}.Order" /></summary>
            public static FakesDelegates.Action<PriorityQueue<T>, PriorityOrder> OrderSetPriorityOrder
            {
                // The setter signature is void with one PriorityOrder. The stub gets the queue and
                // the value being assigned.
                [ShimMethod("set_Order", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "set_Order", typeof(void), new Type[] { typeof(PriorityOrder) });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Remove(Accord.Collections.PriorityQueueNode{``0})" /></summary>
            public static FakesDelegates.Action<PriorityQueue<T>, PriorityQueueNode<T>> RemovePriorityQueueNodeOfT0
            {
                // Remove(PriorityQueueNode<T>) for all instances. The stub receives the queue and
                // the node to remove.
                [ShimMethod("Remove", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "Remove", typeof(void), new Type[] { typeof(PriorityQueueNode<T>) });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Resize(System.Int32)" /></summary>
            public static FakesDelegates.Action<PriorityQueue<T>, int> ResizeInt32
            {
                // Resize(int) on any queue is routed here with the queue and the requested size.
                [ShimMethod("Resize", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "Resize", typeof(void), new Type[] { typeof(int) });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.Accord#Core##System#Collections#IEnumerable#GetEnumerator" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, IEnumerator> SystemCollectionsIEnumerableGetEnumerator
            {
                // Uses the interface-qualified private name of the explicit
                // IEnumerable.GetEnumerator implementation, registered through the non-public
                // path.
                [ShimMethod("System.Collections.IEnumerable.GetEnumerator", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "System.Collections.IEnumerable.GetEnumerator", typeof(IEnumerator), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.ToArray(System.Boolean)" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, bool, PriorityQueueNode<T>[]> ToArrayBoolean
            {
                // Return type PriorityQueueNode<T>[] is built with MakeArrayType. The stub
                // receives the queue and the bool argument of ToArray.
                [ShimMethod("ToArray", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "ToArray", typeof(PriorityQueueNode<T>).MakeArrayType(), new Type[] { typeof(bool) });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.ToString" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, string> ToString01
            {
                // Registers the same ToString target as the instance-level setter, but for every
                // queue. The stub gets the queue whose text is requested.
                [ShimMethod("ToString", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "ToString", typeof(string), Type.EmptyTypes);
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.UpdatePriority(Accord.Collections.PriorityQueueNode{``0}@,System.Double)" /></summary>
            public static Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Action3<PriorityQueue<T>, PriorityQueueNode<T>, double> UpdatePriorityPriorityQueueNodeOfT0RefDouble
            {
                // UpdatePriority takes a by-ref node followed by a double, a shape the
                // FakesDelegates types used elsewhere here do not cover, so a dedicated
                // Ref1Action3 delegate is used. Its type array lists the by-ref node first, then
                // double.
                [ShimMethod("UpdatePriority", BindingFlags.Instance | BindingFlags.Public)]
                set => ShimRuntime.SetShimPublicInstance(value, typeof(PriorityQueue<T>), null, "UpdatePriority", typeof(void), new Type[] { typeof(PriorityQueueNode<T>).MakeByRefType(), typeof(double) });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.cascadeDown(Accord.Collections.PriorityQueueNode{``0}@)" /></summary>
            public static FakesDelegates.RefAction<PriorityQueue<T>, PriorityQueueNode<T>> cascadeDownPriorityQueueNodeOfT0Ref
            {
                // Non-public cascadeDown with a by-ref node, detoured for all queues. The stub may
                // reassign the caller's node variable.
                [ShimMethod("cascadeDown", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "cascadeDown", typeof(void), new Type[] { typeof(PriorityQueueNode<T>).MakeByRefType() });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.cascadeUp(Accord.Collections.PriorityQueueNode{``0}@)" /></summary>
            public static FakesDelegates.RefAction<PriorityQueue<T>, PriorityQueueNode<T>> cascadeUpPriorityQueueNodeOfT0Ref
            {
                // Type-wide counterpart of cascadeUp. It has the same by-ref signature and
                // non-public registration as cascadeDown.
                [ShimMethod("cascadeUp", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "cascadeUp", typeof(void), new Type[] { typeof(PriorityQueueNode<T>).MakeByRefType() });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.checkChildren(System.Int32,System.Int32)" /></summary>
            public static FakesDelegates.Func<PriorityQueue<T>, int, int, bool> checkChildrenInt32Int32
            {
                // checkChildren(int, int) returning bool is replaced for every instance. The queue
                // arrives as the stub's first argument.
                [ShimMethod("checkChildren", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "checkChildren", typeof(bool), new Type[] { typeof(int), typeof(int) });
            }

            /// <summary>Sets the stub of <see cref="M:Accord.Collections.PriorityQueue{T}.swap(System.Int32,System.Int32)" /></summary>
            public static FakesDelegates.Action<PriorityQueue<T>, int, int> swapInt32Int32
            {
                // Non-public swap(int, int) for all queues. The stub receives the queue and the
                // two indices to exchange.
                [ShimMethod("swap", BindingFlags.Instance | BindingFlags.NonPublic)]
                set => ShimRuntime.SetShimNonPublicInstance(value, typeof(PriorityQueue<T>), null, "swap", typeof(void), new Type[] { typeof(int), typeof(int) });
            }
        }
    }
}
