/*
 * Subclasses KeyValuePairComparer<TKey, TValue> so a test can control Compare. Each call is
 * announced to the observer and answered by CompareKeyValuePairOfT0T1KeyValuePairOfT0T1 if set.
 * Otherwise the real comparison answers when CallBase is true, and the instance behavior answers
 * when it is false. The constructor taking a key comparer passes it to the base. Observer and
 * behavior fall back to the shared current ones while their fields are null.
 */
namespace Accord.Collections.Fakes
{
    using System.Collections.Generic;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.Collections.KeyValuePairComparer`2 </summary>
    [StubClass(typeof(global::Accord.Collections.KeyValuePairComparer<,>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of KeyValuePairComparer`2")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class StubKeyValuePairComparer<TKey, TValue> : global::Accord.Collections.KeyValuePairComparer<TKey, TValue>, IStub<global::Accord.Collections.KeyValuePairComparer<TKey, TValue>>, IStubObservable, IPartialStub
    {
        
        /// <summary>
        /// False by default, so the base comparison is skipped unless a test opts in.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Left null, the InstanceBehavior getter substitutes the current shared behavior each time
        /// it is read.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        
        /// <summary>
        /// Same null fallback as the behavior field, through StubObservers.
        /// </summary>
        private IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance</summary>
        public StubKeyValuePairComparer()
        {this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance</summary>
        /// <param name="keyComparer">Stubbed value for System.Collections.Generic.IComparer`1[System.__Canon]</param>
        public StubKeyValuePairComparer(global::System.Collections.Generic.IComparer<TKey> keyComparer)
                :
                base(@keyComparer)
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
        
        /// <summary>Sets the stub of KeyValuePairComparer.Compare(System.Collections.Generic.KeyValuePair`2<TKey, TValue> x, System.Collections.Generic.KeyValuePair`2<TKey, TValue> y)</summary>
        public FakesDelegates.Func<global::System.Collections.Generic.KeyValuePair<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, int> CompareKeyValuePairOfT0T1KeyValuePairOfT0T1;
        
        /// <summary>Sets the stub of KeyValuePairComparer.Compare(System.Collections.Generic.KeyValuePair`2<TKey, TValue> x, System.Collections.Generic.KeyValuePair`2<TKey, TValue> y)</summary>
        public override int Compare(global::System.Collections.Generic.KeyValuePair<TKey, TValue> x, global::System.Collections.Generic.KeyValuePair<TKey, TValue> y)
        {global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver; if (instanceObserver != null)
                {global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.Generic.KeyValuePair<TKey, TValue>, global::System.Collections.Generic.KeyValuePair<TKey, TValue>, int> callWrapper = this.Compare; instanceObserver.Enter(typeof(global::Accord.Collections.KeyValuePairComparer<TKey, TValue>), callWrapper, (object)x, (object)y);
            }
// Example: with the delegate set to (a, b) => -1, Compare returns -1 for any pair, even with
// CallBase true, because the delegate is checked first.
var stubCallEventHandler = CompareKeyValuePairOfT0T1KeyValuePairOfT0T1; if (stubCallEventHandler != null)
                {return stubCallEventHandler(@x, @y);
            }
if (___callBase)
                {return base.Compare(@x, @y);
            }
// Only reached with no delegate and CallBase false; the behavior receives the name "Compare" to
// know which member to answer for.
return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubKeyValuePairComparer<TKey, TValue>, int>(this, "Compare");
        }
        
        /// <summary>Sets the stub of  KeyValuePairComparer.ctor()</summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void InitializeStub()
        {}
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // GetValueOrCurrent returns the assigned behavior, or the shared current one when
                // the field is null, so setting the property back to null restores the default.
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
