/*
 * Stands in for IGenerative<TInput> in tests, together with the interfaces it brings in: the
 * covariant and two-argument transforms with double output and the non-generic ITransform. Every
 * interface member is explicit and takes the same path. It notifies InstanceObserver when present,
 * calls the matching public delegate field if the test assigned one, or else passes the member's
 * name to InstanceBehavior. LogLikelihood and the three Transform overloads each read their own
 * delegate field, so assigning one leaves the others unset. NumberOfInputs and NumberOfOutputs
 * first try to attach a shared backing holder, so a value that is set is read back by later gets.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IGenerative`1</summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IGenerative<>))]
    [System.Diagnostics.DebuggerDisplayAttribute("Stub of IGenerative`1")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubIGenerative<TInput> : StubBase<global::Accord.MachineLearning.IGenerative<TInput>>, global::Accord.MachineLearning.IGenerative<TInput>, global::Accord.MachineLearning.ITransform<TInput, double>, global::Accord.MachineLearning.ICovariantTransform<TInput, double>, global::Accord.MachineLearning.ITransform {
        
        /// <summary>Sets the stub of IGenerative`1.LogLikelihood(!0 input)</summary>
        public FakesDelegates.Func<TInput, double> LogLikelihoodT0;
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0 input)</summary>
        public FakesDelegates.Func<TInput, double> TransformT0;
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[] input)</summary>
        public FakesDelegates.Func<TInput[], double[]> TransformT0Array;
        
        /// <summary>Sets the stub of ITransform`2.Transform(!0[] input, !1[] result)</summary>
        public FakesDelegates.Func<TInput[], double[], double[]> TransformT0ArrayDoubleArray;
        
        /// <summary>Sets the stub of ITransform.NumberOfInputs()</summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        
        /// <summary>Sets the stub of ITransform.NumberOfInputs()</summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>Sets the stub of ITransform.NumberOfOutputs()</summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        
        /// <summary>Sets the stub of ITransform.NumberOfOutputs()</summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>Initializes a new instance of the StubIGenerative class</summary>
        public StubIGenerative() {
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0 input)</summary>
        double global::Accord.MachineLearning.ICovariantTransform<TInput, double>.Transform(TInput input) {
            // The observer is read once into a local, so the check and the Enter call see the same
            // instance.
            IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                // The cast to ICovariantTransform<TInput, double> picks this single-input member;
                // binding it lets the observer identify the call, and input is passed as its
                // argument.
                FakesDelegates.Func<TInput, double> current = new FakesDelegates.Func<TInput, double>(((global::Accord.MachineLearning.ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, double>), current, input);
            }
            // A local copy guarantees that the delegate invoked is the one checked for null; a
            // delegate set by the test wins over the behavior.
            FakesDelegates.Func<TInput, double> transformT0 = this.TransformT0;
            if ((transformT0 != null)) {
                return transformT0(input);
            }
            // Fallback when TransformT0 is null; the name carries the output type fixed as
            // System.Double.
            return this.InstanceBehavior.Result<StubIGenerative<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[] input)</summary>
        double[] global::Accord.MachineLearning.ICovariantTransform<TInput, double>.Transform(TInput[] input) {
            IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                // The Func<TInput[], double[]> delegate type makes the method group resolve to the
                // array overload of the covariant interface.
                FakesDelegates.Func<TInput[], double[]> current = new FakesDelegates.Func<TInput[], double[]>(((global::Accord.MachineLearning.ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, double>), current, input);
            }
            FakesDelegates.Func<TInput[], double[]> transformT0Array = this.TransformT0Array;
            if ((transformT0Array != null)) {
                return transformT0Array(input);
            }
            // This is the same name string as the single-input overload, so the behavior tells
            // them apart only by the requested type, double[] here.
            return this.InstanceBehavior.Result<StubIGenerative<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>Sets the stub of IGenerative`1.LogLikelihood(!0 input)</summary>
        double global::Accord.MachineLearning.IGenerative<TInput>.LogLikelihood(TInput input) {
            // LogLikelihood has its own observer entry under IGenerative<TInput>, separate from
            // the Transform members even though both take TInput and return double.
            IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double> current = new FakesDelegates.Func<TInput, double>(((global::Accord.MachineLearning.IGenerative<TInput>)(this)).LogLikelihood);
                observer.Enter(typeof(global::Accord.MachineLearning.IGenerative<TInput>), current, input);
            }
            // TransformT0 does not answer this member, and LogLikelihoodT0 does not answer
            // Transform; a test that wants both must set both fields.
            FakesDelegates.Func<TInput, double> logLikelihoodT0 = this.LogLikelihoodT0;
            if ((logLikelihoodT0 != null)) {
                return logLikelihoodT0(input);
            }
            // The name identifies IGenerative's member, so a behavior can treat log-likelihood
            // requests differently from transform requests.
            return this.InstanceBehavior.Result<StubIGenerative<TInput>, double>(this, "Accord.MachineLearning.IGenerative`1<!0>.LogLikelihood");
        }
        
        /// <summary>Sets the stub of ITransform`2.Transform(!0[] input, !1[] result)</summary>
        double[] global::Accord.MachineLearning.ITransform<TInput, double>.Transform(TInput[] input, double[] result) {
            IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                // This overload belongs to ITransform<TInput, double>, so both the cast and the
                // interface type reported to the observer differ from the covariant overloads;
                // input and result are both passed to Enter.
                FakesDelegates.Func<TInput[], double[], double[]> current = new FakesDelegates.Func<TInput[], double[], double[]>(((global::Accord.MachineLearning.ITransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<TInput, double>), current, input, result);
            }
            FakesDelegates.Func<TInput[], double[], double[]> transformT0ArrayDoubleArray = this.TransformT0ArrayDoubleArray;
            if ((transformT0ArrayDoubleArray != null)) {
                // The test delegate receives the caller's result array unchanged and its return
                // value is passed back as is; nothing here fills result or checks its length
                // against input.
                return transformT0ArrayDoubleArray(input, result);
            }
            // The name uses ITransform`2, which separates this overload from the two covariant
            // ones that share another name.
            return this.InstanceBehavior.Result<StubIGenerative<TInput>, double[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>Attaches delegates to emulate [StubIGenerative`1].NumberOfInputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfInputs() {
            // Both NumberOfInputs accessors call this first, so the property gets its backing
            // holder lazily on first use.
            IStubBehavior behavior = this.InstanceBehavior;
            int _numberOfInputs = default(int);
            // Attaching needs both delegates unset, which keeps any getter or setter the test
            // assigned; after a successful attach both are set and later calls skip this block.
            if (((this.NumberOfInputsSetInt32 == null) 
                        && (this.NumberOfInputsGet == null))) {
                // When the behavior offers no value, the delegates stay null and each access goes
                // to InstanceBehavior instead; the zero only satisfies the out parameter.
                if (behavior.TryGetValue(this, out _numberOfInputs)) {
                    // One holder backs both delegates: setting NumberOfInputs to 5 makes the next
                    // get return 5, not the value the behavior first supplied.
                    StubValueHolder<int> backingField = new StubValueHolder<int>(_numberOfInputs);
                    this.NumberOfInputsGet = backingField.GetGetter();
                    this.NumberOfInputsSetInt32 = backingField.GetSetter();
                }
            }
        }
        
        /// <summary>Attaches delegates to emulate [StubIGenerative`1].NumberOfOutputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfOutputs() {
            // Same steps for NumberOfOutputs, with its own holder, so the two counts never share a
            // value.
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
                // Attaching before the delegate lookup lets a successful attach serve this same
                // get from the holder.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // BindProperty with true yields a delegate for the getter; Enter gets no
                    // argument for a read.
                    FakesDelegates.Func<int> current = ((FakesDelegates.Func<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), current);
                }
                FakesDelegates.Func<int> numberOfInputsGet = this.NumberOfInputsGet;
                if ((numberOfInputsGet != null)) {
                    return numberOfInputsGet();
                }
                // Reached only when no getter exists after the attach step.
                return this.InstanceBehavior.Result<StubIGenerative<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set {
                // A first set also attaches, so the value lands in the holder when the behavior
                // provides one.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    FakesDelegates.Action<int> current = ((FakesDelegates.Action<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), current, value);
                }
                FakesDelegates.Action<int> numberOfInputsSetInt32 = this.NumberOfInputsSetInt32;
                if ((numberOfInputsSetInt32 != null)) {
                    numberOfInputsSetInt32(value);
                    // An assigned setter completes the call; the behavior is not consulted.
                    return;
                }
                // Without a setter delegate, the behavior decides what a set does, keyed by this
                // accessor name.
                this.InstanceBehavior.VoidResult<StubIGenerative<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>Gets or sets the stubbed value of ITransform.NumberOfOutputs.</summary>
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                // Mirrors the NumberOfInputs getter, using the NumberOfOutputs delegates and name
                // strings.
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
                return this.InstanceBehavior.Result<StubIGenerative<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // false selects the set accessor, and the incoming value is reported to the
                    // observer.
                    FakesDelegates.Action<int> current = ((FakesDelegates.Action<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), current, value);
                }
                FakesDelegates.Action<int> numberOfOutputsSetInt32 = this.NumberOfOutputsSetInt32;
                if ((numberOfOutputsSetInt32 != null)) {
                    numberOfOutputsSetInt32(value);
                    return;
                }
                this.InstanceBehavior.VoidResult<StubIGenerative<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
    }
}
