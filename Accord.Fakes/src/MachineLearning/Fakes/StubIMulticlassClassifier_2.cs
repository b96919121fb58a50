/*
 * Provides a test double for the two-parameter multiclass classifier interface, where every
 * interface member is implemented explicitly and resolves its result in the same way. Each call
 * first reports itself to the instance observer when one is present. It then invokes the matching
 * public delegate field if a test has assigned one, and otherwise passes the call to the instance
 * behavior along with a member name. The three integer properties first run their
 * AttachBackingField method, which can wire a shared value holder into both their getter and
 * setter delegates. The parameterless constructor leaves every delegate field null, so a test
 * assigns fields before the code under test calls through the interface.
 */
using System;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Accord.MachineLearning.Fakes
{
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassClassifier`2</summary>
    [StubClass(typeof(IMulticlassClassifier<,>))]
    [System.Diagnostics.DebuggerDisplay("Stub of IMulticlassClassifier`2")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class StubIMulticlassClassifier<TInput, TClasses> : StubBase<IMulticlassClassifier<TInput, TClasses>>, IMulticlassClassifier<TInput, TClasses>
    {
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> DecideT0;
        /// <summary>
        /// Explicit implementation, so it is reachable only through an IClassifier reference; a
        /// test controls it by assigning DecideT0 rather than by calling it on the concrete stub.
        /// </summary>
        TClasses Accord.MachineLearning.IClassifier<TInput,TClasses>.Decide(TInput input)
        {
            // The observer is read on every call rather than cached, so attaching or removing one
            // during a test takes effect on the next call.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Decide has three overloads; converting the interface-cast method group to this
                // Func type selects the single-input overload, so the observer receives a delegate
                // for exactly the member being recorded.
                FakesDelegates.Func<TInput, TClasses> stub = ((Accord.MachineLearning.IClassifier<TInput,TClasses>)this).Decide;
                // The call is reported with the interface type and argument before any result is
                // produced, so the observer sees it even when the delegate or behavior then
                // throws.
                observer.Enter(typeof(IClassifier<TInput, TClasses>), stub, input);
            }
            // The field is copied to a local once, so the null check and the invocation use the
            // same delegate even if the field is reassigned in between.
            FakesDelegates.Func<TInput, TClasses> callback = this.DecideT0;
            if (callback != null)
            {
                // A delegate set by the test takes precedence over the instance behavior, and its
                // return value is passed back unchanged; for example, a delegate returning 2 for
                // any input makes Decide return 2.
                return callback(input);
            }
            // Reached only when DecideT0 is null; the instance behavior decides the outcome from
            // this stub and the member name, and all three Decide overloads pass this same name
            // string.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> DecideT0Array;
        /// <summary>
        /// Batch overload following the same observer, delegate, behavior order, but driven by
        /// DecideT0Array; the array goes to the delegate as given, with no length or null checks
        /// here.
        /// </summary>
        TClasses[] Accord.MachineLearning.IClassifier<TInput,TClasses>.Decide(TInput[] input)
        {
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The delegate type Func<TInput[], TClasses[]> selects the array overload from the
                // Decide method group.
                FakesDelegates.Func<TInput[], TClasses[]> stub = ((Accord.MachineLearning.IClassifier<TInput,TClasses>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, TClasses>), stub, input);
            }
            FakesDelegates.Func<TInput[], TClasses[]> callback = this.DecideT0Array;
            if (callback != null)
            {
                return callback(input);
            }
            // With DecideT0Array unset, the result comes from the instance behavior under the
            // shared Decide name.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, TClasses[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> DecideT0ArrayT1Array;
        /// <summary>
        /// Takes a caller-supplied result array, which the stub neither fills nor checks; both
        /// arrays are forwarded to DecideT0ArrayT1Array, and that delegate's return value becomes
        /// the result.
        /// </summary>
        TClasses[] Accord.MachineLearning.IClassifier<TInput,TClasses>.Decide(TInput[] input, TClasses[] result)
        {
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], TClasses[], TClasses[]> stub = ((Accord.MachineLearning.IClassifier<TInput,TClasses>)this).Decide;
                // Both arguments are reported to the observer in parameter order.
                observer.Enter(typeof(IClassifier<TInput, TClasses>), stub, input, result);
            }
            FakesDelegates.Func<TInput[], TClasses[], TClasses[]> callback = this.DecideT0ArrayT1Array;
            if (callback != null)
            {
                return callback(input, result);
            }
            // Same fallback name as the other two Decide overloads, so the behavior cannot tell
            // from the name which overload was called.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> TransformT0Array;
        /// <summary>
        /// Implements the single-array Transform of ICovariantTransform, separate from the
        /// two-argument ITransform Transform below; each has its own delegate field, so setting one
        /// leaves the other unset.
        /// </summary>
        TClasses[] Accord.MachineLearning.ICovariantTransform<TInput,TClasses>.Transform(TInput[] input)
        {
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Cast to ICovariantTransform, matching the interface this member implements, so
                // the bound delegate and the reported type agree.
                FakesDelegates.Func<TInput[], TClasses[]> stub = ((Accord.MachineLearning.ICovariantTransform<TInput,TClasses>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, TClasses>), stub, input);
            }
            FakesDelegates.Func<TInput[], TClasses[]> callback = this.TransformT0Array;
            if (callback != null)
            {
                return callback(input);
            }
            // Falls back under the ICovariantTransform member name rather than the Decide name, so
            // the behavior can tell Transform calls apart from Decide calls.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> TransformT0;
        /// <summary>
        /// Single-input Transform controlled by TransformT0; it is independent of DecideT0 even
        /// though both map one TInput to one TClasses, so stubbing one does not affect the other.
        /// </summary>
        TClasses Accord.MachineLearning.ICovariantTransform<TInput,TClasses>.Transform(TInput input)
        {
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput, TClasses> stub = ((Accord.MachineLearning.ICovariantTransform<TInput,TClasses>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, TClasses>), stub, input);
            }
            FakesDelegates.Func<TInput, TClasses> callback = this.TransformT0;
            if (callback != null)
            {
                return callback(input);
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, TClasses[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> TransformT0ArrayT1Array;
        /// <summary>
        /// Belongs to ITransform rather than ICovariantTransform, as the cast and the reported type
        /// below show; both arrays are forwarded to TransformT0ArrayT1Array.
        /// </summary>
        TClasses[] Accord.MachineLearning.ITransform<TInput,TClasses>.Transform(TInput[] input, TClasses[] result)
        {
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], TClasses[], TClasses[]> stub = ((Accord.MachineLearning.ITransform<TInput,TClasses>)this).Transform;
                observer.Enter(typeof(ITransform<TInput, TClasses>), stub, input, result);
            }
            FakesDelegates.Func<TInput[], TClasses[], TClasses[]> callback = this.TransformT0ArrayT1Array;
            if (callback != null)
            {
                // The caller's result array is passed through, and whatever array the delegate
                // returns is what the caller receives.
                return callback(input, result);
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Attaches a backing field to the property IClassifier.NumberOfClasses.</summary>
        /// <remarks>Only applies when neither delegate of the property is set.</remarks>
        #pragma warning disable 0693
        public void AttachBackingFieldToNumberOfClasses() {
            // Seeds the NumberOfClasses delegates from the instance behavior, so a test can use
            // the property as plain storage without writing any delegates.
            IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            int tempValue;
            // All three conditions must hold: if a test assigned either delegate, or the behavior
            // supplies no value, nothing changes and the property keeps its delegate or behavior
            // handling.
            if (this.NumberOfClassesSetInt32 == null &&
                this.NumberOfClassesGet == null &&
                behavior.TryGetValue(this, out tempValue))
            {
            // Example: if the behavior yields 3, the holder starts at 3; a later set of 5 through
            // the interface goes into the holder, and the next get returns 5, because both
            // delegates come from this one holder.
            StubValueHolder<int> value = new StubValueHolder<int>(tempValue);
            this.NumberOfClassesGet = value.GetGetter();
            // Once both fields are set, later calls find them non-null and leave this holder in
            // place, so the stored value survives repeated accesses.
            this.NumberOfClassesSetInt32 = value.GetSetter();
            }
        }
        #pragma warning restore 0693
        
        /// <summary>Sets the stub of IClassifier.get_NumberOfClasses()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;
        /// <summary>Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;
        /// <summary>
        /// Explicit IClassifier property; both accessors run the attach step first and then follow
        /// the same observer, delegate, behavior order as the methods.
        /// </summary>
        int Accord.MachineLearning.IClassifier.NumberOfClasses
        {
            get
            {
                // Runs first so that a behavior-supplied value is wired into NumberOfClassesGet
                // before that field is read below.
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // A property accessor has no method group to convert, so BindProperty builds a
                    // Func<int> for the getter (the true argument) to give to the observer.
                    FakesDelegates.Func<int> stub = (FakesDelegates.Func<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
                    observer.Enter(typeof(IClassifier), stub);
                }
                FakesDelegates.Func<int> callback = NumberOfClassesGet;
                if (callback != null)
                {
                    return callback();
                }
                // Reached only when no getter delegate exists even after the attach step, meaning
                // the test set none and the behavior supplied no value.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set
            {
                // The setter also attaches, so setting the property before ever reading it still
                // stores the value when the behavior provides one.
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // The false argument binds the setter instead of the getter; the new value is
                    // then reported to the observer alongside it.
                    FakesDelegates.Action<int> stub = (FakesDelegates.Action<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
                    observer.Enter(typeof(IClassifier), stub, value);
                }
                FakesDelegates.Action<int> callback = NumberOfClassesSetInt32;
                if (callback != null)
                {
                    callback(value);
                    // Returning here means a set handled by the delegate never also reaches
                    // VoidResult.
                    return;
                }
                else
                {
                    ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<StubIMulticlassClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
                }
            }
        }
        
        /// <summary>Attaches a backing field to the property ITransform.NumberOfInputs.</summary>
        /// <remarks>Only applies when neither delegate of the property is set.</remarks>
        #pragma warning disable 0693
        public void AttachBackingFieldToNumberOfInputs() {
            // Same attach logic as for NumberOfClasses, applied to NumberOfInputs through its own
            // pair of fields, so each property's storage is independent.
            IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            int tempValue;
            if (this.NumberOfInputsSetInt32 == null &&
                this.NumberOfInputsGet == null &&
                behavior.TryGetValue(this, out tempValue))
            {
            StubValueHolder<int> value = new StubValueHolder<int>(tempValue);
            this.NumberOfInputsGet = value.GetGetter();
            this.NumberOfInputsSetInt32 = value.GetSetter();
            }
        }
        #pragma warning restore 0693
        
        /// <summary>Sets the stub of ITransform.get_NumberOfInputs()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfInputs(Int32 value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        /// <summary>
        /// NumberOfInputs and NumberOfOutputs are reported under ITransform, while NumberOfClasses
        /// is reported under IClassifier.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs
        {
            get
            {
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // Binds the NumberOfInputs getter on ITransform; the interface type and name
                    // must match the property for the observer to receive the right accessor.
                    FakesDelegates.Func<int> stub = (FakesDelegates.Func<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), stub);
                }
                FakesDelegates.Func<int> callback = NumberOfInputsGet;
                if (callback != null)
                {
                    return callback();
                }
                // Fallback name for the getter; the setter below uses its own set_ name, so the
                // behavior can distinguish reads from writes.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Action<int> stub = (FakesDelegates.Action<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), stub, value);
                }
                FakesDelegates.Action<int> callback = NumberOfInputsSetInt32;
                if (callback != null)
                {
                    callback(value);
                    // Stops after the delegate so the behavior is not consulted for a handled
                    // write.
                    return;
                }
                else
                {
                    ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<StubIMulticlassClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
                }
            }
        }
        
        /// <summary>Attaches a backing field to the property ITransform.NumberOfOutputs.</summary>
        /// <remarks>Only applies when neither delegate of the property is set.</remarks>
        #pragma warning disable 0693
        public void AttachBackingFieldToNumberOfOutputs() {
            // Same attach rules for NumberOfOutputs; for example, if a test assigns
            // NumberOfOutputsGet but not the setter, the condition fails and setting the property
            // goes to the behavior.
            IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            int tempValue;
            if (this.NumberOfOutputsSetInt32 == null &&
                this.NumberOfOutputsGet == null &&
                behavior.TryGetValue(this, out tempValue))
            {
            StubValueHolder<int> value = new StubValueHolder<int>(tempValue);
            this.NumberOfOutputsGet = value.GetGetter();
            this.NumberOfOutputsSetInt32 = value.GetSetter();
            }
        }
        #pragma warning restore 0693
        
        /// <summary>Sets the stub of ITransform.get_NumberOfOutputs()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        /// <summary>
        /// Follows the same pattern as NumberOfInputs, with its own delegates and member names, so
        /// configuring inputs never changes outputs.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs
        {
            get
            {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Func<int> stub = (FakesDelegates.Func<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), stub);
                }
                FakesDelegates.Func<int> callback = NumberOfOutputsGet;
                if (callback != null)
                {
                    return callback();
                }
                // Reached when neither a test delegate nor a behavior-supplied holder provides the
                // getter.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Action<int> stub = (FakesDelegates.Action<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), stub, value);
                }
                FakesDelegates.Action<int> callback = NumberOfOutputsSetInt32;
                if (callback != null)
                {
                    callback(value);
                    // Returns before the behavior fallback, mirroring the other two property
                    // setters.
                    return;
                }
                else
                {
                    ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<StubIMulticlassClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
                }
            }
        }
        
        /// <summary>Initializes a new instance of the StubIMulticlassClassifier type</summary>
        public StubIMulticlassClassifier()
        {
        }
    }
}
