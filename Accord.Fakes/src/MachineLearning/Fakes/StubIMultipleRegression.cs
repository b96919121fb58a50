/*
 * Provides a Microsoft Fakes stub for the single-type-parameter multiple regression interface,
 * implementing both its `double` and `float` forms. Every `Transform` and `Regress` overload
 * follows the same three steps. It reports the call to an attached observer, invokes its own
 * delegate field if the test has set one, and otherwise returns what the instance behavior gives
 * for that member's key. The two integer size properties work the same way. Before each access,
 * though, they may attach a value holder, so that set and get share one value when the behavior
 * can supply a starting number.
 */
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using FakesDelegates = Microsoft.QualityTools.Testing.Fakes.FakesDelegates;

namespace Accord.MachineLearning.Fakes
{
    [StubClass(typeof(IMultipleRegression<>))]
    [System.Diagnostics.DebuggerDisplay("Stub of IMultipleRegression`1")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class StubIMultipleRegression<TInput> : StubBase<IMultipleRegression<TInput>>, IMultipleRegression<TInput>, IMultipleRegression<TInput, double>, IRegression<TInput, double[]>, ITransform<TInput, double[]>, ICovariantTransform<TInput, double[]>, ITransform, IMultipleRegression<TInput, float>, IRegression<TInput, float[]>, ITransform<TInput, float[]>, ICovariantTransform<TInput, float[]>
    {
        /// <summary>
        /// Getter and setter delegates for the input count; a test can set either one, or leave
        /// both null so `AttachBackingFieldToNumberOfInputs` can wire them to a shared holder.
        /// </summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        /// <summary>
        /// Each `Regress` and `Transform` overload has its own field, so setting a `Regress`
        /// handler has no effect on the matching `Transform` call and vice versa.
        /// </summary>
        public FakesDelegates.Func<TInput, double[]> RegressT0;
        /// <summary>
        /// Fields whose names carry the `01` suffix, or name `Single`, serve the `float` overloads;
        /// the others serve the `double` ones.
        /// </summary>
        public FakesDelegates.Func<TInput, float[]> RegressT001;
        public FakesDelegates.Func<TInput[], double[][]> RegressT0Array;
        public FakesDelegates.Func<TInput[], float[][]> RegressT0Array01;
        /// <summary>
        /// The overloads that take a `result` buffer hand it to the handler unchanged; whether the
        /// buffer is filled or a new array returned is up to the handler.
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> RegressT0ArrayDoubleArrayArray;
        public FakesDelegates.Func<TInput[], float[][], float[][]> RegressT0ArraySingleArrayArray;
        /// <summary>
        /// Single-input `Transform` handler for the `double` form, used only through the covariant
        /// transform interface.
        /// </summary>
        public FakesDelegates.Func<TInput, double[]> TransformT0;
        public FakesDelegates.Func<TInput, float[]> TransformT001;
        public FakesDelegates.Func<TInput[], double[][]> TransformT0Array;
        public FakesDelegates.Func<TInput[], float[][]> TransformT0Array01;
        /// <summary>
        /// Handlers for the `ITransform` overloads that take an output buffer, as opposed to the
        /// covariant-interface overloads above.
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> TransformT0ArrayDoubleArrayArray;
        public FakesDelegates.Func<TInput[], float[][], float[][]> TransformT0ArraySingleArrayArray;

        /// <summary>
        /// No setup is done here; all handler fields start null, so every member falls back to the
        /// instance behavior until a test assigns a delegate.
        /// </summary>
        public StubIMultipleRegression()
        {
        }

        /// <summary>
        /// Reached only through `ICovariantTransform&lt;TInput, double[]&gt;`, which exposes the
        /// batch form without an output buffer.
        /// </summary>
        double[][] ICovariantTransform<TInput, double[]>.Transform(TInput[] input)
        {
            // The observer is notified before the handler runs, so the call is logged even when
            // the handler throws or the behavior produces the result.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], double[][]>(((ICovariantTransform<TInput, double[]>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), call, input);
            }
            // The field is read once into a local, so a concurrent reset to null between the check
            // and the call cannot cause a null invocation.
            var handler = TransformT0Array;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            // With no handler, the behavior decides the result for this key; the single-input
            // overload uses the same key string, so both share this fallback.
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }

        /// <summary>
        /// Single-item counterpart of the method above, routed to `TransformT0`.
        /// </summary>
        double[] ICovariantTransform<TInput, double[]>.Transform(TInput input)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput, double[]>(((ICovariantTransform<TInput, double[]>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), call, input);
            }
            var handler = TransformT0;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }

        /// <summary>
        /// The `float` batch transform, routed to `TransformT0Array01` and keyed with
        /// `System.Single[]` so its fallback is distinct from the `double` form.
        /// </summary>
        float[][] ICovariantTransform<TInput, float[]>.Transform(TInput[] input)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], float[][]>(((ICovariantTransform<TInput, float[]>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, float[]>), call, input);
            }
            var handler = TransformT0Array01;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, float[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Single[]>.Transform");
        }

        float[] ICovariantTransform<TInput, float[]>.Transform(TInput input)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput, float[]>(((ICovariantTransform<TInput, float[]>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, float[]>), call, input);
            }
            var handler = TransformT001;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, float[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Single[]>.Transform");
        }

        /// <summary>
        /// `Regress` overloads mirror the `Transform` ones but use their own handler fields and
        /// behavior keys under `IRegression`.
        /// </summary>
        double[][] IRegression<TInput, double[]>.Regress(TInput[] input)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], double[][]>(((IRegression<TInput, double[]>)this).Regress);
                observer.Enter(typeof(IRegression<TInput, double[]>), call, input);
            }
            var handler = RegressT0Array;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, double[][]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Double[]>.Regress");
        }

        double[] IRegression<TInput, double[]>.Regress(TInput input)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput, double[]>(((IRegression<TInput, double[]>)this).Regress);
                observer.Enter(typeof(IRegression<TInput, double[]>), call, input);
            }
            var handler = RegressT0;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, double[]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Double[]>.Regress");
        }

        /// <summary>
        /// The `result` buffer is passed to both the observer and the handler, so a recorded call
        /// includes the buffer the caller supplied.
        /// </summary>
        double[][] IRegression<TInput, double[]>.Regress(TInput[] input, double[][] result)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IRegression<TInput, double[]>)this).Regress);
                observer.Enter(typeof(IRegression<TInput, double[]>), call, input, result);
            }
            var handler = RegressT0ArrayDoubleArrayArray;
            if (handler != null)
            {
                return handler.Invoke(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, double[][]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Double[]>.Regress");
        }

        /// <summary>
        /// Single-input `float` regression, handled by `RegressT001`.
        /// </summary>
        float[] IRegression<TInput, float[]>.Regress(TInput input)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput, float[]>(((IRegression<TInput, float[]>)this).Regress);
                observer.Enter(typeof(IRegression<TInput, float[]>), call, input);
            }
            var handler = RegressT001;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, float[]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Single[]>.Regress");
        }

        float[][] IRegression<TInput, float[]>.Regress(TInput[] input)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], float[][]>(((IRegression<TInput, float[]>)this).Regress);
                observer.Enter(typeof(IRegression<TInput, float[]>), call, input);
            }
            var handler = RegressT0Array01;
            if (handler != null)
            {
                return handler.Invoke(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, float[][]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Single[]>.Regress");
        }

        /// <summary>
        /// Buffered `float` regression; the returned array is whatever the handler or behavior
        /// gives, which need not be the `result` passed in.
        /// </summary>
        float[][] IRegression<TInput, float[]>.Regress(TInput[] input, float[][] result)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], float[][], float[][]>(((IRegression<TInput, float[]>)this).Regress);
                observer.Enter(typeof(IRegression<TInput, float[]>), call, input, result);
            }
            var handler = RegressT0ArraySingleArrayArray;
            if (handler != null)
            {
                return handler.Invoke(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, float[][]>(this, "Accord.MachineLearning.IRegression`2<!0,System.Single[]>.Regress");
        }

        /// <summary>
        /// Buffered transform declared on `ITransform` for `double` outputs, handled by
        /// `TransformT0ArrayDoubleArrayArray`.
        /// </summary>
        double[][] ITransform<TInput, double[]>.Transform(TInput[] input, double[][] result)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], double[][], double[][]>(((ITransform<TInput, double[]>)this).Transform);
                observer.Enter(typeof(ITransform<TInput, double[]>), call, input, result);
            }
            var handler = TransformT0ArrayDoubleArrayArray;
            if (handler != null)
            {
                return handler.Invoke(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
        }

        /// <summary>
        /// `float` counterpart of the buffered transform, handled by
        /// `TransformT0ArraySingleArrayArray`.
        /// </summary>
        float[][] ITransform<TInput, float[]>.Transform(TInput[] input, float[][] result)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.Func<TInput[], float[][], float[][]>(((ITransform<TInput, float[]>)this).Transform);
                observer.Enter(typeof(ITransform<TInput, float[]>), call, input, result);
            }
            var handler = TransformT0ArraySingleArrayArray;
            if (handler != null)
            {
                return handler.Invoke(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, float[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Single[]>.Transform");
        }

        /// <summary>
        /// Gives the input count field-like behavior when the test has set neither delegate. If the
        /// behavior yields a starting value, the getter and setter are bound to one holder, so a
        /// later set is seen by the next get.
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int initialValue;
            // The holder is attached only when both delegates are null, so a test that sets just
            // `NumberOfInputsGet = () => 3` keeps getting 3 and its setter still falls to the
            // behavior. Once attached, both fields are non-null, so later calls skip this step.
            if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && behavior.TryGetValue<int>(this, out initialValue))
            {
                // Getter and setter come from the same holder, which is what ties a set value to
                // the following get.
                var holder = new StubValueHolder<int>(initialValue);
                NumberOfInputsGet = holder.GetGetter();
                NumberOfInputsSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Same rule as for inputs, applied to the output count and its two delegate fields.
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int initialValue;
            if (NumberOfOutputsSetInt32 == null && NumberOfOutputsGet == null && behavior.TryGetValue<int>(this, out initialValue))
            {
                var holder = new StubValueHolder<int>(initialValue);
                NumberOfOutputsGet = holder.GetGetter();
                NumberOfOutputsSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Declared on the non-generic `ITransform`, so it is one property shared by the `double`
        /// and `float` interface forms.
        /// </summary>
        int ITransform.NumberOfInputs
        {
            get
            {
                // The attach step runs before the observer and handler, so even the first get can
                // already use the holder's value.
                AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // Properties have no method group to pass, so a delegate bound to the getter
                    // (`true` selects get) is built for the observer instead.
                    var call = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), call);
                }
                var handler = NumberOfInputsGet;
                if (handler != null)
                {
                    return handler.Invoke();
                }
                // Reached only when no getter delegate exists, including when the behavior could
                // not supply a starting value for the holder.
                return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            // The setter also attaches first, so a value set before any get goes into the holder
            // and is returned by the next get.
            set
            {
                AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var call = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), call, value);
                }
                // With a setter delegate, the value goes only to it; without one, the behavior's
                // void result applies and the value is not kept.
                var handler = NumberOfInputsSetInt32;
                if (handler != null)
                {
                    handler.Invoke(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMultipleRegression<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }

        /// <summary>
        /// Output count property, handled exactly like `NumberOfInputs` with its own holder and
        /// fields.
        /// </summary>
        int ITransform.NumberOfOutputs
        {
            get
            {
                // Attaching here means the getter may read a value from the output holder set up
                // on this first access.
                AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var call = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), call);
                }
                var handler = NumberOfOutputsGet;
                if (handler != null)
                {
                    return handler.Invoke();
                }
                return ((IStub)this).InstanceBehavior.Result<StubIMultipleRegression<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            // `false` in the bound property call below selects the setter for the observer's
            // delegate, matching the input setter.
            set
            {
                AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var call = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), call, value);
                }
                // As with inputs, a set with no setter delegate and no holder is handed to the
                // behavior and not stored.
                var handler = NumberOfOutputsSetInt32;
                if (handler != null)
                {
                    handler.Invoke(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMultipleRegression<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
    }
}
