/*
 * Stands in for BinaryTree<TNode> in tests as a subclass of the real tree, so everything it does
 * not override keeps the base implementation. Its GetEnumerator override sends each call first to
 * the observer. It then goes to a test-assigned delegate, then to the real base enumerator when
 * CallBase is true, and otherwise to the instance behavior. The observer and behavior are read
 * through properties that fall back to the shared current ones while the per-instance fields are
 * null, so a test only needs to assign what it wants to change.
 */
namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.BinaryTree`1 </summary>
    [StubClass(typeof(global::Accord.Collections.BinaryTree<>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of BinaryTree`1")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubBinaryTree<TNode> : global::Accord.Collections.BinaryTree<TNode>, IStub<global::Accord.Collections.BinaryTree<TNode>>, IStubObservable, IPartialStub where TNode : global::Accord.Collections.BinaryNode<TNode>
    {
        
        /// <summary>
        /// Starts false, so unless a test sets CallBase the base enumerator is never reached and a
        /// call with no delegate goes to the behavior.
        /// </summary>
        private bool ___callBase;
        
        private IStubBehavior ___instanceBehavior;
        
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubBinaryTree()
        {this.InitializeStub();
        }
        
        /// <summary>Gets or sets a value that indicates if the base method should be called instead of the fallback behavior</summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        /// <summary>Sets the stub of  BinaryTree.ctor()</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                return StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>Gets or sets the instance observer.</summary>
        public IStubObserver InstanceObserver
        {
            get
            {
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
        
        /// <summary>Sets the stub of BinaryTree.GetEnumerator()</summary>
        public FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<TNode>> GetEnumerator01;
        
        /// <summary>Sets the stub of BinaryTree.GetEnumerator()</summary>
        public override global::System.Collections.Generic.IEnumerator<TNode> GetEnumerator()
        {global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver; if (instanceObserver != null)
                {global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<TNode>> callWrapper = this.GetEnumerator; instanceObserver.Enter(typeof(global::Accord.Collections.BinaryTree<TNode>), callWrapper);
            }
// The delegate wins over both CallBase and the behavior: with GetEnumerator01 = () =>
// nodes.GetEnumerator(), that enumerator is returned even when CallBase is true.
var stubCallEventHandler = GetEnumerator01; if (stubCallEventHandler != null)
                {return stubCallEventHandler();
            }
if (___callBase)
                {return base.GetEnumerator();
            }
// Reached only when no delegate is set and CallBase is false; the name string tells the behavior
// which member had no setup.
return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubBinaryTree<TNode>, System.Collections.Generic.IEnumerator<TNode>>(this, "GetEnumerator");
        }
    }
}
