namespace Accord.Collections.Fakes
{
    using System.Collections.Generic;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.RedBlackTree`1 </summary>
    [StubClass(typeof(global::Accord.Collections.RedBlackTree<>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of RedBlackTree`1")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubRedBlackTree<T> : global::Accord.Collections.RedBlackTree<T>, IStub<global::Accord.Collections.RedBlackTree<T>>, IStubObservable, IPartialStub
    {
        
        /// <summary>Sets the stub of RedBlackTree.GetEnumerator()</summary>
        public FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<global::Accord.Collections.RedBlackTreeNode<T>>> GetEnumerator01;
        
        /// <summary>
        /// Constructors pass comparer and allowDuplicates straight to the base, so ordering and
        /// duplicate handling are the real tree's. This flag is false by default.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Null defers to the shared current behavior. Set a value only to give this tree a
        /// behavior of its own.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        
        /// <summary>
        /// Null defers to the shared current observer, which may be null, and in that case nothing
        /// is recorded.
        /// </summary>
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubRedBlackTree()
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IComparer`1[System.__Canon]</param>
        public StubRedBlackTree(global::System.Collections.Generic.IComparer<T> comparer)
                :
                base(@comparer)
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="allowDuplicates">Stubbed value for System.Boolean</param>
        public StubRedBlackTree(bool allowDuplicates)
                :
                base(@allowDuplicates)
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IComparer`1[System.__Canon]</param>
        /// <param name="allowDuplicates">Stubbed value for System.Boolean</param>
        public StubRedBlackTree(global::System.Collections.Generic.IComparer<T> comparer, bool allowDuplicates)
                :
                base(@comparer, @allowDuplicates)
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
        
        /// <summary>Sets the stub of  RedBlackTree.ctor()</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // This is evaluated on every read, so a change to the shared default made after
                // this stub was built is still seen while the field is null.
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
                // This is evaluated on every read, so while the field is null it follows whatever
                // observer is current at the time of the call.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}

namespace Accord.Collections.Fakes
{
    using System.Collections.Generic;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.RedBlackTree`2 </summary>
    [StubClass(typeof(global::Accord.Collections.RedBlackTree<,>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of RedBlackTree`2")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubRedBlackTree<TKey, TValue> : global::Accord.Collections.RedBlackTree<TKey, TValue>, IStub<global::Accord.Collections.RedBlackTree<TKey, TValue>>, IStubObservable, IPartialStub
    {
        
        /// <summary>Sets the stub of RedBlackTree.GetEnumerator()</summary>
        public FakesDelegates.Func<global::System.Collections.Generic.IEnumerator<global::Accord.Collections.RedBlackTreeNode<global::System.Collections.Generic.KeyValuePair<TKey, TValue>>>> GetEnumerator01;
        
        /// <summary>
        /// Same rules as the single-parameter tree, but entries are KeyValuePair&lt;TKey,
        /// TValue&gt;. A comparer passed in must order whole pairs, not bare keys. This flag is
        /// false by default.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Null defers to the shared current behavior, and this instance then has none of its own.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        
        /// <summary>
        /// Null defers to the shared current observer, which may itself be null.
        /// </summary>
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubRedBlackTree()
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IComparer`1[System.Collections.Generic.KeyValuePair`2[System.__Canon,System.__Canon]]</param>
        public StubRedBlackTree(global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>> comparer)
                :
                base(@comparer)
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="allowDuplicates">Stubbed value for System.Boolean</param>
        public StubRedBlackTree(bool allowDuplicates)
                :
                base(@allowDuplicates)
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IComparer`1[System.Collections.Generic.KeyValuePair`2[System.__Canon,System.__Canon]]</param>
        /// <param name="allowDuplicates">Stubbed value for System.Boolean</param>
        public StubRedBlackTree(global::System.Collections.Generic.IComparer<global::System.Collections.Generic.KeyValuePair<TKey, TValue>> comparer, bool allowDuplicates)
                :
                base(@comparer, @allowDuplicates)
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
        
        /// <summary>Sets the stub of  RedBlackTree.ctor()</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // This is evaluated on each read, so a null field yields whatever shared default
                // is current.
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
                // This is evaluated on each read, so a null field yields whatever shared observer
                // is current, possibly none.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
