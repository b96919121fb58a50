/*
 * A Microsoft Fakes stub of IMulticlassLikelihoodClassifier<TInput> that lets a test give each
 * interface member its own behavior by assigning a delegate to the matching public field. The
 * fields come in families (property accessors, Probabilities/Probability, Score/Scores,
 * LogLikelihood/LogLikelihoods, Transform, Decide and the ToMulticlass/ToMultilabel conversions).
 * Within a family, each field's delegate type mirrors one overload's parameters, including ref and
 * out parameters and the return type. Fields hold no shared state and are independent, so
 * assigning one overload's delegate leaves every other overload's field as it was. Under the Fakes
 * stub pattern, a field left null hands that call to the instance behavior inherited from
 * StubBase.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::Microsoft.QualityTools.Testing.Fakes;
    using global::Microsoft.QualityTools.Testing.Fakes.Stubs;

    [StubClass(typeof(IMulticlassLikelihoodClassifier<>))]
    [DebuggerDisplay("Stub of IMulticlassLikelihoodClassifier`1")]
    [DebuggerNonUserCode]
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : StubBase<IMulticlassLikelihoodClassifier<TInput>>, IMulticlassLikelihoodClassifier<TInput>
    {
        /// <summary>
        /// Getter delegates for the three count properties; in the Fakes stub pattern, assigning ()
        /// =&gt; 3 to NumberOfClassesGet makes reading NumberOfClasses on the stub return 3.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;

        /// <summary>
        /// Setter delegates receive the int being assigned; nothing here stores it, so a test that
        /// wants a later get to see the value must capture it itself, for example by writing to a
        /// local that the matching Get delegate returns.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;

        /// <summary>
        /// The single-input Probabilities overload with no extra arguments: the delegate gets one
        /// TInput and returns the double[] for it.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> ProbabilitiesT0;

        /// <summary>
        /// The batch form takes TInput[] and returns double[][], so a test delegate normally
        /// returns one inner array per input, for example two inputs give two rows.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> ProbabilitiesT0Array;

        /// <summary>
        /// RefFunc passes the bool[][] argument by ref, so the test delegate can replace the array
        /// the caller holds after the call, besides returning the double[][].
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], bool[][], double[][]> ProbabilitiesT0ArrayBooleanArrayArrayRef;

        /// <summary>
        /// Same ref bool[][] overload with one more double[][] argument; the four type arguments
        /// are the TInput[] input, the bool[][] ref argument, the extra double[][] and the
        /// double[][] return type.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]> ProbabilitiesT0ArrayBooleanArrayArrayRefDoubleArrayArray;

        /// <summary>
        /// Plain double[][] argument, not by ref, so a delegate can change that array's contents
        /// but not swap the array the caller passed.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> ProbabilitiesT0ArrayDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[][], double[][]> ProbabilitiesT0ArrayDoubleArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]> ProbabilitiesT0ArrayDoubleArrayArrayRefDoubleArrayArray;

        /// <summary>
        /// A ref double[] (one value per input) rather than a ref double[][], paired with the next
        /// field that adds a double[][] argument.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[][]> ProbabilitiesT0ArrayDoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]> ProbabilitiesT0ArrayDoubleArrayRefDoubleArrayArray;

        /// <summary>
        /// Ref int[][] and ref int[] variants follow the same pairing as the bool and double ones:
        /// a three-argument RefFunc and a four-argument form with an extra double[][].
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[][], double[][]> ProbabilitiesT0ArrayInt32ArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]> ProbabilitiesT0ArrayInt32ArrayArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[][]> ProbabilitiesT0ArrayInt32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> ProbabilitiesT0ArrayInt32ArrayRefDoubleArrayArray;

        /// <summary>
        /// Single-input ref overloads: the bool[] argument arrives by ref and the delegate returns
        /// the double[] for that one input.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> ProbabilitiesT0BooleanArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> ProbabilitiesT0BooleanArrayRefDoubleArray;

        /// <summary>
        /// Two separate delegates take TInput and double[]: this one receives the array by value,
        /// the following one by ref, so each overload must be set on its own field.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> ProbabilitiesT0DoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> ProbabilitiesT0DoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> ProbabilitiesT0DoubleArrayRefDoubleArray;

        /// <summary>
        /// OutFunc makes the double an out argument; by C# rules the delegate must assign it before
        /// returning, so a test sets both that value and the returned double[].
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double[]> ProbabilitiesT0DoubleOut;

        /// <summary>
        /// Out double variant with an extra double[] argument before the double[] return type.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]> ProbabilitiesT0DoubleOutDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, int[], double[]> ProbabilitiesT0Int32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> ProbabilitiesT0Int32ArrayRefDoubleArray;

        /// <summary>
        /// Out int variant, and below it the form with an extra double[] argument; the delegate
        /// must assign the int before returning.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double[]> ProbabilitiesT0Int32Out;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> ProbabilitiesT0Int32OutDoubleArray;

        /// <summary>
        /// Probability overloads return one double per input (or a double[] per batch) rather than
        /// an array per input as the Probabilities fields above do.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> ProbabilityT0;

        /// <summary>
        /// Batch form returning double[], so a delegate for three inputs would usually return an
        /// array of length three.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> ProbabilityT0Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> ProbabilityT0ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> ProbabilityT0ArrayDoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> ProbabilityT0ArrayDoubleArrayRefDoubleArray;

        /// <summary>
        /// The int argument here and the int[] argument on the next field are plain values; these
        /// overloads differ only by that argument's type.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[]> ProbabilityT0ArrayInt32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[]> ProbabilityT0ArrayInt32Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[], double[]> ProbabilityT0ArrayInt32ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> ProbabilityT0ArrayInt32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> ProbabilityT0ArrayInt32ArrayRefDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[], double[]> ProbabilityT0ArrayInt32DoubleArray;

        /// <summary>
        /// Out double paired with a double return; the delegate must assign the out value.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double> ProbabilityT0DoubleOut;

        /// <summary>
        /// TInput plus int, returning a single double; the by-value and out-int forms are separate
        /// fields.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int, double> ProbabilityT0Int32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double> ProbabilityT0Int32Out;

        /// <summary>
        /// Score overloads repeat the Probability shapes exactly, field for field, so a test
        /// wanting consistent answers must set both families.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> ScoreT0;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> ScoreT0Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> ScoreT0ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> ScoreT0ArrayDoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> ScoreT0ArrayDoubleArrayRefDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[]> ScoreT0ArrayInt32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[]> ScoreT0ArrayInt32Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[], double[]> ScoreT0ArrayInt32ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> ScoreT0ArrayInt32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> ScoreT0ArrayInt32ArrayRefDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[], double[]> ScoreT0ArrayInt32DoubleArray;

        /// <summary>
        /// Out double and out int forms for a single score; each delegate must assign its out
        /// argument before returning.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double> ScoreT0DoubleOut;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int, double> ScoreT0Int32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double> ScoreT0Int32Out;

        /// <summary>
        /// Scores overloads repeat the Probabilities shapes: per-input double[], batch double[][],
        /// and the ref, out and extra-array variants.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> ScoresT0;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> ScoresT0Array;

        /// <summary>
        /// Ref bool[][] batch form; as with the Probabilities version, the delegate can swap the
        /// caller's array.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], bool[][], double[][]> ScoresT0ArrayBooleanArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]> ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> ScoresT0ArrayDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[][], double[][]> ScoresT0ArrayDoubleArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]> ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[][]> ScoresT0ArrayDoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]> ScoresT0ArrayDoubleArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[][], double[][]> ScoresT0ArrayInt32ArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]> ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[][]> ScoresT0ArrayInt32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> ScoresT0ArrayInt32ArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> ScoresT0BooleanArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> ScoresT0BooleanArrayRefDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> ScoresT0DoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> ScoresT0DoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> ScoresT0DoubleArrayRefDoubleArray;

        /// <summary>
        /// Out double and out double-with-extra-array variants of the single-input Scores call.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double[]> ScoresT0DoubleOut;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]> ScoresT0DoubleOutDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, int[], double[]> ScoresT0Int32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> ScoresT0Int32ArrayRefDoubleArray;

        /// <summary>
        /// Out int variants close the Scores family, mirroring the Probabilities ones.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double[]> ScoresT0Int32Out;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> ScoresT0Int32OutDoubleArray;

        /// <summary>
        /// TransformT0 through TransformT004 all take one TInput and differ only in return type
        /// (int, double, int[], bool[], double[]), so each return type has its own field.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> TransformT0;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> TransformT001;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> TransformT002;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> TransformT003;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> TransformT004;

        /// <summary>
        /// Batch Transform overloads: the same five return types, each with an array dimension
        /// added, for a TInput[] input.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> TransformT0Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> TransformT0Array01;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> TransformT0Array02;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> TransformT0Array03;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> TransformT0Array04;

        /// <summary>
        /// Batch Transform overloads taking a second array argument of the same type as the result,
        /// for bool[][], double[], double[][], int[] and int[][].
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> TransformT0ArrayBooleanArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> TransformT0ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> TransformT0ArrayDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> TransformT0ArrayInt32Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> TransformT0ArrayInt32ArrayArray;

        /// <summary>
        /// Conversion delegates take no arguments and return another interface view; ToMulticlass
        /// and ToMulticlass01 share a name but return different interfaces.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassScoreClassifier<TInput>> ToMulticlass;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMulticlassLikelihoodClassifier<TInput>> ToMulticlass01;

        /// <summary>
        /// ToMultilabel, ToMultilabel01 and ToMultilabel02 return three different multilabel
        /// interfaces and are set independently.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelLikelihoodClassifier<TInput>> ToMultilabel;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelScoreClassifier<TInput>> ToMultilabel01;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelClassifier<TInput>> ToMultilabel02;

        /// <summary>
        /// Private StubDelegateMap fields from the Fakes runtime; unlike the public fields they are
        /// maps rather than single delegates, so tests cannot assign them directly.
        /// </summary>
        private StubDelegateMap ___toMulticlassOf1s;

        private StubDelegateMap ___toMulticlassOf101s;

        /// <summary>
        /// LogLikelihood overloads repeat the Probability and Score shapes, returning one double
        /// per input.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> LogLikelihoodT0;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> LogLikelihoodT0Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> LogLikelihoodT0ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> LogLikelihoodT0ArrayDoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> LogLikelihoodT0ArrayDoubleArrayRefDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[]> LogLikelihoodT0ArrayInt32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[]> LogLikelihoodT0ArrayInt32Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], double[], double[]> LogLikelihoodT0ArrayInt32ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> LogLikelihoodT0ArrayInt32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> LogLikelihoodT0ArrayInt32ArrayRefDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int, double[], double[]> LogLikelihoodT0ArrayInt32DoubleArray;

        /// <summary>
        /// Out double and out int single-input forms; the delegate must assign the out argument.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double> LogLikelihoodT0DoubleOut;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int, double> LogLikelihoodT0Int32;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double> LogLikelihoodT0Int32Out;

        /// <summary>
        /// LogLikelihoods overloads repeat the Probabilities and Scores shapes, returning an array
        /// per input.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> LogLikelihoodsT0;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> LogLikelihoodsT0Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], bool[][], double[][]> LogLikelihoodsT0ArrayBooleanArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]> LogLikelihoodsT0ArrayBooleanArrayArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> LogLikelihoodsT0ArrayDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[][], double[][]> LogLikelihoodsT0ArrayDoubleArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]> LogLikelihoodsT0ArrayDoubleArrayArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[][]> LogLikelihoodsT0ArrayDoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]> LogLikelihoodsT0ArrayDoubleArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[][], double[][]> LogLikelihoodsT0ArrayInt32ArrayArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]> LogLikelihoodsT0ArrayInt32ArrayArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[][]> LogLikelihoodsT0ArrayInt32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> LogLikelihoodsT0ArrayInt32ArrayRefDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> LogLikelihoodsT0BooleanArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> LogLikelihoodsT0BooleanArrayRefDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> LogLikelihoodsT0DoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> LogLikelihoodsT0DoubleArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> LogLikelihoodsT0DoubleArrayRefDoubleArray;

        /// <summary>
        /// Out double variants of the single-input LogLikelihoods call, plain and with an extra
        /// double[] argument.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double[]> LogLikelihoodsT0DoubleOut;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]> LogLikelihoodsT0DoubleOutDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, int[], double[]> LogLikelihoodsT0Int32ArrayRef;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> LogLikelihoodsT0Int32ArrayRefDoubleArray;

        /// <summary>
        /// Out int variants, last of the LogLikelihoods family.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double[]> LogLikelihoodsT0Int32Out;

        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> LogLikelihoodsT0Int32OutDoubleArray;

        /// <summary>
        /// DecideT0, DecideT001, DecideT003 and DecideT007 share the delegate type
        /// Func&lt;TInput,int&gt;, so the compiler cannot catch assigning the wrong one; setting
        /// one leaves the other three untouched.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT0;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT001;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> DecideT002;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT003;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> DecideT004;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> DecideT005;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> DecideT006;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT007;

        /// <summary>
        /// Batch Decide overloads returning int[] appear four times (DecideT0Array, 01, 03, 07),
        /// again separate fields with the same delegate type.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array01;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> DecideT0Array02;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array03;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> DecideT0Array04;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> DecideT0Array05;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> DecideT0Array06;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array07;

        /// <summary>
        /// Batch Decide overloads taking a second array argument of the result's type, matching the
        /// Transform ones above.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> DecideT0ArrayBooleanArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> DecideT0ArrayDoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> DecideT0ArrayDoubleArrayArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> DecideT0ArrayInt32Array;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> DecideT0ArrayInt32ArrayArray;

        /// <summary>
        /// Single-input Decide overloads with a second array argument of the result's type, for
        /// bool[], double[] and int[].
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[], bool[]> DecideT0BooleanArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[], double[]> DecideT0DoubleArray;

        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[], int[]> DecideT0Int32Array;

        /// <summary>
        /// The parameterless constructor sets nothing, so every public delegate field starts null
        /// until a test assigns it.
        /// </summary>
        public StubIMulticlassLikelihoodClassifier()
        {
        }
    }
}
