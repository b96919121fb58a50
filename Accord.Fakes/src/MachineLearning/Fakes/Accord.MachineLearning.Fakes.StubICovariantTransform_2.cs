/*
 * Stands in for ICovariantTransform<TInput, TOutput> and ITransform in tests. Each interface
 * member is implemented explicitly, so it can only be reached through an interface reference. Each
 * member follows the same three steps: report the call to InstanceObserver if one is set, run the
 * matching public delegate field if the test assigned it, and otherwise hand the member's name to
 * InstanceBehavior for a result. The two integer properties first call an AttachBackingField
 * method, which can wire their getter and setter to one shared value holder.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.MachineLearning.ICovariantTransform`2</summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.ICovariantTransform<,>))]
    [System.Diagnostics.DebuggerDisplayAttribute("Stub of ICovariantTransform`2")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubICovariantTransform<TInput, TOutput> : StubBase<global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>>, global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>, global::Accord.MachineLearning.ITransform {
        
        /// <summary>Sets the stub of ITransform.NumberOfInputs()</summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0 input)</summary>
        public FakesDelegates.Func<TInput, TOutput> TransformT0;
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[] input)</summary>
        public FakesDelegates.Func<TInput[], TOutput[]> TransformT0Array;
        
        /// <summary>Sets the stub of ITransform.NumberOfInputs()</summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>Sets the stub of ITransform.NumberOfOutputs()</summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        
        /// <summary>Sets the stub of ITransform.NumberOfOutputs()</summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>Initializes a new instance of the StubICovariantTransform class</summary>
        public StubICovariantTransform() {
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0 input)</summary>
        TOutput global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>.Transform(TInput input) {
            // The observer is read into a local once, so the null check and the Enter call act on
            // the same instance.
            IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                // The cast selects this explicit single-input member, and binding it as a delegate
                // lets the observer identify which member ran; input is passed so the argument is
                // recorded too.
                FakesDelegates.Func<TInput, TOutput> current = new FakesDelegates.Func<TInput, TOutput>(((global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>)(this)).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>), current, input);
            }
            // The field is copied to a local before the check, so the delegate that is invoked is
            // the one that was tested for null; a delegate assigned by the test takes precedence
            // over the behavior.
            FakesDelegates.Func<TInput, TOutput> transformT0 = this.TransformT0;
            if ((transformT0 != null)) {
                return transformT0(input);
            }
            // Reached only when TransformT0 is null; the string names the interface member so
            // InstanceBehavior can choose the result, and whatever that behavior returns or throws
            // passes straight to the caller.
            return this.InstanceBehavior.Result<StubICovariantTransform<TInput, TOutput>, TOutput>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[] input)</summary>
        TOutput[] global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>.Transform(TInput[] input) {
            IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                // The delegate type Func<TInput[], TOutput[]> makes the method group resolve to
                // the array overload rather than the single-input one.
                FakesDelegates.Func<TInput[], TOutput[]> current = new FakesDelegates.Func<TInput[], TOutput[]>(((global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>)(this)).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>), current, input);
            }
            // Assigning TransformT0 does not cover this overload: an array call with only
            // TransformT0 set still falls through to the behavior.
            FakesDelegates.Func<TInput[], TOutput[]> transformT0Array = this.TransformT0Array;
            if ((transformT0Array != null)) {
                return transformT0Array(input);
            }
            // The name string equals the single-input overload's, so to the behavior the two calls
            // differ only by the requested result type, TOutput[] here.
            return this.InstanceBehavior.Result<StubICovariantTransform<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Attaches delegates to emulate [StubICovariantTransform`2].NumberOfInputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfInputs() {
            // Both NumberOfInputs accessors call this first, so the wiring happens lazily on first
            // access and not in the constructor.
            IStubBehavior behavior = this.InstanceBehavior;
            int _numberOfInputs = default(int);
            // Attaching happens only while both delegates are null, so a test that assigned either
            // one keeps control; once attached, both are non-null and repeat calls change nothing.
            if (((this.NumberOfInputsSetInt32 == null) 
                        && (this.NumberOfInputsGet == null))) {
                // If the behavior yields no value, both delegates stay null and every access falls
                // through to InstanceBehavior; the zero default exists only to satisfy the out
                // parameter.
                if (behavior.TryGetValue(this, out _numberOfInputs)) {
                    // Getter and setter come from one holder and share its state: setting
                    // NumberOfInputs to 3 makes the next get return 3 rather than the behavior's
                    // initial value.
                    StubValueHolder<int> backingField = new StubValueHolder<int>(_numberOfInputs);
                    this.NumberOfInputsGet = backingField.GetGetter();
                    this.NumberOfInputsSetInt32 = backingField.GetSetter();
                }
            }
        }
        
        /// <summary>Attaches delegates to emulate [StubICovariantTransform`2].NumberOfOutputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfOutputs() {
            // Same logic for the NumberOfOutputs pair, with a separate holder, so setting one
            // count leaves the other unchanged.
            IStubBehavior behavior = this.InstanceBehavior;
            int _numberOfOutputs = default(int);
            if (((this.NumberOfOutputsSetInt32 == null) 
                        && (this.NumberOfOutputsGet == null))) {
                if (behavior.TryGetValue(this, out _numberOfOutputs)) {
                    StubValueHolder<int> backingField = new StubValueHolder<int>(_numberOfOutputs);
                    this.NumberOfOutputsGet = backingField.GetGetter();
                    this.NumberOfOutputsSetInt32 = backingField.GetSetter();
                }
            }
        }
        
        /// <summary>Gets or sets the stubbed value of ITransform.NumberOfInputs.</summary>
        int global::Accord.MachineLearning.ITransform.NumberOfInputs {
            get {
                // Attaching before the lookup below means that, when it succeeds, this very first
                // get already goes through the new getter.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // BindProperty builds a delegate for the property accessor, with true
                    // selecting get; a get reports no argument to the observer.
                    FakesDelegates.Func<int> current = ((FakesDelegates.Func<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), current);
                }
                FakesDelegates.Func<int> numberOfInputsGet = this.NumberOfInputsGet;
                if ((numberOfInputsGet != null)) {
                    return numberOfInputsGet();
                }
                // Reached when the test set no getter and the attach step found no backing value.
                return this.InstanceBehavior.Result<StubICovariantTransform<TInput, TOutput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set {
                // The setter attaches first as well, so a first-ever set writes into the holder
                // when the behavior provides one.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    FakesDelegates.Action<int> current = ((FakesDelegates.Action<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), current, value);
                }
                FakesDelegates.Action<int> numberOfInputsSetInt32 = this.NumberOfInputsSetInt32;
                if ((numberOfInputsSetInt32 != null)) {
                    // An assigned setter ends the call here; VoidResult runs only when there is
                    // none.
                    numberOfInputsSetInt32(value);
                    return;
                }
                this.InstanceBehavior.VoidResult<StubICovariantTransform<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>Gets or sets the stubbed value of ITransform.NumberOfOutputs.</summary>
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    FakesDelegates.Func<int> current = ((FakesDelegates.Func<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), current);
                }
                FakesDelegates.Func<int> numberOfOutputsGet = this.NumberOfOutputsGet;
                if ((numberOfOutputsGet != null)) {
                    return numberOfOutputsGet();
                }
                return this.InstanceBehavior.Result<StubICovariantTransform<TInput, TOutput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // false selects the set accessor, and the new value is reported to the
                    // observer as the argument.
                    FakesDelegates.Action<int> current = ((FakesDelegates.Action<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), current, value);
                }
                FakesDelegates.Action<int> numberOfOutputsSetInt32 = this.NumberOfOutputsSetInt32;
                if ((numberOfOutputsSetInt32 != null)) {
                    numberOfOutputsSetInt32(value);
                    return;
                }
                this.InstanceBehavior.VoidResult<StubICovariantTransform<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
    }
}
