/*
 * Acts as a test double for the classifier interfaces by giving each explicit Scores and
 * Probabilities overload here, all of which take a by-reference decision argument, the same
 * three-stage dispatch. A call is first reported to the instance observer, if one is attached,
 * together with a delegate bound to the interface member and the arguments as they stand on entry.
 * Next, a per-overload delegate on the stub, when set, produces the answer and controls whatever
 * is written back into decision. Only when that delegate is null does the instance behavior
 * receive decision by reference and then supply the return value, keyed by a string naming the
 * interface member.
 */
namespace Accord.MachineLearning.Fakes
{
    using FakesDelegates = Microsoft.QualityTools.Testing.Fakes.FakesDelegates;
    using Microsoft.QualityTools.Testing.Fakes;
    using System;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifier`1 </summary>
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : StubBase<IMulticlassLikelihoodClassifier<TInput>>, IMulticlassLikelihoodClassifier<TInput>, IMulticlassLikelihoodClassifier<TInput, int>, IMulticlassOutLikelihoodClassifier<TInput, int>, IMulticlassOutScoreClassifier<TInput, int>, IMulticlassScoreClassifierBase<TInput, int>, IMultilabelOutScoreClassifier<TInput, int>, IMultilabelScoreClassifierBase<TInput, int>, IMultilabelOutLikelihoodClassifier<TInput, int>, IMultilabelLikelihoodClassifierBase<TInput, int>, IMulticlassLikelihoodClassifierBase<TInput, int>, IMulticlassRefLikelihoodClassifier<TInput, int[]>, IMulticlassRefScoreClassifier<TInput, int[]>, IMultilabelRefScoreClassifier<TInput, int[]>, IMultilabelScoreClassifierBase<TInput, int[]>, IMultilabelRefLikelihoodClassifier<TInput, int[]>, IMultilabelLikelihoodClassifierBase<TInput, int[]>, IMulticlassScoreClassifier<TInput, int>, IClassifier<TInput, int>, IClassifier, ITransform<TInput, int>, ICovariantTransform<TInput, int>, ITransform, IMulticlassLikelihoodClassifier<TInput, double>, IMulticlassOutLikelihoodClassifier<TInput, double>, IMulticlassOutScoreClassifier<TInput, double>, IMulticlassScoreClassifierBase<TInput, double>, IMultilabelOutScoreClassifier<TInput, double>, IMultilabelScoreClassifierBase<TInput, double>, IMultilabelOutLikelihoodClassifier<TInput, double>, IMultilabelLikelihoodClassifierBase<TInput, double>, IMulticlassLikelihoodClassifierBase<TInput, double>, IMulticlassRefLikelihoodClassifier<TInput, double[]>, IMulticlassRefScoreClassifier<TInput, double[]>, IMultilabelRefScoreClassifier<TInput, double[]>, IMultilabelScoreClassifierBase<TInput, double[]>, IMultilabelRefLikelihoodClassifier<TInput, double[]>, IMultilabelLikelihoodClassifierBase<TInput, double[]>, IMulticlassScoreClassifier<TInput, double>, IClassifier<TInput, double>, ITransform<TInput, double>, ICovariantTransform<TInput, double>, IMulticlassRefLikelihoodClassifier<TInput, bool[]>, IMulticlassRefScoreClassifier<TInput, bool[]>, IMultilabelRefScoreClassifier<TInput, bool[]>, IMultilabelScoreClassifierBase<TInput, bool[]>, IMultilabelRefLikelihoodClassifier<TInput, bool[]>, IMultilabelLikelihoodClassifierBase<TInput, bool[]>, IMulticlassScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput, int>, IMultilabelScoreClassifier<TInput, double>, IMultilabelClassifier<TInput>, IMultilabelClassifier<TInput, int[]>, IClassifier<TInput, int[]>, ITransform<TInput, int[]>, ICovariantTransform<TInput, int[]>, IMultilabelClassifier<TInput, bool[]>, IClassifier<TInput, bool[]>, ITransform<TInput, bool[]>, ICovariantTransform<TInput, bool[]>, IMultilabelClassifier<TInput, double[]>, IClassifier<TInput, double[]>, ITransform<TInput, double[]>, ICovariantTransform<TInput, double[]>, IMulticlassClassifier<TInput>, IMulticlassClassifier<TInput, int>, IMulticlassClassifier<TInput, double>, IMultilabelLikelihoodClassifier<TInput>, IMultilabelLikelihoodClassifier<TInput, int>, IMultilabelLikelihoodClassifier<TInput, double> {
        #region IMultilabelRefLikelihoodClassifier<TInput, int[]>
        // Single-input likelihood overload with an int[] decision. The stub never computes
        // probabilities itself; the answer comes from a delegate set by the test or from the
        // instance behavior.
        double[] IMultilabelRefLikelihoodClassifier<TInput, int[]>.Probabilities(TInput input, ref int[] decision) {
            // The observer is read again on every call, so attaching or detaching one between
            // calls takes effect at once. A null observer means nothing is recorded.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            // Notification happens before any delegate runs, so the call is recorded even if the
            // delegate later throws. The observer gets the array reference decision held on entry,
            // so a replacement assigned later through the ref does not appear in the record.
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefLikelihoodClassifier<TInput, int[]>), new FakesDelegates.RefFunc<TInput, int[], double[]>(((IMultilabelRefLikelihoodClassifier<TInput, int[]>)this).Probabilities), input, decision);
            
            // Copying the member into a local means the null test and the invocation use the same
            // reference. This holds even if the stub's member is cleared between the two.
            FakesDelegates.RefFunc<TInput, int[], double[]> ProbabilitiesT0Int32ArrayRefDelegate = this.ProbabilitiesT0Int32ArrayRef;
            // A configured delegate takes over completely. Its return value and anything it
            // assigns to decision go straight back to the caller, and the behavior calls below are
            // skipped.
            if ((ProbabilitiesT0Int32ArrayRefDelegate != null))
                return ProbabilitiesT0Int32ArrayRefDelegate(input, ref decision);
            // Without a delegate, the behavior receives decision by reference under the member's
            // key plus ".decision". It may leave the caller's array in place or hand back a
            // different one, and it does so before the return value is chosen.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.Probabilities.decision", ref decision);

            // This is the same behavior the previous statement used, reached through the explicit
            // IStub interface. What an unconfigured call returns depends entirely on which
            // behavior the test installed on the stub.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The key here has no ".decision" suffix, so the behavior sees the return value and
            // the ref argument as two separate entries for the same member.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.Probabilities");
        }
        
        // Overload that also takes a result array. It keeps the same observer, delegate and
        // behavior order as the two-argument form but reads its own delegate member, so
        // configuring one overload leaves the other on the behavior path.
        double[] IMultilabelRefLikelihoodClassifier<TInput, int[]>.Probabilities(TInput input, ref int[] decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            // The observer receives three arguments here, with result after decision, bound
            // through a Ref1Func4 whose second parameter is by reference and whose third is the
            // result array.
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefLikelihoodClassifier<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]>(((IMultilabelRefLikelihoodClassifier<TInput, int[]>)this).Probabilities), input, decision, result);
            
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> ProbabilitiesT0Int32ArrayRefDoubleArrayDelegate = this.ProbabilitiesT0Int32ArrayRefDoubleArray;
            // When set, the delegate receives result as given and alone decides whether to fill
            // it, return it, or return some other array.
            if ((ProbabilitiesT0Int32ArrayRefDoubleArrayDelegate != null))
                return ProbabilitiesT0Int32ArrayRefDoubleArrayDelegate(input, ref decision, result);
            // On this path result is neither read nor written. The array returned below comes only
            // from the behavior.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.Probabilities.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // This key is identical to the one used by the two-argument Probabilities overload. A
            // behavior that answers by name therefore gives both overloads the same entry.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.Probabilities");
        }
        #endregion
        
        #region IMultilabelRefScoreClassifier<TInput, bool[]>
        // Score overload for a single input with a bool[] decision. It follows the dispatch of the
        // Probabilities overloads but reads the ScoresT0BooleanArrayRef member.
        double[] IMultilabelRefScoreClassifier<TInput, bool[]>.Scores(TInput input, ref bool[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, bool[]>), new FakesDelegates.RefFunc<TInput, bool[], double[]>(((IMultilabelRefScoreClassifier<TInput, bool[]>)this).Scores), input, decision);
            
            // Each score overload has its own delegate member, named after its parameter types.
            // Setting ScoresT0BooleanArrayRef affects only this two-argument bool[] form.
            FakesDelegates.RefFunc<TInput, bool[], double[]> ScoresT0BooleanArrayRefDelegate = this.ScoresT0BooleanArrayRef;
            if ((ScoresT0BooleanArrayRefDelegate != null))
                return ScoresT0BooleanArrayRefDelegate(input, ref decision);
            // The key names System.Boolean[] in its interface part. The int[] and double[] score
            // overloads therefore keep their decision values apart from this one.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // Both bool[] Scores overloads pass this same return key, whether or not a result
            // buffer is supplied.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores");
        }
        
        // bool[] score overload with a result buffer. As with Probabilities, the buffer goes only
        // to the delegate and observer, never to the behavior.
        double[] IMultilabelRefScoreClassifier<TInput, bool[]>.Scores(TInput input, ref bool[] decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, bool[]>)this).Scores), input, decision, result);
            
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> ScoresT0BooleanArrayRefDoubleArrayDelegate = this.ScoresT0BooleanArrayRefDoubleArray;
            // A delegate set here handles only calls that pass a result array. The two-argument
            // bool[] form still needs ScoresT0BooleanArrayRef.
            if ((ScoresT0BooleanArrayRefDoubleArrayDelegate != null))
                return ScoresT0BooleanArrayRefDoubleArrayDelegate(input, ref decision, result);
            // The behavior can still replace decision on this path, exactly as in the two-argument
            // form, using the shared ".decision" key.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores");
        }
        #endregion
        
        #region IMultilabelRefScoreClassifier<TInput, double[]>
        // Score overload whose decision is a double[]. Score output and decision share the element
        // type double but remain distinct arrays unless a delegate or behavior returns the same
        // one.
        double[] IMultilabelRefScoreClassifier<TInput, double[]>.Scores(TInput input, ref double[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, double[]>), new FakesDelegates.RefFunc<TInput, double[], double[]>(((IMultilabelRefScoreClassifier<TInput, double[]>)this).Scores), input, decision);
            
            // ScoresT0DoubleArrayRef is consulted only for this exact signature. The batch
            // double[] overloads further down read different members.
            FakesDelegates.RefFunc<TInput, double[], double[]> ScoresT0DoubleArrayRefDelegate = this.ScoresT0DoubleArrayRef;
            if ((ScoresT0DoubleArrayRefDelegate != null))
                return ScoresT0DoubleArrayRefDelegate(input, ref decision);
            // Because decision is a ref array, the behavior can hand back an array of any length.
            // Nothing here checks its size against the score array returned next.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The return key differs from the decision key only by the missing ".decision" suffix,
            // so the two double[] values stay separate entries.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores");
        }
        
        // double[] score overload with a result buffer. Observer arguments are input, decision and
        // result, in that order.
        double[] IMultilabelRefScoreClassifier<TInput, double[]>.Scores(TInput input, ref double[] decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, double[]>)this).Scores), input, decision, result);
            
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> ScoresT0DoubleArrayRefDoubleArrayDelegate = this.ScoresT0DoubleArrayRefDoubleArray;
            // The delegate decides whether result is used at all. Returning it, a fresh array, or
            // null are all passed through unchanged.
            if ((ScoresT0DoubleArrayRefDoubleArrayDelegate != null))
                return ScoresT0DoubleArrayRefDoubleArrayDelegate(input, ref decision, result);
            // Fallback for the buffered form, with the same decision handling as the unbuffered
            // double[] overload.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores");
        }
        #endregion
        
        #region IMultilabelRefScoreClassifier<TInput, int[]>
        // Score overload with an int[] decision. The behavior keys use System.Int32[], which keeps
        // them apart from the Probabilities overloads that share the same decision type.
        double[] IMultilabelRefScoreClassifier<TInput, int[]>.Scores(TInput input, ref int[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, int[]>), new FakesDelegates.RefFunc<TInput, int[], double[]>(((IMultilabelRefScoreClassifier<TInput, int[]>)this).Scores), input, decision);
            
            // ScoresT0Int32ArrayRef is read once per call, so a test may swap it between calls to
            // change answers mid-test.
            FakesDelegates.RefFunc<TInput, int[], double[]> ScoresT0Int32ArrayRefDelegate = this.ScoresT0Int32ArrayRef;
            if ((ScoresT0Int32ArrayRefDelegate != null))
                return ScoresT0Int32ArrayRefDelegate(input, ref decision);
            // Unlike the Probabilities keys, this one names IMultilabelRefScoreClassifier. A
            // decision value set up for Probabilities is therefore not seen here.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // Return key for both int[] score overloads. Score output is always a double[]
            // whatever the decision type.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores");
        }
        
        // int[] score overload with a result buffer. It completes the single-input score forms,
        // each of which has a buffered and an unbuffered variant.
        double[] IMultilabelRefScoreClassifier<TInput, int[]>.Scores(TInput input, ref int[] decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, int[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, int[]>)this).Scores), input, decision, result);
            
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> ScoresT0Int32ArrayRefDoubleArrayDelegate = this.ScoresT0Int32ArrayRefDoubleArray;
            // Setting this delegate leaves the unbuffered int[] overload on its own member or on
            // the behavior.
            if ((ScoresT0Int32ArrayRefDoubleArrayDelegate != null))
                return ScoresT0Int32ArrayRefDoubleArrayDelegate(input, ref decision, result);
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // As elsewhere, result does not take part in choosing the return value on the fallback
            // path.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores");
        }
        #endregion
        
        #region IMultilabelScoreClassifierBase<TInput, bool[]>
        // Batch form: input is an array of samples and decision a jagged bool[][]. The stub makes
        // no check that the two have matching lengths and forwards both unchanged.
        double[][] IMultilabelScoreClassifierBase<TInput, bool[]>.Scores(TInput[] input, ref bool[][] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, bool[]>), new FakesDelegates.RefFunc<TInput[], bool[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, bool[]>)this).Scores), input, decision);
            
            // The batch overloads read members whose names contain Array for the sample array, for
            // example ScoresT0ArrayBooleanArrayArrayRef. A delegate set for the single-input
            // bool[] form is therefore not used here.
            FakesDelegates.RefFunc<TInput[], bool[][], double[][]> ScoresT0ArrayBooleanArrayArrayRefDelegate = this.ScoresT0ArrayBooleanArrayArrayRef;
            if ((ScoresT0ArrayBooleanArrayArrayRefDelegate != null))
                return ScoresT0ArrayBooleanArrayArrayRefDelegate(input, ref decision);
            // The key is built on IMultilabelScoreClassifierBase rather than the Ref interfaces,
            // so batch and single-input decision values never share an entry.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The behavior is asked for a double[][], one score row per sample if the test
            // supplies it that way; the stub itself imposes no shape.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores");
        }
        
        // Batch bool[][] overload with a jagged result buffer. It is forwarded to the delegate and
        // observer and is otherwise untouched.
        double[][] IMultilabelScoreClassifierBase<TInput, bool[]>.Scores(TInput[] input, ref bool[][] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, bool[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, bool[]>)this).Scores), input, decision, result);
            
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]> ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArrayDelegate = this.ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArray;
            // The delegate sees input, decision and result exactly as received, so a test can fill
            // result in place and return it.
            if ((ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArrayDelegate != null))
                return ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArrayDelegate(input, ref decision, result);
            // The behavior may replace the whole jagged decision, not just individual rows,
            // because the outer array is passed by reference.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores");
        }
        #endregion
        
        #region IMultilabelScoreClassifierBase<TInput, double>
        // Here decision is a flat double[] rather than jagged, matching the double type argument,
        // while the return stays double[][].
        double[][] IMultilabelScoreClassifierBase<TInput, double>.Scores(TInput[] input, ref double[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double>), new FakesDelegates.RefFunc<TInput[], double[], double[][]>(((IMultilabelScoreClassifierBase<TInput, double>)this).Scores), input, decision);
            
            // ScoresT0ArrayDoubleArrayRef serves only this flat-decision batch signature. The
            // jagged double[][] batch overloads below use separate members.
            FakesDelegates.RefFunc<TInput[], double[], double[][]> ScoresT0ArrayDoubleArrayRefDelegate = this.ScoresT0ArrayDoubleArrayRef;
            if ((ScoresT0ArrayDoubleArrayRefDelegate != null))
                return ScoresT0ArrayDoubleArrayRefDelegate(input, ref decision);
            // The key names System.Double without brackets, which keeps it distinct from the
            // System.Double[] batch keys that follow.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores");
        }
        
        // Flat-decision batch overload with a jagged result buffer, following the same three-stage
        // dispatch.
        double[][] IMultilabelScoreClassifierBase<TInput, double>.Scores(TInput[] input, ref double[] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double>)this).Scores), input, decision, result);
            
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]> ScoresT0ArrayDoubleArrayRefDoubleArrayArrayDelegate = this.ScoresT0ArrayDoubleArrayRefDoubleArrayArray;
            if ((ScoresT0ArrayDoubleArrayRefDoubleArrayArrayDelegate != null))
                return ScoresT0ArrayDoubleArrayRefDoubleArrayArrayDelegate(input, ref decision, result);
            // The flat decision array can be replaced here just as the jagged ones can.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores");
        }
        
        // Batch overload whose decision type is double[], making decision jagged like the bool[][]
        // form.
        double[][] IMultilabelScoreClassifierBase<TInput, double[]>.Scores(TInput[] input, ref double[][] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double[]>), new FakesDelegates.RefFunc<TInput[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double[]>)this).Scores), input, decision);
            
            // The delegate member name adds a second Array, marking the jagged decision, and the
            // behavior keys name System.Double[], so none of them collide with the flat
            // System.Double overloads above.
            FakesDelegates.RefFunc<TInput[], double[][], double[][]> ScoresT0ArrayDoubleArrayArrayRefDelegate = this.ScoresT0ArrayDoubleArrayArrayRef;
            if ((ScoresT0ArrayDoubleArrayArrayRefDelegate != null))
                return ScoresT0ArrayDoubleArrayArrayRefDelegate(input, ref decision);
            // The behavior receives the jagged double[][] decision by reference before it chooses
            // the double[][] score array returned next.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores");
        }
        
        // Jagged double[] batch overload with a result buffer. Decision, result and return value
        // all share the double[][] type but are passed as separate references.
        double[][] IMultilabelScoreClassifierBase<TInput, double[]>.Scores(TInput[] input, ref double[][] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double[]>)this).Scores), input, decision, result);
            
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]> ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArrayDelegate = this.ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray;
            // A delegate set here may return result, decision or another array; the stub does not
            // distinguish between them.
            if ((ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArrayDelegate != null))
                return ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArrayDelegate(input, ref decision, result);
            // Fallback path for the buffered jagged double[] batch overload, using the same
            // ".decision" key as its unbuffered sibling.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores");
        }
        #endregion
        
        #region IMultilabelScoreClassifierBase<TInput, int>
        // Batch overload with an int type argument, so decision is a flat int[] alongside the
        // array of samples.
        double[][] IMultilabelScoreClassifierBase<TInput, int>.Scores(TInput[] input, ref int[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int>), new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((IMultilabelScoreClassifierBase<TInput, int>)this).Scores), input, decision);
            
            // ScoresT0ArrayInt32ArrayRef handles only this signature. The single-input int[] form
            // reads ScoresT0Int32ArrayRef instead.
            FakesDelegates.RefFunc<TInput[], int[], double[][]> ScoresT0ArrayInt32ArrayRefDelegate = this.ScoresT0ArrayInt32ArrayRef;
            if ((ScoresT0ArrayInt32ArrayRefDelegate != null))
                return ScoresT0ArrayInt32ArrayRefDelegate(input, ref decision);
            // The key names System.Int32 without brackets, separating it from the System.Int32[]
            // keys of the single-input int[] overloads.
            this.InstanceBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores.decision", ref decision);

            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The behavior supplies the double[][] score matrix under the key for the int batch
            // overload.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores");
        }
        #endregion
    }
}
