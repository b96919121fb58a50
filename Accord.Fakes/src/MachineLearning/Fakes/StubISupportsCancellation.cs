/*
 * Implements the cancellation-token property of the interface for tests by routing each get and
 * set through a public delegate field that a test can assign. Each accessor first calls
 * AttachBackingFieldToToken, then reports the call to the instance observer if one is set, then
 * runs the matching delegate. Only when that delegate is null does it fall back to the instance
 * behavior inherited from StubBase. The getter and setter delegates share a stored value only when
 * the attach step created both of them from one value holder.
 */
namespace Accord.MachineLearning.Fakes {
    using Microsoft.QualityTools.Testing.Fakes.Instances;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Threading;
    
    
    /// <summary>Stub type of Accord.MachineLearning.ISupportsCancellation </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.ISupportsCancellation))]
    [System.Diagnostics.DebuggerDisplayAttribute("Stub of ISupportsCancellation")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubISupportsCancellation : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.ISupportsCancellation>, global::Accord.MachineLearning.ISupportsCancellation {
        /// <summary>
        /// Runs on every read of Token; while it is null, reads are answered by the instance
        /// behavior instead.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Threading.CancellationToken> TokenGet;
        
        /// <summary>
        /// Runs on every write of Token and receives the assigned value; while it is null, writes
        /// go to the behavior's VoidResult.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Threading.CancellationToken> TokenSetCancellationToken;
        
        /// <summary>Initializes a new instance</summary>
        public StubISupportsCancellation() {
        }
        
        /// <summary>
        /// Gives Token field-like storage when neither delegate is set and the behavior supplies a
        /// starting value. Both delegates are taken from one StubValueHolder, so the getter reads
        /// the same holder the setter writes to. Nothing changes when either delegate is already
        /// set, so a test's own delegate is never replaced. When TryGetValue finds no value, both
        /// delegates stay null and the check runs again on the next access.
        /// </summary>
        public void AttachBackingFieldToToken() {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            System.Threading.CancellationToken value;
            if (((this.TokenSetCancellationToken == null) 
                        && (this.TokenGet == null))) {
                if (behavior.TryGetValue(this, out value)) {
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<System.Threading.CancellationToken> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<System.Threading.CancellationToken>(value);
                    this.TokenGet = holder.GetGetter();
                    this.TokenSetCancellationToken = holder.GetSetter();
                }
            }
        }
        
        System.Threading.CancellationToken global::Accord.MachineLearning.ISupportsCancellation.Token {
            get {
                // Attaching first lets a behavior-supplied value take effect before the delegate
                // check below, even on the very first read.
                this.AttachBackingFieldToToken();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // The stub runtime binds the getter as the hook, selected by the true
                    // argument. The observer receives it together with the interface type before
                    // any delegate runs.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Threading.CancellationToken> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Threading.CancellationToken>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Threading.CancellationToken>), this, typeof(global::Accord.MachineLearning.ISupportsCancellation), "Token", true, typeof(System.Threading.CancellationToken))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ISupportsCancellation), hook);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Threading.CancellationToken> func = this.TokenGet;
                if ((func != null)) {
                    return func();
                }
                // Reached only when TokenGet is still null after the attach attempt, so the
                // returned token depends entirely on the behavior.
                return this.InstanceBehavior.Result<StubISupportsCancellation, System.Threading.CancellationToken>(this, "Accord.MachineLearning.ISupportsCancellation.get_Token");
            }
            set {
                this.AttachBackingFieldToToken();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // The false argument selects the setter hook, and the observer is also given
                    // the value being assigned.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Threading.CancellationToken> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Threading.CancellationToken>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Threading.CancellationToken>), this, typeof(global::Accord.MachineLearning.ISupportsCancellation), "Token", false, typeof(System.Threading.CancellationToken))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ISupportsCancellation), hook, value);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Threading.CancellationToken> func = this.TokenSetCancellationToken;
                if ((func != null)) {
                    func(value);
                    // Returning here skips the behavior, so an assigned setter fully replaces it.
                    return;
                }
                this.InstanceBehavior.VoidResult<StubISupportsCancellation>(this, "Accord.MachineLearning.ISupportsCancellation.set_Token");
            }
        }
    }
}
