/*
 * Stands in for an IMultipleRegression<TInput, TOutput> in tests, where each regression or
 * transform output is a TOutput array and a batch output is a jagged array. Every explicit member
 * takes one path. It reports the call to the InstanceObserver when one is set, passing a delegate
 * bound to that member plus the arguments. It then runs the delegate in the matching public field,
 * and only when that field is null does it hand the call to the stub's InstanceBehavior under a
 * member name. The two Int32 properties also run an attach step on every get and set, which can
 * turn them into plain fields sharing one captured value.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMultipleRegression`2</summary>
    [StubClass(typeof(IMultipleRegression<,>))]
    [DebuggerDisplay("Stub of IMultipleRegression`2")]
    [DebuggerNonUserCode()]
    public class StubIMultipleRegression<TInput, TOutput> : StubBase<IMultipleRegression<TInput, TOutput>>, IMultipleRegression<TInput, TOutput>, IRegression<TInput, TOutput[]>, ITransform<TInput, TOutput[]>, ICovariantTransform<TInput, TOutput[]>, ITransform
    {
        /// <summary>Gets or sets the stub method for <c>TOutput[][] ICovariantTransform&lt;TInput,TOutput[]&gt;.Transform(TInput[] input)</c>.</summary>
        public FakesDelegates.Func<TInput[], TOutput[][]> TransformT0Array;
        
        /// <summary>Implements <c>TOutput[][] ICovariantTransform&lt;TInput,TOutput[]&gt;.Transform(TInput[] input)</c>.</summary>
        TOutput[][] ICovariantTransform<TInput, TOutput[]>.Transform(TInput[] input)
        {
            // The observer is read once into a local, so the null test and the Enter call see the
            // same instance.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // The target type Func<TInput[], TOutput[][]> makes the method group bind to the
                // batch Transform overload rather than the single-input one, and the observer
                // receives that bound delegate as the identity of the entered member.
                FakesDelegates.Func<TInput[], TOutput[][]> thisTransform = ((ICovariantTransform<TInput, TOutput[]>)this).Transform;
                stubObserver.Enter(typeof(ICovariantTransform<TInput, TOutput[]>), thisTransform, input);
            }
            // Copying the field into a local before the null test means a reassignment of the
            // field between the test and the call cannot lead to invoking a null delegate.
            FakesDelegates.Func<TInput[], TOutput[][]> transformT0;
            transformT0 = this.TransformT0Array;
            if (transformT0 != default(FakesDelegates.Func<TInput[], TOutput[][]>)) {
                return transformT0(input);
            }
            // With no delegate set, the result comes from the instance behavior; the single-input
            // Transform overload passes this same name string, so a behavior that looks only at
            // the name sees both overloads alike.
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, TOutput[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1[]>.Transform");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[] ICovariantTransform&lt;TInput,TOutput[]&gt;.Transform(TInput input)</c>.</summary>
        public FakesDelegates.Func<TInput, TOutput[]> TransformT0;
        
        /// <summary>Implements <c>TOutput[] ICovariantTransform&lt;TInput,TOutput[]&gt;.Transform(TInput input)</c>.</summary>
        TOutput[] ICovariantTransform<TInput, TOutput[]>.Transform(TInput input)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            // The observer is told before the delegate or behavior runs, so the call is recorded
            // even if either of them then throws.
            if (stubObserver != default(IStubObserver))
            {
                // Here the target type Func<TInput, TOutput[]> selects the single-sample overload,
                // so one input yields one output array.
                FakesDelegates.Func<TInput, TOutput[]> thisTransform = ((ICovariantTransform<TInput, TOutput[]>)this).Transform;
                stubObserver.Enter(typeof(ICovariantTransform<TInput, TOutput[]>), thisTransform, input);
            }
            FakesDelegates.Func<TInput, TOutput[]> transformT0;
            transformT0 = this.TransformT0;
            if (transformT0 != default(FakesDelegates.Func<TInput, TOutput[]>)) {
                // For example, a TransformT0 that returns a fixed two-element TOutput array makes
                // every single-sample Transform call yield that array, whatever the input.
                return transformT0(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1[]>.Transform");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[][] IRegression&lt;TInput,TOutput[]&gt;.Regress(TInput[] input)</c>.</summary>
        public FakesDelegates.Func<TInput[], TOutput[][]> RegressT0Array;
        
        /// <summary>Implements <c>TOutput[][] IRegression&lt;TInput,TOutput[]&gt;.Regress(TInput[] input)</c>.</summary>
        TOutput[][] IRegression<TInput, TOutput[]>.Regress(TInput[] input)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // Regress has two batch overloads; the one-parameter delegate type here and the
                // two-parameter type in the next method keep them apart.
                FakesDelegates.Func<TInput[], TOutput[][]> thisRegress = ((IRegression<TInput, TOutput[]>)this).Regress;
                stubObserver.Enter(typeof(IRegression<TInput, TOutput[]>), thisRegress, input);
            }
            FakesDelegates.Func<TInput[], TOutput[][]> regressT0Array;
            regressT0Array = this.RegressT0Array;
            if (regressT0Array != default(FakesDelegates.Func<TInput[], TOutput[][]>)) {
                return regressT0Array(input);
            }
            // Falls back to the behavior under the Regress name that the two-argument batch
            // overload also uses.
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, TOutput[][]>(this, "Accord.MachineLearning.IRegression`2<!0,!1[]>.Regress");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[][] IRegression&lt;TInput,TOutput[]&gt;.Regress(TInput[] input, TOutput[][] result)</c>.</summary>
        public FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]> RegressT0ArrayT1ArrayArray;
        
        /// <summary>Implements <c>TOutput[][] IRegression&lt;TInput,TOutput[]&gt;.Regress(TInput[] input, TOutput[][] result)</c>.</summary>
        TOutput[][] IRegression<TInput, TOutput[]>.Regress(TInput[] input, TOutput[][] result)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]> thisRegress = ((IRegression<TInput, TOutput[]>)this).Regress;
                // The observer gets both the input batch and the caller's result buffer, in
                // parameter order.
                stubObserver.Enter(typeof(IRegression<TInput, TOutput[]>), thisRegress, input, result);
            }
            FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]> regressT0ArrayT1ArrayArray;
            regressT0ArrayT1ArrayArray = this.RegressT0ArrayT1ArrayArray;
            if (regressT0ArrayT1ArrayArray != default(FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]>)) {
                // The result buffer reaches the delegate as passed; whether it is filled in place
                // or a different jagged array is returned is up to the delegate, since the stub
                // returns whatever the delegate returns.
                return regressT0ArrayT1ArrayArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, TOutput[][]>(this, "Accord.MachineLearning.IRegression`2<!0,!1[]>.Regress");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[] IRegression&lt;TInput,TOutput[]&gt;.Regress(TInput input)</c>.</summary>
        public FakesDelegates.Func<TInput, TOutput[]> RegressT0;
        
        /// <summary>Implements <c>TOutput[] IRegression&lt;TInput,TOutput[]&gt;.Regress(TInput input)</c>.</summary>
        TOutput[] IRegression<TInput, TOutput[]>.Regress(TInput input)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // The Func<TInput, TOutput[]> target type picks the single-input Regress, the only
                // Regress here that returns a flat TOutput array.
                FakesDelegates.Func<TInput, TOutput[]> thisRegress = ((IRegression<TInput, TOutput[]>)this).Regress;
                stubObserver.Enter(typeof(IRegression<TInput, TOutput[]>), thisRegress, input);
            }
            FakesDelegates.Func<TInput, TOutput[]> regressT0;
            regressT0 = this.RegressT0;
            if (regressT0 != default(FakesDelegates.Func<TInput, TOutput[]>)) {
                return regressT0(input);
            }
            // Without RegressT0, a single-sample Regress gets its TOutput[] from the behavior
            // under the shared Regress name.
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.IRegression`2<!0,!1[]>.Regress");
        }
        
        /// <summary>Gets or sets the stub method for <c>TOutput[][] ITransform&lt;TInput,TOutput[]&gt;.Transform(TInput[] input, TOutput[][] result)</c>.</summary>
        public FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]> TransformT0ArrayT1ArrayArray;
        
        /// <summary>Implements <c>TOutput[][] ITransform&lt;TInput,TOutput[]&gt;.Transform(TInput[] input, TOutput[][] result)</c>.</summary>
        TOutput[][] ITransform<TInput, TOutput[]>.Transform(TInput[] input, TOutput[][] result)
        {
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if (stubObserver != default(IStubObserver))
            {
                // This overload is reported under typeof(ITransform<TInput, TOutput[]>), not the
                // covariant interface, so the interface type passed to Enter sets it apart from
                // the other two Transform overloads.
                FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]> thisTransform = ((ITransform<TInput, TOutput[]>)this).Transform;
                stubObserver.Enter(typeof(ITransform<TInput, TOutput[]>), thisTransform, input, result);
            }
            FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]> transformT0ArrayT1ArrayArray;
            transformT0ArrayT1ArrayArray = this.TransformT0ArrayT1ArrayArray;
            if (transformT0ArrayT1ArrayArray != default(FakesDelegates.Func<TInput[], TOutput[][], TOutput[][]>)) {
                // As with the two-argument Regress, the result buffer is only forwarded, and the
                // delegate's return value is the call's result.
                return transformT0ArrayT1ArrayArray(input, result);
            }
            // Unlike the covariant Transform overloads, the fallback name names ITransform`2.
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, TOutput[][]>(this, "Accord.MachineLearning.ITransform`2<!0,!1[]>.Transform");
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.Fakes.StubIMultipleRegression`2.NumberOfInputs" /> as a field
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // Runs at the start of every NumberOfInputs get and set; after a successful attach
            // both delegates are non-null, so later calls skip the block and the captured value
            // persists.
            IStubBehavior instanceBehavior = ((IStub)this).InstanceBehavior;
            Int32 backingBehaviorValue0;
            // If a test has set either NumberOfInputsGet or NumberOfInputsSetInt32, nothing is
            // attached and the unset accessor keeps going to the behavior; TryGetValue is
            // evaluated only after both null checks pass, and for an unconfigured stub its result
            // decides.
            if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && instanceBehavior.TryGetValue(this, out backingBehaviorValue0))
            {
                // Both anonymous delegates capture this one local, which becomes shared storage
                // that outlives the call; e.g. if the behavior supplies v, gets return v until a
                // set of 5, after which every get returns 5.
                FakesDelegates.Action<Int32> setValue = delegate(Int32 value)
                {
                    backingBehaviorValue0 = value;
                };
                FakesDelegates.Func<Int32> getValue = delegate
                {
                    return backingBehaviorValue0;
                };
                
                // Getter and setter are installed together, so once attached they always read and
                // write the same captured value.
                NumberOfInputsGet = getValue;
                NumberOfInputsSetInt32 = setValue;
            }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.Fakes.StubIMultipleRegression`2.NumberOfOutputs" /> as a field
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // Same scheme as the NumberOfInputs attach, but with its own captured local, so the
            // two properties never share a stored value.
            IStubBehavior instanceBehavior = ((IStub)this).InstanceBehavior;
            Int32 backingBehaviorValue0;
            // A test that configures either NumberOfOutputs delegate itself disables this attach
            // entirely.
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
        
        /// <summary>Implements <c>Int32 ITransform.NumberOfInputs { get; set; }</c>.</summary>
        Int32 ITransform.NumberOfInputs
        {
            get
            {
                // The attach runs before the observer and delegate lookup, so the very first get
                // already reads through an attached getter instead of reaching the behavior.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    // A property accessor cannot be bound from a method group, so the getter
                    // delegate for the observer is built with StubRuntime.BindProperty; the true
                    // argument selects the get accessor.
                    FakesDelegates.Func<Int32> thisGet = (FakesDelegates.Func<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<Int32>), this, typeof(ITransform), "NumberOfInputs", true, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisGet);
                }
                FakesDelegates.Func<Int32> numberOfInputsGet;
                numberOfInputsGet = this.NumberOfInputsGet;
                if (numberOfInputsGet != default(FakesDelegates.Func<Int32>)) {
                    return numberOfInputsGet();
                }
                // Reached only when no getter delegate was set and no backing field was attached.
                return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, Int32>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                // Attaching on set too means that a set arriving before any get still lands in the
                // captured value.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    // false selects the set accessor, and the incoming value is passed to Enter as
                    // the call's argument.
                    FakesDelegates.Action<Int32> thisSet = (FakesDelegates.Action<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<Int32>), this, typeof(ITransform), "NumberOfInputs", false, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisSet, value);
                }
                // With no setter delegate, the behavior's VoidResult handles the call, since a
                // setter has no result to return.
                FakesDelegates.Action<Int32> numberOfInputsSetInt32 = this.NumberOfInputsSetInt32;
                if (numberOfInputsSetInt32 != default(FakesDelegates.Action<Int32>)) {
                    numberOfInputsSetInt32(value);
                } else {
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMultipleRegression<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
                }
            }
        }
        
        /// <summary>Gets or sets the stub method for the getter of <c>Int32 ITransform.NumberOfOutputs</c>.</summary>
        public FakesDelegates.Func<Int32> NumberOfOutputsGet;
        
        /// <summary>
        /// Gets or sets the stub method for the setter of <c>Int32 ITransform.NumberOfOutputs</c>.
        /// </summary>
        public FakesDelegates.Action<Int32> NumberOfOutputsSetInt32;
        
        /// <summary>Implements <c>Int32 ITransform.NumberOfOutputs { get; set; }</c>.</summary>
        Int32 ITransform.NumberOfOutputs
        {
            get
            {
                // As with NumberOfInputs, the attach comes first, so an unconfigured stub may
                // start behaving like a field on this very get.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    // The true argument binds the NumberOfOutputs getter for the observer.
                    FakesDelegates.Func<Int32> thisGet = (FakesDelegates.Func<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<Int32>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisGet);
                }
                FakesDelegates.Func<Int32> numberOfOutputsGet;
                numberOfOutputsGet = this.NumberOfOutputsGet;
                if (numberOfOutputsGet != default(FakesDelegates.Func<Int32>)) {
                    return numberOfOutputsGet();
                }
                // Used only when NumberOfOutputsGet is still null after the attach attempt.
                return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput, TOutput>, Int32>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                // A set before any get still attaches, so the value written here is what later
                // gets return.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if (stubObserver != default(IStubObserver))
                {
                    FakesDelegates.Action<Int32> thisSet = (FakesDelegates.Action<Int32>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<Int32>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(Int32));
                    stubObserver.Enter(typeof(ITransform), thisSet, value);
                }
                FakesDelegates.Action<Int32> numberOfOutputsSetInt32 = this.NumberOfOutputsSetInt32;
                // An attached or user-supplied setter takes the value; otherwise VoidResult on the
                // behavior decides what a set does.
                if (numberOfOutputsSetInt32 != default(FakesDelegates.Action<Int32>)) {
                    numberOfOutputsSetInt32(value);
                } else {
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMultipleRegression<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
                }
            }
        }
    }
}
