/*
 * Test double for the parallel-options and cancellation-token properties, built on the Microsoft
 * Fakes stub runtime. Every get and set runs the same steps in a fixed order. First an Attach
 * method may install getter and setter delegates around a value the instance behavior supplies.
 * Next an attached observer is told about the call. Last, the public delegate field runs if a test
 * set it, and otherwise the instance behavior decides. Both properties are explicit interface
 * members, so tests must reach them through an IParallel or ISupportsCancellation reference.
 */
namespace Accord.MachineLearning.Fakes {
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Threading;
    using System.Diagnostics;

    
    /// <summary>Stub type of Accord.MachineLearning.IParallel </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(Accord.MachineLearning.IParallel))]
    [DebuggerDisplay("Stub of IParallel")]
    [DebuggerNonUserCode()]
    public class StubIParallel : StubBase<Accord.MachineLearning.IParallel>, Accord.MachineLearning.IParallel, Accord.MachineLearning.ISupportsCancellation {
        /// <summary>Sets the stub of ISupportsCancellation.Token()</summary>
        public FakesDelegates.Func<System.Threading.CancellationToken> TokenGet;

        /// <summary>Sets the stub of ISupportsCancellation.Token()</summary>
        public FakesDelegates.Action<System.Threading.CancellationToken> TokenSetCancellationToken;

        /// <summary>Sets the stub of IParallel.ParallelOptions()</summary>
        public FakesDelegates.Func<System.Threading.Tasks.ParallelOptions> ParallelOptionsGet;

        /// <summary>Sets the stub of IParallel.ParallelOptions()</summary>
        public FakesDelegates.Action<System.Threading.Tasks.ParallelOptions> ParallelOptionsSetParallelOptions;

        /// <summary>Initializes a new instance</summary>
        public StubIParallel() {
        }

        /// <summary>Attaches delegates to emulate <see cref="Accord.MachineLearning.IParallel.ParallelOptions" /></summary>
        public void AttachBackingFieldToParallelOptions() {
                        // Attach runs at the start of every get and set of ParallelOptions, so it
                        // must stay cheap and repeatable. After the first successful attach both
                        // delegates are non-null, and the condition below is false from then on.
                        IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            
            System.Threading.Tasks.ParallelOptions value;
            // Attaching happens only when neither delegate is set and the behavior actually yields
            // a value. A test that sets only ParallelOptionsGet therefore keeps its getter, and
            // sets still fall through to the behavior.
            if ((this.ParallelOptionsSetParallelOptions == null) &&
            (this.ParallelOptionsGet == null) &&
                behavior.TryGetValue(this, out value)) {
                // The getter and the setter are both taken from this one holder, so a value
                // written through the setter is what the getter returns on the next read.
                StubValueHolder<System.Threading.Tasks.ParallelOptions> holder = new StubValueHolder<System.Threading.Tasks.ParallelOptions>(value);
                this.ParallelOptionsGet = holder.GetGetter();
                this.ParallelOptionsSetParallelOptions = holder.GetSetter();
            }
            }

        /// <summary>Attaches delegates to emulate <see cref="ISupportsCancellation.Token" /></summary>
        public void AttachBackingFieldToToken() {
                        IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            
            System.Threading.CancellationToken value;
            // The token follows the same rule as the options: no attach if either delegate is
            // already set, or if the behavior has no value to give.
            if ((this.TokenSetCancellationToken == null) &&
            (this.TokenGet == null) &&
                behavior.TryGetValue(this, out value)) {
                StubValueHolder<System.Threading.CancellationToken> holder = new StubValueHolder<System.Threading.CancellationToken>(value);
                this.TokenGet = holder.GetGetter();
                this.TokenSetCancellationToken = holder.GetSetter();
            }
            }

        /// <summary>Sets the stub of IParallel.ParallelOptions.get()</summary>
        System.Threading.Tasks.ParallelOptions Accord.MachineLearning.IParallel.ParallelOptions {
            get {
                // Attaching before the field is read lets a behavior-provided value serve as the
                // getter on the very first access.
                this.AttachBackingFieldToParallelOptions();
                IStubObserver observer;
                // The observer is told before the stubbed delegate runs, so the call is recorded
                // even if that delegate throws. The true flag asks BindProperty for the getter of
                // the named property.
                if ((null != (observer = ((IStubObservable)this).InstanceObserver))) {
                    FakesDelegates.Func<System.Threading.Tasks.ParallelOptions> @delegate = ((FakesDelegates.Func<System.Threading.Tasks.ParallelOptions>)(StubRuntime.BindProperty(typeof(FakesDelegates.Func<System.Threading.Tasks.ParallelOptions>), this, typeof(Accord.MachineLearning.IParallel), "ParallelOptions", true, typeof(System.Threading.Tasks.ParallelOptions))));
                    observer.Enter(typeof(Accord.MachineLearning.IParallel), @delegate);
                }
                if ((null != this.ParallelOptionsGet)) {
                    return this.ParallelOptionsGet();
                }
                // With no getter delegate, the instance behavior produces the value for this
                // accessor's name. No value is stored by the stub.
                return ((IStub)(this)).InstanceBehavior.Result<StubIParallel, System.Threading.Tasks.ParallelOptions>(this, "Accord.MachineLearning.IParallel.get_ParallelOptions");
            }
            set {
                // The setter also attaches first, so a first write after a behavior-supplied value
                // goes into the shared holder and not to the behavior.
                this.AttachBackingFieldToParallelOptions();
                IStubObserver observer;
                if ((null != (observer = ((IStubObservable)this).InstanceObserver))) {
                    FakesDelegates.Action<System.Threading.Tasks.ParallelOptions> action1 = ((FakesDelegates.Action<System.Threading.Tasks.ParallelOptions>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<System.Threading.Tasks.ParallelOptions>), this, typeof(Accord.MachineLearning.IParallel), "ParallelOptions", false, typeof(System.Threading.Tasks.ParallelOptions))));
                    observer.Enter(typeof(Accord.MachineLearning.IParallel), action1, value);
                }
                // With no setter delegate the call goes to VoidResult, and this stub keeps no copy
                // of the value for a later get.
                if ((null != this.ParallelOptionsSetParallelOptions)) {
                    this.ParallelOptionsSetParallelOptions(value);
                }
                else {
                    ((IStub)(this)).InstanceBehavior.VoidResult<StubIParallel>(this, "Accord.MachineLearning.IParallel.set_ParallelOptions");
                }
            }
        }

        /// <summary>Sets the stub of ISupportsCancellation.Token.get()</summary>
        System.Threading.CancellationToken Accord.MachineLearning.ISupportsCancellation.Token {
            get {
                this.AttachBackingFieldToToken();
                IStubObserver observer;
                // The same observe-then-dispatch order as ParallelOptions, with false for the
                // setter and true for the getter passed to BindProperty.
                if ((null != (observer = ((IStubObservable)this).InstanceObserver))) {
                    FakesDelegates.Func<System.Threading.CancellationToken> @delegate = ((FakesDelegates.Func<System.Threading.CancellationToken>)(StubRuntime.BindProperty(typeof(FakesDelegates.Func<System.Threading.CancellationToken>), this, typeof(Accord.MachineLearning.ISupportsCancellation), "Token", true, typeof(System.Threading.CancellationToken))));
                    observer.Enter(typeof(Accord.MachineLearning.ISupportsCancellation), @delegate);
                }
                if ((null != this.TokenGet)) {
                    return this.TokenGet();
                }
                // Without TokenGet the behavior's result for get_Token is returned.
                return ((IStub)(this)).InstanceBehavior.Result<StubIParallel, System.Threading.CancellationToken>(this, "Accord.MachineLearning.ISupportsCancellation.get_Token");
            }
            set {
                this.AttachBackingFieldToToken();
                IStubObserver observer;
                if ((null != (observer = ((IStubObservable)this).InstanceObserver))) {
                    FakesDelegates.Action<System.Threading.CancellationToken> action2 = ((FakesDelegates.Action<System.Threading.CancellationToken>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<System.Threading.CancellationToken>), this, typeof(Accord.MachineLearning.ISupportsCancellation), "Token", false, typeof(System.Threading.CancellationToken))));
                    observer.Enter(typeof(Accord.MachineLearning.ISupportsCancellation), action2, value);
                }
                // A token set with no TokenSetCancellationToken delegate is handed to the
                // behavior, and the stub does not retain it.
                if ((null != this.TokenSetCancellationToken)) {
                    this.TokenSetCancellationToken(value);
                }
                else {
                    ((IStub)(this)).InstanceBehavior.VoidResult<StubIParallel>(this, "Accord.MachineLearning.ISupportsCancellation.set_Token");
                }
            }
        }
    }
}
