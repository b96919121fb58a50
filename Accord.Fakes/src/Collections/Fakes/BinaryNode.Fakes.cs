namespace Accord.Collections.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.BinaryNode`1 </summary>
    [StubClass(typeof(global::Accord.Collections.BinaryNode<>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of BinaryNode`1")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubBinaryNode<TNode> : global::Accord.Collections.BinaryNode<TNode>, IStub<global::Accord.Collections.BinaryNode<TNode>>, IStubObservable, IPartialStub where TNode : global::Accord.Collections.BinaryNode<TNode>
    {
        
        /// <summary>
        /// This stub overrides no member, so every base member runs as written whatever this flag
        /// holds. It defaults to false.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Null means this instance has no behavior of its own, and the getter then falls back to
        /// the shared current behavior.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        
        /// <summary>
        /// Left null, the getter falls back to the shared current observer, which may itself be
        /// null.
        /// </summary>
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubBinaryNode()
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
        
        /// <summary>Sets the stub of  BinaryNode.ctor()</summary>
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
    }
}
