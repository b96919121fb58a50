/*
 * Lets a test stand in for a likelihood tagger over sequences of TInput by sending each interface
 * member through one of the public delegate fields declared below. Each member first reports the
 * call and its arguments to the instance observer when one is attached. It then invokes the
 * matching delegate if a test has assigned one, and otherwise asks the instance behavior from the
 * stub base for a result. Overloads with a ref decision array also let that behavior supply the
 * decision on the fallback path. The three integer properties can bind both accessors to one
 * shared value holder, so a value that is set is visible to later gets.
 */
using Accord.MachineLearning;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Delegates;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Accord.MachineLearning.Fakes
{
    /// <summary>Stub type of Accord.MachineLearning.ILikelihoodTagger`1</summary>
    /// <remarks>Stub type of Accord.MachineLearning.ILikelihoodTagger`1</remarks>
    [StubClass(typeof(ILikelihoodTagger<>))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Stub of ILikelihoodTagger`1")]
    public class StubILikelihoodTagger<TInput> : StubBase<ILikelihoodTagger<TInput>>, ILikelihoodTagger<TInput>, ITransform<TInput[], double>, ICovariantTransform<TInput[], double>, ITransform, IScoreTagger<TInput>, ITagger<TInput>, IMultilabelClassifier<TInput[], int[]>, IClassifier<TInput[], int[]>, IClassifier, ITransform<TInput[], int[]>, ICovariantTransform<TInput[], int[]>
    {
        /// <summary>Sets the stub of IClassifier`2.Decide(!0[])</summary>
        public FakesDelegates.Func<TInput[], int[]> DecideT0Array;
        /// <summary>Sets the stub of IClassifier`2.Decide(!0[][])</summary>
        public FakesDelegates.Func<TInput[][], int[][]> DecideT0ArrayArray;
        /// <summary>Sets the stub of IClassifier`2.Decide(!0[][], Int32[][])</summary>
        public FakesDelegates.Func<TInput[][], int[][], int[][]> DecideT0ArrayArrayInt32ArrayArray;
        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(!0[], Int32[])</summary>
        public FakesDelegates.Func<TInput[], int[], int[]> DecideT0ArrayInt32Array;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihood(!0[])</summary>
        public FakesDelegates.Func<TInput[], double> LogLikelihoodT0Array;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihood(!0[][])</summary>
        public FakesDelegates.Func<TInput[][], double[]> LogLikelihoodT0ArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihood(!0[][], Double[])</summary>
        public FakesDelegates.Func<TInput[][], double[], double[]> LogLikelihoodT0ArrayArrayDoubleArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihood(!0[][], ref Int32[][])</summary>
        public FakesDelegates.RefFunc<TInput[][], int[][], double[]> LogLikelihoodT0ArrayArrayInt32ArrayArrayRef;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihood(!0[][], ref Int32[][], Double[])</summary>
        public AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]> LogLikelihoodT0ArrayArrayInt32ArrayArrayRefDoubleArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihood(!0[], ref Int32[])</summary>
        public FakesDelegates.RefFunc<TInput[], int[], double> LogLikelihoodT0ArrayInt32ArrayRef;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[])</summary>
        public FakesDelegates.Func<TInput[], double[][]> LogLikelihoodsT0Array;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[][])</summary>
        public FakesDelegates.Func<TInput[][], double[][][]> LogLikelihoodsT0ArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[][], Double[][][])</summary>
        public FakesDelegates.Func<TInput[][], double[][][], double[][][]> LogLikelihoodsT0ArrayArrayDoubleArrayArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[][], ref Int32[][])</summary>
        public FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> LogLikelihoodsT0ArrayArrayInt32ArrayArrayRef;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[][], ref Int32[][], Double[][][])</summary>
        public AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> LogLikelihoodsT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[], Double[][])</summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> LogLikelihoodsT0ArrayDoubleArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[], ref Int32[])</summary>
        public FakesDelegates.RefFunc<TInput[], int[], double[][]> LogLikelihoodsT0ArrayInt32ArrayRef;
        /// <summary>Sets the stub of ILikelihoodTagger`1.LogLikelihoods(!0[], ref Int32[], Double[][])</summary>
        public AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> LogLikelihoodsT0ArrayInt32ArrayRefDoubleArrayArray;
        /// <summary>Sets the stub of IClassifier.get_NumberOfClasses()</summary>
        public FakesDelegates.Func<int> NumberOfClassesGet;
        /// <summary>Sets the stub of IClassifier.set_NumberOfClasses(Int32)</summary>
        public FakesDelegates.Action<int> NumberOfClassesSetInt32;
        /// <summary>Sets the stub of ITransform.get_NumberOfInputs()</summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfInputs(Int32)</summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        /// <summary>Sets the stub of ITransform.get_NumberOfOutputs()</summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfOutputs(Int32)</summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[])</summary>
        public FakesDelegates.Func<TInput[], double[][]> ProbabilitiesT0Array;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[][])</summary>
        public FakesDelegates.Func<TInput[][], double[][][]> ProbabilitiesT0ArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[][], Double[][][])</summary>
        public FakesDelegates.Func<TInput[][], double[][][], double[][][]> ProbabilitiesT0ArrayArrayDoubleArrayArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[][], ref Int32[][])</summary>
        public FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> ProbabilitiesT0ArrayArrayInt32ArrayArrayRef;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[][], ref Int32[][], Double[][][])</summary>
        public AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> ProbabilitiesT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[], Double[][])</summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> ProbabilitiesT0ArrayDoubleArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[], ref Int32[])</summary>
        public FakesDelegates.RefFunc<TInput[], int[], double[][]> ProbabilitiesT0ArrayInt32ArrayRef;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probabilities(!0[], ref Int32[], Double[][])</summary>
        public AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> ProbabilitiesT0ArrayInt32ArrayRefDoubleArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probability(!0[])</summary>
        public FakesDelegates.Func<TInput[], double> ProbabilityT0Array;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probability(!0[][])</summary>
        public FakesDelegates.Func<TInput[][], double[]> ProbabilityT0ArrayArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probability(!0[][], Double[])</summary>
        public FakesDelegates.Func<TInput[][], double[], double[]> ProbabilityT0ArrayArrayDoubleArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probability(!0[][], ref Int32[][])</summary>
        public FakesDelegates.RefFunc<TInput[][], int[][], double[]> ProbabilityT0ArrayArrayInt32ArrayArrayRef;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probability(!0[][], ref Int32[][], Double[])</summary>
        public AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]> ProbabilityT0ArrayArrayInt32ArrayArrayRefDoubleArray;
        /// <summary>Sets the stub of ILikelihoodTagger`1.Probability(!0[], ref Int32[])</summary>
        public FakesDelegates.RefFunc<TInput[], int[], double> ProbabilityT0ArrayInt32ArrayRef;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[])</summary>
        public FakesDelegates.Func<TInput[], double[][]> ScoresT0Array;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[][])</summary>
        public FakesDelegates.Func<TInput[][], double[][][]> ScoresT0ArrayArray;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[][], Double[][][])</summary>
        public FakesDelegates.Func<TInput[][], double[][][], double[][][]> ScoresT0ArrayArrayDoubleArrayArrayArray;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[][], ref Int32[][])</summary>
        public FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> ScoresT0ArrayArrayInt32ArrayArrayRef;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[][], ref Int32[][], Double[][][])</summary>
        public AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> ScoresT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[], Double[][])</summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> ScoresT0ArrayDoubleArrayArray;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[], ref Int32[])</summary>
        public FakesDelegates.RefFunc<TInput[], int[], double[][]> ScoresT0ArrayInt32ArrayRef;
        /// <summary>Sets the stub of IScoreTagger`1.Scores(!0[], ref Int32[], Double[][])</summary>
        public AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[]) returning Double</summary>
        public FakesDelegates.Func<TInput[], double> TransformT0Array;
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[]) returning Int32[]</summary>
        public FakesDelegates.Func<TInput[], int[]> TransformT0Array01;
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[][]) returning Double[]</summary>
        public FakesDelegates.Func<TInput[][], double[]> TransformT0ArrayArray;
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(!0[][]) returning Int32[][]</summary>
        public FakesDelegates.Func<TInput[][], int[][]> TransformT0ArrayArray01;
        /// <summary>Sets the stub of ITransform`2.Transform(!0[][], Double[])</summary>
        public FakesDelegates.Func<TInput[][], double[], double[]> TransformT0ArrayArrayDoubleArray;
        /// <summary>Sets the stub of ITransform`2.Transform(!0[][], Int32[][])</summary>
        public FakesDelegates.Func<TInput[][], int[][], int[][]> TransformT0ArrayArrayInt32ArrayArray;

        /// <summary>Initializes a new instance</summary>
        public StubILikelihoodTagger()
        {
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[][])</summary>
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences)
        {
            // Every member here follows the same three steps in the same order: report to the
            // observer if one is attached, run the test's delegate if one is assigned, and
            // otherwise defer to the instance behavior. The observer is told first, so the call is
            // recorded even when the delegate or the behavior then throws.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Casting this to IScoreTagger picks the Scores overload whose signature matches a
                // Func from TInput[][] to double[][][]. The observer is thus given a delegate that
                // calls back into this same stub member.
                FakesDelegates.Func<TInput[][], double[][][]> callInstance = new FakesDelegates.Func<TInput[][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                // The object cast keeps the jagged array as a single argument. A TInput[][]
                // converts to object[] through array covariance, so without the cast it could be
                // taken as the argument list itself, with one entry per sequence.
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, (object)sequences);
            }
            // The field is read once into a local, so the null test and the call use the same
            // delegate even if the field is reassigned in between. When a delegate is assigned it
            // alone decides the result, and the behavior is not consulted.
            FakesDelegates.Func<TInput[][], double[][][]> hoverride = this.ScoresT0ArrayArray;
            if (hoverride != null)
                return hoverride(sequences);
            // With no delegate assigned, the instance behavior supplies the value, given this stub
            // and the member name. All Scores overloads pass this same name, so to the behavior
            // they differ only by the result type requested.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[][], ref Int32[][])</summary>
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences, ref int[][] decision)
        {
            // The observer receives the decision array as it is on entry, before the delegate or
            // the behavior can swap it for another array.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // RefFunc is used because a plain Func cannot declare a by-reference parameter.
                // The method group converts only to the overload with the matching ref int[][]
                // signature.
                FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> callInstance = new FakesDelegates.RefFunc<TInput[][], int[][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, sequences, decision);
            }
            FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> hoverride = this.ScoresT0ArrayArrayInt32ArrayArrayRef;
            // decision is forwarded by reference. If the delegate assigns a new array, for example
            // new int[2][], the caller's variable holds that array after the call returns.
            if (hoverride != null)
                return hoverride(sequences, ref decision);
            // On the fallback path the behavior first gets a chance to set decision, under the
            // member name with a .decision suffix. It is then asked separately for the scores
            // under the plain name.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[][], ref Int32[][], Double[][][])</summary>
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences, ref int[][] decision, double[][][] result)
        {
            // The ref decision followed by a result buffer takes Ref1Func4 from AccordDelegates,
            // while the shorter overloads use FakesDelegates shapes. The observer sees all three
            // arguments, with decision as it was on entry.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> callInstance = new AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, sequences, decision, result);
            }
            // The caller's result buffer reaches the delegate untouched. Whether it is filled,
            // replaced or ignored is left entirely to that delegate.
            AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> hoverride = this.ScoresT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
            if (hoverride != null)
                return hoverride(sequences, ref decision, result);
            // Without a delegate, decision goes through the behavior first and the returned scores
            // come from the behavior, not from result. A caller expecting its buffer to be filled
            // therefore sees it unchanged on this path.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[][], Double[][][])</summary>
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences, double[][][] result)
        {
            // The plain result parameter is only passed along: to the observer, then to the
            // delegate when one is assigned.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[][][], double[][][]> callInstance = new FakesDelegates.Func<TInput[][], double[][][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, sequences, result);
            }
            // ScoresT0ArrayArrayDoubleArrayArrayArray is separate from ScoresT0ArrayArray, so
            // assigning one does not cover the other overload. Each shape must be assigned on its
            // own.
            FakesDelegates.Func<TInput[][], double[][][], double[][][]> hoverride = this.ScoresT0ArrayArrayDoubleArrayArrayArray;
            if (hoverride != null)
                return hoverride(sequences, result);
            // The behavior's value is returned as is. The result array the caller passed is
            // neither written nor returned here.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[])</summary>
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence)
        {
            // This is the single-sequence form, returning double[][] rather than a jagged triple.
            // A test reaches it through ScoresT0Array.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double[][]> callInstance = new FakesDelegates.Func<TInput[], double[][]>(((IScoreTagger<TInput>)this).Scores);
                // No object cast is needed for one sequence. With TInput unconstrained, TInput[]
                // has no implicit conversion to object[], so it can only bind as one argument.
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, sequence);
            }
            FakesDelegates.Func<TInput[], double[][]> hoverride = this.ScoresT0Array;
            if (hoverride != null)
                return hoverride(sequence);
            // The name matches the jagged overloads, so the behavior tells the two apart only by
            // the requested double[][] versus double[][][].
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[], Double[][])</summary>
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence, double[][] result)
        {
            // This is the single-sequence overload with a caller-supplied buffer. The buffer is
            // reported to the observer and forwarded to ScoresT0ArrayDoubleArrayArray unchanged.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double[][], double[][]> callInstance = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IScoreTagger<TInput>)this).Scores);
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, sequence, result);
            }
            FakesDelegates.Func<TInput[], double[][], double[][]> hoverride = this.ScoresT0ArrayDoubleArrayArray;
            if (hoverride != null)
                return hoverride(sequence, result);
            // On fallback the behavior's array is returned and the caller's result buffer is left
            // as it was passed.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[], ref Int32[])</summary>
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence, ref int[] decision)
        {
            // decision here is a flat int[], one sequence's worth, and the observer sees it before
            // any replacement.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[], int[], double[][]> callInstance = new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((IScoreTagger<TInput>)this).Scores);
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, sequence, decision);
            }
            FakesDelegates.RefFunc<TInput[], int[], double[][]> hoverride = this.ScoresT0ArrayInt32ArrayRef;
            // The delegate may reassign decision, and the caller's variable follows that
            // assignment because the parameter is by reference.
            if (hoverride != null)
                return hoverride(sequence, ref decision);
            // The fallback first lets the behavior overwrite decision under the .decision key and
            // only then fetches the return value.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.IScoreTagger`1&lt;!0&gt;.Scores(!0[], ref Int32[], Double[][])</summary>
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence, ref int[] decision, double[][] result)
        {
            // This shape has the most parameters in the single-sequence Scores family: sequence,
            // ref decision and result buffer.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> callInstance = new AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((IScoreTagger<TInput>)this).Scores);
                observer.Enter(typeof(IScoreTagger<TInput>), callInstance, sequence, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> hoverride = this.ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
            // Only ScoresT0ArrayInt32ArrayRefDoubleArrayArray serves this overload. A test that
            // assigned the two-parameter ref delegate alone still falls through to the behavior
            // here.
            if (hoverride != null)
                return hoverride(sequence, ref decision, result);
            // As in the other ref overloads, the decision update comes first and the behavior's
            // scores come second. The caller's result buffer plays no part in what is returned.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihood(!0[])</summary>
        double ILikelihoodTagger<TInput>.LogLikelihood(TInput[] sequence)
        {
            // This is the scalar LogLikelihood for one sequence. The same observer, delegate and
            // behavior order applies, with double as the result type.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double> callInstance = new FakesDelegates.Func<TInput[], double>(((ILikelihoodTagger<TInput>)this).LogLikelihood);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence);
            }
            // LogLikelihoodT0Array answers only this one-argument form. The batch and ref forms
            // each read their own field.
            FakesDelegates.Func<TInput[], double> hoverride = this.LogLikelihoodT0Array;
            if (hoverride != null)
                return hoverride(sequence);
            // For a double result the behavior decides what number comes back. The stub does no
            // computation of its own.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihood(!0[], ref Int32[])</summary>
        double ILikelihoodTagger<TInput>.LogLikelihood(TInput[] sequence, ref int[] decision)
        {
            // This is the ref decision form of the scalar LogLikelihood. The observer records
            // decision as it was before the call.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[], int[], double> callInstance = new FakesDelegates.RefFunc<TInput[], int[], double>(((ILikelihoodTagger<TInput>)this).LogLikelihood);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, decision);
            }
            FakesDelegates.RefFunc<TInput[], int[], double> hoverride = this.LogLikelihoodT0ArrayInt32ArrayRef;
            // A delegate that writes a new int[] into decision hands it back to the caller along
            // with the returned double.
            if (hoverride != null)
                return hoverride(sequence, ref decision);
            // When no delegate is set, the behavior may update decision under the
            // LogLikelihood.decision key before producing the double.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihood(!0[][])</summary>
        double[] ILikelihoodTagger<TInput>.LogLikelihood(TInput[][] sequences)
        {
            // This is the batch form over many sequences, returning one double per entry as the
            // interface's double[] shape suggests.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[]> callInstance = new FakesDelegates.Func<TInput[][], double[]>(((ILikelihoodTagger<TInput>)this).LogLikelihood);
                // As with every jagged-array argument here, the object cast stops the outer array
                // from being spread into separate observer arguments.
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, (object)sequences);
            }
            FakesDelegates.Func<TInput[][], double[]> hoverride = this.LogLikelihoodT0ArrayArray;
            if (hoverride != null)
                return hoverride(sequences);
            // The behavior receives the same LogLikelihood name as the scalar overloads and is
            // distinguished from them only by double[] as the result type.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihood(!0[][], ref Int32[][])</summary>
        double[] ILikelihoodTagger<TInput>.LogLikelihood(TInput[][] sequences, ref int[][] decision)
        {
            // In the batch ref form the observer is handed the jagged decision exactly as the
            // caller passed it, which may be null.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[][], int[][], double[]> callInstance = new FakesDelegates.RefFunc<TInput[][], int[][], double[]>(((ILikelihoodTagger<TInput>)this).LogLikelihood);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision);
            }
            FakesDelegates.RefFunc<TInput[][], int[][], double[]> hoverride = this.LogLikelihoodT0ArrayArrayInt32ArrayArrayRef;
            // decision is passed by reference, so a delegate that builds a fresh int[][] returns
            // it to the caller through this parameter.
            if (hoverride != null)
                return hoverride(sequences, ref decision);
            // On the fallback path the decision value from the behavior is applied before the
            // double[] result is requested.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihood(!0[][], Double[])</summary>
        double[] ILikelihoodTagger<TInput>.LogLikelihood(TInput[][] sequences, double[] result)
        {
            // The caller's result buffer is reported and forwarded. The stub never allocates or
            // sizes it.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[], double[]> callInstance = new FakesDelegates.Func<TInput[][], double[], double[]>(((ILikelihoodTagger<TInput>)this).LogLikelihood);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, result);
            }
            FakesDelegates.Func<TInput[][], double[], double[]> hoverride = this.LogLikelihoodT0ArrayArrayDoubleArray;
            if (hoverride != null)
                return hoverride(sequences, result);
            // No delegate means the behavior's double[] is returned, which need not be the buffer
            // the caller supplied.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihood(!0[][], ref Int32[][], Double[])</summary>
        double[] ILikelihoodTagger<TInput>.LogLikelihood(TInput[][] sequences, ref int[][] decision, double[] result)
        {
            // This overload combines the ref decision and the result buffer, so it uses the
            // Ref1Func4 delegate shape and reports all three arguments.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]> callInstance = new AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]>(((ILikelihoodTagger<TInput>)this).LogLikelihood);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]> hoverride = this.LogLikelihoodT0ArrayArrayInt32ArrayArrayRefDoubleArray;
            // The result buffer goes to the delegate unchanged next to the by-reference decision.
            if (hoverride != null)
                return hoverride(sequences, ref decision, result);
            // Decision first, then result, both drawn from the behavior under keys that differ
            // only by the .decision suffix.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihood");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[])</summary>
        double[][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[] sequence)
        {
            // LogLikelihoods, plural, returns a double[][] for one sequence, a different shape
            // from the scalar LogLikelihood. It has its own set of delegate fields.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double[][]> callInstance = new FakesDelegates.Func<TInput[], double[][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence);
            }
            FakesDelegates.Func<TInput[], double[][]> hoverride = this.LogLikelihoodsT0Array;
            if (hoverride != null)
                return hoverride(sequence);
            // The behavior is asked for double[][] under the LogLikelihoods name, which is
            // distinct from the LogLikelihood name used above.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[], ref Int32[])</summary>
        double[][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[] sequence, ref int[] decision)
        {
            // Here the observer receives the sequence and the decision as passed in. Any
            // replacement made below is not reflected in what it saw.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[], int[], double[][]> callInstance = new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, decision);
            }
            FakesDelegates.RefFunc<TInput[], int[], double[][]> hoverride = this.LogLikelihoodsT0ArrayInt32ArrayRef;
            // The delegate owns the decision update. Without it, the update falls to the behavior
            // in the next step.
            if (hoverride != null)
                return hoverride(sequence, ref decision);
            // The decision key here ends in LogLikelihoods.decision. Keys used by the singular
            // LogLikelihood overloads do not apply to this member.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[][])</summary>
        double[][][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[][] sequences)
        {
            // This is the batch LogLikelihoods over many sequences, producing double[][][].
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[][][]> callInstance = new FakesDelegates.Func<TInput[][], double[][][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                // The object cast again keeps the whole TInput[][] as one observer argument.
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, (object)sequences);
            }
            FakesDelegates.Func<TInput[][], double[][][]> hoverride = this.LogLikelihoodsT0ArrayArray;
            if (hoverride != null)
                return hoverride(sequences);
            // The fallback value is a double[][][] obtained from the behavior. Nothing from the
            // input shapes it.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[][], ref Int32[][])</summary>
        double[][][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[][] sequences, ref int[][] decision)
        {
            // In this ref batch form the jagged decision is reported before any change.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> callInstance = new FakesDelegates.RefFunc<TInput[][], int[][], double[][][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision);
            }
            FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> hoverride = this.LogLikelihoodsT0ArrayArrayInt32ArrayArrayRef;
            // Whatever int[][] the delegate assigns to decision is what the caller ends up
            // holding.
            if (hoverride != null)
                return hoverride(sequences, ref decision);
            // The behavior sets the decision under its LogLikelihoods.decision key and then
            // supplies the returned array.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[], Double[][])</summary>
        double[][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[] sequence, double[][] result)
        {
            // For a single sequence with a result buffer, both values are forwarded to the
            // observer and then to LogLikelihoodsT0ArrayDoubleArrayArray.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double[][], double[][]> callInstance = new FakesDelegates.Func<TInput[], double[][], double[][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, result);
            }
            FakesDelegates.Func<TInput[], double[][], double[][]> hoverride = this.LogLikelihoodsT0ArrayDoubleArrayArray;
            if (hoverride != null)
                return hoverride(sequence, result);
            // If that delegate is unset, the behavior's double[][] is returned and the passed
            // result is not written.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[], ref Int32[], Double[][])</summary>
        double[][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[] sequence, ref int[] decision, double[][] result)
        {
            // Single-sequence LogLikelihoods with ref decision and a buffer uses the
            // three-argument Ref1Func4 shape.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> callInstance = new AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> hoverride = this.LogLikelihoodsT0ArrayInt32ArrayRefDoubleArrayArray;
            // Decision comes back through the ref parameter and the return value comes from the
            // delegate. The buffer is only what the delegate chooses to make of it.
            if (hoverride != null)
                return hoverride(sequence, ref decision, result);
            // On fallback the flat int[] decision is updated from the behavior before the
            // double[][] is fetched.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[][], Double[][][])</summary>
        double[][][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[][] sequences, double[][][] result)
        {
            // This is the batch LogLikelihoods with a caller-supplied double[][][] buffer. The
            // buffer travels to the observer and the delegate as passed.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[][][], double[][][]> callInstance = new FakesDelegates.Func<TInput[][], double[][][], double[][][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, result);
            }
            FakesDelegates.Func<TInput[][], double[][][], double[][][]> hoverride = this.LogLikelihoodsT0ArrayArrayDoubleArrayArrayArray;
            if (hoverride != null)
                return hoverride(sequences, result);
            // Without a delegate, the returned array is the behavior's own and the supplied buffer
            // stays untouched.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.LogLikelihoods(!0[][], ref Int32[][], Double[][][])</summary>
        double[][][] ILikelihoodTagger<TInput>.LogLikelihoods(TInput[][] sequences, ref int[][] decision, double[][][] result)
        {
            // This batch form takes ref decision and a buffer. The observer gets the sequences,
            // the entry-time decision and the buffer, in that order.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> callInstance = new AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]>(((ILikelihoodTagger<TInput>)this).LogLikelihoods);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> hoverride = this.LogLikelihoodsT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
            // The delegate can both fill the buffer and replace decision. The stub passes both
            // along without inspecting either.
            if (hoverride != null)
                return hoverride(sequences, ref decision, result);
            // The fallback order holds here too: decision from the behavior first, then the
            // double[][][] result.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.LogLikelihoods");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[])</summary>
        double[][] ILikelihoodTagger<TInput>.Probabilities(TInput[] sequence)
        {
            // Probabilities mirrors LogLikelihoods in shapes and flow but reads the Probabilities
            // delegate fields and uses the Probabilities name.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double[][]> callInstance = new FakesDelegates.Func<TInput[], double[][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence);
            }
            FakesDelegates.Func<TInput[], double[][]> hoverride = this.ProbabilitiesT0Array;
            if (hoverride != null)
                return hoverride(sequence);
            // A behavior that returns defaults would give null here for the double[][] reference
            // type. No value is computed from the sequence.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[], ref Int32[])</summary>
        double[][] ILikelihoodTagger<TInput>.Probabilities(TInput[] sequence, ref int[] decision)
        {
            // The ref int[] decision is reported to the observer before it can be reassigned.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[], int[], double[][]> callInstance = new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, decision);
            }
            FakesDelegates.RefFunc<TInput[], int[], double[][]> hoverride = this.ProbabilitiesT0ArrayInt32ArrayRef;
            // When ProbabilitiesT0ArrayInt32ArrayRef is assigned, it receives decision by
            // reference, so its assignment reaches the caller.
            if (hoverride != null)
                return hoverride(sequence, ref decision);
            // The behavior updates decision under the Probabilities.decision key, then supplies
            // the probabilities.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[][])</summary>
        double[][][] ILikelihoodTagger<TInput>.Probabilities(TInput[][] sequences)
        {
            // This batch Probabilities over many sequences reads ProbabilitiesT0ArrayArray.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[][][]> callInstance = new FakesDelegates.Func<TInput[][], double[][][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                // The cast to object makes the observer record one argument, the jagged input,
                // rather than its rows.
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, (object)sequences);
            }
            FakesDelegates.Func<TInput[][], double[][][]> hoverride = this.ProbabilitiesT0ArrayArray;
            if (hoverride != null)
                return hoverride(sequences);
            // The behavior supplies a double[][][] under the shared Probabilities name.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[][], ref Int32[][])</summary>
        double[][][] ILikelihoodTagger<TInput>.Probabilities(TInput[][] sequences, ref int[][] decision)
        {
            // In the batch ref form the observer sees the jagged decision as the caller handed it
            // in.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> callInstance = new FakesDelegates.RefFunc<TInput[][], int[][], double[][][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision);
            }
            FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> hoverride = this.ProbabilitiesT0ArrayArrayInt32ArrayArrayRef;
            // The delegate receives and may replace the caller's int[][] decision.
            if (hoverride != null)
                return hoverride(sequences, ref decision);
            // Without a delegate, decision is drawn from the behavior before the return value, so
            // both reach the caller from the same fallback.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[], Double[][])</summary>
        double[][] ILikelihoodTagger<TInput>.Probabilities(TInput[] sequence, double[][] result)
        {
            // The result buffer for one sequence is reported and forwarded to
            // ProbabilitiesT0ArrayDoubleArrayArray without checks.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double[][], double[][]> callInstance = new FakesDelegates.Func<TInput[], double[][], double[][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, result);
            }
            FakesDelegates.Func<TInput[], double[][], double[][]> hoverride = this.ProbabilitiesT0ArrayDoubleArrayArray;
            if (hoverride != null)
                return hoverride(sequence, result);
            // The behavior's double[][] is returned as is. The caller's buffer is left as passed.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[], ref Int32[], Double[][])</summary>
        double[][] ILikelihoodTagger<TInput>.Probabilities(TInput[] sequence, ref int[] decision, double[][] result)
        {
            // This single-sequence Probabilities takes ref decision and a buffer. The Ref1Func4
            // delegate type matches its three parameters and return type.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> callInstance = new AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> hoverride = this.ProbabilitiesT0ArrayInt32ArrayRefDoubleArrayArray;
            // The delegate decides the return value and any new decision array. The buffer is
            // passed through by value.
            if (hoverride != null)
                return hoverride(sequence, ref decision, result);
            // The fallback order matches the other ref forms: the behavior's decision value first,
            // then the double[][] result.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[][], Double[][][])</summary>
        double[][][] ILikelihoodTagger<TInput>.Probabilities(TInput[][] sequences, double[][][] result)
        {
            // This is batch Probabilities with a double[][][] buffer, forwarded unchanged to the
            // observer and the delegate.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[][][], double[][][]> callInstance = new FakesDelegates.Func<TInput[][], double[][][], double[][][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, result);
            }
            FakesDelegates.Func<TInput[][], double[][][], double[][][]> hoverride = this.ProbabilitiesT0ArrayArrayDoubleArrayArrayArray;
            if (hoverride != null)
                return hoverride(sequences, result);
            // If no delegate is set, the returned array is whatever the behavior supplies, not the
            // buffer.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probabilities(!0[][], ref Int32[][], Double[][][])</summary>
        double[][][] ILikelihoodTagger<TInput>.Probabilities(TInput[][] sequences, ref int[][] decision, double[][][] result)
        {
            // This batch overload takes ref decision and a buffer, and is reported to the observer
            // with all three arguments.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> callInstance = new AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]>(((ILikelihoodTagger<TInput>)this).Probabilities);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> hoverride = this.ProbabilitiesT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
            // ProbabilitiesT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray handles only this
            // exact shape. Assigning the two-parameter ref field does not reach here.
            if (hoverride != null)
                return hoverride(sequences, ref decision, result);
            // The behavior updates the jagged decision under Probabilities.decision and then
            // returns its double[][][].
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[][][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probabilities");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probability(!0[])</summary>
        double ILikelihoodTagger<TInput>.Probability(TInput[] sequence)
        {
            // Probability, singular, returns one double for a sequence and has its own delegate
            // fields, separate from Probabilities.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double> callInstance = new FakesDelegates.Func<TInput[], double>(((ILikelihoodTagger<TInput>)this).Probability);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence);
            }
            FakesDelegates.Func<TInput[], double> hoverride = this.ProbabilityT0Array;
            if (hoverride != null)
                return hoverride(sequence);
            // The behavior supplies the double under the Probability name, a key distinct from
            // Probabilities.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probability(!0[], ref Int32[])</summary>
        double ILikelihoodTagger<TInput>.Probability(TInput[] sequence, ref int[] decision)
        {
            // This scalar Probability with ref decision reports the decision as it was on entry.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[], int[], double> callInstance = new FakesDelegates.RefFunc<TInput[], int[], double>(((ILikelihoodTagger<TInput>)this).Probability);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequence, decision);
            }
            FakesDelegates.RefFunc<TInput[], int[], double> hoverride = this.ProbabilityT0ArrayInt32ArrayRef;
            // A delegate assigned to ProbabilityT0ArrayInt32ArrayRef returns the double and may
            // replace decision for the caller.
            if (hoverride != null)
                return hoverride(sequence, ref decision);
            // On fallback the behavior writes decision first under Probability.decision, then
            // gives the double.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probability(!0[][])</summary>
        double[] ILikelihoodTagger<TInput>.Probability(TInput[][] sequences)
        {
            // This batch Probability returns a double[] for many sequences through
            // ProbabilityT0ArrayArray.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[]> callInstance = new FakesDelegates.Func<TInput[][], double[]>(((ILikelihoodTagger<TInput>)this).Probability);
                // The object cast keeps TInput[][] whole as one argument to the observer.
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, (object)sequences);
            }
            FakesDelegates.Func<TInput[][], double[]> hoverride = this.ProbabilityT0ArrayArray;
            if (hoverride != null)
                return hoverride(sequences);
            // The behavior is asked for double[] under the Probability name shared with the scalar
            // overloads.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probability(!0[][], ref Int32[][])</summary>
        double[] ILikelihoodTagger<TInput>.Probability(TInput[][] sequences, ref int[][] decision)
        {
            // In the batch ref form the observer gets the jagged decision before the delegate or
            // behavior changes it.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[][], int[][], double[]> callInstance = new FakesDelegates.RefFunc<TInput[][], int[][], double[]>(((ILikelihoodTagger<TInput>)this).Probability);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision);
            }
            FakesDelegates.RefFunc<TInput[][], int[][], double[]> hoverride = this.ProbabilityT0ArrayArrayInt32ArrayArrayRef;
            // The by-reference decision lets the delegate's replacement array flow back to the
            // caller.
            if (hoverride != null)
                return hoverride(sequences, ref decision);
            // The behavior's decision value is applied before the double[] result is requested
            // from it.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probability(!0[][], Double[])</summary>
        double[] ILikelihoodTagger<TInput>.Probability(TInput[][] sequences, double[] result)
        {
            // The double[] buffer is forwarded as passed to the observer and to
            // ProbabilityT0ArrayArrayDoubleArray.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[], double[]> callInstance = new FakesDelegates.Func<TInput[][], double[], double[]>(((ILikelihoodTagger<TInput>)this).Probability);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, result);
            }
            FakesDelegates.Func<TInput[][], double[], double[]> hoverride = this.ProbabilityT0ArrayArrayDoubleArray;
            if (hoverride != null)
                return hoverride(sequences, result);
            // Without a delegate the behavior's array is returned and the buffer is not written.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability");
        }

        /// <summary>Stub method for Accord.MachineLearning.ILikelihoodTagger`1&lt;!0&gt;.Probability(!0[][], ref Int32[][], Double[])</summary>
        double[] ILikelihoodTagger<TInput>.Probability(TInput[][] sequences, ref int[][] decision, double[] result)
        {
            // This batch Probability takes ref decision and a double[] buffer, which needs the
            // Ref1Func4 shape with double[] as both buffer and result.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]> callInstance = new AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]>(((ILikelihoodTagger<TInput>)this).Probability);
                observer.Enter(typeof(ILikelihoodTagger<TInput>), callInstance, sequences, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[][], int[][], double[], double[]> hoverride = this.ProbabilityT0ArrayArrayInt32ArrayArrayRefDoubleArray;
            // The delegate is handed the sequences, the decision by reference and the buffer, and
            // returns the value the caller gets.
            if (hoverride != null)
                return hoverride(sequences, ref decision, result);
            // This is the last ref fallback in the file, with the same two steps: decision from
            // the behavior, then the result.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability.decision", ref decision);
            return behavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ILikelihoodTagger`1<!0>.Probability");
        }

        /// <summary>Stub method for IMultilabelClassifier`2.Decide(!0[], Int32[])</summary>
        int[] IMultilabelClassifier<TInput[], int[]>.Decide(TInput[] input, int[] result)
        {
            // This is the multilabel Decide for one sequence with a caller-supplied int[] buffer.
            // Its observer type is IMultilabelClassifier rather than IClassifier.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], int[], int[]> callInstance = new FakesDelegates.Func<TInput[], int[], int[]>(((IMultilabelClassifier<TInput[], int[]>)this).Decide);
                observer.Enter(typeof(IMultilabelClassifier<TInput[], int[]>), callInstance, input, result);
            }
            FakesDelegates.Func<TInput[], int[], int[]> hoverride = this.DecideT0ArrayInt32Array;
            // DecideT0ArrayInt32Array receives the input and the buffer and returns whatever int[]
            // it chooses.
            if (hoverride != null)
                return hoverride(input, result);
            // The behavior name here carries the closed generic arguments, so it differs from the
            // IClassifier Decide name even though both return int[].
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0[],System.Int32[]>.Decide");
        }

        /// <summary>Stub method for ITransform`2.Transform(!0[][], Int32[][])</summary>
        int[][] ITransform<TInput[], int[]>.Transform(TInput[][] input, int[][] result)
        {
            // This is the ITransform form over many sequences that yields int[][], reached through
            // TransformT0ArrayArrayInt32ArrayArray.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], int[][], int[][]> callInstance = new FakesDelegates.Func<TInput[][], int[][], int[][]>(((ITransform<TInput[], int[]>)this).Transform);
                observer.Enter(typeof(ITransform<TInput[], int[]>), callInstance, input, result);
            }
            FakesDelegates.Func<TInput[][], int[][], int[][]> hoverride = this.TransformT0ArrayArrayInt32ArrayArray;
            if (hoverride != null)
                return hoverride(input, result);
            // The behavior is asked for int[][] under the ITransform name closed over Int32[],
            // distinct from the Double form below.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ITransform`2<!0[],System.Int32[]>.Transform");
        }

        /// <summary>Stub method for ITransform`2.Transform(!0[][], Double[])</summary>
        double[] ITransform<TInput[], double>.Transform(TInput[][] input, double[] result)
        {
            // Transform with a double[] buffer implements the ITransform interface closed over
            // double. Both arguments are forwarded as passed.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[], double[]> callInstance = new FakesDelegates.Func<TInput[][], double[], double[]>(((ITransform<TInput[], double>)this).Transform);
                observer.Enter(typeof(ITransform<TInput[], double>), callInstance, input, result);
            }
            FakesDelegates.Func<TInput[][], double[], double[]> hoverride = this.TransformT0ArrayArrayDoubleArray;
            if (hoverride != null)
                return hoverride(input, result);
            // With no delegate, the behavior's double[] comes back and the buffer is not written.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ITransform`2<!0[],System.Double>.Transform");
        }

        /// <summary>Stub method for ICovariantTransform`2.Transform(!0[]) returning Double</summary>
        double ICovariantTransform<TInput[], double>.Transform(TInput[] input)
        {
            // The covariant Transform of one sequence to a double uses TransformT0Array. Its int[]
            // twin below uses the field with the 01 suffix.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], double> callInstance = new FakesDelegates.Func<TInput[], double>(((ICovariantTransform<TInput[], double>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput[], double>), callInstance, input);
            }
            FakesDelegates.Func<TInput[], double> hoverride = this.TransformT0Array;
            if (hoverride != null)
                return hoverride(input);
            // The behavior name includes System.Double, which keeps it apart from the Int32[]
            // Transform with the same parameter list.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0[],System.Double>.Transform");
        }

        /// <summary>Stub method for ICovariantTransform`2.Transform(!0[][]) returning Double[]</summary>
        double[] ICovariantTransform<TInput[], double>.Transform(TInput[][] input)
        {
            // Covariant Transform over many sequences returns double[], and the observer receives
            // the jagged input cast to object as one argument.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], double[]> callInstance = new FakesDelegates.Func<TInput[][], double[]>(((ICovariantTransform<TInput[], double>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput[], double>), callInstance, (object)input);
            }
            FakesDelegates.Func<TInput[][], double[]> hoverride = this.TransformT0ArrayArray;
            if (hoverride != null)
                return hoverride(input);
            // This fallback uses the double-closed covariant name; the int-closed name is used by
            // the two Transforms after it.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0[],System.Double>.Transform");
        }

        /// <summary>Stub method for ICovariantTransform`2.Transform(!0[]) returning Int32[]</summary>
        int[] ICovariantTransform<TInput[], int[]>.Transform(TInput[] input)
        {
            // This Transform has the same single-sequence parameter as the double version above
            // but returns int[]. Its field therefore carries the 01 suffix: TransformT0Array01
            // here versus TransformT0Array there.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], int[]> callInstance = new FakesDelegates.Func<TInput[], int[]>(((ICovariantTransform<TInput[], int[]>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput[], int[]>), callInstance, input);
            }
            FakesDelegates.Func<TInput[], int[]> hoverride = this.TransformT0Array01;
            if (hoverride != null)
                return hoverride(input);
            // The behavior is asked for int[] under the name closed over System.Int32[].
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0[],System.Int32[]>.Transform");
        }

        /// <summary>Stub method for ICovariantTransform`2.Transform(!0[][]) returning Int32[][]</summary>
        int[][] ICovariantTransform<TInput[], int[]>.Transform(TInput[][] input)
        {
            // This covariant Transform over many sequences returns int[][] through
            // TransformT0ArrayArray01. Assigning TransformT0ArrayArray does not affect it.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], int[][]> callInstance = new FakesDelegates.Func<TInput[][], int[][]>(((ICovariantTransform<TInput[], int[]>)this).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput[], int[]>), callInstance, (object)input);
            }
            FakesDelegates.Func<TInput[][], int[][]> hoverride = this.TransformT0ArrayArray01;
            if (hoverride != null)
                return hoverride(input);
            // The fallback goes to the behavior as int[][], named for the Int32[]-closed
            // interface.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0[],System.Int32[]>.Transform");
        }

        /// <summary>Stub method for Accord.MachineLearning.IClassifier`2.Decide(!0[])</summary>
        int[] IClassifier<TInput[], int[]>.Decide(TInput[] input)
        {
            // IClassifier Decide for one sequence reads DecideT0Array. It has the same signature
            // as the int[] Transform but keeps its own field and name.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[], int[]> callInstance = new FakesDelegates.Func<TInput[], int[]>(((IClassifier<TInput[], int[]>)this).Decide);
                observer.Enter(typeof(IClassifier<TInput[], int[]>), callInstance, input);
            }
            FakesDelegates.Func<TInput[], int[]> hoverride = this.DecideT0Array;
            if (hoverride != null)
                return hoverride(input);
            // The behavior distinguishes this member from Transform only by the Decide name it
            // receives.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }

        /// <summary>Stub method for Accord.MachineLearning.IClassifier`2.Decide(!0[][])</summary>
        int[][] IClassifier<TInput[], int[]>.Decide(TInput[][] input)
        {
            // Decide over many sequences casts the jagged input to object so the observer records
            // it as one argument.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], int[][]> callInstance = new FakesDelegates.Func<TInput[][], int[][]>(((IClassifier<TInput[], int[]>)this).Decide);
                observer.Enter(typeof(IClassifier<TInput[], int[]>), callInstance, (object)input);
            }
            FakesDelegates.Func<TInput[][], int[][]> hoverride = this.DecideT0ArrayArray;
            if (hoverride != null)
                return hoverride(input);
            // The behavior receives the same Decide name as the single-sequence form and is asked
            // for int[][] here.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }

        /// <summary>Stub method for IClassifier`2.Decide(!0[][], Int32[][])</summary>
        int[][] IClassifier<TInput[], int[]>.Decide(TInput[][] input, int[][] result)
        {
            // This Decide over many sequences with an int[][] buffer forwards both arguments as
            // passed.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.Func<TInput[][], int[][], int[][]> callInstance = new FakesDelegates.Func<TInput[][], int[][], int[][]>(((IClassifier<TInput[], int[]>)this).Decide);
                observer.Enter(typeof(IClassifier<TInput[], int[]>), callInstance, input, result);
            }
            FakesDelegates.Func<TInput[][], int[][], int[][]> hoverride = this.DecideT0ArrayArrayInt32ArrayArray;
            if (hoverride != null)
                return hoverride(input, result);
            // Without a delegate, the behavior's int[][] is returned and the buffer the caller
            // supplied is left as passed.
            return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }

        /// <summary>Attaches a backing field to the stub of IClassifier.NumberOfClasses</summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
            // Binds NumberOfClasses to a value holder only when neither accessor delegate is set
            // and the behavior can yield a starting value through TryGetValue. In any other case
            // it returns with nothing changed.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int value;
            // This check reads the same delegates assigned below, so the holder is attached at
            // most once. After the first success both are non-null and later calls return here
            // straight away, unless a test clears both.
            if (this.NumberOfClassesSetInt32 != null || this.NumberOfClassesGet != null || !behavior.TryGetValue<int>(this, out value)) return;
            // The holder starts at the behavior's value. For example, if TryGetValue yields 0, a
            // later set of 4 stores 4 and the next get returns 4.
            StubValueHolder<int> holder = new StubValueHolder<int>(value);
            // Getter and setter come from one holder, so they share state and a set is visible to
            // the following get.
            this.NumberOfClassesGet = holder.GetGetter();
            this.NumberOfClassesSetInt32 = holder.GetSetter();
        }

        /// <summary>Gets or sets the stub of IClassifier.NumberOfClasses</summary>
        int IClassifier.NumberOfClasses
        {
            get
            {
                // Attaching runs before the observer and delegate steps. On the first access, any
                // holder the behavior allows is already in place, and the delegate read below sees
                // it.
                AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // BindProperty builds a delegate to this stub's NumberOfClasses accessor, with
                    // true selecting the getter. The observer thus gets a callable handle like the
                    // one the method stubs pass.
                    FakesDelegates.Func<int> callInstance = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
                    // A getter has no arguments, so only the interface type and the bound delegate
                    // are reported.
                    observer.Enter(typeof(IClassifier), callInstance);
                }
                // Once attached, this delegate is the holder's getter, so the value comes from the
                // holder rather than the behavior.
                FakesDelegates.Func<int> hoverride = this.NumberOfClassesGet;
                if (hoverride != null)
                    return hoverride();
                // The behavior answers only when no getter delegate exists, either because none
                // was assigned or because TryGetValue failed during attach.
                return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }

            set
            {
                // If a test assigned only NumberOfClassesGet, attach does nothing, and sets below
                // fall through to the behavior's VoidResult instead of storing a value.
                AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // The false argument makes BindProperty bind the setter, whose delegate takes
                    // the int being assigned.
                    FakesDelegates.Action<int> callInstance = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
                    // The observer receives the value about to be set, before the delegate or the
                    // behavior handles it.
                    observer.Enter(typeof(IClassifier), callInstance, value);
                }
                // With a holder attached, this delegate is the holder's setter, so the value is
                // stored for later gets.
                FakesDelegates.Action<int> hoverride = this.NumberOfClassesSetInt32;
                if (hoverride != null)
                {
                    hoverride(value);
                    // Returning here keeps the behavior's VoidResult from also running after the
                    // delegate has handled the set.
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubILikelihoodTagger<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }

        /// <summary>Attaches a backing field to the stub of ITransform.NumberOfInputs</summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // Follows the same rule as the NumberOfClasses attach, applied to the NumberOfInputs
            // delegates: skip if either is set or the behavior yields no value.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int value;
            // Checking both delegates protects a test's own getter or setter from being
            // overwritten by the holder.
            if (this.NumberOfInputsSetInt32 != null || this.NumberOfInputsGet != null || !behavior.TryGetValue<int>(this, out value)) return;
            // The initial value is whatever TryGetValue produced. For example, a value of 3 makes
            // the first get return 3 until a set replaces it.
            StubValueHolder<int> holder = new StubValueHolder<int>(value);
            // Both delegates wrap the same holder, which is how a set through the interface
            // reaches a later get.
            this.NumberOfInputsGet = holder.GetGetter();
            this.NumberOfInputsSetInt32 = holder.GetSetter();
        }

        /// <summary>Gets or sets the stub of ITransform.NumberOfInputs</summary>
        int ITransform.NumberOfInputs
        {
            get
            {
                // Attach before observing, so the first read of NumberOfInputs can already be
                // served by a freshly attached holder.
                AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // The getter of NumberOfInputs on ITransform is bound by name for the
                    // observer, with true meaning get.
                    FakesDelegates.Func<int> callInstance = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), callInstance);
                }
                // The getter delegate, whether assigned by a test or by attach, takes precedence
                // over the behavior.
                FakesDelegates.Func<int> hoverride = this.NumberOfInputsGet;
                if (hoverride != null)
                    return hoverride();
                // This is reached only when no getter delegate exists after attach has had its
                // chance.
                return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }

            set
            {
                // The setter also attaches first, so a set before any get still lands in the
                // holder when the behavior allows one.
                AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // The setter binding uses false and the int property type to pick
                    // set_NumberOfInputs.
                    FakesDelegates.Action<int> callInstance = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    // The value being assigned is passed to the observer as the single argument.
                    observer.Enter(typeof(ITransform), callInstance, value);
                }
                // Once the holder is attached, writes go to it through this delegate.
                FakesDelegates.Action<int> hoverride = this.NumberOfInputsSetInt32;
                if (hoverride != null)
                {
                    hoverride(value);
                    // Returning here stops the set from also reaching the behavior's VoidResult.
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubILikelihoodTagger<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }

        /// <summary>Attaches a backing field to the stub of ITransform.NumberOfOutputs</summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // The NumberOfOutputs attach follows the same rule: nothing happens if a test set
            // either accessor or if the behavior has no value to start from.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int value;
            // Because the delegates are non-null after a success, repeated gets and sets do not
            // create new holders or reset the stored value.
            if (this.NumberOfOutputsSetInt32 != null || this.NumberOfOutputsGet != null || !behavior.TryGetValue<int>(this, out value)) return;
            // The holder is seeded with the behavior's value, so reads return it until the first
            // set changes it.
            StubValueHolder<int> holder = new StubValueHolder<int>(value);
            // Both accessors share the one holder. For example, a set of 2 followed by a get
            // returns 2.
            this.NumberOfOutputsGet = holder.GetGetter();
            this.NumberOfOutputsSetInt32 = holder.GetSetter();
        }

        /// <summary>Gets or sets the stub of ITransform.NumberOfOutputs</summary>
        int ITransform.NumberOfOutputs
        {
            get
            {
                // The first access of NumberOfOutputs, get or set, is where the holder gets
                // attached.
                AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // BindProperty resolves the NumberOfOutputs getter on ITransform for the
                    // observer, with true selecting get.
                    FakesDelegates.Func<int> callInstance = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), callInstance);
                }
                // This is the holder getter or a test's own delegate, whichever is present. Either
                // one bypasses the behavior.
                FakesDelegates.Func<int> hoverride = this.NumberOfOutputsGet;
                if (hoverride != null)
                    return hoverride();
                // The behavior supplies the int only when no getter delegate could be attached.
                return ((IStub)this).InstanceBehavior.Result<StubILikelihoodTagger<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }

            set
            {
                // Attaching in the setter as well means the value written here survives to later
                // gets through the holder.
                AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // false selects set_NumberOfOutputs when BindProperty builds the observer's
                    // delegate.
                    FakesDelegates.Action<int> callInstance = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    // The observer sees the incoming value before it is stored or passed to the
                    // behavior.
                    observer.Enter(typeof(ITransform), callInstance, value);
                }
                // When present, this setter delegate receives the value and the behavior is
                // skipped.
                FakesDelegates.Action<int> hoverride = this.NumberOfOutputsSetInt32;
                if (hoverride != null)
                {
                    hoverride(value);
                    // The early return keeps a handled set from also going to VoidResult.
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubILikelihoodTagger<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
    }
}
