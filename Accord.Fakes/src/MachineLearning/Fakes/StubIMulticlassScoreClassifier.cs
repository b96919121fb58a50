/*
 * Lets tests script how an object behaves as a multiclass and multilabel score classifier over
 * TInput, with no real model behind it. Each Decide, Score, Scores, Transform, ToMulticlass,
 * ToMultilabel and count-property member is an explicit interface implementation that forwards to
 * a public delegate field the test assigns. The interface methods share one path: report the call
 * to the instance observer if one is attached, then run the matching delegate if it is non-null,
 * and otherwise ask the stub's InstanceBehavior for a result under a member-name string; out and
 * ref decision arguments are also filled by that behavior when no delegate is set. The three count
 * properties can lazily attach one shared value holder per property, so a get reads back an
 * earlier set. The generic ToMulticlass<T> reads per-type delegates that ToMulticlassOf1<T> stores
 * in a private delegate map, and because every implementation is explicit, the interface a call
 * binds to decides which field runs.
 */
namespace Accord.MachineLearning.Fakes
{
    using Accord.MachineLearning;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassScoreClassifier`1 </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(IMulticlassScoreClassifier<>))]
    [System.Diagnostics.DebuggerDisplayAttribute("Stub of IMulticlassScoreClassifier`1")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubIMulticlassScoreClassifier<TInput> : StubBase<IMulticlassScoreClassifier<TInput>>, IMulticlassScoreClassifier<TInput>, IMulticlassScoreClassifier<TInput, int>, IMulticlassOutScoreClassifier<TInput, int>, IMulticlassScoreClassifierBase<TInput, int>, IMultilabelOutScoreClassifier<TInput, int>, IMultilabelScoreClassifierBase<TInput, int>, IMulticlassRefScoreClassifier<TInput, int[]>, IMultilabelRefScoreClassifier<TInput, int[]>, IMultilabelScoreClassifierBase<TInput, int[]>, IClassifier<TInput, int>, IClassifier, ITransform<TInput, int>, ICovariantTransform<TInput, int>, ITransform, IMulticlassScoreClassifier<TInput, double>, IMulticlassOutScoreClassifier<TInput, double>, IMulticlassScoreClassifierBase<TInput, double>, IMultilabelOutScoreClassifier<TInput, double>, IMultilabelScoreClassifierBase<TInput, double>, IMulticlassRefScoreClassifier<TInput, double[]>, IMultilabelRefScoreClassifier<TInput, double[]>, IMultilabelScoreClassifierBase<TInput, double[]>, IClassifier<TInput, double>, ITransform<TInput, double>, ICovariantTransform<TInput, double>, IMulticlassRefScoreClassifier<TInput, bool[]>, IMultilabelRefScoreClassifier<TInput, bool[]>, IMultilabelScoreClassifierBase<TInput, bool[]>, IMultilabelScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput, int>, IMultilabelScoreClassifier<TInput, double>, IMultilabelClassifier<TInput>, IMultilabelClassifier<TInput, int[]>, IClassifier<TInput, int[]>, ITransform<TInput, int[]>, ICovariantTransform<TInput, int[]>, IMultilabelClassifier<TInput, bool[]>, IClassifier<TInput, bool[]>, ITransform<TInput, bool[]>, ICovariantTransform<TInput, bool[]>, IMultilabelClassifier<TInput, double[]>, IClassifier<TInput, double[]>, ITransform<TInput, double[]>, ICovariantTransform<TInput, double[]>, IMulticlassClassifier<TInput>, IMulticlassClassifier<TInput, int>, IMulticlassClassifier<TInput, double>
    {
        // Runs for IMulticlassScoreClassifier<TInput>.Decide(TInput). IClassifier<TInput,int> and
        // IMulticlassClassifier<TInput> declare the same TInput-to-int shape but read DecideT001
        // and DecideT006, so assigning only this field leaves calls bound to those two interfaces
        // on the fallback behavior.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT0;
        // Runs for IClassifier<TInput,int>.Decide(TInput), the single-input overload that returns
        // one int label.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT001;
        // Runs for IClassifier<TInput,double>.Decide(TInput); the stub returns the double from
        // this delegate unchanged.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> DecideT002;
        // Runs for IClassifier<TInput,int[]>.Decide(TInput), which returns one int array for one
        // input.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> DecideT003;
        // Runs for IClassifier<TInput,bool[]>.Decide(TInput), which returns one bool array for one
        // input.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> DecideT004;
        // Runs for IClassifier<TInput,double[]>.Decide(TInput), which returns one double array for
        // one input.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> DecideT005;
        // Runs for IMulticlassClassifier<TInput>.Decide(TInput). It is kept apart from DecideT0
        // and DecideT001, even though all three take one TInput and return an int.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT006;
        // Runs for IMulticlassScoreClassifier<TInput>.Decide(TInput[]). The batch overload hands
        // the whole input array to the delegate, so the delegate alone sets the length of the
        // returned array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array;
        // Runs for IClassifier<TInput,int>.Decide(TInput[]) when the caller supplies no result
        // array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array01;
        // Runs for IClassifier<TInput,double>.Decide(TInput[]), the batch form that returns a
        // double array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> DecideT0Array02;
        // Runs for IClassifier<TInput,int[]>.Decide(TInput[]), which returns a jagged int array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> DecideT0Array03;
        // Runs for IClassifier<TInput,bool[]>.Decide(TInput[]), which returns a jagged bool array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> DecideT0Array04;
        // Runs for IClassifier<TInput,double[]>.Decide(TInput[]), which returns a jagged double
        // array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> DecideT0Array05;
        // Runs for IMulticlassClassifier<TInput>.Decide(TInput[]). DecideT0Array and
        // DecideT0Array01 serve the same signature on the other two interfaces that declare it.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array06;
        // Runs for IClassifier<TInput,bool[]>.Decide(TInput[], bool[][]). The stub passes the
        // caller's result array to the delegate unchanged and returns whatever the delegate
        // returns, which need not be that array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> DecideT0ArrayBooleanArrayArray;
        // Runs for IClassifier<TInput,double>.Decide(TInput[], double[]), with the caller's result
        // buffer as the second argument.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> DecideT0ArrayDoubleArray;
        // Runs for IClassifier<TInput,double[]>.Decide(TInput[], double[][]), with the caller's
        // jagged result buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> DecideT0ArrayDoubleArrayArray;
        // Runs for IClassifier<TInput,int>.Decide(TInput[], int[]), with the caller's result
        // buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> DecideT0ArrayInt32Array;
        // Runs for IClassifier<TInput,int[]>.Decide(TInput[], int[][]), with the caller's jagged
        // result buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> DecideT0ArrayInt32ArrayArray;
        // Runs for IMultilabelClassifier<TInput,bool[]>.Decide(TInput, bool[]), which pairs a
        // single input with the caller's result array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[], bool[]> DecideT0BooleanArray;
        // Runs for IMultilabelClassifier<TInput,double[]>.Decide(TInput, double[]), a single input
        // with a double result array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> DecideT0DoubleArray;
        // Runs for IMultilabelClassifier<TInput,int[]>.Decide(TInput, int[]), a single input with
        // an int result array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[], int[]> DecideT0Int32Array;
        // Getter for IClassifier.NumberOfClasses. While this field and NumberOfClassesSetInt32 are
        // both null, the first property access may fill both from one shared value holder through
        // AttachBackingFieldToNumberOfClasses.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;
        // Setter for IClassifier.NumberOfClasses. If only this field or only the getter is
        // assigned, AttachBackingFieldToNumberOfClasses installs no holder, so the unassigned
        // accessor keeps going to the behavior.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;
        // Getter for ITransform.NumberOfInputs. It is paired with NumberOfInputsSetInt32 under the
        // same attach rule as the class count.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        // Setter for ITransform.NumberOfInputs; a non-null value here stops the automatic holder
        // from being attached for both accessors.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        // Getter for ITransform.NumberOfOutputs. It is attached together with
        // NumberOfOutputsSetInt32 on first access if both are null.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        // Setter for ITransform.NumberOfOutputs; a non-null value here stops the automatic holder
        // from being attached.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        // Runs for IMulticlassScoreClassifier<TInput>.Score(TInput), which gives one double score
        // for one input.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> ScoreT0;
        // Runs for IMulticlassScoreClassifier<TInput>.Score(TInput[]), the batch score without a
        // result buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> ScoreT0Array;
        // Runs for IMulticlassScoreClassifier<TInput>.Score(TInput[], double[]), which passes the
        // caller's buffer through to the delegate.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> ScoreT0ArrayDoubleArray;
        // Runs for IMulticlassScoreClassifierBase<TInput,double>.Score(TInput[], ref double[]).
        // The delegate gets decision by reference, so it can replace the caller's array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> ScoreT0ArrayDoubleArrayRef;
        // Runs for IMulticlassScoreClassifierBase<TInput,double>.Score(TInput[], ref double[],
        // double[]), which adds a result buffer to the ref decision. It goes through a Ref1Func4
        // delegate that takes decision by reference.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> ScoreT0ArrayDoubleArrayRefDoubleArray;
        // Runs for IMultilabelScoreClassifier<TInput>.Score(TInput[], int), a batch score for one
        // classIndex.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[]> ScoreT0ArrayInt32;
        // Runs for IMultilabelScoreClassifier<TInput>.Score(TInput[], int[]), where classIndex is
        // an array of indices.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[]> ScoreT0ArrayInt32Array;
        // Runs for IMultilabelScoreClassifier<TInput>.Score(TInput[], int[], double[]), with the
        // index array and the caller's result buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[], double[]> ScoreT0ArrayInt32ArrayDoubleArray;
        // Runs for IMulticlassScoreClassifierBase<TInput,int>.Score(TInput[], ref int[]), where
        // the int decision array is passed by reference.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> ScoreT0ArrayInt32ArrayRef;
        // Runs for IMulticlassScoreClassifierBase<TInput,int>.Score(TInput[], ref int[],
        // double[]), which adds a result buffer to the ref int decision.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> ScoreT0ArrayInt32ArrayRefDoubleArray;
        // Runs for IMultilabelScoreClassifier<TInput>.Score(TInput[], int, double[]), with one
        // classIndex and a result buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[], double[]> ScoreT0ArrayInt32DoubleArray;
        // Runs for IMulticlassOutScoreClassifier<TInput,double>.Score(TInput, out double). The
        // delegate must assign decision, as C# requires for every out argument.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double> ScoreT0DoubleOut;
        // Runs for IMultilabelScoreClassifier<TInput>.Score(TInput, int), the score of one input
        // for one classIndex. It is unrelated to ScoreT0, which has no index.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int, double> ScoreT0Int32;
        // Runs for IMulticlassOutScoreClassifier<TInput,int>.Score(TInput, out int), which returns
        // the score and sets the int decision.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double> ScoreT0Int32Out;
        // Runs for IMultilabelScoreClassifier<TInput>.Scores(TInput), one score array for one
        // input.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> ScoresT0;
        // Runs for IMultilabelScoreClassifier<TInput>.Scores(TInput[]), a jagged score array for a
        // batch.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> ScoresT0Array;
        // Runs for IMultilabelScoreClassifierBase<TInput,bool[]>.Scores(TInput[], ref bool[][]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], bool[][], double[][]> ScoresT0ArrayBooleanArrayArrayRef;
        // Runs for the same bool[] base Scores overload when it also takes a double[][] result
        // buffer.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]> ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArray;
        // Runs for IMultilabelScoreClassifier<TInput>.Scores(TInput[], double[][]), which has no
        // decision argument, only the result buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> ScoresT0ArrayDoubleArrayArray;
        // Runs for IMultilabelScoreClassifierBase<TInput,double[]>.Scores(TInput[], ref
        // double[][]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[][], double[][]> ScoresT0ArrayDoubleArrayArrayRef;
        // Runs for IMultilabelScoreClassifierBase<TInput,double[]>.Scores(TInput[], ref
        // double[][], double[][]).
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]> ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray;
        // Runs for IMultilabelScoreClassifierBase<TInput,double>.Scores(TInput[], ref double[]).
        // Here decision is a flat double array while the returned scores are jagged.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[][]> ScoresT0ArrayDoubleArrayRef;
        // Runs for the double base Scores overload that adds a double[][] result buffer.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]> ScoresT0ArrayDoubleArrayRefDoubleArrayArray;
        // Runs for IMultilabelScoreClassifierBase<TInput,int[]>.Scores(TInput[], ref int[][]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[][], double[][]> ScoresT0ArrayInt32ArrayArrayRef;
        // Runs for the int[] base Scores overload with a double[][] result buffer.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]> ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray;
        // Runs for IMultilabelScoreClassifierBase<TInput,int>.Scores(TInput[], ref int[]), with a
        // flat int decision array.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[][]> ScoresT0ArrayInt32ArrayRef;
        // Runs for the int base Scores overload with a double[][] result buffer.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
        // Runs for IMultilabelRefScoreClassifier<TInput,bool[]>.Scores(TInput, ref bool[]), the
        // single-input form with a by-reference decision.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> ScoresT0BooleanArrayRef;
        // Adds a double[] result buffer to the bool[] single-input ref Scores overload.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> ScoresT0BooleanArrayRefDoubleArray;
        // Runs for IMultilabelScoreClassifier<TInput>.Scores(TInput, double[]), which scores one
        // input into the caller's buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> ScoresT0DoubleArray;
        // Runs for IMultilabelRefScoreClassifier<TInput,double[]>.Scores(TInput, ref double[]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> ScoresT0DoubleArrayRef;
        // Adds a double[] result buffer to the double[] single-input ref Scores overload.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> ScoresT0DoubleArrayRefDoubleArray;
        // Runs for IMultilabelOutScoreClassifier<TInput,double>.Scores(TInput, out double), which
        // returns scores and must assign the double decision.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double[]> ScoresT0DoubleOut;
        // Runs for the out double Scores overload with a double[] result buffer, through an
        // Out1Func4 delegate.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]> ScoresT0DoubleOutDoubleArray;
        // Runs for IMultilabelRefScoreClassifier<TInput,int[]>.Scores(TInput, ref int[]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, int[], double[]> ScoresT0Int32ArrayRef;
        // Adds a double[] result buffer to the int[] single-input ref Scores overload.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> ScoresT0Int32ArrayRefDoubleArray;
        // Runs for IMultilabelOutScoreClassifier<TInput,int>.Scores(TInput, out int), which must
        // assign the int decision.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double[]> ScoresT0Int32Out;
        // Runs for the out int Scores overload with a double[] result buffer.
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> ScoresT0Int32OutDoubleArray;
        // Runs for the non-generic IMultilabelScoreClassifier<TInput>.ToMulticlass(). The generic
        // ToMulticlass<T> never reads this field; it looks in the private delegate map instead.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassScoreClassifier<TInput>> ToMulticlass;
        // Runs for IMulticlassScoreClassifier<TInput>.ToMultilabel(), which returns a multilabel
        // score classifier.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelScoreClassifier<TInput>> ToMultilabel;
        // Runs for IMulticlassClassifier<TInput>.ToMultilabel(). Its return type is the plain
        // multilabel classifier, not the score classifier that the ToMultilabel field serves.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelClassifier<TInput>> ToMultilabel01;
        // Runs for ICovariantTransform<TInput,int>.Transform(TInput). No Transform member reads a
        // Decide field, so a test that sets only Decide delegates still sees Transform calls go to
        // the behavior.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> TransformT0;
        // Runs for ICovariantTransform<TInput,double>.Transform(TInput).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> TransformT001;
        // Runs for ICovariantTransform<TInput,int[]>.Transform(TInput).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> TransformT002;
        // Runs for ICovariantTransform<TInput,bool[]>.Transform(TInput).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> TransformT003;
        // Runs for ICovariantTransform<TInput,double[]>.Transform(TInput).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> TransformT004;
        // Runs for ICovariantTransform<TInput,int>.Transform(TInput[]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> TransformT0Array;
        // Runs for ICovariantTransform<TInput,double>.Transform(TInput[]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> TransformT0Array01;
        // Runs for ICovariantTransform<TInput,int[]>.Transform(TInput[]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> TransformT0Array02;
        // Runs for ICovariantTransform<TInput,bool[]>.Transform(TInput[]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> TransformT0Array03;
        // Runs for ICovariantTransform<TInput,double[]>.Transform(TInput[]).
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> TransformT0Array04;
        // Runs for ITransform<TInput,bool[]>.Transform(TInput[], bool[][]). The Transform forms
        // with a result buffer belong to ITransform, while the single and plain batch forms belong
        // to ICovariantTransform.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> TransformT0ArrayBooleanArrayArray;
        // Runs for ITransform<TInput,double>.Transform(TInput[], double[]), with the caller's
        // buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> TransformT0ArrayDoubleArray;
        // Runs for ITransform<TInput,double[]>.Transform(TInput[], double[][]), with the caller's
        // jagged buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> TransformT0ArrayDoubleArrayArray;
        // Runs for ITransform<TInput,int>.Transform(TInput[], int[]), with the caller's buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> TransformT0ArrayInt32Array;
        // Runs for ITransform<TInput,int[]>.Transform(TInput[], int[][]), with the caller's jagged
        // buffer.
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> TransformT0ArrayInt32ArrayArray;
        // Holds the delegates that ToMulticlassOf1<T> registers per type argument. ToMulticlass<T>
        // asks the map for a delegate of its own closed type, so requests for two different T
        // values look for two different entries.
        private StubDelegateMap ___toMulticlassOf1s;


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input)</summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input)
        {
            // Reads the observer first, so the call is reported before any delegate or fallback
            // runs, even if the delegate then throws. The branch order sets priority: a non-null
            // DecideT0Array04 is used, and InstanceBehavior is consulted only when that field is
            // null.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                // A delegate bound to this same explicit method lets the observer tell this
                // overload from the other Decide overloads of the same name. It is built only
                // inside the observer branch, so calls without an observer allocate no delegate
                // here.
                FakesDelegates.Func<TInput[], bool[][]> method = new FakesDelegates.Func<TInput[], bool[][]>(((IClassifier<TInput, bool[]>)(this)).Decide);
                // The observer gets the declaring interface type IClassifier<TInput,bool[]>, then
                // the bound delegate, then the raw input.
                observer.Enter(typeof(IClassifier<TInput, bool[]>), method, input);
            }
            // A null field means the test has not scripted this overload. The call does not move
            // on to DecideT004 or any other Decide field.
            if ((this.DecideT0Array04 != null))
            {
                return this.DecideT0Array04(input);
            }
            // Fallback: the stub's InstanceBehavior supplies the bool[][] under this member-name
            // string. What comes back, or whether it throws, depends on the behavior set for this
            // stub.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input, bool[][] result)</summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input, bool[][] result)
        {
            // Follows the same path as the batch overload above, except that both input and the
            // caller's result array reach the observer and DecideT0ArrayBooleanArrayArray. The
            // stub passes result through unchanged.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], bool[][], bool[][]> method = new FakesDelegates.Func<TInput[], bool[][], bool[][]>(((IClassifier<TInput, bool[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, bool[]>), method, input, result);
            }
            if ((this.DecideT0ArrayBooleanArrayArray != null))
            {
                return this.DecideT0ArrayBooleanArrayArray(input, result);
            }
            // Uses the same member-name string as the overload without a result array; only the
            // parameter list and the delegate differ.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T input)</summary>
        bool[] IClassifier<TInput, bool[]>.Decide(TInput input)
        {
            // The single-input form of IClassifier<TInput,bool[]>.Decide. DecideT004 scripts it;
            // otherwise the behavior resolves it under the name shared with the two batch forms.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, bool[]> method = new FakesDelegates.Func<TInput, bool[]>(((IClassifier<TInput, bool[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, bool[]>), method, input);
            }
            if ((this.DecideT004 != null))
            {
                // Whatever array the delegate returns goes back to the caller as is.
                return this.DecideT004(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input)</summary>
        double[] IClassifier<TInput, double>.Decide(TInput[] input)
        {
            // Batch Decide for IClassifier<TInput,double>. Only DecideT0Array02 is consulted, even
            // though ScoreT0Array and TransformT0Array01 have the same TInput[] to double[] shape.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[]> method = new FakesDelegates.Func<TInput[], double[]>(((IClassifier<TInput, double>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double>), method, input);
            }
            if ((this.DecideT0Array02 != null))
            {
                return this.DecideT0Array02(input);
            }
            // The fallback asks the behavior for a double[] under the IClassifier`2 Double Decide
            // name.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T input)</summary>
        double IClassifier<TInput, double>.Decide(TInput input)
        {
            // Single-input Decide returning double. Setting DecideT002 does not change
            // ICovariantTransform<TInput,double>.Transform, which reads TransformT001.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double> method = new FakesDelegates.Func<TInput, double>(((IClassifier<TInput, double>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double>), method, input);
            }
            if ((this.DecideT002 != null))
            {
                return this.DecideT002(input);
            }
            // The generic Result call asks the behavior for a plain double, the method's return
            // type.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input, double[] result)</summary>
        double[] IClassifier<TInput, double>.Decide(TInput[] input, double[] result)
        {
            // The result buffer is forwarded untouched. DecideT0ArrayDoubleArray or the behavior
            // decides whether it gets filled and what is returned.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[], double[]> method = new FakesDelegates.Func<TInput[], double[], double[]>(((IClassifier<TInput, double>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double>), method, input, result);
            }
            if ((this.DecideT0ArrayDoubleArray != null))
            {
                return this.DecideT0ArrayDoubleArray(input, result);
            }
            // This fallback has the same name string as the buffer-less batch Decide on the same
            // interface.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input)</summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input)
        {
            // Batch Decide for IClassifier<TInput,double[]>, producing a jagged array from
            // DecideT0Array05 or from the behavior.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[][]> method = new FakesDelegates.Func<TInput[], double[][]>(((IClassifier<TInput, double[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double[]>), method, input);
            }
            if ((this.DecideT0Array05 != null))
            {
                return this.DecideT0Array05(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input, double[][] result)</summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input, double[][] result)
        {
            // Like the batch overload above, with the caller's jagged result buffer added; that
            // buffer reaches both the observer and DecideT0ArrayDoubleArrayArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[][], double[][]> method = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IClassifier<TInput, double[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double[]>), method, input, result);
            }
            if ((this.DecideT0ArrayDoubleArrayArray != null))
            {
                return this.DecideT0ArrayDoubleArrayArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T input)</summary>
        double[] IClassifier<TInput, double[]>.Decide(TInput input)
        {
            // Single-input form for IClassifier<TInput,double[]>, scripted by DecideT005.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double[]> method = new FakesDelegates.Func<TInput, double[]>(((IClassifier<TInput, double[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double[]>), method, input);
            }
            if ((this.DecideT005 != null))
            {
                return this.DecideT005(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T input)</summary>
        int IClassifier<TInput, int>.Decide(TInput input)
        {
            // IClassifier<TInput,int>.Decide(TInput) reads DecideT001. As a worked trace, with
            // DecideT001 set to x => 2 and no observer, the observer test fails, the field test
            // passes and 2 is returned. Calls bound to IMulticlassScoreClassifier<TInput> or
            // IMulticlassClassifier<TInput> read DecideT0 or DecideT006 instead.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int> method = new FakesDelegates.Func<TInput, int>(((IClassifier<TInput, int>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int>), method, input);
            }
            if ((this.DecideT001 != null))
            {
                return this.DecideT001(input);
            }
            // The fallback key names IClassifier`2 with Int32, which differs from the keys the two
            // multiclass Decide members use.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input)</summary>
        int[] IClassifier<TInput, int>.Decide(TInput[] input)
        {
            // Batch int Decide for IClassifier<TInput,int>. DecideT0Array01 gets the whole input
            // array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[]> method = new FakesDelegates.Func<TInput[], int[]>(((IClassifier<TInput, int>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int>), method, input);
            }
            if ((this.DecideT0Array01 != null))
            {
                return this.DecideT0Array01(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input, int[] result)</summary>
        int[] IClassifier<TInput, int>.Decide(TInput[] input, int[] result)
        {
            // Batch int Decide with a caller-supplied int[] result, scripted by
            // DecideT0ArrayInt32Array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[], int[]> method = new FakesDelegates.Func<TInput[], int[], int[]>(((IClassifier<TInput, int>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int>), method, input, result);
            }
            if ((this.DecideT0ArrayInt32Array != null))
            {
                return this.DecideT0ArrayInt32Array(input, result);
            }
            // Same name string as the buffer-less int batch Decide.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T input)</summary>
        int[] IClassifier<TInput, int[]>.Decide(TInput input)
        {
            // IClassifier<TInput,int[]>.Decide(TInput), scripted by DecideT003.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int[]> method = new FakesDelegates.Func<TInput, int[]>(((IClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int[]>), method, input);
            }
            if ((this.DecideT003 != null))
            {
                return this.DecideT003(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input)</summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input)
        {
            // Batch form returning int[][], scripted by DecideT0Array03.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[][]> method = new FakesDelegates.Func<TInput[], int[][]>(((IClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int[]>), method, input);
            }
            if ((this.DecideT0Array03 != null))
            {
                return this.DecideT0Array03(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }


        /// <summary>Sets the stub of IClassifier`2.Decide(T[] input, int[][] result)</summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input, int[][] result)
        {
            // Batch form with an int[][] result buffer, scripted by DecideT0ArrayInt32ArrayArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[][], int[][]> method = new FakesDelegates.Func<TInput[], int[][], int[][]>(((IClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int[]>), method, input, result);
            }
            if ((this.DecideT0ArrayInt32ArrayArray != null))
            {
                return this.DecideT0ArrayInt32ArrayArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T input)</summary>
        bool[] ICovariantTransform<TInput, bool[]>.Transform(TInput input)
        {
            // Transform on ICovariantTransform<TInput,bool[]> has the same shape as the bool[]
            // Decide but reads TransformT003, so Decide and Transform are scripted separately.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, bool[]> method = new FakesDelegates.Func<TInput, bool[]>(((ICovariantTransform<TInput, bool[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, bool[]>), method, input);
            }
            if ((this.TransformT003 != null))
            {
                return this.TransformT003(input);
            }
            // The fallback key names ICovariantTransform`2 Transform, not a Decide member.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T[] input)</summary>
        bool[][] ICovariantTransform<TInput, bool[]>.Transform(TInput[] input)
        {
            // Batch Transform to bool[][], read from TransformT0Array03.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], bool[][]> method = new FakesDelegates.Func<TInput[], bool[][]>(((ICovariantTransform<TInput, bool[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, bool[]>), method, input);
            }
            if ((this.TransformT0Array03 != null))
            {
                return this.TransformT0Array03(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T[] input)</summary>
        double[] ICovariantTransform<TInput, double>.Transform(TInput[] input)
        {
            // Batch Transform to double[], read from TransformT0Array01.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[]> method = new FakesDelegates.Func<TInput[], double[]>(((ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double>), method, input);
            }
            if ((this.TransformT0Array01 != null))
            {
                return this.TransformT0Array01(input);
            }
            // The behavior is asked under the ICovariantTransform`2 Double Transform name.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T input)</summary>
        double ICovariantTransform<TInput, double>.Transform(TInput input)
        {
            // Single-input Transform to double, read from TransformT001.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double> method = new FakesDelegates.Func<TInput, double>(((ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double>), method, input);
            }
            if ((this.TransformT001 != null))
            {
                return this.TransformT001(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T[] input)</summary>
        double[][] ICovariantTransform<TInput, double[]>.Transform(TInput[] input)
        {
            // Batch Transform to double[][], read from TransformT0Array04.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[][]> method = new FakesDelegates.Func<TInput[], double[][]>(((ICovariantTransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), method, input);
            }
            if ((this.TransformT0Array04 != null))
            {
                return this.TransformT0Array04(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T input)</summary>
        double[] ICovariantTransform<TInput, double[]>.Transform(TInput input)
        {
            // Single-input Transform to double[], read from TransformT004.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double[]> method = new FakesDelegates.Func<TInput, double[]>(((ICovariantTransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), method, input);
            }
            if ((this.TransformT004 != null))
            {
                return this.TransformT004(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T input)</summary>
        int ICovariantTransform<TInput, int>.Transform(TInput input)
        {
            // Single-input Transform to int, read from TransformT0. Unlike the DecideT0 family,
            // this interface has only one int-returning single-input member here.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int> method = new FakesDelegates.Func<TInput, int>(((ICovariantTransform<TInput, int>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, int>), method, input);
            }
            if ((this.TransformT0 != null))
            {
                return this.TransformT0(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T[] input)</summary>
        int[] ICovariantTransform<TInput, int>.Transform(TInput[] input)
        {
            // Batch Transform to int[], read from TransformT0Array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[]> method = new FakesDelegates.Func<TInput[], int[]>(((ICovariantTransform<TInput, int>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, int>), method, input);
            }
            if ((this.TransformT0Array != null))
            {
                return this.TransformT0Array(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T[] input)</summary>
        int[][] ICovariantTransform<TInput, int[]>.Transform(TInput[] input)
        {
            // Batch Transform to int[][], read from TransformT0Array02.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[][]> method = new FakesDelegates.Func<TInput[], int[][]>(((ICovariantTransform<TInput, int[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, int[]>), method, input);
            }
            if ((this.TransformT0Array02 != null))
            {
                return this.TransformT0Array02(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }


        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T input)</summary>
        int[] ICovariantTransform<TInput, int[]>.Transform(TInput input)
        {
            // Single-input Transform to int[], read from TransformT002.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int[]> method = new FakesDelegates.Func<TInput, int[]>(((ICovariantTransform<TInput, int[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, int[]>), method, input);
            }
            if ((this.TransformT002 != null))
            {
                return this.TransformT002(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }


        /// <summary>Sets the stub of IMulticlassClassifier`1.Decide(T input)</summary>
        int IMulticlassClassifier<TInput>.Decide(TInput input)
        {
            // IMulticlassClassifier<TInput>.Decide(TInput) reads DecideT006 and reports itself to
            // the observer under the IMulticlassClassifier<TInput> type.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int> method = new FakesDelegates.Func<TInput, int>(((IMulticlassClassifier<TInput>)(this)).Decide);
                observer.Enter(typeof(IMulticlassClassifier<TInput>), method, input);
            }
            if ((this.DecideT006 != null))
            {
                return this.DecideT006(input);
            }
            // This fallback name is the third distinct key for a TInput-to-int Decide, alongside
            // the IClassifier`2 and IMulticlassScoreClassifier`1 ones.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
        }


        /// <summary>Sets the stub of IMulticlassClassifier`1.Decide(T[] input)</summary>
        int[] IMulticlassClassifier<TInput>.Decide(TInput[] input)
        {
            // The batch form of the IMulticlassClassifier<TInput> Decide, read from
            // DecideT0Array06.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[]> method = new FakesDelegates.Func<TInput[], int[]>(((IMulticlassClassifier<TInput>)(this)).Decide);
                observer.Enter(typeof(IMulticlassClassifier<TInput>), method, input);
            }
            if ((this.DecideT0Array06 != null))
            {
                return this.DecideT0Array06(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
        }


        /// <summary>Sets the stub of IMulticlassClassifier`1.ToMultilabel()</summary>
        IMultilabelClassifier<TInput> IMulticlassClassifier<TInput>.ToMultilabel()
        {
            // ToMultilabel takes no arguments, so the result comes from ToMultilabel01 or from the
            // behavior.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<IMultilabelClassifier<TInput>> method = new FakesDelegates.Func<IMultilabelClassifier<TInput>>(((IMulticlassClassifier<TInput>)(this)).ToMultilabel);
                // No argument values follow the bound delegate because the method has no
                // parameters.
                observer.Enter(typeof(IMulticlassClassifier<TInput>), method);
            }
            if ((this.ToMultilabel01 != null))
            {
                return this.ToMultilabel01();
            }
            // The returned classifier is whatever the delegate or behavior yields; the stub builds
            // no multilabel view of itself.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, IMultilabelClassifier<TInput>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.ToMultilabel");
        }


        /// <summary>Sets the stub of IMulticlassOutScoreClassifier`2.Score(T input, out System.Double decision)</summary>
        double IMulticlassOutScoreClassifier<TInput, double>.Score(TInput input, out double decision)
        {
            // Out overload: decision holds no value on entry, so the observer cannot be given a
            // decision value.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.OutFunc<TInput, double, double> method = new FakesDelegates.OutFunc<TInput, double, double>(((IMulticlassOutScoreClassifier<TInput, double>)(this)).Score);
                // null takes the decision position in the observed argument list. This keeps the
                // arguments lined up with the method's parameters while decision has no value yet.
                observer.Enter(typeof(IMulticlassOutScoreClassifier<TInput, double>), method, input, null);
            }
            if ((this.ScoreT0DoubleOut != null))
            {
                // The delegate gets decision as out and must assign it; its return value becomes
                // the score.
                return this.ScoreT0DoubleOut(input, out decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtReturn(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Double>.Score.decision", out decision);
            // Reached only if ScoreT0DoubleOut is null. The ValueAtReturn call just before has
            // already assigned decision from the behavior under the name ending in .decision,
            // which C# requires before the method can return.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Double>.Score");
        }


        /// <summary>Sets the stub of IMulticlassOutScoreClassifier`2.Score(T input, out System.Int32 decision)</summary>
        double IMulticlassOutScoreClassifier<TInput, int>.Score(TInput input, out int decision)
        {
            // Same out pattern for an int decision, scripted by ScoreT0Int32Out. As an example, a
            // delegate that sets decision to 1 and returns 0.75 makes the caller see the score
            // 0.75 and the decision 1.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.OutFunc<TInput, int, double> method = new FakesDelegates.OutFunc<TInput, int, double>(((IMulticlassOutScoreClassifier<TInput, int>)(this)).Score);
                // Again null fills the out slot in the observed arguments.
                observer.Enter(typeof(IMulticlassOutScoreClassifier<TInput, int>), method, input, null);
            }
            if ((this.ScoreT0Int32Out != null))
            {
                return this.ScoreT0Int32Out(input, out decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtReturn(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Int32>.Score.decision", out decision);
            // Without a delegate, decision and the score come from two separate behavior lookups:
            // one keyed with the .decision suffix and one with the method name.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Int32>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(T[] input, ref System.Double[] decision)</summary>
        double[] IMulticlassScoreClassifierBase<TInput, double>.Score(TInput[] input, ref double[] decision)
        {
            // Ref overload: unlike the out forms, decision already holds the caller's array on
            // entry, so the observer gets its current value.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], double[], double[]> method = new FakesDelegates.RefFunc<TInput[], double[], double[]>(((IMulticlassScoreClassifierBase<TInput, double>)(this)).Score);
                observer.Enter(typeof(IMulticlassScoreClassifierBase<TInput, double>), method, input, decision);
            }
            if ((this.ScoreT0ArrayDoubleArrayRef != null))
            {
                // Because decision is passed by ref, an array the delegate assigns to it replaces
                // the caller's variable.
                return this.ScoreT0ArrayDoubleArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score.decision", ref decision);
            // The ValueAtEnterAndReturn call just before passes decision by ref to the behavior
            // under the .decision key, so the behavior may read and replace it before the score
            // array is fetched.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(T[] input, ref System.Double[] decision, double[] result)</summary>
        double[] IMulticlassScoreClassifierBase<TInput, double>.Score(TInput[] input, ref double[] decision, double[] result)
        {
            // A ref decision plus a result buffer. The observer gets input, the current decision
            // and result, in parameter order.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]>(((IMulticlassScoreClassifierBase<TInput, double>)(this)).Score);
                observer.Enter(typeof(IMulticlassScoreClassifierBase<TInput, double>), method, input, decision, result);
            }
            if ((this.ScoreT0ArrayDoubleArrayRefDoubleArray != null))
            {
                // result is passed by value and decision by ref, matching the interface signature.
                return this.ScoreT0ArrayDoubleArrayRefDoubleArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score.decision", ref decision);
            // The behavior supplies the returned array separately from any result buffer the
            // caller passed.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(T[] input, ref System.Int32[] decision)</summary>
        double[] IMulticlassScoreClassifierBase<TInput, int>.Score(TInput[] input, ref int[] decision)
        {
            // The int-decision form of the ref batch Score, scripted by ScoreT0ArrayInt32ArrayRef.
            // As an example, if the caller passes decision as null and the delegate assigns a new
            // array of two labels, the caller's variable holds that array after the call.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], int[], double[]> method = new FakesDelegates.RefFunc<TInput[], int[], double[]>(((IMulticlassScoreClassifierBase<TInput, int>)(this)).Score);
                observer.Enter(typeof(IMulticlassScoreClassifierBase<TInput, int>), method, input, decision);
            }
            if ((this.ScoreT0ArrayInt32ArrayRef != null))
            {
                return this.ScoreT0ArrayInt32ArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score.decision", ref decision);
            // The fallback key names the Int32 form of IMulticlassScoreClassifierBase`2, apart
            // from the Double form.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(T[] input, ref System.Int32[] decision, double[] result)</summary>
        double[] IMulticlassScoreClassifierBase<TInput, int>.Score(TInput[] input, ref int[] decision, double[] result)
        {
            // The int-decision form with a result buffer, scripted by
            // ScoreT0ArrayInt32ArrayRefDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]>(((IMulticlassScoreClassifierBase<TInput, int>)(this)).Score);
                observer.Enter(typeof(IMulticlassScoreClassifierBase<TInput, int>), method, input, decision, result);
            }
            if ((this.ScoreT0ArrayInt32ArrayRefDoubleArray != null))
            {
                return this.ScoreT0ArrayInt32ArrayRefDoubleArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score.decision", ref decision);
            // decision was already passed through ValueAtEnterAndReturn before this score lookup.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifier`1.Decide(T[] input)</summary>
        int[] IMulticlassScoreClassifier<TInput>.Decide(TInput[] input)
        {
            // IMulticlassScoreClassifier<TInput>.Decide(TInput[]) reads DecideT0Array, which is
            // separate from the IClassifier and IMulticlassClassifier batch fields.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[]> method = new FakesDelegates.Func<TInput[], int[]>(((IMulticlassScoreClassifier<TInput>)(this)).Decide);
                observer.Enter(typeof(IMulticlassScoreClassifier<TInput>), method, input);
            }
            if ((this.DecideT0Array != null))
            {
                return this.DecideT0Array(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Decide");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifier`1.Decide(T input)</summary>
        int IMulticlassScoreClassifier<TInput>.Decide(TInput input)
        {
            // Single-input Decide for IMulticlassScoreClassifier<TInput>, scripted by DecideT0.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int> method = new FakesDelegates.Func<TInput, int>(((IMulticlassScoreClassifier<TInput>)(this)).Decide);
                observer.Enter(typeof(IMulticlassScoreClassifier<TInput>), method, input);
            }
            if ((this.DecideT0 != null))
            {
                return this.DecideT0(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Decide");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifier`1.Score(T[] input)</summary>
        double[] IMulticlassScoreClassifier<TInput>.Score(TInput[] input)
        {
            // Batch Score with no buffer, scripted by ScoreT0Array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[]> method = new FakesDelegates.Func<TInput[], double[]>(((IMulticlassScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMulticlassScoreClassifier<TInput>), method, input);
            }
            if ((this.ScoreT0Array != null))
            {
                return this.ScoreT0Array(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifier`1.Score(T[] input, double[] result)</summary>
        double[] IMulticlassScoreClassifier<TInput>.Score(TInput[] input, double[] result)
        {
            // Batch Score with the caller's buffer, scripted by ScoreT0ArrayDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[], double[]> method = new FakesDelegates.Func<TInput[], double[], double[]>(((IMulticlassScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMulticlassScoreClassifier<TInput>), method, input, result);
            }
            if ((this.ScoreT0ArrayDoubleArray != null))
            {
                return this.ScoreT0ArrayDoubleArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifier`1.Score(T input)</summary>
        double IMulticlassScoreClassifier<TInput>.Score(TInput input)
        {
            // Single-input Score, scripted by ScoreT0. It is unrelated to ScoreT0Int32, which
            // serves the multilabel Score that takes a classIndex.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double> method = new FakesDelegates.Func<TInput, double>(((IMulticlassScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMulticlassScoreClassifier<TInput>), method, input);
            }
            if ((this.ScoreT0 != null))
            {
                return this.ScoreT0(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMulticlassScoreClassifier`1.ToMultilabel()</summary>
        IMultilabelScoreClassifier<TInput> IMulticlassScoreClassifier<TInput>.ToMultilabel()
        {
            // Reads the ToMultilabel field. The IMulticlassClassifier<TInput> member of the same
            // name reads ToMultilabel01 instead.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<IMultilabelScoreClassifier<TInput>> method = new FakesDelegates.Func<IMultilabelScoreClassifier<TInput>>(((IMulticlassScoreClassifier<TInput>)(this)).ToMultilabel);
                observer.Enter(typeof(IMulticlassScoreClassifier<TInput>), method);
            }
            if ((this.ToMultilabel != null))
            {
                return this.ToMultilabel();
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput>>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.ToMultilabel");
        }


        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(T input, bool[] result)</summary>
        bool[] IMultilabelClassifier<TInput, bool[]>.Decide(TInput input, bool[] result)
        {
            // Multilabel Decide of one input into a bool[] buffer, scripted by
            // DecideT0BooleanArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, bool[], bool[]> method = new FakesDelegates.Func<TInput, bool[], bool[]>(((IMultilabelClassifier<TInput, bool[]>)(this)).Decide);
                observer.Enter(typeof(IMultilabelClassifier<TInput, bool[]>), method, input, result);
            }
            if ((this.DecideT0BooleanArray != null))
            {
                return this.DecideT0BooleanArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Boolean[]>.Decide");
        }


        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(T input, double[] result)</summary>
        double[] IMultilabelClassifier<TInput, double[]>.Decide(TInput input, double[] result)
        {
            // Multilabel Decide of one input into a double[] buffer, scripted by
            // DecideT0DoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double[], double[]> method = new FakesDelegates.Func<TInput, double[], double[]>(((IMultilabelClassifier<TInput, double[]>)(this)).Decide);
                observer.Enter(typeof(IMultilabelClassifier<TInput, double[]>), method, input, result);
            }
            if ((this.DecideT0DoubleArray != null))
            {
                return this.DecideT0DoubleArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Double[]>.Decide");
        }


        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(T input, int[] result)</summary>
        int[] IMultilabelClassifier<TInput, int[]>.Decide(TInput input, int[] result)
        {
            // Multilabel Decide of one input into an int[] buffer, scripted by DecideT0Int32Array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int[], int[]> method = new FakesDelegates.Func<TInput, int[], int[]>(((IMultilabelClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IMultilabelClassifier<TInput, int[]>), method, input, result);
            }
            if ((this.DecideT0Int32Array != null))
            {
                return this.DecideT0Int32Array(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Int32[]>.Decide");
        }


        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T input, out System.Double decision)</summary>
        double[] IMultilabelOutScoreClassifier<TInput, double>.Scores(TInput input, out double decision)
        {
            // Out form of multilabel Scores. The observer gets null for decision, and either the
            // delegate or the behavior must assign it.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.OutFunc<TInput, double, double[]> method = new FakesDelegates.OutFunc<TInput, double, double[]>(((IMultilabelOutScoreClassifier<TInput, double>)(this)).Scores);
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, double>), method, input, null);
            }
            if ((this.ScoresT0DoubleOut != null))
            {
                return this.ScoresT0DoubleOut(input, out decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtReturn(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores.decision", out decision);
            // By this point the ValueAtReturn call just before has assigned decision; only the
            // score array is still requested.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T input, out System.Double decision, double[] result)</summary>
        double[] IMultilabelOutScoreClassifier<TInput, double>.Scores(TInput input, out double decision, double[] result)
        {
            // An out decision plus a result buffer, so null sits between input and result in the
            // observed arguments.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]>(((IMultilabelOutScoreClassifier<TInput, double>)(this)).Scores);
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, double>), method, input, null, result);
            }
            if ((this.ScoresT0DoubleOutDoubleArray != null))
            {
                return this.ScoresT0DoubleOutDoubleArray(input, out decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtReturn(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores.decision", out decision);
            // decision and the returned array come from two separate behavior lookups.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T input, out System.Int32 decision)</summary>
        double[] IMultilabelOutScoreClassifier<TInput, int>.Scores(TInput input, out int decision)
        {
            // The int out form of multilabel Scores, scripted by ScoresT0Int32Out.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.OutFunc<TInput, int, double[]> method = new FakesDelegates.OutFunc<TInput, int, double[]>(((IMultilabelOutScoreClassifier<TInput, int>)(this)).Scores);
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, int>), method, input, null);
            }
            if ((this.ScoresT0Int32Out != null))
            {
                return this.ScoresT0Int32Out(input, out decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtReturn(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores.decision", out decision);
            // Same two-step fallback as the double out form, but keyed with Int32.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T input, out System.Int32 decision, double[] result)</summary>
        double[] IMultilabelOutScoreClassifier<TInput, int>.Scores(TInput input, out int decision, double[] result)
        {
            // The int out form with a double[] result buffer, scripted by
            // ScoresT0Int32OutDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]>(((IMultilabelOutScoreClassifier<TInput, int>)(this)).Scores);
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, int>), method, input, null, result);
            }
            if ((this.ScoresT0Int32OutDoubleArray != null))
            {
                return this.ScoresT0Int32OutDoubleArray(input, out decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtReturn(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores.decision", out decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(T input, ref bool[] decision)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, bool[]>.Scores(TInput input, ref bool[] decision)
        {
            // A ref bool[] decision for a single input. The observer gets the caller's current
            // array, and ScoresT0BooleanArrayRef may replace it.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput, bool[], double[]> method = new FakesDelegates.RefFunc<TInput, bool[], double[]>(((IMultilabelRefScoreClassifier<TInput, bool[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, bool[]>), method, input, decision);
            }
            if ((this.ScoresT0BooleanArrayRef != null))
            {
                return this.ScoresT0BooleanArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            // The fallback runs after ValueAtEnterAndReturn has handled decision under its
            // .decision key.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(T input, ref bool[] decision, double[] result)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, bool[]>.Scores(TInput input, ref bool[] decision, double[] result)
        {
            // The bool[] ref form with a result buffer, scripted by
            // ScoresT0BooleanArrayRefDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, bool[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, bool[]>), method, input, decision, result);
            }
            if ((this.ScoresT0BooleanArrayRefDoubleArray != null))
            {
                return this.ScoresT0BooleanArrayRefDoubleArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(T input, ref double[] decision)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, double[]>.Scores(TInput input, ref double[] decision)
        {
            // A ref double[] decision for a single input, scripted by ScoresT0DoubleArrayRef.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput, double[], double[]> method = new FakesDelegates.RefFunc<TInput, double[], double[]>(((IMultilabelRefScoreClassifier<TInput, double[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, double[]>), method, input, decision);
            }
            if ((this.ScoresT0DoubleArrayRef != null))
            {
                return this.ScoresT0DoubleArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(T input, ref double[] decision, double[] result)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, double[]>.Scores(TInput input, ref double[] decision, double[] result)
        {
            // The double[] ref form with a result buffer, scripted by
            // ScoresT0DoubleArrayRefDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, double[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, double[]>), method, input, decision, result);
            }
            if ((this.ScoresT0DoubleArrayRefDoubleArray != null))
            {
                return this.ScoresT0DoubleArrayRefDoubleArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(T input, ref int[] decision)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, int[]>.Scores(TInput input, ref int[] decision)
        {
            // A ref int[] decision for a single input, scripted by ScoresT0Int32ArrayRef.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput, int[], double[]> method = new FakesDelegates.RefFunc<TInput, int[], double[]>(((IMultilabelRefScoreClassifier<TInput, int[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, int[]>), method, input, decision);
            }
            if ((this.ScoresT0Int32ArrayRef != null))
            {
                return this.ScoresT0Int32ArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(T input, ref int[] decision, double[] result)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, int[]>.Scores(TInput input, ref int[] decision, double[] result)
        {
            // The int[] ref form with a result buffer, scripted by
            // ScoresT0Int32ArrayRefDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, int[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, int[]>), method, input, decision, result);
            }
            if ((this.ScoresT0Int32ArrayRefDoubleArray != null))
            {
                return this.ScoresT0Int32ArrayRefDoubleArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Boolean[][] decision)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, bool[]>.Scores(TInput[] input, ref bool[][] decision)
        {
            // Batch Scores with a ref bool[][] decision, scripted by
            // ScoresT0ArrayBooleanArrayArrayRef.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], bool[][], double[][]> method = new FakesDelegates.RefFunc<TInput[], bool[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, bool[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, bool[]>), method, input, decision);
            }
            if ((this.ScoresT0ArrayBooleanArrayArrayRef != null))
            {
                return this.ScoresT0ArrayBooleanArrayArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            // Returns a jagged double array from the behavior when no delegate is set.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Boolean[][] decision, double[][] result)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, bool[]>.Scores(TInput[] input, ref bool[][] decision, double[][] result)
        {
            // The bool[][] ref batch with a double[][] result buffer.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, bool[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, bool[]>), method, input, decision, result);
            }
            if ((this.ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Double[] decision)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double>.Scores(TInput[] input, ref double[] decision)
        {
            // Batch Scores with a flat ref double[] decision, scripted by
            // ScoresT0ArrayDoubleArrayRef.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], double[], double[][]> method = new FakesDelegates.RefFunc<TInput[], double[], double[][]>(((IMultilabelScoreClassifierBase<TInput, double>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double>), method, input, decision);
            }
            if ((this.ScoresT0ArrayDoubleArrayRef != null))
            {
                return this.ScoresT0ArrayDoubleArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Double[] decision, double[][] result)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double>.Scores(TInput[] input, ref double[] decision, double[][] result)
        {
            // The flat double ref batch with a double[][] result buffer.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double>), method, input, decision, result);
            }
            if ((this.ScoresT0ArrayDoubleArrayRefDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayDoubleArrayRefDoubleArrayArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Double[][] decision)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double[]>.Scores(TInput[] input, ref double[][] decision)
        {
            // Batch Scores with a ref double[][] decision, scripted by
            // ScoresT0ArrayDoubleArrayArrayRef.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], double[][], double[][]> method = new FakesDelegates.RefFunc<TInput[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double[]>), method, input, decision);
            }
            if ((this.ScoresT0ArrayDoubleArrayArrayRef != null))
            {
                return this.ScoresT0ArrayDoubleArrayArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Double[][] decision, double[][] result)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double[]>.Scores(TInput[] input, ref double[][] decision, double[][] result)
        {
            // The double[][] ref batch with a double[][] result buffer.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double[]>), method, input, decision, result);
            }
            if ((this.ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Int32[] decision)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int>.Scores(TInput[] input, ref int[] decision)
        {
            // Batch Scores with a flat ref int[] decision, scripted by ScoresT0ArrayInt32ArrayRef.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], int[], double[][]> method = new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((IMultilabelScoreClassifierBase<TInput, int>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int>), method, input, decision);
            }
            if ((this.ScoresT0ArrayInt32ArrayRef != null))
            {
                return this.ScoresT0ArrayInt32ArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Int32[] decision, double[][] result)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int>.Scores(TInput[] input, ref int[] decision, double[][] result)
        {
            // The flat int ref batch with a double[][] result buffer.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, int>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int>), method, input, decision, result);
            }
            if ((this.ScoresT0ArrayInt32ArrayRefDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayInt32ArrayRefDoubleArrayArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Int32[][] decision)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int[]>.Scores(TInput[] input, ref int[][] decision)
        {
            // Batch Scores with a ref int[][] decision, scripted by
            // ScoresT0ArrayInt32ArrayArrayRef.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], int[][], double[][]> method = new FakesDelegates.RefFunc<TInput[], int[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, int[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int[]>), method, input, decision);
            }
            if ((this.ScoresT0ArrayInt32ArrayArrayRef != null))
            {
                return this.ScoresT0ArrayInt32ArrayArrayRef(input, ref decision);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T[] input, ref System.Int32[][] decision, double[][] result)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int[]>.Scores(TInput[] input, ref int[][] decision, double[][] result)
        {
            // The int[][] ref batch with a double[][] result buffer.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]> method = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, int[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int[]>), method, input, decision, result);
            }
            if ((this.ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            ((IStub)(this)).InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Score(T[] input, int classIndex)</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int classIndex)
        {
            // Batch Score for a single classIndex. The observer gets input and classIndex in
            // parameter order.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int, double[]> method = new FakesDelegates.Func<TInput[], int, double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input, classIndex);
            }
            if ((this.ScoreT0ArrayInt32 != null))
            {
                return this.ScoreT0ArrayInt32(input, classIndex);
            }
            // All four batch Score overloads of IMultilabelScoreClassifier`1 share this name
            // string.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Score(T[] input, int[] classIndex)</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int[] classIndex)
        {
            // Batch Score with an int[] classIndex, scripted by ScoreT0ArrayInt32Array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[], double[]> method = new FakesDelegates.Func<TInput[], int[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input, classIndex);
            }
            if ((this.ScoreT0ArrayInt32Array != null))
            {
                return this.ScoreT0ArrayInt32Array(input, classIndex);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Score(T[] input, int classIndex, double[] result)</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int classIndex, double[] result)
        {
            // Batch Score with one classIndex and a result buffer, scripted by
            // ScoreT0ArrayInt32DoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int, double[], double[]> method = new FakesDelegates.Func<TInput[], int, double[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input, classIndex, result);
            }
            if ((this.ScoreT0ArrayInt32DoubleArray != null))
            {
                return this.ScoreT0ArrayInt32DoubleArray(input, classIndex, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Score(T[] input, int[] classIndex, double[] result)</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int[] classIndex, double[] result)
        {
            // Batch Score with an int[] classIndex and a result buffer, scripted by
            // ScoreT0ArrayInt32ArrayDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[], double[], double[]> method = new FakesDelegates.Func<TInput[], int[], double[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input, classIndex, result);
            }
            if ((this.ScoreT0ArrayInt32ArrayDoubleArray != null))
            {
                return this.ScoreT0ArrayInt32ArrayDoubleArray(input, classIndex, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Score(T input, int classIndex)</summary>
        double IMultilabelScoreClassifier<TInput>.Score(TInput input, int classIndex)
        {
            // Single-input Score for one classIndex, scripted by ScoreT0Int32.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, int, double> method = new FakesDelegates.Func<TInput, int, double>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input, classIndex);
            }
            if ((this.ScoreT0Int32 != null))
            {
                return this.ScoreT0Int32(input, classIndex);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(T[] input)</summary>
        double[][] IMultilabelScoreClassifier<TInput>.Scores(TInput[] input)
        {
            // Batch Scores with no buffer or decision, scripted by ScoresT0Array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[][]> method = new FakesDelegates.Func<TInput[], double[][]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input);
            }
            if ((this.ScoresT0Array != null))
            {
                return this.ScoresT0Array(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(T input)</summary>
        double[] IMultilabelScoreClassifier<TInput>.Scores(TInput input)
        {
            // Single-input Scores, scripted by ScoresT0.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double[]> method = new FakesDelegates.Func<TInput, double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input);
            }
            if ((this.ScoresT0 != null))
            {
                return this.ScoresT0(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(T input, double[] result)</summary>
        double[] IMultilabelScoreClassifier<TInput>.Scores(TInput input, double[] result)
        {
            // Single-input Scores into the caller's buffer, scripted by ScoresT0DoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput, double[], double[]> method = new FakesDelegates.Func<TInput, double[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input, result);
            }
            if ((this.ScoresT0DoubleArray != null))
            {
                return this.ScoresT0DoubleArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(T[] input, double[][] result)</summary>
        double[][] IMultilabelScoreClassifier<TInput>.Scores(TInput[] input, double[][] result)
        {
            // Batch Scores into the caller's jagged buffer, scripted by
            // ScoresT0ArrayDoubleArrayArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[][], double[][]> method = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method, input, result);
            }
            if ((this.ScoresT0ArrayDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayDoubleArrayArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.ToMulticlass()</summary>
        IMulticlassScoreClassifier<TInput> IMultilabelScoreClassifier<TInput>.ToMulticlass()
        {
            // The non-generic ToMulticlass, scripted by the ToMulticlass field.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<IMulticlassScoreClassifier<TInput>> method = new FakesDelegates.Func<IMulticlassScoreClassifier<TInput>>(((IMultilabelScoreClassifier<TInput>)(this)).ToMulticlass);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method);
            }
            if ((this.ToMulticlass != null))
            {
                return this.ToMulticlass();
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, IMulticlassScoreClassifier<TInput>>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.ToMulticlass");
        }


        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.ToMulticlass&lt;T&gt;()</summary>
        IMulticlassScoreClassifier<TInput, T> IMultilabelScoreClassifier<TInput>.ToMulticlass<T>()
        {
            // The generic ToMulticlass<T> is the one member that reads no public field. Its
            // delegate comes from the map filled by ToMulticlassOf1<T>.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                // The observed delegate is closed over the same T, so the observer can see which
                // type argument was requested.
                FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>> method = new FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>>(((IMultilabelScoreClassifier<TInput>)(this)).ToMulticlass<T>);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), method);
            }
            FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>> stub;
            // Looks up a delegate of exactly this closed type. A registration made for another T
            // is not found here, and the call goes on to the behavior.
            if (this.___toMulticlassOf1s.TryGetValue<FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>>>(out stub))
            {
                // The stored delegate takes no arguments; its result is returned as the multiclass
                // classifier for T.
                return stub();
            }
            // The fallback key has no type argument in it, so the behavior is asked under the same
            // name for every T; only the requested result type differs.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, IMulticlassScoreClassifier<TInput, T>>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.ToMulticlass");
        }


        /// <summary>Sets the stub of ITransform`2.Transform(T[] input, bool[][] result)</summary>
        bool[][] ITransform<TInput, bool[]>.Transform(TInput[] input, bool[][] result)
        {
            // Transform with a bool[][] buffer, scripted by TransformT0ArrayBooleanArrayArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], bool[][], bool[][]> method = new FakesDelegates.Func<TInput[], bool[][], bool[][]>(((ITransform<TInput, bool[]>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, bool[]>), method, input, result);
            }
            if ((this.TransformT0ArrayBooleanArrayArray != null))
            {
                return this.TransformT0ArrayBooleanArrayArray(input, result);
            }
            // The fallback key names ITransform`2, apart from the ICovariantTransform`2 keys of
            // the buffer-less forms.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Boolean[]>.Transform");
        }


        /// <summary>Sets the stub of ITransform`2.Transform(T[] input, double[] result)</summary>
        double[] ITransform<TInput, double>.Transform(TInput[] input, double[] result)
        {
            // Transform with a double[] buffer, scripted by TransformT0ArrayDoubleArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[], double[]> method = new FakesDelegates.Func<TInput[], double[], double[]>(((ITransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, double>), method, input, result);
            }
            if ((this.TransformT0ArrayDoubleArray != null))
            {
                return this.TransformT0ArrayDoubleArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double>.Transform");
        }


        /// <summary>Sets the stub of ITransform`2.Transform(T[] input, double[][] result)</summary>
        double[][] ITransform<TInput, double[]>.Transform(TInput[] input, double[][] result)
        {
            // Transform with a double[][] buffer, scripted by TransformT0ArrayDoubleArrayArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], double[][], double[][]> method = new FakesDelegates.Func<TInput[], double[][], double[][]>(((ITransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, double[]>), method, input, result);
            }
            if ((this.TransformT0ArrayDoubleArrayArray != null))
            {
                return this.TransformT0ArrayDoubleArrayArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
        }


        /// <summary>Sets the stub of ITransform`2.Transform(T[] input, int[] result)</summary>
        int[] ITransform<TInput, int>.Transform(TInput[] input, int[] result)
        {
            // Transform with an int[] buffer, scripted by TransformT0ArrayInt32Array.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[], int[]> method = new FakesDelegates.Func<TInput[], int[], int[]>(((ITransform<TInput, int>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, int>), method, input, result);
            }
            if ((this.TransformT0ArrayInt32Array != null))
            {
                return this.TransformT0ArrayInt32Array(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32>.Transform");
        }


        /// <summary>Sets the stub of ITransform`2.Transform(T[] input, int[][] result)</summary>
        int[][] ITransform<TInput, int[]>.Transform(TInput[] input, int[][] result)
        {
            // Transform with an int[][] buffer, scripted by TransformT0ArrayInt32ArrayArray.
            IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.Func<TInput[], int[][], int[][]> method = new FakesDelegates.Func<TInput[], int[][], int[][]>(((ITransform<TInput, int[]>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, int[]>), method, input, result);
            }
            if ((this.TransformT0ArrayInt32ArrayArray != null))
            {
                return this.TransformT0ArrayInt32ArrayArray(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32[]>.Transform");
        }


        /// <summary>Attaches delegates to emulate IMulticlassScoreClassifier`1.NumberOfClasses as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
            // Installs a shared getter and setter only when neither delegate is set and the
            // behavior supplies a starting value. Otherwise it changes nothing, and once attached,
            // later calls find the getter non-null and leave it alone.
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            int value;
            // All three conditions must hold. Assigning either delegate yourself, or a behavior
            // whose TryGetValue fails, keeps the property on its present path.
            if (((this.NumberOfClassesSetInt32 == null) 
                        && (this.NumberOfClassesGet == null)) 
                        && behavior.TryGetValue(this, out value))
            {
                // One holder backs both delegates, so a value written through the setter, for
                // example 5, is what the next get returns. The starting value is whatever
                // TryGetValue supplied.
                StubValueHolder<int> valueHolder = new StubValueHolder<int>(value);
                this.NumberOfClassesGet = valueHolder.GetGetter();
                this.NumberOfClassesSetInt32 = valueHolder.GetSetter();
            }
        }


        /// <summary>Attaches delegates to emulate IMulticlassScoreClassifier`1.NumberOfInputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // Same attach rule as for the class count, applied to NumberOfInputsGet and
            // NumberOfInputsSetInt32.
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            int value;
            if (((this.NumberOfInputsSetInt32 == null) 
                        && (this.NumberOfInputsGet == null)) 
                        && behavior.TryGetValue(this, out value))
            {
                // The getter and setter share this one holder, so reads return the last value set
                // through the property.
                StubValueHolder<int> valueHolder = new StubValueHolder<int>(value);
                this.NumberOfInputsGet = valueHolder.GetGetter();
                this.NumberOfInputsSetInt32 = valueHolder.GetSetter();
            }
        }


        /// <summary>Attaches delegates to emulate IMulticlassScoreClassifier`1.NumberOfOutputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // Same attach rule, applied to NumberOfOutputsGet and NumberOfOutputsSetInt32.
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            int value;
            if (((this.NumberOfOutputsSetInt32 == null) 
                        && (this.NumberOfOutputsGet == null)) 
                        && behavior.TryGetValue(this, out value))
            {
                // One holder for both accessors, starting from the behavior's value.
                StubValueHolder<int> valueHolder = new StubValueHolder<int>(value);
                this.NumberOfOutputsGet = valueHolder.GetGetter();
                this.NumberOfOutputsSetInt32 = valueHolder.GetSetter();
            }
        }


        /// <summary>Gets or sets the NumberOfClasses value to be returned from invoking get on the instance stub</summary>
        int IClassifier.NumberOfClasses
        {
            get
            {
                // Attaching before anything else lets even the first get be served by the holder
                // rather than by the behavior. If a test set only NumberOfClassesGet to return 3,
                // nothing is attached, gets return 3, and sets go to the VoidResult fallback.
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
                if (observer != null)
                {
                    // BindProperty gives a delegate for this interface's NumberOfClasses getter
                    // (true selects get), so the observer is told about the property accessor.
                    FakesDelegates.Func<int> ___GetInstance = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
                    observer.Enter(typeof(IClassifier), ___GetInstance);
                }
                if ((this.NumberOfClassesGet != null))
                {
                    return this.NumberOfClassesGet();
                }
                // Reached only when no getter delegate exists after the attach attempt, for
                // example when the behavior's TryGetValue failed.
                return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set
            {
                // The setter also attaches first, so a set made before any get still lands in the
                // holder.
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
                if (observer != null)
                {
                    // false asks BindProperty for the setter; the new value follows the delegate
                    // in the observed call.
                    FakesDelegates.Action<int> ___SetInstance = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
                    observer.Enter(typeof(IClassifier), ___SetInstance, value);
                }
                if ((this.NumberOfClassesSetInt32 != null))
                {
                    this.NumberOfClassesSetInt32(value);
                    // Returning here means the VoidResult fallback runs only when no setter
                    // delegate exists.
                    return;
                }
                ((IStub)(this)).InstanceBehavior.VoidResult<StubIMulticlassScoreClassifier<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }


        /// <summary>Gets or sets the NumberOfInputs value to be returned from invoking get on the instance stub</summary>
        int ITransform.NumberOfInputs
        {
            get
            {
                // Same attach-then-observe-then-delegate order as NumberOfClasses, for
                // ITransform.NumberOfInputs.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
                if (observer != null)
                {
                    // true selects the NumberOfInputs getter on ITransform.
                    FakesDelegates.Func<int> ___GetInstance = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), ___GetInstance);
                }
                if ((this.NumberOfInputsGet != null))
                {
                    return this.NumberOfInputsGet();
                }
                // The fallback name is the ITransform get_NumberOfInputs accessor.
                return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                // The set path attaches the holder too, so sets and gets stay paired.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Action<int> ___SetInstance = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), ___SetInstance, value);
                }
                if ((this.NumberOfInputsSetInt32 != null))
                {
                    this.NumberOfInputsSetInt32(value);
                    // Stops after the delegate so the behavior's VoidResult is skipped.
                    return;
                }
                ((IStub)(this)).InstanceBehavior.VoidResult<StubIMulticlassScoreClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }


        /// <summary>Gets or sets the NumberOfOutputs value to be returned from invoking get on the instance stub</summary>
        int ITransform.NumberOfOutputs
        {
            get
            {
                // Same flow for ITransform.NumberOfOutputs.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
                if (observer != null)
                {
                    // true selects the NumberOfOutputs getter.
                    FakesDelegates.Func<int> ___GetInstance = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), ___GetInstance);
                }
                if ((this.NumberOfOutputsGet != null))
                {
                    return this.NumberOfOutputsGet();
                }
                // Used only when NumberOfOutputsGet is still null after the attach attempt.
                return ((IStub)(this)).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                // Attaches before the set, as the getter does.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
                if (observer != null)
                {
                    FakesDelegates.Action<int> ___SetInstance = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), ___SetInstance, value);
                }
                if ((this.NumberOfOutputsSetInt32 != null))
                {
                    this.NumberOfOutputsSetInt32(value);
                    // Returns early so the VoidResult fallback runs only when no setter delegate
                    // is present.
                    return;
                }
                ((IStub)(this)).InstanceBehavior.VoidResult<StubIMulticlassScoreClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }


        /// <summary>ToMulticlass sets the stub of IMultilabelScoreClassifier`1.ToMulticlass&lt;T&gt;()</summary>
        public void ToMulticlassOf1<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>> stub)
        {
            // Merges this delegate into the map through StubDelegateMap.Concat instead of
            // overwriting the field. Registrations for different T, such as int and double, can
            // therefore coexist, and ToMulticlass<T> finds the one whose closed delegate type
            // matches.
            this.___toMulticlassOf1s = StubDelegateMap.Concat(this.___toMulticlassOf1s, stub);
        }
    }
}
