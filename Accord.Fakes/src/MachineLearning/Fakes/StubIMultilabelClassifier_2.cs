/*
 * A test double for IMultilabelClassifier<TInput, TClasses> that a test configures by assigning
 * its public delegate fields. Every interface member follows the same path. If an InstanceObserver
 * is present, it is told which member was entered and with what arguments. Then the matching
 * delegate field runs if it is set; otherwise the call goes to InstanceBehavior, keyed by the
 * member's name. The three int properties first call their AttachBackingField method, which can
 * replace both of a property's delegates with a shared held value that the behavior supplies.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Instances;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;

    /// <summary>Stub type of Accord.MachineLearning.IMultilabelClassifier`2 </summary>
    [DebuggerDisplay("Stub of IMultilabelClassifier`2")]
    [StubClassAttribute(typeof(IMultilabelClassifier<,>))]
    [DebuggerNonUserCode]
    public class StubIMultilabelClassifier<TInput, TClasses> : StubBase<IMultilabelClassifier<TInput, TClasses>>, IMultilabelClassifier<TInput, TClasses>
    {
        /// <summary>Attaches delegates to emulate IClassifier.NumberOfClasses as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
            IStubBehavior behavior = this.InstanceBehavior;
            int testValue;
            // Both delegates must still be null, so a getter or setter the test assigned itself is
            // never overwritten. If TryGetValue finds no value, both stay null and the property
            // falls through to InstanceBehavior. Once attached, the delegates are non-null, so
            // later calls skip this block.
            if (this.NumberOfClassesSetInt32 == null && this.NumberOfClassesGet == null && behavior.TryGetValue(this, out testValue))
            {
                // The getter and setter come from one holder, so they act as a single backing
                // field. For example, if the behavior supplies 3, a get returns 3; after a set of
                // 5, the next get returns 5.
                StubValueHolder<int> stubValue = new StubValueHolder<int>(testValue);
                this.NumberOfClassesGet = stubValue.GetGetter();
                this.NumberOfClassesSetInt32 = stubValue.GetSetter();
            }
        }
        /// <summary>Sets the stub of IClassifier.get_NumberOfClasses()</summary>
        public FakesDelegates.Func<int> NumberOfClassesGet;
        /// <summary>Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)</summary>
        public FakesDelegates.Action<int> NumberOfClassesSetInt32;

        /// <summary>Gets the number of classes handled by the model.</summary>
        int IClassifier.NumberOfClasses
        {
            get
            {
                // Runs on every get, so a value the behavior starts to supply after the stub was
                // built is still picked up on the first access that follows.
                AttachBackingFieldToNumberOfClasses();

                IStubObserver observer = this.InstanceObserver;
                if (observer != null)
                {
                    // BindProperty yields a delegate for the interface getter so the observer can
                    // record which accessor was entered; the true argument selects the getter.
                    FakesDelegates.Func<int> dummy = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
                    // The getter records no arguments, unlike the setter, which also passes the
                    // value.
                    observer.Enter(typeof(IClassifier), dummy);
                }

                // The delegate is read into a local once, so the null check and the call use the
                // same delegate.
                FakesDelegates.Func<int> func = this.NumberOfClassesGet;
                if (func != null)
                {
                    return func();
                }

                // Reached only when no getter is assigned and none was attached; the result then
                // depends entirely on how InstanceBehavior answers for this member name.
                return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set
            {
                // Attaching happens before the setter delegate is read, so a set made before any
                // get still writes into the held value when the behavior supplies one.
                AttachBackingFieldToNumberOfClasses();

                IStubObserver observer = this.InstanceObserver;
                if (observer != null)
                {
                    // Here the false argument selects the setter accessor, and the incoming value
                    // is passed to the observer below.
                    FakesDelegates.Action<int> dummy = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
                    observer.Enter(typeof(IClassifier), dummy, value);
                }

                FakesDelegates.Action<int> func = this.NumberOfClassesSetInt32;
                if (func != null)
                {
                    func(value);
                    // This return skips the behavior fallback, so a set reaches either the
                    // delegate or InstanceBehavior, never both.
                    return;
                }

                // VoidResult lets InstanceBehavior decide what an unconfigured set does.
                this.InstanceBehavior.VoidResult<StubIMultilabelClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }

        /// <summary>Attaches delegates to emulate ITransform.NumberOfInputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            IStubBehavior behavior = this.InstanceBehavior;
            int testValue;
            // Same rule as for NumberOfClasses: attach only when neither NumberOfInputs delegate
            // was assigned and the behavior has a value.
            if (this.NumberOfInputsSetInt32 == null && this.NumberOfInputsGet == null && behavior.TryGetValue(this, out testValue))
            {
                StubValueHolder<int> stubValue = new StubValueHolder<int>(testValue);
                this.NumberOfInputsGet = stubValue.GetGetter();
                this.NumberOfInputsSetInt32 = stubValue.GetSetter();
            }
        }
        /// <summary>Sets the stub of ITransform.get_NumberOfInputs()</summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfInputs(Int32 value)</summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;

        /// <summary>Gets the number of inputs handled by this model.</summary>
        int ITransform.NumberOfInputs
        {
            get
            {
                // Each property has its own holder, so NumberOfInputs never shares a value with
                // NumberOfClasses or NumberOfOutputs.
                AttachBackingFieldToNumberOfInputs();

                IStubObserver observer = this.InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Func<int> dummy = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), dummy);
                }

                FakesDelegates.Func<int> func = this.NumberOfInputsGet;
                if (func != null)
                {
                    return func();
                }

                // The member name passed to Result names ITransform, the interface that declares
                // NumberOfInputs.
                return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                AttachBackingFieldToNumberOfInputs();

                IStubObserver observer = this.InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Action<int> dummy = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), dummy, value);
                }

                FakesDelegates.Action<int> func = this.NumberOfInputsSetInt32;
                if (func != null)
                {
                    func(value);
                    return;
                }

                // Without a setter delegate or an attached holder, the value is handed to the
                // behavior and not stored on the stub.
                this.InstanceBehavior.VoidResult<StubIMultilabelClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }

        /// <summary>Attaches delegates to emulate ITransform.NumberOfOutputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            IStubBehavior behavior = this.InstanceBehavior;
            int testValue;
            // Same attach rule, applied to the NumberOfOutputs pair.
            if (this.NumberOfOutputsSetInt32 == null && this.NumberOfOutputsGet == null && behavior.TryGetValue(this, out testValue))
            {
                StubValueHolder<int> stubValue = new StubValueHolder<int>(testValue);
                this.NumberOfOutputsGet = stubValue.GetGetter();
                this.NumberOfOutputsSetInt32 = stubValue.GetSetter();
            }
        }
        /// <summary>Sets the stub of ITransform.get_NumberOfOutputs()</summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)</summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;

        /// <summary>Gets the number of outputs produced by this model.</summary>
        int ITransform.NumberOfOutputs
        {
            get
            {
                // As with the other properties, reading NumberOfOutputs may first attach the held
                // value.
                AttachBackingFieldToNumberOfOutputs();

                IStubObserver observer = this.InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Func<int> dummy = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), dummy);
                }

                FakesDelegates.Func<int> func = this.NumberOfOutputsGet;
                if (func != null)
                {
                    return func();
                }

                // Fallback for NumberOfOutputs when neither a test delegate nor a held value
                // exists.
                return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                AttachBackingFieldToNumberOfOutputs();

                IStubObserver observer = this.InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Action<int> dummy = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), dummy, value);
                }

                FakesDelegates.Action<int> func = this.NumberOfOutputsSetInt32;
                if (func != null)
                {
                    func(value);
                    return;
                }

                // Fallback for a NumberOfOutputs set with no setter delegate.
                this.InstanceBehavior.VoidResult<StubIMultilabelClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }

        /// <summary>Sets the stub of IClassifier.Decide(TInput[] input)</summary>
        TClasses[] IClassifier<TInput, TClasses>.Decide(TInput[] input)
        {
            IStubObserver observer = this.InstanceObserver;
            if (observer != null)
            {
                // The method group is bound to this very interface method, so the observer
                // receives the entered member itself. Invoking dummyFunc would run this method
                // again.
                FakesDelegates.Func<TInput[], TClasses[]> dummyFunc = ((IClassifier<TInput, TClasses>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, TClasses>), dummyFunc, input);
            }

            // DecideT0Array serves only the array overload; the single-input overload reads
            // DecideT0 instead.
            FakesDelegates.Func<TInput[], TClasses[]> func = this.DecideT0Array;
            if (func != null)
            {
                return func(input);
            }

            // All three IClassifier Decide overloads pass this same name string, so
            // InstanceBehavior cannot tell them apart by name.
            return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        /// <summary>Sets the stub of IClassifier.Decide(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], TClasses[]> DecideT0Array;

        /// <summary>Sets the stub of IClassifier.Decide(TInput[] input, TClasses[] result)</summary>
        TClasses[] IClassifier<TInput, TClasses>.Decide(TInput[] input, TClasses[] result)
        {
            IStubObserver observer = this.InstanceObserver;
            if (observer != null)
            {
                // The cast to IClassifier, together with the delegate's two-array signature,
                // selects this overload from among the Decide methods.
                FakesDelegates.Func<TInput[], TClasses[], TClasses[]> dummyFunc = ((IClassifier<TInput, TClasses>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, TClasses>), dummyFunc, input, result);
            }

            // Both arguments go to the delegate unchanged, so whether result is filled or replaced
            // is up to the test's delegate.
            FakesDelegates.Func<TInput[], TClasses[], TClasses[]> func = this.DecideT0ArrayT1Array;
            if (func != null)
            {
                return func(input, result);
            }

            // Without DecideT0ArrayT1Array, the returned array comes from InstanceBehavior, and
            // the result argument is not used.
            return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        /// <summary>Sets the stub of IClassifier.Decide(TInput[] input, TClasses[] result)</summary>
        public FakesDelegates.Func<TInput[], TClasses[], TClasses[]> DecideT0ArrayT1Array;

        /// <summary>Sets the stub of IClassifier.Decide(TInput input)</summary>
        TClasses IClassifier<TInput, TClasses>.Decide(TInput input)
        {
            IStubObserver observer = this.InstanceObserver;
            if (observer != null)
            {
                // The Func<TInput, TClasses> signature selects the single-input Decide, the same
                // signature that TransformT0 uses for Transform.
                FakesDelegates.Func<TInput, TClasses> dummyFunc = ((IClassifier<TInput, TClasses>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, TClasses>), dummyFunc, input);
            }

            FakesDelegates.Func<TInput, TClasses> func = this.DecideT0;
            if (func != null)
            {
                return func(input);
            }

            // Fallback for a single input, returning one TClasses value, not an array.
            return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        /// <summary>Sets the stub of IClassifier.Decide(TInput input)</summary>
        public FakesDelegates.Func<TInput, TClasses> DecideT0;

        /// <summary>Sets the stub of IMultilabelClassifier.Decide(TInput input, TClasses result)</summary>
        TClasses IMultilabelClassifier<TInput, TClasses>.Decide(TInput input, TClasses result)
        {
            IStubObserver observer = this.InstanceObserver;
            if (observer != null)
            {
                // This Decide is declared on IMultilabelClassifier itself, so the observer is
                // given that interface type and not IClassifier.
                FakesDelegates.Func<TInput, TClasses, TClasses> dummyFunc = ((IMultilabelClassifier<TInput, TClasses>)this).Decide;
                observer.Enter(typeof(IMultilabelClassifier<TInput, TClasses>), dummyFunc, input, result);
            }

            // DecideT0T1 receives both input and result as given.
            FakesDelegates.Func<TInput, TClasses, TClasses> func = this.DecideT0T1;
            if (func != null)
            {
                return func(input, result);
            }

            // This name string names IMultilabelClassifier, unlike the IClassifier Decide
            // overloads above.
            return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,!1>.Decide");
        }
        /// <summary>Sets the stub of IMultilabelClassifier.Decide(TInput input, TClasses result)</summary>
        public FakesDelegates.Func<TInput, TClasses, TClasses> DecideT0T1;

        /// <summary>Sets the stub of ICovariantTransform.Transform(TInput[] input)</summary>
        TClasses[] ICovariantTransform<TInput, TClasses>.Transform(TInput[] input)
        {
            IStubObserver observer = this.InstanceObserver;
            if (observer != null)
            {
                // Transform uses delegate fields separate from the ones Decide uses, so setting
                // DecideT0Array has no effect on Transform, and TransformT0Array has none on
                // Decide.
                FakesDelegates.Func<TInput[], TClasses[]> dummyFunc = ((ICovariantTransform<TInput, TClasses>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, TClasses>), dummyFunc, input);
            }

            FakesDelegates.Func<TInput[], TClasses[]> func = this.TransformT0Array;
            if (func != null)
            {
                return func(input);
            }

            // The fallback is keyed by the ICovariantTransform name, shared with the single-input
            // Transform below.
            return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        /// <summary>Sets the stub of ICovariantTransform.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], TClasses[]> TransformT0Array;

        /// <summary>Sets the stub of ICovariantTransform.Transform(TInput input)</summary>
        TClasses ICovariantTransform<TInput, TClasses>.Transform(TInput input)
        {
            IStubObserver observer = this.InstanceObserver;
            if (observer != null)
            {
                // The single-input Transform, selected by the Func<TInput, TClasses> signature on
                // ICovariantTransform.
                FakesDelegates.Func<TInput, TClasses> dummyFunc = ((ICovariantTransform<TInput, TClasses>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, TClasses>), dummyFunc, input);
            }

            FakesDelegates.Func<TInput, TClasses> func = this.TransformT0;
            if (func != null)
            {
                // Returns whatever TransformT0 produces for one input.
                return func(input);
            }

            return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        /// <summary>Sets the stub of ICovariantTransform.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, TClasses> TransformT0;

        /// <summary>Sets the stub of ITransform.Transform(TInput[] input, TClasses[] result)</summary>
        TClasses[] ITransform<TInput, TClasses>.Transform(TInput[] input, TClasses[] result)
        {
            IStubObserver observer = this.InstanceObserver;
            if (observer != null)
            {
                // The two-argument Transform is declared on ITransform, not ICovariantTransform,
                // so the observer and the fallback name use ITransform.
                FakesDelegates.Func<TInput[], TClasses[], TClasses[]> dummyFunc = ((ITransform<TInput, TClasses>)this).Transform;
                observer.Enter(typeof(ITransform<TInput, TClasses>), dummyFunc, input, result);
            }

            FakesDelegates.Func<TInput[], TClasses[], TClasses[]> func = this.TransformT0ArrayT1Array;
            if (func != null)
            {
                // Input and result are passed through unchanged to the test's delegate.
                return func(input, result);
            }

            // Fallback for the two-argument Transform when TransformT0ArrayT1Array is null.
            return this.InstanceBehavior.Result<StubIMultilabelClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }
        /// <summary>Sets the stub of ITransform.Transform(TInput[] input, TClasses[] result)</summary>
        public FakesDelegates.Func<TInput[], TClasses[], TClasses[]> TransformT0ArrayT1Array;
    }
}
