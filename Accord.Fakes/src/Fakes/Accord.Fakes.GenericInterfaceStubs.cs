/*
 * Provides test doubles for two generic library interfaces, a feature extractor and a range, built
 * on the Fakes stub runtime. Every interface member is implemented explicitly and dispatches in
 * the same order: it reports the call to the instance observer when one is attached, then invokes
 * the matching public delegate field when a test has assigned it, and otherwise defers to the
 * instance behavior under a fixed member-name string. Property accessors first try to attach a
 * shared backing value from the behavior, so that a getter and setter pair can act like a real
 * field. Tests configure a stub by assigning the delegate fields, or through the behavior and
 * observer that StubBase exposes.
 */
namespace Accord.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Collections.Generic;

    #region Stubs

    /// <summary>
    ///     Stub type of Accord.IFeatureExtractor`2
    /// </summary>
    [StubClass(typeof (global::Accord.IFeatureExtractor<, >))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of IFeatureExtractor`2")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubIFeatureExtractor<TPoint, TInput> :
        StubBase<global::Accord.IFeatureExtractor<TPoint, TInput>>,
        global::Accord.IFeatureExtractor<TPoint, TInput>
    {
        #region NumberOfInputs

        /// <summary>
        ///     AttachBackingField to NumberOfInputs
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // The behavior is read fresh on every call, so changing InstanceBehavior between
            // accesses changes whether a backing value can be attached.
            var stub = ((IStub) this).InstanceBehavior;
            // Attachment happens only while both delegates are still null and the behavior
            // supplies a starting value. A delegate the test assigned is therefore never
            // overwritten. Once both fields are filled, later calls skip this block, so attachment
            // happens at most once. If a test sets only one of the two delegates, nothing is
            // attached and the other accessor keeps falling back to the behavior.
            if (this.NumberOfInputsSetInt32 == null && this.NumberOfInputsGet == null && stub.TryGetValue(this, out int val))
            {
                // One holder backs both delegates, so a value written through the setter is what
                // the getter later returns. For example, a behavior offering 3 makes the first
                // read return 3; after setting 8, reads return 8.
                var fieldValueHolder = new StubValueHolder<int>(val);
                // Getter and setter are taken from the same holder instance; two separate holders
                // would let reads and writes drift apart.
                this.NumberOfInputsGet = fieldValueHolder.GetGetter();
                this.NumberOfInputsSetInt32 = fieldValueHolder.GetSetter();
            }
        }

        /// <summary>
        ///     Sets the stub of ITransform.NumberOfInputs()
        /// </summary>
        int global::Accord.MachineLearning.ITransform.NumberOfInputs {
            // Explicit implementation: this accessor is only reachable through an ITransform-typed
            // reference, not through the stub's own type.
            get {
                // Attaching before dispatch means even the very first read can be served by the
                // backing value rather than by the behavior.
                this.AttachBackingFieldToNumberOfInputs();
                // The observer is optional; when it is null the call goes unrecorded and only the
                // dispatch below runs.
                var stub = ((IStubObservable) this).InstanceObserver;
                // BindProperty builds a delegate for the property getter (the true argument
                // selects get), and the observer receives it with no arguments because a getter
                // takes none.
                if (stub != null)
                    stub.Enter(typeof (global::Accord.MachineLearning.ITransform),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Func<int>), this,
                            typeof (global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof (int)));
                // A test-assigned or attached getter wins; otherwise the behavior produces the
                // result for the named accessor, so what an unconfigured stub returns depends
                // entirely on the configured behavior.
                return this.NumberOfInputsGet != null
                    ? this.NumberOfInputsGet()
                    : ((IStub) this).InstanceBehavior.Result<StubIFeatureExtractor<TPoint, TInput>, int>(this,
                        "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            // The setter mirrors the getter: attach, notify, then dispatch.
            set {
                // Attaching here as well means a write made before any read still lands in the
                // shared holder.
                this.AttachBackingFieldToNumberOfInputs();
                // When an observer is attached, it receives the incoming value along with the
                // setter delegate.
                var stub = ((IStubObservable) this).InstanceObserver;
                if (stub != null)
                    stub.Enter(typeof (global::Accord.MachineLearning.ITransform),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Action<int>), this,
                            typeof (global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof (int)),
                        value);
                // Without a setter delegate, the write is handed to the behavior as a void call
                // and the value is not stored by the stub.
                if (this.NumberOfInputsSetInt32 != null)
                    this.NumberOfInputsSetInt32(value);
                else
                    ((IStub) this).InstanceBehavior.VoidResult<StubIFeatureExtractor<TPoint, TInput>>(this,
                        "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }

        /// <summary>
        ///     Sets the stub of ITransform.NumberOfInputs()
        /// </summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;

        /// <summary>
        ///     Sets the stub of ITransform.NumberOfInputs()
        /// </summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;

        #endregion

        #region NumberOfOutputs

        /// <summary>
        ///     AttachBackingField to NumberOfOutputs
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // The same attach rule as for NumberOfInputs, kept separately so the two counts never
            // share a holder.
            var stub = ((IStub) this).InstanceBehavior;
            // Skipped whenever a test has already assigned either output-count delegate.
            if (this.NumberOfOutputsSetInt32 == null && this.NumberOfOutputsGet == null && stub.TryGetValue(this, out int val))
            {
                // One holder backs both delegates, so a write through the setter changes what the
                // getter returns.
                var fieldValueHolder = new StubValueHolder<int>(val);
                this.NumberOfOutputsGet = fieldValueHolder.GetGetter();
                this.NumberOfOutputsSetInt32 = fieldValueHolder.GetSetter();
            }
        }

        /// <summary>
        ///     Sets the stub of ITransform.NumberOfOutputs()
        /// </summary>
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                // Attachment runs before the observer so the recorded call and the returned value
                // see the same state.
                this.AttachBackingFieldToNumberOfOutputs();
                var stub = ((IStubObservable) this).InstanceObserver;
                // The observer gets a getter delegate for NumberOfOutputs and no arguments.
                if (stub != null)
                    stub.Enter(typeof (global::Accord.MachineLearning.ITransform),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Func<int>), this,
                            typeof (global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true,
                            typeof (int)));
                // Falls back to the behavior under the get_NumberOfOutputs name when no getter is
                // present.
                return this.NumberOfOutputsGet != null
                    ? this.NumberOfOutputsGet()
                    : ((IStub) this).InstanceBehavior.Result<StubIFeatureExtractor<TPoint, TInput>, int>(this,
                        "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set {
                // Attach first, so a write before any read still reaches the shared holder.
                this.AttachBackingFieldToNumberOfOutputs();
                var stub = ((IStubObservable) this).InstanceObserver;
                // The observer gets a setter delegate plus the value being assigned.
                if (stub != null)
                    stub.Enter(typeof (global::Accord.MachineLearning.ITransform),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Action<int>), this,
                            typeof (global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof (int)),
                        value);
                // A missing setter delegate turns the write into a behavior void call, and nothing
                // is stored.
                if (this.NumberOfOutputsSetInt32 != null)
                    this.NumberOfOutputsSetInt32(value);
                else
                    ((IStub) this).InstanceBehavior.VoidResult<StubIFeatureExtractor<TPoint, TInput>>(this,
                        "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }

        /// <summary>
        ///     Sets the stub of ITransform.NumberOfOutputs()
        /// </summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;

        /// <summary>
        ///     Sets the stub of ITransform.NumberOfOutputs()
        /// </summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;

        #endregion

        #region Clone

        /// <summary>
        ///     Sets the stub of ICloneable.Clone()
        /// </summary>
        object global::System.ICloneable.Clone()
        {
            // Clone takes no arguments, so only the method delegate is reported.
            var stub = ((IStubObservable) this).InstanceObserver;
            // The cast to ICloneable is needed because, inside the class, the name Clone refers to
            // the public delegate field; the cast selects the explicitly implemented method
            // instead.
            if (stub != null)
                stub.Enter(typeof (global::System.ICloneable),
                    (global::System.Delegate) new FakesDelegates.Func<object>(((global::System.ICloneable) this).Clone));
            // This Clone is the delegate field, not a recursive call. If it is unset, the behavior
            // supplies the object returned.
            return this.Clone != null
                ? this.Clone()
                : ((IStub) this).InstanceBehavior.Result<StubIFeatureExtractor<TPoint, TInput>, object>(this,
                    "System.ICloneable.Clone");
        }

        /// <summary>
        ///     Sets the stub of ICloneable.Clone()
        /// </summary>
        public FakesDelegates.Func<object> Clone;

        #endregion

        #region Dispose

        /// <summary>
        ///     Sets the stub of IDisposable.Dispose()
        /// </summary>
        void global::System.IDisposable.Dispose()
        {
            // Dispose follows the same pattern with no return value.
            var stub = ((IStubObservable) this).InstanceObserver;
            // As with Clone, the cast reaches the interface method rather than the same-named
            // Action field.
            if (stub != null)
                stub.Enter(typeof (global::System.IDisposable),
                    (global::System.Delegate) new FakesDelegates.Action(((global::System.IDisposable) this).Dispose));
            // If no delegate is assigned, disposal is forwarded to the behavior as a void call.
            // The stub itself keeps no disposed state, so repeated calls repeat the same dispatch.
            if (this.Dispose != null)
                this.Dispose();
            else
                ((IStub) this).InstanceBehavior.VoidResult<StubIFeatureExtractor<TPoint, TInput>>(this,
                    "System.IDisposable.Dispose");
        }

        /// <summary>
        ///     Sets the stub of IDisposable.Dispose()
        /// </summary>
        public FakesDelegates.Action Dispose;

        #endregion

        #region Transform

        /// <summary>
        ///     Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        /// </summary>
        IEnumerable<TPoint>[] global::Accord.MachineLearning.ICovariantTransform<TInput, IEnumerable<TPoint>>.Transform(
            TInput[] input)
        {
            // This overload handles a whole batch and returns one sequence per input element.
            var stub = ((IStubObservable) this).InstanceObserver;
            // The observer receives a delegate to this array overload, built through the cast
            // because the method is explicit, along with the input array as passed.
            if (stub != null)
                stub.Enter(
                    typeof (global::Accord.MachineLearning.ICovariantTransform<TInput, IEnumerable<TPoint>>),
                    (global::System.Delegate)
                    new FakesDelegates.Func<TInput[], IEnumerable<TPoint>[]>(
                        ((global::Accord.MachineLearning.ICovariantTransform<TInput, IEnumerable<TPoint>>)
                            this).Transform), input);
            // The array is passed to the delegate unchanged, null included. Both Transform
            // overloads give the behavior the same name string and differ only in the result type
            // requested.
            return this.TransformT1Array != null
                ? this.TransformT1Array(input)
                : ((IStub) this).InstanceBehavior
                .Result<StubIFeatureExtractor<TPoint, TInput>, IEnumerable<TPoint>[]>(this,
                    "Accord.MachineLearning.ICovariantTransform`2<!1,System.Collections.Generic.IEnumerable`1<!0>>.Transform");
        }

        /// <summary>
        ///     Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], IEnumerable<TPoint>[]> TransformT1Array;

        /// <summary>
        ///     Sets the stub of ICovariantTransform`2.Transform(TInput input)
        /// </summary>
        IEnumerable<TPoint> global::Accord.MachineLearning.ICovariantTransform<TInput, IEnumerable<TPoint>>.Transform(
            TInput input)
        {
            // Single-item overload: one input gives one sequence of points.
            var stub = ((IStubObservable) this).InstanceObserver;
            // The same observer pattern as the array overload, but bound to the single-input
            // signature.
            if (stub != null)
                stub.Enter(
                    typeof (global::Accord.MachineLearning.ICovariantTransform<TInput, IEnumerable<TPoint>>),
                    (global::System.Delegate)
                    new FakesDelegates.Func<TInput, IEnumerable<TPoint>>(
                        ((global::Accord.MachineLearning.ICovariantTransform<TInput, IEnumerable<TPoint>>)
                            this).Transform), input);
            // TransformT1 serves single inputs and TransformT1Array serves arrays; setting one
            // does not affect the other. A test that wants both paths answered must assign both
            // fields.
            return this.TransformT1 != null
                ? this.TransformT1(input)
                : ((IStub) this).InstanceBehavior
                .Result<StubIFeatureExtractor<TPoint, TInput>, IEnumerable<TPoint>>(this,
                    "Accord.MachineLearning.ICovariantTransform`2<!1,System.Collections.Generic.IEnumerable`1<!0>>.Transform");
        }

        /// <summary>
        ///     Sets the stub of ICovariantTransform`2.Transform(TInput input)
        /// </summary>
        public FakesDelegates.Func<TInput, IEnumerable<TPoint>> TransformT1;

        #endregion
    }

    /// <summary>
    ///     Stub type of Accord.IRange`1
    /// </summary>
    [StubClass(typeof (global::Accord.IRange<>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of IRange`1")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubIRange<T> : StubBase<global::Accord.IRange<T>>, global::Accord.IRange<T>, global::System.IFormattable
    {
        #region Max

        /// <summary>
        ///     AttachBackingField to Max
        /// </summary>
        public void AttachBackingFieldToMax()
        {
            // The same lazy-attach scheme as for the counts, here typed by the range element T.
            var stub = ((IStub) this).InstanceBehavior;
            // The Max value is attached only when neither Max delegate is set and the behavior can
            // supply a starting T.
            if (this.MaxSetT0 == null && this.MaxGet == null && stub.TryGetValue(this, out T val))
            {
                // One holder of T shared by the Max getter and setter; Min uses its own holder, so
                // the two bounds are stored independently.
                var fieldValueHolder = new StubValueHolder<T>(val);
                this.MaxGet = fieldValueHolder.GetGetter();
                this.MaxSetT0 = fieldValueHolder.GetSetter();
            }
        }

        /// <summary>
        ///     Sets the stub of IRange`1.Max()
        /// </summary>
        T global::Accord.IRange<T>.Max {
            get {
                // Attach before the observer and dispatch, as in the other getters.
                this.AttachBackingFieldToMax();
                var stub = ((IStubObservable) this).InstanceObserver;
                // The observer gets a getter delegate for Max.
                if (stub != null)
                    stub.Enter(typeof (global::Accord.IRange<T>),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Func<T>), this, typeof (global::Accord.IRange<T>), "Max", true,
                            typeof (T)));
                // Returns the delegate's or holder's value. The stub does not compare it with Min,
                // so a test can configure Max below Min.
                return this.MaxGet != null
                    ? this.MaxGet()
                    : ((IStub) this).InstanceBehavior.Result<StubIRange<T>, T>(this,
                        "Accord.IRange`1<!0>.get_Max");
            }
            set {
                // Attaching on write as well lets a value set before any read be kept.
                this.AttachBackingFieldToMax();
                var stub = ((IStubObservable) this).InstanceObserver;
                // The observer gets the Max setter delegate and the new value.
                if (stub != null)
                    stub.Enter(typeof (global::Accord.IRange<T>),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Action<T>), this, typeof (global::Accord.IRange<T>), "Max", false,
                            typeof (T)), value);
                // A missing setter delegate sends the write to the behavior, and the value is not
                // stored.
                if (this.MaxSetT0 != null)
                    this.MaxSetT0(value);
                else
                    ((IStub) this).InstanceBehavior.VoidResult<StubIRange<T>>(this,
                        "Accord.IRange`1<!0>.set_Max");
            }
        }

        /// <summary>
        ///     Sets the stub of IRange`1.Max()
        /// </summary>
        public FakesDelegates.Func<T> MaxGet;

        /// <summary>
        ///     Sets the stub of IRange`1.Max()
        /// </summary>
        public FakesDelegates.Action<T> MaxSetT0;

        #endregion

        #region Min

        /// <summary>
        ///     AttachBackingField to Min
        /// </summary>
        public void AttachBackingFieldToMin()
        {
            // Min uses the same attach rule as Max, with its own pair of delegate fields.
            var stub = ((IStub) this).InstanceBehavior;
            // Skipped once either Min delegate has been assigned by the test.
            if (this.MinSetT0 == null && this.MinGet == null && stub.TryGetValue(this, out T val))
            {
                // A separate holder from Max, so changing one bound never moves the other.
                var fieldValueHolder = new StubValueHolder<T>(val);
                this.MinGet = fieldValueHolder.GetGetter();
                this.MinSetT0 = fieldValueHolder.GetSetter();
            }
        }

        /// <summary>
        ///     Sets the stub of IRange`1.Min()
        /// </summary>
        T global::Accord.IRange<T>.Min {
            get {
                // Attach first so the first read can use the behavior's starting value.
                this.AttachBackingFieldToMin();
                var stub = ((IStubObservable) this).InstanceObserver;
                // The observer gets a getter delegate for Min.
                if (stub != null)
                    stub.Enter(typeof (global::Accord.IRange<T>),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Func<T>), this, typeof (global::Accord.IRange<T>), "Min", true,
                            typeof (T)));
                // Falls back to the behavior under the get_Min name.
                return this.MinGet != null
                    ? this.MinGet()
                    : ((IStub) this).InstanceBehavior.Result<StubIRange<T>, T>(this,
                        "Accord.IRange`1<!0>.get_Min");
            }
            set {
                // Setter path: attach, notify, then dispatch.
                this.AttachBackingFieldToMin();
                var stub = ((IStubObservable) this).InstanceObserver;
                // The observer gets the Min setter delegate and the assigned value.
                if (stub != null)
                    stub.Enter(typeof (global::Accord.IRange<T>),
                        (global::System.Delegate)
                        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(
                            typeof (FakesDelegates.Action<T>), this, typeof (global::Accord.IRange<T>), "Min", false,
                            typeof (T)), value);
                // Without a setter delegate, the write becomes a behavior void call.
                if (this.MinSetT0 != null)
                    this.MinSetT0(value);
                else
                    ((IStub) this).InstanceBehavior.VoidResult<StubIRange<T>>(this,
                        "Accord.IRange`1<!0>.set_Min");
            }
        }

        /// <summary>
        ///     Sets the stub of IRange`1.Min()
        /// </summary>
        public FakesDelegates.Func<T> MinGet;

        /// <summary>
        ///     Sets the stub of IRange`1.Min()
        /// </summary>
        public FakesDelegates.Action<T> MinSetT0;

        #endregion

        #region ToString

        /// <summary>
        ///     Sets the stub of IFormattable.ToString(String format, IFormatProvider formatProvider)
        /// </summary>
        string global::System.IFormattable.ToString(string format, global::System.IFormatProvider formatProvider)
        {
            // Only the two-argument IFormattable overload is stubbed here. The parameterless
            // ToString inherited from object is not routed through this dispatch.
            var stub = ((IStubObservable) this).InstanceObserver;
            // The cast selects the interface method, because ToString on the stub would otherwise
            // resolve to the object override.
            if (stub != null)
                stub.Enter(typeof (global::System.IFormattable),
                    (global::System.Delegate)
                    new FakesDelegates.Func<string, global::System.IFormatProvider, string>(
                        ((global::System.IFormattable) this).ToString), format, formatProvider);
            // Both format and provider, either of which may be null, go to the delegate unchanged.
            // Without a delegate, the behavior supplies the string.
            return this.ToStringStringIFormatProvider != null
                ? this.ToStringStringIFormatProvider(format, formatProvider)
                : ((IStub) this).InstanceBehavior.Result<StubIRange<T>, string>(this,
                    "System.IFormattable.ToString");
        }

        /// <summary>
        ///     Sets the stub of IFormattable.ToString(String format, IFormatProvider formatProvider)
        /// </summary>
        public FakesDelegates.Func<string, global::System.IFormatProvider, string> ToStringStringIFormatProvider;

        #endregion
    }

    #endregion
}
