/*
 * Stubs the multilabel out and ref overloads of Probabilities, Scores and LogLikelihoods on a
 * classifier whose input type is TInput, so tests can swap in their own results. Each explicit
 * interface method follows the same three steps. It first reports the call to the instance
 * observer, if one is set. It then forwards the call to a matching delegate field, if one is
 * assigned. Otherwise it asks the instance behavior for the decision value and the returned array,
 * using a fixed string key for each. The observer, the delegate fields and the behavior live on
 * the stub instance, so every call through any of these interfaces reads the same shared
 * configuration.
 */
namespace Accord.MachineLearning.Fakes
{
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifier`1</summary>
    public partial class @StubIMulticlassLikelihoodClassifier<TInput> : global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>>, global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>, global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, int>, global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>, global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, int>, global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>, global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, int>, global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, int>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, int>, global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, int>, global::Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, int[]>, global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, int[]>, global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, int[]>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, int[]>, global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, int[]>, global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput, int>, global::Accord.MachineLearning.IClassifier<TInput, int>, global::Accord.MachineLearning.IClassifier, global::Accord.MachineLearning.ITransform<TInput, int>, global::Accord.MachineLearning.ICovariantTransform<TInput, int>, global::Accord.MachineLearning.ITransform, global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, double>, global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>, global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, double>, global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>, global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, double>, global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, double>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, double>, global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, double>, global::Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, double[]>, global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, double[]>, global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, double[]>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, double[]>, global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, double[]>, global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput, double>, global::Accord.MachineLearning.IClassifier<TInput, double>, global::Accord.MachineLearning.ITransform<TInput, double>, global::Accord.MachineLearning.ICovariantTransform<TInput, double>, global::Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, bool[]>, global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, bool[]>, global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, bool[]>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, bool[]>, global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, bool[]>, global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>, global::Accord.MachineLearning.IMultilabelScoreClassifier<TInput>, global::Accord.MachineLearning.IMultilabelScoreClassifier<TInput, int>, global::Accord.MachineLearning.IMultilabelScoreClassifier<TInput, double>, global::Accord.MachineLearning.IMultilabelClassifier<TInput>, global::Accord.MachineLearning.IMultilabelClassifier<TInput, int[]>, global::Accord.MachineLearning.IClassifier<TInput, int[]>, global::Accord.MachineLearning.ITransform<TInput, int[]>, global::Accord.MachineLearning.ICovariantTransform<TInput, int[]>, global::Accord.MachineLearning.IMultilabelClassifier<TInput, bool[]>, global::Accord.MachineLearning.IClassifier<TInput, bool[]>, global::Accord.MachineLearning.ITransform<TInput, bool[]>, global::Accord.MachineLearning.ICovariantTransform<TInput, bool[]>, global::Accord.MachineLearning.IMultilabelClassifier<TInput, double[]>, global::Accord.MachineLearning.IClassifier<TInput, double[]>, global::Accord.MachineLearning.ITransform<TInput, double[]>, global::Accord.MachineLearning.ICovariantTransform<TInput, double[]>, global::Accord.MachineLearning.IMulticlassClassifier<TInput>, global::Accord.MachineLearning.IMulticlassClassifier<TInput, int>, global::Accord.MachineLearning.IMulticlassClassifier<TInput, double>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput, int>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput, double>
    {
        // Serves Probabilities with an int out decision and a caller-supplied result buffer. It
        // returns whatever the ProbabilitiesT0Int32OutDoubleArray delegate returns, or the
        // behavior's result when that delegate is unset.
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, int>.Probabilities(TInput input, out int decision, double[] result)
        {
            // The observer is read once into a local, so the null check and the Enter call below
            // see the same instance.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                // The validator is a delegate bound back to this same interface method, so the
                // observer can identify which overload was entered. Out1Func4 is used because the
                // generic Func delegates cannot declare out parameters.
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, int>)(this)).Probabilities);
                // Decision is an out parameter and has no value on entry, so null goes in its
                // slot. Input and the result buffer are passed as given.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, int>), validator, input, null, result);
            }
            // Copying the field into a local means a delegate reassigned to null by another thread
            // between the check and the call cannot cause a null invocation.
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> handler = this.ProbabilitiesT0Int32OutDoubleArray;
            if ((handler != null)) {
                // When a handler is set, it alone assigns decision and chooses the returned array.
                // The behavior is never consulted on this path.
                return handler(input, out decision, result);
            }
            // The fallback path runs only when no handler is assigned; the instance behavior
            // decides both outputs.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // C# requires decision to be assigned before the method returns. ValueAtReturn fills
            // it through its out parameter, keyed by the method string with a ".decision" suffix.
            stubBehavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,System.Int32>.Probabilities.decision", out decision);
            // The returned array comes from the behavior under the method key without ".decision".
            // The result buffer the caller passed is not touched on this path.
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,System.Int32>.Probabilities");
        }
        
        // Serves Scores with a double out decision and no buffer. For example, if a test sets
        // ScoresT0DoubleOut to a lambda that assigns decision 2.0 and returns {0.1, 0.9}, a call
        // through IMultilabelOutScoreClassifier<TInput, double> yields {0.1, 0.9} and 2.0 without
        // touching the behavior.
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>.Scores(TInput input, out double decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                // OutFunc covers the two-argument out shape. The overload that also takes a buffer
                // needs the four-type-argument Out1Func4 instead.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>)(this)).Scores);
                // Only input and a null placeholder for the out decision are reported, because
                // this overload has no result buffer.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>), validator, input, null);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double[]> handler = this.ScoresT0DoubleOut;
            if ((handler != null)) {
                return handler(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // This key string is identical to the one used by the buffered Scores overload below.
            // The behavior therefore cannot tell the two overloads apart by key; only the handler
            // fields differ.
            stubBehavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores.decision", out decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores");
        }
        
        // Buffered overload of Scores for a double decision. It reads its own handler field,
        // ScoresT0DoubleOutDoubleArray, separate from the unbuffered overload's field, so a test
        // must set both to cover both call shapes.
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>.Scores(TInput input, out double decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>)(this)).Scores);
                // The result buffer is passed to the observer alongside input, with null standing
                // in for the out decision.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>), validator, input, null, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, double, double[], double[]> handler = this.ScoresT0DoubleOutDoubleArray;
            // A handler here receives the caller's buffer and may fill and return it or return a
            // different array; the stub returns whatever the handler gives.
            if ((handler != null)) {
                return handler(input, out decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Uses the same decision and result keys as the unbuffered double Scores overload
            // above.
            stubBehavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores.decision", out decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores");
        }
        
        // Scores with an int decision instead of a double one. The interface type argument, the
        // OutFunc type arguments and the key strings all switch to Int32, so int and double
        // variants never share a handler or a key.
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>.Scores(TInput input, out int decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>)(this)).Scores);
                // Reports the int variant's interface type, which keeps it distinct from the
                // double variant in the observer.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>), validator, input, null);
            }
            // ScoresT0Int32Out is the field a test assigns to control this overload.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double[]> handler = this.ScoresT0Int32Out;
            if ((handler != null)) {
                return handler(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision key ends in ".decision" under the Int32 interface name, separate from
            // the Double key used above.
            stubBehavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores.decision", out decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores");
        }
        
        // Buffered Scores with an int decision; it mirrors the double version, with Int32 in the
        // delegate types, the handler field name and the keys.
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>.Scores(TInput input, out int decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>)(this)).Scores);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>), validator, input, null, result);
            }
            // Only this handler covers the buffered int shape; setting ScoresT0Int32Out does not
            // affect calls that pass a result buffer.
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, int, double[], double[]> handler = this.ScoresT0Int32OutDoubleArray;
            if ((handler != null)) {
                return handler(input, out decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            stubBehavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores.decision", out decision);
            // Shares its result key with the unbuffered int Scores overload.
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores");
        }
        
        // LogLikelihoods with a bool[] ref decision. Unlike the out methods, the caller's current
        // decision array comes in and may be read or replaced before the call returns.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>.LogLikelihoods(TInput input, ref bool[] decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                // RefFunc is used because the generic Func delegates cannot declare ref
                // parameters.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>)(this)).LogLikelihoods);
                // Since decision is ref, its current value is reported to the observer instead of
                // a null placeholder.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>), validator, input, decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> handler = this.LogLikelihoodsT0BooleanArrayRef;
            if ((handler != null)) {
                // The handler gets decision by ref, so any array it assigns is visible to the
                // caller afterwards.
                return handler(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // ValueAtEnterAndReturn takes decision by ref, so the behavior can read the caller's
            // incoming array and also assign the one returned, unlike ValueAtReturn in the out
            // overloads.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.LogLikelihoods.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.LogLikelihoods");
        }
        
        // Buffered LogLikelihoods with a bool[] ref decision. Ref1Func4 carries input, the ref
        // decision and the buffer, and returns the array.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>.LogLikelihoods(TInput input, ref bool[] decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>)(this)).LogLikelihoods);
                // Both the current decision and the result buffer are passed to the observer.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>), validator, input, decision, result);
            }
            // LogLikelihoodsT0BooleanArrayRefDoubleArray is separate from the unbuffered bool[]
            // handler, so each call shape is configured on its own.
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> handler = this.LogLikelihoodsT0BooleanArrayRefDoubleArray;
            if ((handler != null)) {
                return handler(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision key is the same as in the unbuffered bool[] LogLikelihoods, so both
            // overloads reach the same behavior entry for decision.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.LogLikelihoods.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.LogLikelihoods");
        }
        
        // Probabilities with a bool[] ref decision. It is the same flow as the LogLikelihoods
        // counterpart, but under a Probabilities key and handler.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>.Probabilities(TInput input, ref bool[] decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>)(this)).Probabilities);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>), validator, input, decision);
            }
            // ProbabilitiesT0BooleanArrayRef controls only this overload. The LogLikelihoods
            // handlers do not fall through to it, nor does it fall through to them.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, bool[], double[]> handler = this.ProbabilitiesT0BooleanArrayRef;
            if ((handler != null)) {
                return handler(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key names Probabilities rather than LogLikelihoods, so the behavior sees the two
            // methods as distinct even with matching parameter types.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.Probabilities.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.Probabilities");
        }
        
        // Buffered Probabilities for a bool[] decision. The caller's buffer is reported and handed
        // to the handler but ignored on the behavior path.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>.Probabilities(TInput input, ref bool[] decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>)(this)).Probabilities);
                // The observer sees input, the decision as it was on entry, and the buffer.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>), validator, input, decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> handler = this.ProbabilitiesT0BooleanArrayRefDoubleArray;
            // When ProbabilitiesT0BooleanArrayRefDoubleArray is set, its returned array is passed
            // straight back, whether or not it is the caller's buffer.
            if ((handler != null)) {
                return handler(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.Probabilities.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Boolean[]>.Probabilities");
        }
        
        // LogLikelihoods whose ref decision is a double[] rather than a bool[]. The interface, the
        // delegate types and the keys switch to Double[], keeping this variant apart from the
        // bool[] one.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>.LogLikelihoods(TInput input, ref double[] decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                // Both the decision and the return type are double[] here, so the RefFunc type
                // arguments differ only in their order of use: ref parameter, then return.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>)(this)).LogLikelihoods);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>), validator, input, decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> handler = this.LogLikelihoodsT0DoubleArrayRef;
            if ((handler != null)) {
                return handler(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key uses System.Double[], so a value held for the bool[] variant is not picked
            // up here.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.LogLikelihoods.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.LogLikelihoods");
        }
        
        // Buffered double[] LogLikelihoods. All three array slots — decision, buffer and return —
        // are double[], and the Ref1Func4 type arguments keep them in that order.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>.LogLikelihoods(TInput input, ref double[] decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>)(this)).LogLikelihoods);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>), validator, input, decision, result);
            }
            // This field covers only the buffered double[] shape of LogLikelihoods.
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> handler = this.LogLikelihoodsT0DoubleArrayRefDoubleArray;
            if ((handler != null)) {
                return handler(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision is read and written through ref, as in the other ref overloads.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.LogLikelihoods.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.LogLikelihoods");
        }
        
        // Probabilities with a double[] ref decision; the same observer, handler and behavior
        // steps, keyed for this method and type.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>.Probabilities(TInput input, ref double[] decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>)(this)).Probabilities);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>), validator, input, decision);
            }
            // ProbabilitiesT0DoubleArrayRef is the field a test assigns to control this overload.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, double[], double[]> handler = this.ProbabilitiesT0DoubleArrayRef;
            if ((handler != null)) {
                return handler(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision key pairs the Double[] interface name with Probabilities.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.Probabilities.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.Probabilities");
        }
        
        // Buffered double[] Probabilities; the last of the Probabilities variants here, following
        // the same three steps.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>.Probabilities(TInput input, ref double[] decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>)(this)).Probabilities);
                // The observer receives the entry decision and the buffer; nothing is reported
                // after the call.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>), validator, input, decision, result);
            }
            // ProbabilitiesT0DoubleArrayRefDoubleArray is read once into a local before the null
            // check.
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> handler = this.ProbabilitiesT0DoubleArrayRefDoubleArray;
            if ((handler != null)) {
                return handler(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.Probabilities.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Double[]>.Probabilities");
        }
        
        // LogLikelihoods with an int[] ref decision, the third element type after bool[] and
        // double[]. Its handler and keys are specific to Int32[].
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>.LogLikelihoods(TInput input, ref int[] decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, int[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, int[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>)(this)).LogLikelihoods);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>), validator, input, decision);
            }
            // LogLikelihoodsT0Int32ArrayRef is the field a test assigns to control this overload.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, int[], double[]> handler = this.LogLikelihoodsT0Int32ArrayRef;
            if ((handler != null)) {
                return handler(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision key is specific to the Int32[] interface, distinct from the bool[] and
            // double[] keys.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.LogLikelihoods.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.LogLikelihoods");
        }
        
        // Buffered int[] LogLikelihoods, following the same order as every method above: observer,
        // then handler, then behavior.
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>.LogLikelihoods(TInput input, ref int[] decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> validator = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>)(this)).LogLikelihoods);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>), validator, input, decision, result);
            }
            // This handler is consulted only for calls that pass a result buffer with an int[]
            // decision.
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> handler = this.LogLikelihoodsT0Int32ArrayRefDoubleArray;
            if ((handler != null)) {
                return handler(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The behavior sets decision through ref before supplying the result, so the caller
            // sees both outputs once the method returns.
            stubBehavior.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.LogLikelihoods.decision", ref decision);
            return stubBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,System.Int32[]>.LogLikelihoods");
        }
    }
}
