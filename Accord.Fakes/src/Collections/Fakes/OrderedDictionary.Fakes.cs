namespace Accord.Collections.Fakes
{
    using System.Collections.Generic;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.OrderedDictionary`2 </summary>
    [StubClass(typeof(global::Accord.Collections.OrderedDictionary<,>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of OrderedDictionary`2")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubOrderedDictionary<TKey, TValue> : global::Accord.Collections.OrderedDictionary<TKey, TValue>, IStub<global::Accord.Collections.OrderedDictionary<TKey, TValue>>, IStubObservable, IPartialStub
    {
        
        /// <summary>
        /// Every constructor hands capacity, comparer or dictionary to the base unchanged, so the
        /// stub starts as a real instance would. No member here is overridden, so this flag, false
        /// by default, alters none of the calls made on this type.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Held apart from the shared default, so one test can change this instance without
        /// affecting other stubs.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubOrderedDictionary()
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="capacity">Stubbed value for System.Int32</param>
        public StubOrderedDictionary(int capacity)
                :
                base(@capacity)
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IEqualityComparer`1[System.__Canon]</param>
        public StubOrderedDictionary(global::System.Collections.Generic.IEqualityComparer<TKey> comparer)
                :
                base(@comparer)
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="capacity">Stubbed value for System.Int32</param>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IEqualityComparer`1[System.__Canon]</param>
        public StubOrderedDictionary(int capacity, global::System.Collections.Generic.IEqualityComparer<TKey> comparer)
                :
                base(@capacity, @comparer)
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="dictionary">Stubbed value for System.Collections.Generic.IDictionary`2[System.__Canon,System.__Canon]</param>
        /// <param name="comparer">Stubbed value for System.Collections.Generic.IEqualityComparer`1[System.__Canon]</param>
        public StubOrderedDictionary(global::System.Collections.Generic.IDictionary<TKey, TValue> dictionary, global::System.Collections.Generic.IEqualityComparer<TKey> comparer)
                :
                base(@dictionary, @comparer)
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
        
        /// <summary>Sets the stub of  OrderedDictionary.ctor()</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // A null field yields the current shared behavior, so assigning null restores the
                // default rather than leaving none.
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
                // This may still be null when no observer is current, and members that record
                // calls check for that first.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
