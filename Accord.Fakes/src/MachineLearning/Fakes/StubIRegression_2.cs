/*
 * Provides a test double for the regression interface, where every interface member is implemented
 * explicitly and follows one path. It first reports the call to the instance observer, if there is
 * one. It then runs the matching public delegate field if a test assigned it. Otherwise it falls
 * back to the instance behavior's Result or VoidResult. The two integer properties also call an
 * attach method before each get or set, which can give them a shared value holder so that a later
 * get returns what an earlier set stored. Each overload, Regress or Transform, single or array,
 * has its own delegate field, and none falls back to another.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using global::System;
    using global::System.Collections.Generic;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IRegression`2 </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of IRegression`2")]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IRegression<,>))]
    public class StubIRegression<TInput, TOutput> : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.IRegression<TInput, TOutput>>, global::Accord.MachineLearning.IRegression<TInput, TOutput>, Accord.MachineLearning.ITransform<TInput, TOutput>, Accord.MachineLearning.ICovariantTransform<TInput, TOutput>, Accord.MachineLearning.ITransform
    {
        /// <summary>
        /// Getter delegate for NumberOfInputs; a test may assign it, or
        /// AttachBackingFieldToNumberOfInputs may fill it from a value holder, but only while it
        /// and the setter below are both null.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        /// <summary>
        /// Setter delegate paired with the getter above; once a holder is attached, the two share
        /// one stored value.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        /// <summary>
        /// Same getter and setter pairing as the two fields above, for NumberOfOutputs, attached by
        /// AttachBackingFieldToNumberOfOutputs.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        /// <summary>
        /// In these field names T0 stands for TInput and T1 for TOutput, and an Array suffix marks
        /// an array parameter, so this field backs Regress(TInput) and returns one TOutput.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> RegressT0;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> RegressT0Array;
        /// <summary>
        /// Backs Regress(TInput[], TOutput[]); the stub passes the result array straight to the
        /// delegate and returns whatever the delegate returns, so any filling of result is up to
        /// the test.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> RegressT0ArrayT1Array;
        /// <summary>
        /// The Transform delegates are separate from the Regress ones, so assigning only RegressT0
        /// leaves Transform(TInput) on the fallback behavior.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> TransformT0;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> TransformT0Array;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> TransformT0ArrayT1Array;
        
        /// <summary>Sets the stub of ICovariantTransform.Transform(TInput[] input)</summary>
        TOutput[] Accord.MachineLearning.ICovariantTransform<TInput, TOutput>.Transform(TInput[] input)
        {
            // The observer is read once per call; when present it is told about the call before
            // the delegate or the fallback produces the result, so the call is recorded either
            // way.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                // The callback is bound to this same explicit member and only identifies the call
                // to the observer; creating it does not invoke Transform, so it cannot recurse
                // here.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]>(((global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>)(this)).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>), callback, input);
            }
            // Copying the field into a local before the null check means a reassignment between
            // the check and the call cannot lead to invoking null.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> func = this.TransformT0Array;
            if ((func != null))
            {
                return func(input);
            }
            // With no delegate assigned, the result comes from the instance behavior, keyed by
            // this stub and the member name string; whether that is a default value or an
            // exception depends on the configured behavior.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform.Transform(TInput input)</summary>
        TOutput Accord.MachineLearning.ICovariantTransform<TInput, TOutput>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput>(((global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>)(this)).Transform);
                // The observer receives the single input here, while the array overload passes the
                // array itself.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>), callback, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> func = this.TransformT0;
            if ((func != null))
            {
                return func(input);
            }
            // This name string is identical to the one the array overload passes, so the behavior
            // receives no overload distinction through the name.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, TOutput>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Sets the stub of IRegression.Regress(TInput[] input)</summary>
        TOutput[] Accord.MachineLearning.IRegression<TInput, TOutput>.Regress(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]>(((global::Accord.MachineLearning.IRegression<TInput, TOutput>)(this)).Regress);
                // Regress calls are reported under the IRegression interface type, and Transform
                // calls under ICovariantTransform or ITransform, so an observer can tell the
                // interfaces apart.
                observer.Enter(typeof(global::Accord.MachineLearning.IRegression<TInput, TOutput>), callback, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> func = this.RegressT0Array;
            if ((func != null))
            {
                return func(input);
            }
            // Fallback for the array Regress overload; the three Regress overloads all pass the
            // same member name.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.IRegression`2<!0,!1>.Regress");
        }
        
        /// <summary>Sets the stub of IRegression.Regress(TInput[] input, TOutput[] result)</summary>
        TOutput[] Accord.MachineLearning.IRegression<TInput, TOutput>.Regress(TInput[] input, TOutput[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]>(((global::Accord.MachineLearning.IRegression<TInput, TOutput>)(this)).Regress);
                // Both arguments go to the observer in declaration order, input first and then
                // result.
                observer.Enter(typeof(global::Accord.MachineLearning.IRegression<TInput, TOutput>), callback, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> func = this.RegressT0ArrayT1Array;
            if ((func != null))
            {
                // The result array is handed through unchanged, and a null result reaches the
                // delegate as null.
                return func(input, result);
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.IRegression`2<!0,!1>.Regress");
        }
        
        /// <summary>Sets the stub of IRegression.Regress(TInput input)</summary>
        TOutput Accord.MachineLearning.IRegression<TInput, TOutput>.Regress(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput>(((global::Accord.MachineLearning.IRegression<TInput, TOutput>)(this)).Regress);
                // Same observe-then-dispatch path as the other overloads, with the single-input
                // delegate RegressT0.
                observer.Enter(typeof(global::Accord.MachineLearning.IRegression<TInput, TOutput>), callback, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> func = this.RegressT0;
            if ((func != null))
            {
                return func(input);
            }
            // Fallback result for a single input when RegressT0 is null.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, TOutput>(this, "Accord.MachineLearning.IRegression`2<!0,!1>.Regress");
        }
        
        /// <summary>Sets the stub of ITransform.Transform(TInput[] input, TOutput[] result)</summary>
        TOutput[] Accord.MachineLearning.ITransform<TInput, TOutput>.Transform(TInput[] input, TOutput[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]>(((global::Accord.MachineLearning.ITransform<TInput, TOutput>)(this)).Transform);
                // This overload is reported under the non-covariant ITransform<TInput, TOutput>
                // interface, unlike the single and array Transform overloads above.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<TInput, TOutput>), callback, input, result);
            }
            // Uses TransformT0ArrayT1Array, which is distinct from RegressT0ArrayT1Array even
            // though the signatures match.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> func = this.TransformT0ArrayT1Array;
            if ((func != null))
            {
                return func(input, result);
            }
            // Fallback for the two-argument Transform when no delegate is assigned.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Sets the backing field of NumberOfInputs(System.Int32)</summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // The behavior is fetched first because it is the only source of the starting value
            // for the backing field.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The value must be assigned before use as an out argument, and TryGetValue overwrites
            // it.
            int value_ = 0;
            // Attaching happens only when both accessor delegates are null. A test-assigned getter
            // or setter is therefore never replaced, and once a holder is attached, later calls
            // skip this block, so the holder is created at most once.
            if (((this.NumberOfInputsSetInt32 == null) 
                        && (this.NumberOfInputsGet == null)))
            {
                // If the behavior supplies no value, nothing is attached and the property
                // accessors go on to the behavior's Result or VoidResult.
                if (behavior.TryGetValue(this, out value_))
                {
                    // The getter and setter come from one holder and so share its value. For
                    // example, with a starting value of 0, setting NumberOfInputs to 3 makes the
                    // next get return 3.
                    global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value_);
                    this.NumberOfInputsGet = holder.GetGetter();
                    this.NumberOfInputsSetInt32 = holder.GetSetter();
                }
            }
        }
        
        /// <summary>Sets the backing field of NumberOfOutputs(System.Int32)</summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // Same attach rule as for NumberOfInputs, applied to the NumberOfOutputs delegates.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            int value_ = 0;
            if (((this.NumberOfOutputsSetInt32 == null) 
                        && (this.NumberOfOutputsGet == null)))
            {
                // No value from the behavior leaves both NumberOfOutputs delegates null.
                if (behavior.TryGetValue(this, out value_))
                {
                    // One holder feeds both delegates, so a set followed by a get returns the
                    // value that was set.
                    global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value_);
                    this.NumberOfOutputsGet = holder.GetGetter();
                    this.NumberOfOutputsSetInt32 = holder.GetSetter();
                }
            }
        }
        
        /// <summary>Sets the stub of ITransform.get_NumberOfInputs()</summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs
        {
            get
            {
                // Attaching runs on every get, so the first access, get or set, is the point where
                // a backing field can appear; after that the call does nothing.
                this.AttachBackingFieldToNumberOfInputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if ((observer != null))
                {
                    // BindProperty builds the callback for the observer; true selects the getter
                    // and the result is cast to Func<int>.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback);
                }
                // The delegate is read after attaching, so a holder attached just above is used on
                // this same call.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfInputsGet;
                if ((func != null))
                {
                    return func();
                }
                // Reached only when no getter was assigned and the behavior supplied no backing
                // value.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                // A set also attaches first, so a set made before any get is stored in the holder
                // rather than sent to VoidResult.
                this.AttachBackingFieldToNumberOfInputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if ((observer != null))
                {
                    // False selects the setter, and the new value is passed to the observer as the
                    // call's argument.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback, value);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action = this.NumberOfInputsSetInt32;
                if ((action != null))
                {
                    // The return after the setter keeps VoidResult from also running once a
                    // delegate has handled the set.
                    action(value);
                    return;
                }
                ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubIRegression<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>Sets the stub of ITransform.get_NumberOfOutputs()</summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs
        {
            get
            {
                // Same lazy attach as NumberOfInputs, giving NumberOfOutputs its own separate
                // holder.
                this.AttachBackingFieldToNumberOfOutputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if ((observer != null))
                {
                    // Getter callback for the observer, bound to ITransform.NumberOfOutputs.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfOutputsGet;
                if ((func != null))
                {
                    return func();
                }
                // Fallback for the NumberOfOutputs getter when no delegate or backing value
                // exists.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIRegression<TInput, TOutput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                // Attaching before the set lets a stored value survive until the next get.
                this.AttachBackingFieldToNumberOfOutputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if ((observer != null))
                {
                    // Setter callback for the observer, bound to ITransform.NumberOfOutputs with
                    // false selecting set.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback, value);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action = this.NumberOfOutputsSetInt32;
                if ((action != null))
                {
                    // With a holder attached, this stores the value that later gets of
                    // NumberOfOutputs return.
                    action(value);
                    return;
                }
                ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubIRegression<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
    }
}
