/*
 * Scriptable test double for a regression model. It covers single-value and batch regression and
 * transform calls, each with double and float results, plus the input and output count properties.
 * Every member follows one sequence: report the call and its arguments to an attached observer,
 * then run the matching public delegate field if a test set one, and otherwise return what the
 * instance behavior yields for that member's name. The Regress and Transform entry points read
 * separate fields, and so do the double and float variants, so a test must set each field the code
 * under test will reach. The two count properties also take an initial value from the behavior
 * through their Attach methods.
 */
namespace Accord.MachineLearning.Fakes {
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;

    
    /// <summary>Stub type of Accord.MachineLearning.IRegression</summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(Accord.MachineLearning.IRegression<>))]
    [DebuggerDisplay("Stub of IRegression`1")]
    [DebuggerNonUserCode()]
    public class StubIRegression<TInput> : StubBase<Accord.MachineLearning.IRegression<TInput>>, Accord.MachineLearning.IRegression<TInput>, Accord.MachineLearning.IRegression<TInput, double>, Accord.MachineLearning.ITransform<TInput, double>, Accord.MachineLearning.ICovariantTransform<TInput, double>, Accord.MachineLearning.ITransform, Accord.MachineLearning.IRegression<TInput, float>, Accord.MachineLearning.ITransform<TInput, float>, Accord.MachineLearning.ICovariantTransform<TInput, float> {
        /// <summary>Sets the stub of IRegression`2.Regress(TInput input)</summary>
        public FakesDelegates.Func<TInput, double> RegressT0;

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], double[]> RegressT0Array;

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input, System.Double[] result)</summary>
        public FakesDelegates.Func<TInput[], double[], double[]> RegressT0ArrayDoubleArray;

        /// <summary>Sets the stub of IRegression`2.Regress(TInput input)</summary>
        public FakesDelegates.Func<TInput, float> RegressT001;

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], float[]> RegressT0Array01;

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input, System.Single[] result)</summary>
        public FakesDelegates.Func<TInput[], float[], float[]> RegressT0ArraySingleArray;

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, double> TransformT0;

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], double[]> TransformT0Array;

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input, System.Double[] result)</summary>
        public FakesDelegates.Func<TInput[], double[], double[]> TransformT0ArrayDoubleArray;

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, float> TransformT001;

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], float[]> TransformT0Array01;

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input, System.Single[] result)</summary>
        public FakesDelegates.Func<TInput[], float[], float[]> TransformT0ArraySingleArray;

        /// <summary>Sets the stub of ITransform.NumberOfInputs()</summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;

        /// <summary>Sets the stub of ITransform.NumberOfInputs()</summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;

        /// <summary>Sets the stub of ITransform.NumberOfOutputs()</summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;

        /// <summary>Sets the stub of ITransform.NumberOfOutputs()</summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;

        /// <summary>Initializes a new instance</summary>
        public StubIRegression() {
        }

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        double[] Accord.MachineLearning.ICovariantTransform<TInput, double>.Transform(TInput[] input) {
                        // All members are explicit interface implementations, so a caller holding
                        // the stub by its class type cannot call Transform directly and must cast
                        // to the interface.
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                // The delegate type Func<TInput[], double[]> selects the Transform(TInput[])
                // overload, so the observer receives a delegate to exactly this member and not the
                // single-input one.
                FakesDelegates.Func<TInput[], double[]> @delegate = new FakesDelegates.Func<TInput[], double[]>(((Accord.MachineLearning.ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, double>), @delegate, input);
            }
                        // Only TransformT0Array answers this overload. Setting RegressT0Array does
                        // not affect Transform, and TransformT0Array01 serves the float interface
                        // instead.
                        if ((null != this.TransformT0Array)) {
                            return this.TransformT0Array(input);
                        }
            // The array and single-input overloads pass the same name string here, so the behavior
            // can tell them apart only by the result type argument, double[] versus double.
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
                    }

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        double Accord.MachineLearning.ICovariantTransform<TInput, double>.Transform(TInput input) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                // Func<TInput, double> picks the single-input Transform overload for the observer.
                FakesDelegates.Func<TInput, double> @delegate = new FakesDelegates.Func<TInput, double>(((Accord.MachineLearning.ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, double>), @delegate, input);
            }
                        // When TransformT0 is null, the input is not forwarded to the behavior, so
                        // a fallback answer cannot depend on the input value.
                        if ((null != this.TransformT0)) {
                            return this.TransformT0(input);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
                    }

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        float[] Accord.MachineLearning.ICovariantTransform<TInput, float>.Transform(TInput[] input) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                // The float interface has its own copy of each overload, reported under
                // ICovariantTransform<TInput, float>.
                FakesDelegates.Func<TInput[], float[]> @delegate = new FakesDelegates.Func<TInput[], float[]>(((Accord.MachineLearning.ICovariantTransform<TInput, float>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, float>), @delegate, input);
            }
                        // Float results come from the fields ending in 01 or Single. A test that
                        // set only the double field TransformT0Array gets the behavior's result
                        // here.
                        if ((null != this.TransformT0Array01)) {
                            return this.TransformT0Array01(input);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, float[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Single>.Transform");
                    }

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        float Accord.MachineLearning.ICovariantTransform<TInput, float>.Transform(TInput input) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                FakesDelegates.Func<TInput, float> @delegate = new FakesDelegates.Func<TInput, float>(((Accord.MachineLearning.ICovariantTransform<TInput, float>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, float>), @delegate, input);
            }
                        // TransformT001 is the float counterpart of TransformT0, and the two never
                        // fall back to each other.
                        if ((null != this.TransformT001)) {
                            return this.TransformT001(input);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, float>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Single>.Transform");
                    }

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input)</summary>
        double[] Accord.MachineLearning.IRegression<TInput, double>.Regress(TInput[] input) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                // Regress gets its own observer delegate, so the observer sees Regress and
                // Transform as distinct members even when a test wires both to the same function.
                FakesDelegates.Func<TInput[], double[]> @delegate = new FakesDelegates.Func<TInput[], double[]>(((Accord.MachineLearning.IRegression<TInput, double>)(this)).Regress);
                observer.Enter(typeof(Accord.MachineLearning.IRegression<TInput, double>), @delegate, input);
            }
                        // RegressT0Array handles double batch regression. Its output length is
                        // whatever the delegate returns, and nothing here compares it with
                        // input.Length.
                        if ((null != this.RegressT0Array)) {
                            return this.RegressT0Array(input);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, double[]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Double>.Regress");
                    }

        /// <summary>Sets the stub of IRegression`2.Regress(TInput input)</summary>
        double Accord.MachineLearning.IRegression<TInput, double>.Regress(TInput input) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                FakesDelegates.Func<TInput, double> @delegate = new FakesDelegates.Func<TInput, double>(((Accord.MachineLearning.IRegression<TInput, double>)(this)).Regress);
                observer.Enter(typeof(Accord.MachineLearning.IRegression<TInput, double>), @delegate, input);
            }
                        // RegressT0 handles a single double prediction. For example, a delegate x
                        // => 2.5 makes every call through IRegression<TInput, double> return 2.5.
                        if ((null != this.RegressT0)) {
                            return this.RegressT0(input);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, double>(this, "Accord.MachineLearning.IRegression`2<!0,System.Double>.Regress");
                    }

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input, System.Double[] result)</summary>
        double[] Accord.MachineLearning.IRegression<TInput, double>.Regress(TInput[] input, double[] result) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                FakesDelegates.Func<TInput[], double[], double[]> @delegate = new FakesDelegates.Func<TInput[], double[], double[]>(((Accord.MachineLearning.IRegression<TInput, double>)(this)).Regress);
                // Both the input and the caller's result buffer are reported, so an observer can
                // check which buffer was passed in.
                observer.Enter(typeof(Accord.MachineLearning.IRegression<TInput, double>), @delegate, input, result);
            }
                        // The result buffer is passed to the delegate untouched. The stub neither
                        // allocates nor fills it, and it returns whatever the delegate returns,
                        // which may be a different array or null.
                        if ((null != this.RegressT0ArrayDoubleArray)) {
                            return this.RegressT0ArrayDoubleArray(input, result);
                        }
            // Without a delegate the behavior's answer is returned, and the stub never writes to
            // the caller's result array.
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, double[]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Double>.Regress");
                    }

        /// <summary>Sets the stub of IRegression`2.Regress(TInput input)</summary>
        float Accord.MachineLearning.IRegression<TInput, float>.Regress(TInput input) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                FakesDelegates.Func<TInput, float> @delegate = new FakesDelegates.Func<TInput, float>(((Accord.MachineLearning.IRegression<TInput, float>)(this)).Regress);
                observer.Enter(typeof(Accord.MachineLearning.IRegression<TInput, float>), @delegate, input);
            }
                        // RegressT001 is the float single-input counterpart of RegressT0.
                        if ((null != this.RegressT001)) {
                            return this.RegressT001(input);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, float>(this, "Accord.MachineLearning.IRegression`2<!0,System.Single>.Regress");
                    }

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input)</summary>
        float[] Accord.MachineLearning.IRegression<TInput, float>.Regress(TInput[] input) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                FakesDelegates.Func<TInput[], float[]> @delegate = new FakesDelegates.Func<TInput[], float[]>(((Accord.MachineLearning.IRegression<TInput, float>)(this)).Regress);
                observer.Enter(typeof(Accord.MachineLearning.IRegression<TInput, float>), @delegate, input);
            }
                        // RegressT0Array01 serves float batch regression only, separate from the
                        // double RegressT0Array.
                        if ((null != this.RegressT0Array01)) {
                            return this.RegressT0Array01(input);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, float[]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Single>.Regress");
                    }

        /// <summary>Sets the stub of IRegression`2.Regress(TInput[] input, System.Single[] result)</summary>
        float[] Accord.MachineLearning.IRegression<TInput, float>.Regress(TInput[] input, float[] result) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                FakesDelegates.Func<TInput[], float[], float[]> @delegate = new FakesDelegates.Func<TInput[], float[], float[]>(((Accord.MachineLearning.IRegression<TInput, float>)(this)).Regress);
                observer.Enter(typeof(Accord.MachineLearning.IRegression<TInput, float>), @delegate, input, result);
            }
                        // As in the double case, the float result buffer is only forwarded, and
                        // the delegate's return value becomes the result.
                        if ((null != this.RegressT0ArraySingleArray)) {
                            return this.RegressT0ArraySingleArray(input, result);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, float[]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Single>.Regress");
                    }

        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, System.Double[] result)</summary>
        double[] Accord.MachineLearning.ITransform<TInput, double>.Transform(TInput[] input, double[] result) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                // This buffered Transform belongs to ITransform<TInput, double>, a slot separate
                // from the two ICovariantTransform overloads. It is reachable only through an
                // ITransform<TInput, double> reference.
                FakesDelegates.Func<TInput[], double[], double[]> @delegate = new FakesDelegates.Func<TInput[], double[], double[]>(((Accord.MachineLearning.ITransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ITransform<TInput, double>), @delegate, input, result);
            }
                        // TransformT0ArrayDoubleArray receives the caller's buffer unchanged, and
                        // the stub returns the delegate's value as is.
                        if ((null != this.TransformT0ArrayDoubleArray)) {
                            return this.TransformT0ArrayDoubleArray(input, result);
                        }
            // The fallback name differs from the covariant Transform overloads by the interface
            // part, ITransform`2 versus ICovariantTransform`2.
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, double[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double>.Transform");
                    }

        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, System.Single[] result)</summary>
        float[] Accord.MachineLearning.ITransform<TInput, float>.Transform(TInput[] input, float[] result) {
                        IStubObserver observer;
            if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                FakesDelegates.Func<TInput[], float[], float[]> @delegate = new FakesDelegates.Func<TInput[], float[], float[]>(((Accord.MachineLearning.ITransform<TInput, float>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ITransform<TInput, float>), @delegate, input, result);
            }
                        // The float buffered Transform reads TransformT0ArraySingleArray only and
                        // does not fall back to the double field.
                        if ((null != this.TransformT0ArraySingleArray)) {
                            return this.TransformT0ArraySingleArray(input, result);
                        }
            return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, float[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Single>.Transform");
                    }

        /// <summary>Attaches delegates to emulate <see cref="Accord.MachineLearning.ITransform.NumberOfInputs" /></summary>
        public void AttachBackingFieldToNumberOfInputs() {
                        // Called at the start of every NumberOfInputs get and set. It acts at most
                        // once, because after it succeeds both delegates are non-null.
                        IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            
            System.Int32 value;
            // No attach happens if a test set either delegate or if the behavior offers no value.
            // With only NumberOfInputsGet set, sets still go to the behavior.
            if ((this.NumberOfInputsSetInt32 == null) &&
            (this.NumberOfInputsGet == null) &&
                behavior.TryGetValue(this, out value)) {
                // One holder backs both delegates. If the behavior yields 3, the first read
                // returns 3, and after a set to 5 the next read returns 5.
                StubValueHolder<System.Int32> holder = new StubValueHolder<System.Int32>(value);
                this.NumberOfInputsGet = holder.GetGetter();
                this.NumberOfInputsSetInt32 = holder.GetSetter();
            }
            }

        /// <summary>Attaches delegates to emulate <see cref="Accord.MachineLearning.ITransform.NumberOfOutputs" /></summary>
        public void AttachBackingFieldToNumberOfOutputs() {
                        IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            
            System.Int32 value;
            // NumberOfOutputs uses the same once-only attach rule, with its own holder independent
            // of the input count.
            if ((this.NumberOfOutputsSetInt32 == null) &&
            (this.NumberOfOutputsGet == null) &&
                behavior.TryGetValue(this, out value)) {
                StubValueHolder<System.Int32> holder = new StubValueHolder<System.Int32>(value);
                this.NumberOfOutputsGet = holder.GetGetter();
                this.NumberOfOutputsSetInt32 = holder.GetSetter();
            }
            }

        /// <summary>Sets the stub of ITransform.NumberOfInputs.get()</summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs {
            get {
                // Attach runs before the field check, so a behavior-supplied count becomes the
                // getter on the first read.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer;
                if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                    // The true flag asks BindProperty for the getter of NumberOfInputs, so the
                    // observer sees a property read and not a method call.
                    FakesDelegates.Func<int> @delegate = ((FakesDelegates.Func<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int))));
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), @delegate);
                }
                if ((null != this.NumberOfInputsGet)) {
                    return this.NumberOfInputsGet();
                }
                // With no getter delegate, the behavior's Result for get_NumberOfInputs is the
                // value, and nothing is cached.
                return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set {
                // Attaching on set as well means a first write updates the holder, so a following
                // read returns the written number.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer;
                if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                    FakesDelegates.Action<int> action1 = ((FakesDelegates.Action<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int))));
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), action1, value);
                }
                // With no setter delegate the value goes to VoidResult, and this stub keeps no
                // copy for a later read.
                if ((null != this.NumberOfInputsSetInt32)) {
                    this.NumberOfInputsSetInt32(value);
                }
                else {
                    ((IStub)(this)).InstanceBehavior.VoidResult<StubIRegression<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
                }
            }
        }

        /// <summary>Sets the stub of ITransform.NumberOfOutputs.get()</summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                // The output count follows the same attach, observe and dispatch order as the
                // input count.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer;
                if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                    FakesDelegates.Func<int> @delegate = ((FakesDelegates.Func<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int))));
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), @delegate);
                }
                if ((null != this.NumberOfOutputsGet)) {
                    return this.NumberOfOutputsGet();
                }
                // Without NumberOfOutputsGet the behavior decides the count, so the result can
                // differ from any value set earlier.
                return ((IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer;
                if ((null != (observer = ((IStubObservable)(this)).InstanceObserver))) {
                    FakesDelegates.Action<int> action1 = ((FakesDelegates.Action<int>)(StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int))));
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), action1, value);
                }
                // A set with no NumberOfOutputsSetInt32 delegate is handed to the behavior, and
                // the stub does not retain the value.
                if ((null != this.NumberOfOutputsSetInt32)) {
                    this.NumberOfOutputsSetInt32(value);
                }
                else {
                    ((IStub)(this)).InstanceBehavior.VoidResult<StubIRegression<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
                }
            }
        }
    }
}
