namespace Accord.Collections.Fakes
{
    using System.Collections.Generic;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.RedBlackTreeDictionary`2 </summary>
    [StubClass(typeof(global::Accord.Collections.RedBlackTreeDictionary<,>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of RedBlackTreeDictionary`2")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubRedBlackTreeDictionary<TKey, TValue> : global::Accord.Collections.RedBlackTreeDictionary<TKey, TValue>, IStub<global::Accord.Collections.RedBlackTreeDictionary<TKey, TValue>>, IStubObservable, IPartialStub
    {
        
        /// <summary>
        /// The one-argument constructor hands its key comparer to the base unchanged. No member is
        /// overridden here, so this flag, false by default, changes none of the calls made on this
        /// type.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Null falls back to the shared current behavior.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        
        /// <summary>
        /// Null falls back to the shared current observer, which may itself be null.
        /// </summary>
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubRedBlackTreeDictionary()
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IComparer`1[System.__Canon]</param>
        public StubRedBlackTreeDictionary(global::System.Collections.Generic.IComparer<TKey> comparer)
                :
                base(@comparer)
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
        
        /// <summary>Sets the stub of  RedBlackTreeDictionary.ctor()</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // This is read anew each time, so a later change to the shared default is seen
                // while the field is null.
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
