/*
 * Lets tests replace the comparison operators and static constructor of PriorityQueueNode<T> with
 * their own delegates through the Fakes shim runtime. Each static setter registers a delegate
 * against the closed generic type, so shims set for one T do not affect another. The Behavior
 * setter decides what happens to members left unshimmed. As with other shims, detours only apply
 * while a ShimsContext is active.
 */
namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of PriorityQueueNode`1")]
    [ShimClass(typeof(PriorityQueueNode<>))]
    public sealed class ShimPriorityQueueNode<T> : ShimBase
    {
        /// <summary>
        /// Private, and every member is static, so callers configure the shim through the type and
        /// never through an instance.
        /// </summary>
        private ShimPriorityQueueNode()
            : base(typeof(PriorityQueueNode<T>))
        {
        }
        
        /// <summary>
        /// Unshimmed members of PriorityQueueNode&lt;T&gt; keep running their real code.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            ShimPriorityQueueNode<T>.Behavior = ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>
        /// Unshimmed members throw when called, which exposes calls a test did not expect.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimPriorityQueueNode<T>.Behavior = ShimBehaviors.NotImplemented;
        }
        
        /// <summary>
        /// Write-only, and applied to PriorityQueueNode&lt;T&gt; for this T alone, so each element
        /// type needs its own setting.
        /// </summary>
        public static IShimBehavior Behavior
        {
            set
            {
                ShimBehaviors.AttachToType(typeof(PriorityQueueNode<T>), value);
            }
        }
        public static FakesDelegates.Func<PriorityQueueNode<T>, PriorityQueueNode<T>, bool> EqualityOpPriorityQueueNodeOfT0PriorityQueueNodeOfT0 
        {
            [ShimMethod("op_Equality", 24)]
			set
			{
				// The target is found by name, bool return type and two PriorityQueueNode<T>
				// parameters; the other operator setters follow the same pattern.
				ShimRuntime.SetShimPublicStatic(value, typeof(PriorityQueueNode<T>), "op_Equality", typeof(bool), new Type[] { typeof(PriorityQueueNode<T>), typeof(PriorityQueueNode<T>) });
			}
		}public static FakesDelegates.Func<PriorityQueueNode<T>, PriorityQueueNode<T>, bool> GreaterThanOpPriorityQueueNodeOfT0PriorityQueueNodeOfT0 
        {
            [ShimMethod("op_GreaterThan", 24)]
			set
			{
				ShimRuntime.SetShimPublicStatic(value, typeof(PriorityQueueNode<T>), "op_GreaterThan", typeof(bool), new Type[] { typeof(PriorityQueueNode<T>), typeof(PriorityQueueNode<T>) });
			}
		}public static FakesDelegates.Func<PriorityQueueNode<T>, PriorityQueueNode<T>, bool> InequalityOpPriorityQueueNodeOfT0PriorityQueueNodeOfT0 
        {
            [ShimMethod("op_Inequality", 24)]
			set
			{
				ShimRuntime.SetShimPublicStatic(value, typeof(PriorityQueueNode<T>), "op_Inequality", typeof(bool), new Type[] { typeof(PriorityQueueNode<T>), typeof(PriorityQueueNode<T>) });
			}
		}public static FakesDelegates.Func<PriorityQueueNode<T>, PriorityQueueNode<T>, bool> LessThanOpPriorityQueueNodeOfT0PriorityQueueNodeOfT0 
        {
            [ShimMethod("op_LessThan", 24)]
			set
			{
				ShimRuntime.SetShimPublicStatic(value, typeof(PriorityQueueNode<T>), "op_LessThan", typeof(bool), new Type[] { typeof(PriorityQueueNode<T>), typeof(PriorityQueueNode<T>) });
			}
		}public static FakesDelegates.Action StaticConstructor 
        {
            [ShimMethod(".cctor", 40)]
			set
			{
				// The empty type array selects the parameterless non-public static constructor,
				// letting a test replace the type's static initialization.
				ShimRuntime.SetShimNonPublicStatic(value, typeof(PriorityQueueNode<T>), ".cctor", typeof(void), new Type[] {  });
			}
		}}
}
