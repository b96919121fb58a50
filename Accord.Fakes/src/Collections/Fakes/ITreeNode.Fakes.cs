/*
 * Implements ITreeNode<TNode> from scratch for tests, with no real node behind it. Children and
 * IsLeaf are explicit interface members, reachable only through an ITreeNode<TNode> reference.
 * Each accessor reports to the observer, then uses a public delegate field or, when that is null,
 * the instance behavior. Children can also become a plain stored property when the behavior
 * provides a backing value. IsLeaf has no such path and answers only through IsLeafGet or the
 * behavior.
 */
namespace Accord.Collections.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.ITreeNode`1 </summary>
    [StubClass(typeof(global::Accord.Collections.ITreeNode<>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of ITreeNode`1")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubITreeNode<TNode> : global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.Collections.ITreeNode<TNode>>, global::Accord.Collections.ITreeNode<TNode> where TNode : global::Accord.Collections.ITreeNode<TNode>
    {
        /// <summary>Sets the stub of ITreeNode.Children.get()</summary>
        public FakesDelegates.Func<TNode[]> ChildrenGet;
        /// <summary>Sets the stub of ITreeNode.Children.set(!0[])</summary>
        public FakesDelegates.Action<TNode[]> ChildrenSetT0Array;
        
        /// <summary>Initializes a new instance</summary>
        public StubITreeNode()
        {
        }
        
        /// <summary>
        /// Makes Children act as a stored property, but only when neither accessor delegate is set
        /// and the behavior's TryGetValue yields an initial array. Both delegates are then wired to
        /// one StubValueHolder, so a set followed by a get returns the array just set. Once
        /// attached, the delegates are non-null, so later calls do nothing, and delegates a test
        /// assigned itself are never replaced.
        /// </summary>
        public void AttachBackingFieldToChildren()
        {global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            TNode[]  backingField;
            if ((this.ChildrenSetT0Array == null) && (this.ChildrenGet == null) && (behavior.TryGetValue(this, out backingField)))
            {
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<TNode[]> backingHolder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<TNode[]> (backingField);
                this.ChildrenGet = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode[]>)backingHolder.GetGetter();
                this.ChildrenSetT0Array = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode[]>)backingHolder.GetSetter();
            }
        }
        
        TNode[]  global::Accord.Collections.ITreeNode<TNode>.Children
        {
            get
            {
                // Runs before the delegate lookup below so a backing field attached on this first
                // access is already used by this same call.
                this.AttachBackingFieldToChildren();
                // BindProperty builds a delegate for the getter accessor (true selects get) so the
                // observer can record which member was entered.
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver; if (instanceObserver != null)
                    {global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode[]> callWrapper = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode[]>)(object)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TNode[]>), this, typeof(global::Accord.Collections.ITreeNode<TNode>), "Children", true, typeof(TNode[]) ); instanceObserver.Enter(typeof(global::Accord.Collections.ITreeNode<TNode>), callWrapper);
                }
var stubCallEventHandler = this.ChildrenGet; if (stubCallEventHandler != null)
                    {return stubCallEventHandler();
                }
// For a get with no delegate and no backing field, the behavior is asked for a TNode[] under the
// interface accessor's name.
return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubITreeNode<TNode>, TNode[] >(this, "Accord.Collections.ITreeNode`1<!0>.get_Children");
            }
            set
            {
                this.AttachBackingFieldToChildren();
                // The setter passes false to BindProperty and also hands the incoming value to
                // Enter, so the observer sees the argument.
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver; if (instanceObserver != null)
                    {global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode[]> callWrapper = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode[]>)(object)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<TNode[]>), this, typeof(global::Accord.Collections.ITreeNode<TNode>), "Children", false, typeof(TNode[]) ); instanceObserver.Enter(typeof(global::Accord.Collections.ITreeNode<TNode>), (global::System.Delegate)callWrapper, (object)value);
                }
// When a setter delegate exists it alone handles the value and the method returns; otherwise the
// behavior's VoidResult decides what an unset setter does.
var stubCallEventHandler = this.ChildrenSetT0Array; if (stubCallEventHandler != null)
                    {stubCallEventHandler(value);
                    return;
                }
((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubITreeNode<TNode>>(this, "Accord.Collections.ITreeNode`1<!0>.set_Children");
            }
        }
        
        
        /// <summary>Sets the stub of ITreeNode.IsLeaf.get()</summary>
        public FakesDelegates.Func<bool> IsLeafGet;
        
        bool global::Accord.Collections.ITreeNode<TNode>.IsLeaf
        {
            get
            {
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver; if (instanceObserver != null)
                    {global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> callWrapper = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool>)(object)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool>), this, typeof(global::Accord.Collections.ITreeNode<TNode>), "IsLeaf", true, typeof(bool) ); instanceObserver.Enter(typeof(global::Accord.Collections.ITreeNode<TNode>), callWrapper);
                }
// Example: with IsLeafGet = () => true the getter returns true; with it null, the answer comes
// from InstanceBehavior.Result for get_IsLeaf.
var stubCallEventHandler = this.IsLeafGet; if (stubCallEventHandler != null)
                    {return stubCallEventHandler();
                }
return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubITreeNode<TNode>, bool >(this, "Accord.Collections.ITreeNode`1<!0>.get_IsLeaf");
            }
        }
    }
}
