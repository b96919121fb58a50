/*
 * Stands in for an IMultipleTransform<TInput, TOutput> in tests by letting each interface member
 * be replaced with a delegate held in a public field. Each explicit Transform overload and each
 * accessor of the two Int32 properties reports the call to the InstanceObserver when one is set.
 * It then runs the matching field's delegate, and only when that field is null does it defer to
 * the stub's InstanceBehavior under a member name. The property accessors first run an attach step
 * which, when neither of that property's delegates is set and the behavior supplies a value,
 * installs a getter and setter sharing one captured Int32.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMultipleTransform`2</summary>
    [StubClass(typeof(IMultipleTransform<,>))]
    [DebuggerDisplay("Stub of IMultipleTransform`2")]
    [DebuggerNonUserCode()]
    public class StubIMultipleTransform<TInput, TOutput> : StubBase<IMultipleTransform<TInput, TOutput>>, IMultipleTransform<TInput, TOutput>, ITransform<TInput, TOutput>, ICovariantTransform<TInput, TOutput>, ITransform
    {
        /// <summary>
        /// Gets or sets the stub method for <c>TOutput ICovariantTransform&lt;TInput,TOutput&gt;.Transform(TInput input)</c>.
        /// </summary>
        public FakesDelegates.Func<TInput, TOutput> TransformT0;
        
        /// <summary>Implements <c>TOutput ICovariantTransform&lt;TInput,TOutput&gt;.Transform(TInput input)</c>.</summary>
        TOutput ICovariantTransform<TInput, TOutput>.Transform(TInput input)
        {
            // Read once, so the null check and the Enter call use the same observer.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // The target type Func<TInput, TOutput> binds the single-input Transform, the only
                // overload here that takes one TInput.
                FakesDelegates.Func<TInput, TOutput> thisTransform = ((ICovariantTransform<TInput, TOutput>)this).Transform;
                stubObserver.Enter(typeof(ICovariantTransform<TInput, TOutput>), thisTransform, input);
            }
            // The field is copied to a local first, so the delegate that passed the null test is
            // the one invoked even if the field is reassigned in between.
            FakesDelegates.Func<TInput, TOutput> transformT0;
            transformT0 = this.TransformT0;
            if (transformT0 != default(FakesDelegates.Func<TInput, TOutput>)) {
                return transformT0(input);
            }
            // The behavior receives the member name that the batch covariant overload also uses,
            // so the name alone does not separate the two.
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleTransform<TInput, TOutput>, TOutput>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[] ICovariantTransform&lt;TInput,TOutput&gt;.Transform(TInput[] input)</c>.</summary>
        public FakesDelegates.Func<TInput[], TOutput[]> TransformT0Array;
        
        /// <summary>Implements <c>TOutput[] ICovariantTransform&lt;TInput,TOutput&gt;.Transform(TInput[] input)</c>.</summary>
        TOutput[] ICovariantTransform<TInput, TOutput>.Transform(TInput[] input)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // Func<TInput[], TOutput[]> picks the one-argument batch overload out of the three
                // batch Transform overloads.
                FakesDelegates.Func<TInput[], TOutput[]> thisTransform = ((ICovariantTransform<TInput, TOutput>)this).Transform;
                stubObserver.Enter(typeof(ICovariantTransform<TInput, TOutput>), thisTransform, input);
            }
            FakesDelegates.Func<TInput[], TOutput[]> transformT0Array;
            transformT0Array = this.TransformT0Array;
            if (transformT0Array != default(FakesDelegates.Func<TInput[], TOutput[]>)) {
                // For example, a TransformT0Array that maps a three-element input to a
                // three-element output makes each call return exactly what the delegate builds.
                return transformT0Array(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleTransform<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[] IMultipleTransform&lt;TInput,TOutput&gt;.Transform(TInput[] input, TOutput result)</c>.</summary>
        public FakesDelegates.Func<TInput[], TOutput, TOutput[]> TransformT0ArrayT1;
        
        /// <summary>Implements <c>TOutput[] IMultipleTransform&lt;TInput,TOutput&gt;.Transform(TInput[] input, TOutput result)</c>.</summary>
        TOutput[] IMultipleTransform<TInput, TOutput>.Transform(TInput[] input, TOutput result)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // The result parameter here is a single TOutput, not an array, and the
                // three-parameter Func type is what selects this overload.
                FakesDelegates.Func<TInput[], TOutput, TOutput[]> thisTransform = ((IMultipleTransform<TInput, TOutput>)this).Transform;
                // The observer is entered under IMultipleTransform, which distinguishes this
                // overload from the covariant and ITransform ones.
                stubObserver.Enter(typeof(IMultipleTransform<TInput, TOutput>), thisTransform, input, result);
            }
            FakesDelegates.Func<TInput[], TOutput, TOutput[]> transformT0ArrayT1;
            transformT0ArrayT1 = this.TransformT0ArrayT1;
            if (transformT0ArrayT1 != default(FakesDelegates.Func<TInput[], TOutput, TOutput[]>)) {
                // The single result value is passed straight through, and the returned array is
                // whatever the delegate returns.
                return transformT0ArrayT1(input, result);
            }
            // Only this overload falls back under the IMultipleTransform`2 name.
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleTransform<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.IMultipleTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[] ITransform&lt;TInput,TOutput&gt;.Transform(TInput[] input, TOutput[] result)</c>.</summary>
        public FakesDelegates.Func<TInput[], TOutput[], TOutput[]> TransformT0ArrayT1Array;
        
        /// <summary>Implements <c>TOutput[] ITransform&lt;TInput,TOutput&gt;.Transform(TInput[] input, TOutput[] result)</c>.</summary>
        TOutput[] ITransform<TInput, TOutput>.Transform(TInput[] input, TOutput[] result)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // The TOutput[] result parameter and the ITransform interface type set this
                // overload apart from the IMultipleTransform one above.
                FakesDelegates.Func<TInput[], TOutput[], TOutput[]> thisTransform = ((ITransform<TInput, TOutput>)this).Transform;
                stubObserver.Enter(typeof(ITransform<TInput, TOutput>), thisTransform, input, result);
            }
            FakesDelegates.Func<TInput[], TOutput[], TOutput[]> transformT0ArrayT1Array;
            transformT0ArrayT1Array = this.TransformT0ArrayT1Array;
            if (transformT0ArrayT1Array != default(FakesDelegates.Func<TInput[], TOutput[], TOutput[]>)) {
                // The delegate decides whether to fill the given result array or return another
                // one.
                return transformT0ArrayT1Array(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleTransform<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.Fakes.StubIMultipleTransform`2.NumberOfInputs" /> as a field
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // Called from every NumberOfInputs accessor; once both delegates are set, it does
            // nothing on later calls.
            IStubBehavior instanceBehavior = ((IStub)this).InstanceBehavior;
            Int32 backingBehaviorValue0;
            // TryGetValue is consulted only when both delegates are null, so setting either one
            // yourself leaves the other accessor on the behavior.
            if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && instanceBehavior.TryGetValue(this, out backingBehaviorValue0))
            {
                // Both delegates close over the same local, so a set followed by a get returns the
                // value just written, e.g. a set of 4 then a get gives 4.
                FakesDelegates.Action<Int32> setValue = delegate(Int32 value)
                {
                    backingBehaviorValue0 = value;
                };
                FakesDelegates.Func<Int32> getValue = delegate
                {
                    return backingBehaviorValue0;
                };
                
                // Assigning both fields makes the null test above fail from now on, so the
                // captured value is never replaced by a fresh one.
                NumberOfInputsGet = getValue;
                NumberOfInputsSetInt32 = setValue;
            }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.Fakes.StubIMultipleTransform`2.NumberOfOutputs" /> as a field
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // Keeps its own captured local, independent of the NumberOfInputs one.
            IStubBehavior instanceBehavior = ((IStub)this).InstanceBehavior;
            Int32 backingBehaviorValue0;
            // Only an entirely unconfigured NumberOfOutputs, with a behavior that supplies a
            // value, gets a backing field.
            if (NumberOfOutputsSetInt32 == null && NumberOfOutputsGet == null && instanceBehavior.TryGetValue(this, out backingBehaviorValue0))
            {
                FakesDelegates.Action<Int32> setValue = delegate(Int32 value)
                {
                    backingBehaviorValue0 = value;
                };
                FakesDelegates.Func<Int32> getValue = delegate
                {
                    return backingBehaviorValue0;
                };
                
                NumberOfOutputsGet = getValue;
                NumberOfOutputsSetInt32 = setValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the stub method for the getter of <c>Int32 ITransform.NumberOfInputs</c>.
        /// </summary>
        public FakesDelegates.Func<Int32> NumberOfInputsGet;
        
        /// <summary>
        /// Gets or sets the stub method for the setter of <c>Int32 ITransform.NumberOfInputs</c>.
        /// </summary>
        public FakesDelegates.Action<Int32> NumberOfInputsSetInt32;
        
        /// <summary>
        /// Implements <c>Int32 ITransform.NumberOfInputs { get; set; }</c>.
        /// </summary>
        Int32 ITransform.NumberOfInputs
        {
            get
            {
                // Attaching first lets the very first read come from the captured value rather
                // than from the behavior.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    // BindProperty builds the getter delegate for the observer, since accessors
                    // cannot be taken as method groups; true means get.
                    FakesDelegates.Func<Int32> thisGet = (FakesDelegates.Func<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<Int32>), this, typeof(ITransform), "NumberOfInputs", true, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisGet);
                }
                FakesDelegates.Func<Int32> numberOfInputsGet;
                numberOfInputsGet = this.NumberOfInputsGet;
                if (numberOfInputsGet != default(FakesDelegates.Func<Int32>)) {
                    return numberOfInputsGet();
                }
                // Reached only when neither the test nor the attach step installed a getter.
                return ((IStub)this).InstanceBehavior.Result<StubIMultipleTransform<TInput, TOutput>, Int32>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                // A set before any get also triggers the attach, so the written value is kept.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    // false binds the setter, and the new value goes to Enter as the argument.
                    FakesDelegates.Action<Int32> thisSet = (FakesDelegates.Action<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<Int32>), this, typeof(ITransform), "NumberOfInputs", false, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisSet, value);
                }
                // No setter delegate means the behavior's VoidResult handles the set.
                FakesDelegates.Action<Int32> numberOfInputsSetInt32 = this.NumberOfInputsSetInt32;
                if (numberOfInputsSetInt32 != default(FakesDelegates.Action<Int32>)) {
                    numberOfInputsSetInt32(value);
                } else {
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMultipleTransform<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
                }
            }
        }
        
        /// <summary>Gets or sets the stub method for the getter of <c>Int32 ITransform.NumberOfOutputs</c>.</summary>
        public FakesDelegates.Func<Int32> NumberOfOutputsGet;
        
        /// <summary>
        /// Gets or sets the stub method for the setter of <c>Int32 ITransform.NumberOfOutputs</c>.
        /// </summary>
        public FakesDelegates.Action<Int32> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Implements <c>Int32 ITransform.NumberOfOutputs { get; set; }</c>.
        /// </summary>
        Int32 ITransform.NumberOfOutputs
        {
            get
            {
                // Same ordering as NumberOfInputs: attach, then report, then delegate or behavior.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    // The true argument selects the NumberOfOutputs getter for the observer.
                    FakesDelegates.Func<Int32> thisGet = (FakesDelegates.Func<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<Int32>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisGet);
                }
                FakesDelegates.Func<Int32> numberOfOutputsGet;
                numberOfOutputsGet = this.NumberOfOutputsGet;
                if (numberOfOutputsGet != default(FakesDelegates.Func<Int32>)) {
                    return numberOfOutputsGet();
                }
                // Fallback when NumberOfOutputsGet is still null after the attach attempt.
                return ((IStub)this).InstanceBehavior.Result<StubIMultipleTransform<TInput, TOutput>, Int32>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                // Attaches on set too, so a first set is kept for later gets.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    FakesDelegates.Action<Int32> thisSet = (FakesDelegates.Action<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<Int32>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisSet, value);
                }
                // An attached or user-supplied setter stores the value; otherwise the behavior
                // decides.
                FakesDelegates.Action<Int32> numberOfOutputsSetInt32 = this.NumberOfOutputsSetInt32;
                if (numberOfOutputsSetInt32 != default(FakesDelegates.Action<Int32>)) {
                    numberOfOutputsSetInt32(value);
                } else {
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMultipleTransform<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
                }
            }
        }
    }
}
