/*
 * Builds a configurable test double for IBinaryClassifier<TInput> and every classifier and
 * transform interface it inherits, so a test can replace any member with a delegate. Each member
 * is implemented explicitly and reads its own public delegate field: if set, the call goes to it;
 * if null, InstanceBehavior from StubBase decides, keyed by a member-name string. Before that,
 * each member reports itself to InstanceObserver when one is attached. The three integer
 * properties can gain a shared value holder through their AttachBackingField methods.
 * ToMulticlass<T> reads delegates registered through ToMulticlassOf1<T> instead of a field.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using System.ComponentModel.DataAnnotations;

    using Accord.MachineLearning;

    /// <summary>
    ///Stub <see cref="T:Accord.MachineLearning.IBinaryClassifier`1"/> of type IBinaryClassifier`1<TInput>
    ///</summary>
    [System.Diagnostics.DebuggerDisplay("Stub of IBinaryClassifier`1")]
    [System.Diagnostics.DebuggerNonUserCode]
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClass(typeof(IBinaryClassifier<>))]
    public class StubIBinaryClassifier<TInput> : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<IBinaryClassifier<TInput>>, IBinaryClassifier<TInput>, IMulticlassClassifier<TInput>, IMultilabelClassifier<TInput>, IMultilabelClassifier<TInput, int[]>, IClassifier<TInput, int[]>, IClassifier, ITransform<TInput, int[]>, ICovariantTransform<TInput, int[]>, ITransform, IMultilabelClassifier<TInput, bool[]>, IClassifier<TInput, bool[]>, ITransform<TInput, bool[]>, ICovariantTransform<TInput, bool[]>, IMultilabelClassifier<TInput, double[]>, IClassifier<TInput, double[]>, ITransform<TInput, double[]>, ICovariantTransform<TInput, double[]>, IMulticlassClassifier<TInput, int>, IClassifier<TInput, int>, ITransform<TInput, int>, ICovariantTransform<TInput, int>, IMulticlassClassifier<TInput, double>, IClassifier<TInput, double>, ITransform<TInput, double>, ICovariantTransform<TInput, double>, IClassifier<TInput, bool>, ITransform<TInput, bool>, ICovariantTransform<TInput, bool>
    {
        /// <summary>
        ///Sets the stub of IMulticlassClassifier`1.Decide(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT0;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> DecideT001;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> DecideT002;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> DecideT003;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT004;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> DecideT005;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool> DecideT006;

        /// <summary>
        ///Sets the stub of IMulticlassClassifier`1.Decide(TInput[] inputs)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> DecideT0Array01;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> DecideT0Array02;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> DecideT0Array03;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array04;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> DecideT0Array05;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[]> DecideT0Array06;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] input, bool[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[], bool[]> DecideT0ArrayBooleanArray;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs, bool[][] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> DecideT0ArrayBooleanArrayArray;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] input, double[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> DecideT0ArrayDoubleArray;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs, double[][] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> DecideT0ArrayDoubleArrayArray;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] input, int[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> DecideT0ArrayInt32Array;

        /// <summary>
        ///Sets the stub of IClassifier.Decide(TInput[] inputs, int[][] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> DecideT0ArrayInt32ArrayArray;

        /// <summary>
        ///Sets the stub of IMultilabelClassifier`1.Decide(TInput input, bool[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[], bool[]> DecideT0BooleanArray;

        /// <summary>
        ///Sets the stub of IMultilabelClassifier`1.Decide(TInput input, double[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> DecideT0DoubleArray;

        /// <summary>
        ///Sets the stub of IMultilabelClassifier`1.Decide(TInput input, int[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[], int[]> DecideT0Int32Array;

        /// <summary>
        ///Sets the stub of IClassifier.get_NumberOfClasses()
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;

        /// <summary>
        ///Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;

        /// <summary>
        ///Sets the stub of ITransform.get_NumberOfInputs()
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;

        /// <summary>
        ///Sets the stub of ITransform.set_NumberOfInputs(Int32 value)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;

        /// <summary>
        ///Sets the stub of ITransform.get_NumberOfOutputs()
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;

        /// <summary>
        ///Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;

        /// <summary>
        ///Sets the stub of IBinaryClassifier`1.ToMulticlass()
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassClassifier<TInput>> ToMulticlass;

        /// <summary>
        ///Sets the stub of IMulticlassClassifier`1.ToMultilabel()
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelClassifier<TInput>> ToMultilabel;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> TransformT0;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> TransformT001;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> TransformT002;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> TransformT003;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> TransformT004;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool> TransformT005;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> TransformT0Array;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> TransformT0Array01;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> TransformT0Array02;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> TransformT0Array03;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> TransformT0Array04;

        /// <summary>
        ///Sets the stub of ICovariantTransform`2.Transform(TInput[] input)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[]> TransformT0Array05;

        /// <summary>
        ///Sets the stub of ITransform`2.Transform(TInput[] input, bool[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[], bool[]> TransformT0ArrayBooleanArray;

        /// <summary>
        ///Sets the stub of ITransform`2.Transform(TInput[] input, bool[][] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> TransformT0ArrayBooleanArrayArray;

        /// <summary>
        ///Sets the stub of ITransform`2.Transform(TInput[] input, double[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> TransformT0ArrayDoubleArray;

        /// <summary>
        ///Sets the stub of ITransform`2.Transform(TInput[] input, double[][] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> TransformT0ArrayDoubleArrayArray;

        /// <summary>
        ///Sets the stub of ITransform`2.Transform(TInput[] input, int[] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> TransformT0ArrayInt32Array;

        /// <summary>
        ///Sets the stub of ITransform`2.Transform(TInput[] input, int[][] result)
        ///</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> TransformT0ArrayInt32ArrayArray;

        /// <summary>
        /// Stores the per-T delegates for the generic ToMulticlass&lt;T&gt;. A single field cannot
        /// hold a delegate for every possible T, so each registration goes into this map.
        /// ToMulticlassOf1&lt;T&gt; is the only code shown that writes it, and
        /// ToMulticlass&lt;T&gt; is the only code that reads it.
        /// </summary>
        private Microsoft.QualityTools.Testing.Fakes.Stubs.StubDelegateMap ___toMulticlassOf1s;

        /// <summary>
        /// Initializes a new instance of the <see cref="StubIBinaryClassifier&lt;TInput&gt;"/> class.
        ///</summary>
        public StubIBinaryClassifier()
        {
        }

        /// <summary>
        /// Non-generic conversion. Setting the public ToMulticlass field decides its result. The
        /// field and this method share a name without clashing because the method is an explicit
        /// interface implementation, so it is reachable only through an
        /// IBinaryClassifier&lt;TInput&gt; reference.
        /// </summary>
        IMulticlassClassifier<TInput> IBinaryClassifier<TInput>.ToMulticlass()
        {
            // The observer is fetched through IStubObservable rather than a field so that the
            // runtime's own observer slot is used. When no observer is attached this is null and
            // the call is not recorded.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                // Casting this to the interface makes the method group bind to this member and not
                // to the same-named public field. The observer therefore receives a delegate that
                // re-enters the stub, not the user's delegate.
                stubObserver.Enter(typeof(IBinaryClassifier<TInput>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassClassifier<TInput>>(((IBinaryClassifier<TInput>)this).ToMulticlass));
            }

            // Here this.ToMulticlass names the public field, since the interface method is
            // invisible without a cast. The delegate is copied into a local once so that the null
            // test and the call use the same value.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassClassifier<TInput>> func = this.ToMulticlass;
            if (func != null)
            {
                return func();
            }
            else
            {
                // Reached only when no delegate was assigned. The string identifies the member so
                // the configured behavior can report or resolve it. What is returned or thrown
                // depends entirely on that behavior.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, IMulticlassClassifier<TInput>>(this, "Accord.MachineLearning.IBinaryClassifier`1<!0>.ToMulticlass");
            }
        }

        /// <summary>
        /// Generic conversion. There is one result delegate per closed type argument. A delegate
        /// registered for one T is looked up separately from those for other T values, so
        /// configuring ToMulticlassOf1&lt;double&gt; does not answer a call to
        /// ToMulticlass&lt;int&gt;.
        /// </summary>
        IMulticlassClassifier<TInput, T> IBinaryClassifier<TInput>.ToMulticlass<T>()
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                // The observer gets a delegate bound to this closed generic method, so a recording
                // can tell which T was requested.
                stubObserver.Enter(typeof(IBinaryClassifier<TInput>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassClassifier<TInput, T>>(((IBinaryClassifier<TInput>)this).ToMulticlass<T>));
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassClassifier<TInput, T>> func;
            // The lookup is driven by the out variable's closed Func type for the current T. If
            // nothing was registered for that T, control goes to the fallback below, even if
            // delegates exist for other T values.
            if (this.___toMulticlassOf1s.TryGetValue(out func))
            {
                return func();
            }
            else
            {
                // The fallback key does not include T, so the behavior sees the same member name
                // for every type argument.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, IMulticlassClassifier<TInput, T>>(this, "Accord.MachineLearning.IBinaryClassifier`1<!0>.ToMulticlass");
            }
        }

        /// <summary>
        /// Batch boolean decision for IClassifier&lt;TInput, bool&gt;. It is answered only by
        /// DecideT0Array06. TransformT0Array05 has the same Func&lt;TInput[], bool[]&gt; shape but
        /// serves ICovariantTransform&lt;TInput, bool&gt;.Transform, so setting one does not
        /// configure the other.
        /// </summary>
        bool[] IClassifier<TInput, bool>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                // The input array is passed to the observer as the call's argument, alongside a
                // delegate that re-enters this member.
                stubObserver.Enter(typeof(IClassifier<TInput, bool>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[]>(((IClassifier<TInput, bool>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[]> func = this.DecideT0Array06;
            if (func != null)
            {
                // The delegate's return value goes straight to the caller. Its length is not
                // checked against input, so a delegate returning 2 answers for 3 inputs is passed
                // through unchanged.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean>.Decide");
            }
        }

        /// <summary>
        /// Boolean decision into a caller-supplied buffer. DecideT0ArrayBooleanArray receives both
        /// arrays and its return value is what the caller gets. The stub neither fills result nor
        /// returns it by itself, so a delegate that writes into result should also return it if
        /// callers expect the same array back.
        /// </summary>
        bool[] IClassifier<TInput, bool>.Decide(TInput[] input, bool[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                // Both arguments are reported so an observer can inspect the buffer the caller
                // passed.
                stubObserver.Enter(typeof(IClassifier<TInput, bool>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[], bool[]>(((IClassifier<TInput, bool>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[], bool[]> func = this.DecideT0ArrayBooleanArray;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                // The fallback receives no arguments, so result is left untouched when no delegate
                // is set.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean>.Decide");
            }
        }

        /// <summary>
        /// Single-input boolean decision, served by DecideT006. The matching
        /// ICovariantTransform&lt;TInput, bool&gt;.Transform reads TransformT005 instead. Across
        /// the two families the Transform suffix is one below the Decide suffix for the same output
        /// type.
        /// </summary>
        bool IClassifier<TInput, bool>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, bool>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool>(((IClassifier<TInput, bool>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool> func = this.DecideT006;
            if (func != null)
            {
                // The delegate's answer is returned as is, so a test can make this member disagree
                // with the int or double Decide overloads.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean>.Decide");
            }
        }

        /// <summary>
        /// Multilabel-style boolean vector for one input through IClassifier&lt;TInput, bool[]&gt;.
        /// It reads DecideT002, not DecideT0BooleanArray, which serves the two-argument
        /// IMultilabelClassifier overload at 936.
        /// </summary>
        bool[] IClassifier<TInput, bool[]>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]>(((IClassifier<TInput, bool[]>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> func = this.DecideT002;
            if (func != null)
            {
                // Nothing relates the returned array's length to NumberOfOutputs or
                // NumberOfClasses, because those are stubbed separately.
                return func(input);
            }
            else
            {
                // The key names the bool[] closing of IClassifier`2, keeping this fallback
                // distinct from the scalar bool one at 362.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
            }
        }

        /// <summary>
        /// Batch version returning one bool[] per input, served by DecideT0Array02.
        /// TransformT0Array01 has the same signature for ICovariantTransform&lt;TInput, bool[]&gt;.
        /// </summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]>(((IClassifier<TInput, bool[]>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> func = this.DecideT0Array02;
            if (func != null)
            {
                // The jagged result and each inner array come solely from the delegate, and rows
                // may differ in length.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
            }
        }

        /// <summary>
        /// Buffered jagged boolean decision, served by DecideT0ArrayBooleanArrayArray. As with the
        /// other buffered overloads, result is handed to the delegate and the caller receives the
        /// delegate's return value, whether or not it is the same array.
        /// </summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input, bool[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]>(((IClassifier<TInput, bool[]>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> func = this.DecideT0ArrayBooleanArrayArray;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                // Without a delegate the caller's jagged buffer is ignored and the configured
                // behavior alone determines the outcome.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
            }
        }

        /// <summary>
        /// Buffered scalar-double decision for IClassifier&lt;TInput, double&gt;, served by
        /// DecideT0ArrayDoubleArray. The ITransform&lt;TInput, double&gt; counterpart reads
        /// TransformT0ArrayDoubleArray, a separate field with the same type.
        /// </summary>
        double[] IClassifier<TInput, double>.Decide(TInput[] input, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, double>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]>(((IClassifier<TInput, double>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> func = this.DecideT0ArrayDoubleArray;
            if (func != null)
            {
                // Input and buffer are forwarded in the same order the interface declares them.
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
            }
        }

        /// <summary>
        /// Single-input double decision, served by DecideT005. The corresponding Transform reads
        /// TransformT004, following the one-below suffix pattern.
        /// </summary>
        double IClassifier<TInput, double>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, double>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double>(((IClassifier<TInput, double>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> func = this.DecideT005;
            if (func != null)
            {
                // A test that wants Decide and Transform to agree must assign the same lambda to
                // both fields, because neither falls back on the other.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
            }
        }

        /// <summary>
        /// Batch double decision, served by DecideT0Array05. ICovariantTransform&lt;TInput,
        /// double&gt;.Transform(TInput[]) uses TransformT0Array04.
        /// </summary>
        double[] IClassifier<TInput, double>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, double>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]>(((IClassifier<TInput, double>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> func = this.DecideT0Array05;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                // The member key repeats the one used at 438 and 457, since all three overloads
                // share the name Decide on the same closed interface. Only the returned type tells
                // them apart at this call.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
            }
        }

        /// <summary>
        /// One double vector per input through IClassifier&lt;TInput, double[]&gt;, served by
        /// DecideT003. The two-argument IMultilabelClassifier&lt;TInput, double[]&gt; overload at
        /// 955 reads DecideT0DoubleArray instead.
        /// </summary>
        double[] IClassifier<TInput, double[]>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]>(((IClassifier<TInput, double[]>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> func = this.DecideT003;
            if (func != null)
            {
                // The vector is returned without copying inside the stub, so the caller may
                // receive an array the test still holds.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
            }
        }

        /// <summary>
        /// Batch of double vectors, served by DecideT0Array03. The covariant Transform twin reads
        /// TransformT0Array02.
        /// </summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]>(((IClassifier<TInput, double[]>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> func = this.DecideT0Array03;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
            }
        }

        /// <summary>
        /// Buffered jagged double decision, served by DecideT0ArrayDoubleArrayArray. The caller's
        /// buffer reaches the delegate unchanged and is not touched by the stub itself.
        /// </summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input, double[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]>(((IClassifier<TInput, double[]>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> func = this.DecideT0ArrayDoubleArrayArray;
            if (func != null)
            {
                // Whatever array the delegate returns, fresh or the passed buffer, becomes the
                // result.
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
            }
        }

        /// <summary>
        /// Integer decision through IClassifier&lt;TInput, int&gt;, served by DecideT004.
        /// IMulticlassClassifier&lt;TInput&gt;.Decide at 879 has the identical Func&lt;TInput,
        /// int&gt; shape but reads DecideT0. Which field answers depends on which interface the
        /// caller used.
        /// </summary>
        int IClassifier<TInput, int>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, int>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int>(((IClassifier<TInput, int>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> func = this.DecideT004;
            if (func != null)
            {
                // The class index comes straight from the delegate. No bound against
                // NumberOfClasses is applied, so a delegate may return -1 or 99 and the caller
                // gets it.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
            }
        }

        /// <summary>
        /// Batch integer decision through IClassifier&lt;TInput, int&gt;, served by
        /// DecideT0Array04. The multiclass interface's batch Decide at 898 reads DecideT0Array, and
        /// the covariant Transform reads TransformT0Array03.
        /// </summary>
        int[] IClassifier<TInput, int>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, int>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>(((IClassifier<TInput, int>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> func = this.DecideT0Array04;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
            }
        }

        /// <summary>
        /// Buffered integer decision, served by DecideT0ArrayInt32Array. ITransform&lt;TInput,
        /// int&gt;.Transform with the same parameters reads TransformT0ArrayInt32Array.
        /// </summary>
        int[] IClassifier<TInput, int>.Decide(TInput[] input, int[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, int>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]>(((IClassifier<TInput, int>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> func = this.DecideT0ArrayInt32Array;
            if (func != null)
            {
                // The caller's int[] is forwarded and the delegate's return value is passed back.
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
            }
        }

        /// <summary>
        /// Integer vector for one input through IClassifier&lt;TInput, int[]&gt;, served by
        /// DecideT001. TransformT0 serves the matching Transform, and DecideT0Int32Array serves the
        /// buffered multilabel overload.
        /// </summary>
        int[] IClassifier<TInput, int[]>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]>(((IClassifier<TInput, int[]>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> func = this.DecideT001;
            if (func != null)
            {
                // This is one of three fields a test may need to set to make every int[]-returning
                // single-input call consistent.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
            }
        }

        /// <summary>
        /// Batch integer vectors, served by DecideT0Array01. Its covariant Transform twin is
        /// TransformT0Array, the field with no numeric suffix.
        /// </summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]>(((IClassifier<TInput, int[]>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> func = this.DecideT0Array01;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
            }
        }

        /// <summary>
        /// Buffered jagged integer decision, served by DecideT0ArrayInt32ArrayArray. The matching
        /// ITransform overload at 1088 reads TransformT0ArrayInt32ArrayArray.
        /// </summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input, int[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IClassifier<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]>(((IClassifier<TInput, int[]>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> func = this.DecideT0ArrayInt32ArrayArray;
            if (func != null)
            {
                // As in the other buffered forms, the stub does not copy into result. Any filling
                // is up to the delegate.
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
            }
        }

        /// <summary>
        /// ICovariantTransform&lt;TInput, bool&gt;.Transform for one input, served by
        /// TransformT005. It is independent of the bool Decide at 347, which reads DecideT006.
        /// </summary>
        bool ICovariantTransform<TInput, bool>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, bool>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool>(((ICovariantTransform<TInput, bool>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool> func = this.TransformT005;
            if (func != null)
            {
                // The delegate's value is returned without change.
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean>.Transform");
            }
        }

        /// <summary>
        /// Batch boolean transform, served by TransformT0Array05. Setting DecideT0Array06 does not
        /// affect it.
        /// </summary>
        bool[] ICovariantTransform<TInput, bool>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, bool>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[]>(((ICovariantTransform<TInput, bool>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[]> func = this.TransformT0Array05;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean>.Transform");
            }
        }

        /// <summary>
        /// Batch boolean-vector transform, served by TransformT0Array01.
        /// </summary>
        bool[][] ICovariantTransform<TInput, bool[]>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]>(((ICovariantTransform<TInput, bool[]>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> func = this.TransformT0Array01;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                // The fallback key uses the ICovariantTransform`2 name even for overloads that
                // ITransform`2 may also declare, so behavior lookups must use this string.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
            }
        }

        /// <summary>
        /// Single-input boolean-vector transform, served by TransformT001. Its Decide twin at 366
        /// reads DecideT002.
        /// </summary>
        bool[] ICovariantTransform<TInput, bool[]>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]>(((ICovariantTransform<TInput, bool[]>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> func = this.TransformT001;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
            }
        }

        /// <summary>
        /// Batch scalar-double transform, served by TransformT0Array04.
        /// </summary>
        double[] ICovariantTransform<TInput, double>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, double>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]>(((ICovariantTransform<TInput, double>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> func = this.TransformT0Array04;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
            }
        }

        /// <summary>
        /// Single-input double transform, served by TransformT004, the counterpart of DecideT005.
        /// </summary>
        double ICovariantTransform<TInput, double>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, double>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double>(((ICovariantTransform<TInput, double>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> func = this.TransformT004;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
            }
        }

        /// <summary>
        /// Single-input double-vector transform, served by TransformT002. Its Decide twin reads
        /// DecideT003.
        /// </summary>
        double[] ICovariantTransform<TInput, double[]>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]>(((ICovariantTransform<TInput, double[]>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> func = this.TransformT002;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
            }
        }

        /// <summary>
        /// Batch double-vector transform, served by TransformT0Array02.
        /// </summary>
        double[][] ICovariantTransform<TInput, double[]>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]>(((ICovariantTransform<TInput, double[]>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> func = this.TransformT0Array02;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
            }
        }

        /// <summary>
        /// Single-input integer transform, served by TransformT003. The DecideT004 and DecideT0
        /// fields do not influence it.
        /// </summary>
        int ICovariantTransform<TInput, int>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, int>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int>(((ICovariantTransform<TInput, int>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> func = this.TransformT003;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
            }
        }

        /// <summary>
        /// Batch integer transform, served by TransformT0Array03.
        /// </summary>
        int[] ICovariantTransform<TInput, int>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, int>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>(((ICovariantTransform<TInput, int>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> func = this.TransformT0Array03;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
            }
        }

        /// <summary>
        /// Single-input integer-vector transform, served by TransformT0. The suffixless name breaks
        /// the pattern of the other Transform fields, but it still sits one step below DecideT001.
        /// </summary>
        int[] ICovariantTransform<TInput, int[]>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]>(((ICovariantTransform<TInput, int[]>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> func = this.TransformT0;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
            }
        }

        /// <summary>
        /// Batch integer-vector transform, served by TransformT0Array.
        /// </summary>
        int[][] ICovariantTransform<TInput, int[]>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ICovariantTransform<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]>(((ICovariantTransform<TInput, int[]>)this).Transform), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> func = this.TransformT0Array;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
            }
        }

        /// <summary>
        /// The multiclass Decide for one input, served by DecideT0. IClassifier&lt;TInput,
        /// int&gt;.Decide has the same signature but reads DecideT004, so a caller typed as
        /// IMulticlassClassifier&lt;TInput&gt; only sees DecideT0.
        /// </summary>
        int IMulticlassClassifier<TInput>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IMulticlassClassifier<TInput>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int>(((IMulticlassClassifier<TInput>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> func = this.DecideT0;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                // The key names IMulticlassClassifier`1, so behavior configured for the
                // IClassifier`2 integer Decide does not apply here.
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
            }
        }

        /// <summary>
        /// The multiclass batch Decide, served by DecideT0Array. The element count of the returned
        /// array is left to the delegate.
        /// </summary>
        int[] IMulticlassClassifier<TInput>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IMulticlassClassifier<TInput>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>(((IMulticlassClassifier<TInput>)this).Decide), input);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> func = this.DecideT0Array;
            if (func != null)
            {
                return func(input);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
            }
        }

        /// <summary>
        /// Conversion to a multilabel view, answered by the public ToMultilabel field. As at 279,
        /// the unqualified name on 925 reads that field, because this explicit implementation is
        /// hidden without a cast.
        /// </summary>
        IMultilabelClassifier<TInput> IMulticlassClassifier<TInput>.ToMultilabel()
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IMulticlassClassifier<TInput>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelClassifier<TInput>>(((IMulticlassClassifier<TInput>)this).ToMultilabel));
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelClassifier<TInput>> func = this.ToMultilabel;
            if (func != null)
            {
                // The returned classifier is whatever the delegate supplies, possibly this stub
                // itself or another stub.
                return func();
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, IMultilabelClassifier<TInput>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.ToMultilabel");
            }
        }

        /// <summary>
        /// Buffered multilabel boolean decision for one input, served by DecideT0BooleanArray. The
        /// one-argument IClassifier&lt;TInput, bool[]&gt;.Decide at 366 reads DecideT002 instead.
        /// </summary>
        bool[] IMultilabelClassifier<TInput, bool[]>.Decide(TInput input, bool[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IMultilabelClassifier<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[], bool[]>(((IMultilabelClassifier<TInput, bool[]>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[], bool[]> func = this.DecideT0BooleanArray;
            if (func != null)
            {
                // The caller's result array is passed through, and the delegate's return value
                // becomes the answer.
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Boolean[]>.Decide");
            }
        }

        /// <summary>
        /// Buffered multilabel double decision for one input, served by DecideT0DoubleArray.
        /// </summary>
        double[] IMultilabelClassifier<TInput, double[]>.Decide(TInput input, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IMultilabelClassifier<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]>(((IMultilabelClassifier<TInput, double[]>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> func = this.DecideT0DoubleArray;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Double[]>.Decide");
            }
        }

        /// <summary>
        /// Buffered multilabel integer decision for one input, served by DecideT0Int32Array. It is
        /// distinct from DecideT0ArrayInt32Array, which takes an input array.
        /// </summary>
        int[] IMultilabelClassifier<TInput, int[]>.Decide(TInput input, int[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(IMultilabelClassifier<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[], int[]>(((IMultilabelClassifier<TInput, int[]>)this).Decide), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[], int[]> func = this.DecideT0Int32Array;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Int32[]>.Decide");
            }
        }

        /// <summary>
        /// ITransform&lt;TInput, bool&gt;.Transform into a buffer, served by
        /// TransformT0ArrayBooleanArray, which is separate from DecideT0ArrayBooleanArray at 328.
        /// </summary>
        bool[] ITransform<TInput, bool>.Transform(TInput[] input, bool[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ITransform<TInput, bool>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[], bool[]>(((ITransform<TInput, bool>)this).Transform), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[], bool[]> func = this.TransformT0ArrayBooleanArray;
            if (func != null)
            {
                // The buffer is not filled by the stub, so the delegate controls both content and
                // the returned reference.
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Boolean>.Transform");
            }
        }

        /// <summary>
        /// Buffered jagged boolean transform, served by TransformT0ArrayBooleanArrayArray.
        /// </summary>
        bool[][] ITransform<TInput, bool[]>.Transform(TInput[] input, bool[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ITransform<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]>(((ITransform<TInput, bool[]>)this).Transform), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> func = this.TransformT0ArrayBooleanArrayArray;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Boolean[]>.Transform");
            }
        }

        /// <summary>
        /// Buffered scalar-double transform, served by TransformT0ArrayDoubleArray.
        /// </summary>
        double[] ITransform<TInput, double>.Transform(TInput[] input, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ITransform<TInput, double>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]>(((ITransform<TInput, double>)this).Transform), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> func = this.TransformT0ArrayDoubleArray;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double>.Transform");
            }
        }

        /// <summary>
        /// Buffered jagged double transform, served by TransformT0ArrayDoubleArrayArray.
        /// </summary>
        double[][] ITransform<TInput, double[]>.Transform(TInput[] input, double[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ITransform<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]>(((ITransform<TInput, double[]>)this).Transform), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> func = this.TransformT0ArrayDoubleArrayArray;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
            }
        }

        /// <summary>
        /// Buffered integer transform, served by TransformT0ArrayInt32Array.
        /// </summary>
        int[] ITransform<TInput, int>.Transform(TInput[] input, int[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ITransform<TInput, int>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]>(((ITransform<TInput, int>)this).Transform), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> func = this.TransformT0ArrayInt32Array;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32>.Transform");
            }
        }

        /// <summary>
        /// Buffered jagged integer transform, served by TransformT0ArrayInt32ArrayArray, the last
        /// of the six ITransform buffered overloads.
        /// </summary>
        int[][] ITransform<TInput, int[]>.Transform(TInput[] input, int[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (stubObserver != null)
            {
                stubObserver.Enter(typeof(ITransform<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]>(((ITransform<TInput, int[]>)this).Transform), input, result);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> func = this.TransformT0ArrayInt32ArrayArray;
            if (func != null)
            {
                return func(input, result);
            }
            else
            {
                return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32[]>.Transform");
            }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.IClassifier.NumberOfClasses"/> as a property with a simple backing field.
        ///</summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
                // The behavior doubles as the source of an initial value. Despite the local's
                // name, it is the instance behavior, not a storage field.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior backingField = this.InstanceBehavior;
                // Receives the seed value only if the behavior supplies one. Otherwise the
                // condition below is false and the local goes unused.
                int value;
                // A holder is attached only when neither accessor delegate has been set. A test
                // that assigned just a getter or just a setter keeps that configuration, and the
                // other accessor still falls to the behavior. Once attached, both fields are
                // non-null, so later calls skip this block and keep the stored value.
                if ((null == (object)this.NumberOfClassesSetInt32) && (null == (object)this.NumberOfClassesGet) && backingField.TryGetValue(this, out value))
                {
                    // The holder starts with the behavior's value. For example, if it yields 2,
                    // the property reads 2 until something sets it.
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
                    // Getter and setter come from the same holder, so setting NumberOfClasses to 3
                    // makes the next read return 3.
                    this.NumberOfClassesGet = holder.GetGetter();
                    this.NumberOfClassesSetInt32 = holder.GetSetter();
                }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.ITransform.NumberOfInputs"/> as a property with a simple backing field.
        ///</summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
                // Same lazy attachment as above, for NumberOfInputs. The behavior is asked for a
                // seed only when both input accessors are unset.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior backingField = this.InstanceBehavior;
                int value;
                // The null checks run first, so TryGetValue is not consulted once either
                // NumberOfInputs delegate exists.
                if ((null == (object)this.NumberOfInputsSetInt32) && (null == (object)this.NumberOfInputsGet) && backingField.TryGetValue(this, out value))
                {
                    // Getter and setter share this holder, which is what makes a set value
                    // readable afterwards.
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
                    this.NumberOfInputsGet = holder.GetGetter();
                    this.NumberOfInputsSetInt32 = holder.GetSetter();
                }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.ITransform.NumberOfOutputs"/> as a property with a simple backing field.
        ///</summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
                // Same lazy attachment for NumberOfOutputs, fully independent of the other two
                // properties' holders.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior backingField = this.InstanceBehavior;
                int value;
                // Attachment needs both accessor fields null and a value from the behavior.
                // Failing either leaves the fields as they were.
                if ((null == (object)this.NumberOfOutputsSetInt32) && (null == (object)this.NumberOfOutputsGet) && backingField.TryGetValue(this, out value))
                {
                    // Seeds the shared holder so that a later set through the property is visible
                    // to the next get.
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
                    this.NumberOfOutputsGet = holder.GetGetter();
                    this.NumberOfOutputsSetInt32 = holder.GetSetter();
                }
        }

        /// <summary>
        /// Class count for IClassifier. Each accessor first tries to attach a backing field and
        /// then dispatches like the methods above.
        /// </summary>
        int IClassifier.NumberOfClasses
        {
            get
            {
                // Runs before the field is read so that the first access can install the holder.
                // If the behavior supplies no value, the fields stay null and the fallback at 1170
                // is used.
                this.AttachBackingFieldToNumberOfClasses();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (stubObserver != null)
                {
                    // A property has no method group to pass, so the stub runtime builds a bound
                    // delegate for the getter; true selects get. The observer then records it like
                    // a method call.
                    stubObserver.Enter(typeof(IClassifier), (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32>)((global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(System.Int32)))));
                }

                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfClassesGet;
                if (func != null)
                {
                    // If a backing field was attached, this reads the holder's current value.
                    return func();
                }
                else
                {
                    return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
                }
            }

            set
            {
                // Attaching here as well lets a set that happens before any get also start the
                // shared holder.
                this.AttachBackingFieldToNumberOfClasses();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (stubObserver != null)
                {
                    // The setter is bound with false to select set, and the assigned value is
                    // reported as the argument.
                    stubObserver.Enter(typeof(IClassifier), (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Int32>)((global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Int32>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(System.Int32)))), value);
                }

                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action = this.NumberOfClassesSetInt32;
                if (action != null)
                {
                    // With a holder attached this stores value, so the next get returns it. With a
                    // user delegate, storage is whatever that delegate does.
                    action(value);
                    return;
                }
                else
                {
                    // Without a setter delegate the behavior handles the assignment, and the value
                    // is not kept by the stub.
                    base.InstanceBehavior.VoidResult<StubIBinaryClassifier<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
                    return;
                }
            }
        }

        /// <summary>
        /// Input count for ITransform, with the same attach-then-dispatch sequence, backed by
        /// NumberOfInputsGet and NumberOfInputsSetInt32.
        /// </summary>
        int ITransform.NumberOfInputs
        {
            get
            {
                // The first get or set may install the holder, seeded from the behavior.
                this.AttachBackingFieldToNumberOfInputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (stubObserver != null)
                {
                    // Records a getter bound by name so the observer sees NumberOfInputs even
                    // though it is a property.
                    stubObserver.Enter(typeof(ITransform), (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32>)((global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32>), this, typeof(ITransform), "NumberOfInputs", true, typeof(System.Int32)))));
                }

                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfInputsGet;
                if (func != null)
                {
                    return func();
                }
                else
                {
                    // Used only when no getter delegate exists after the attach attempt.
                    return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
                }
            }

            set
            {
                // A set before any get may still install the holder.
                this.AttachBackingFieldToNumberOfInputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (stubObserver != null)
                {
                    stubObserver.Enter(typeof(ITransform), (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Int32>)((global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Int32>), this, typeof(ITransform), "NumberOfInputs", false, typeof(System.Int32)))), value);
                }

                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action = this.NumberOfInputsSetInt32;
                if (action != null)
                {
                    // Storing through the holder, when attached, keeps the value for later reads.
                    action(value);
                    return;
                }
                else
                {
                    // No setter delegate: the behavior handles the assignment, and the value is
                    // not retained by the stub.
                    base.InstanceBehavior.VoidResult<StubIBinaryClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
                    return;
                }
            }
        }

        /// <summary>
        /// Output count for ITransform, backed by NumberOfOutputsGet and NumberOfOutputsSetInt32.
        /// It does not check the lengths returned by the Decide or Transform delegates.
        /// </summary>
        int ITransform.NumberOfOutputs
        {
            get
            {
                // Attempts the lazy holder before reading, as the other properties do.
                this.AttachBackingFieldToNumberOfOutputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (stubObserver != null)
                {
                    stubObserver.Enter(typeof(ITransform), (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32>)((global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Int32>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(System.Int32)))));
                }

                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfOutputsGet;
                if (func != null)
                {
                    // Returns either the holder's value or the test's own delegate result,
                    // whichever occupies the field.
                    return func();
                }
                else
                {
                    return base.InstanceBehavior.Result<StubIBinaryClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
                }
            }

            set
            {
                // The first set may attach the holder, so the value stored below becomes readable.
                this.AttachBackingFieldToNumberOfOutputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (stubObserver != null)
                {
                    stubObserver.Enter(typeof(ITransform), (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Int32>)((global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Int32>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(System.Int32)))), value);
                }

                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action = this.NumberOfOutputsSetInt32;
                if (action != null)
                {
                    // When the holder is attached this records value. With a custom delegate, the
                    // effect is whatever that delegate does.
                    action(value);
                    return;
                }
                else
                {
                    // Falls back to the behavior when no setter delegate has been assigned.
                    base.InstanceBehavior.VoidResult<StubIBinaryClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the generic method stub of <see cref="T:Accord.MachineLearning.IBinaryClassifier`1"/>.
        ///</summary>
        ///<param name="stub">The stub.</param>
        ///<typeparam name="T">Type argument 1.</typeparam>
        public void ToMulticlassOf1<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassClassifier<TInput, T>> stub)
        {
            // Concat adds the delegate to the existing map and stores the combined map back in the
            // field. Calling this for several T values lets each closed ToMulticlass<T> find its
            // own delegate; the result of registering the same T twice is decided by the map.
            this.___toMulticlassOf1s = Microsoft.QualityTools.Testing.Fakes.Stubs.StubDelegateMap.Concat(this.___toMulticlassOf1s, stub);
        }
    }
}
