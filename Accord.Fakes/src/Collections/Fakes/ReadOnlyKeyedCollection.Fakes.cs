/*
 * Subclasses ReadOnlyKeyedCollection<TKey, TValue> so a test can decide the key of each item
 * through the protected GetKeyForItem override. Its only constructor passes the item list to the
 * base. Being protected, GetKeyForItem cannot be called by a test directly; it runs when code in
 * the class hierarchy asks for a key. Each call is reported to the observer, then answered by
 * GetKeyForItemT1 if set, otherwise by the instance behavior. The method has no CallBase branch,
 * so setting CallBase does not change how keys are found.
 */
namespace Accord.Collections.Fakes
{
    using System.Collections.Generic;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.ReadOnlyKeyedCollection`2 </summary>
    [StubClass(typeof(global::Accord.Collections.ReadOnlyKeyedCollection<,>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of ReadOnlyKeyedCollection`2")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubReadOnlyKeyedCollection<TKey, TValue> : global::Accord.Collections.ReadOnlyKeyedCollection<TKey, TValue>, IStub<global::Accord.Collections.ReadOnlyKeyedCollection<TKey, TValue>>, IStubObservable, IPartialStub
    {
        
        private bool ___callBase;
        
        private IStubBehavior ___instanceBehavior;
        
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="components">Stubbed value for System.Collections.Generic.IList`1[TValue]</param>
        public StubReadOnlyKeyedCollection(global::System.Collections.Generic.IList<TValue> components)
                :
                base(@components)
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
        
        /// <summary>Sets the stub of ReadOnlyKeyedCollection.GetKeyForItem(TValue item)</summary>
        public FakesDelegates.Func<TValue, TKey> GetKeyForItemT1;
        
        /// <summary>Sets the stub of ReadOnlyKeyedCollection.GetKeyForItem(TValue item)</summary>
        protected override TKey GetKeyForItem(TValue item)
        {global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver; if (instanceObserver != null)
                {global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TValue, TKey> callWrapper = this.GetKeyForItem; instanceObserver.Enter(typeof(global::Accord.Collections.ReadOnlyKeyedCollection<TKey, TValue>), callWrapper, (object)item);
            }
// Example: with GetKeyForItemT1 = item => key, every item maps to that one key; the delegate
// receives the item exactly as the caller passed it.
var stubCallEventHandler = GetKeyForItemT1; if (stubCallEventHandler != null)
                {return stubCallEventHandler(@item);
            }
// With no delegate set, the behavior supplies the TKey for "GetKeyForItem"; there is no fallback
// to the base implementation on this path.
return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubReadOnlyKeyedCollection<TKey, TValue>, TKey>(this, "GetKeyForItem");
        }
        
        /// <summary>Sets the stub of  ReadOnlyKeyedCollection.ctor(System.Collections.Generic.IList`1[TValue] components)</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // Returns the assigned behavior or, while the field is null, the shared current
                // one, which is what the no-delegate path in GetKeyForItem consults.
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
                // Same fallback as InstanceBehavior; when this yields null, GetKeyForItem skips
                // the Enter notification entirely.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
