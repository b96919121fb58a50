/*
 * Implements the probability, log-likelihood, score and decision members of several multiclass
 * classifier interfaces explicitly, so each one can only be reached through an interface
 * reference. Every member follows the same three steps. First, if an instance observer is
 * attached, it is told which interface member was entered and with which arguments. Next, if a
 * test has assigned the per-member delegate field, that delegate supplies the result. Otherwise
 * the stub's instance behavior answers, looked up by a member-name string; members with an out or
 * ref decision first ask the behavior for the decision value, then for the return value. Warning
 * 1591, which flags public members without XML documentation, is silenced for the whole file.
 */
#pragma warning disable 1591

namespace Accord.MachineLearning.Fakes
{
    public partial class StubIMulticlassLikelihoodClassifier<TInput> :
        global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>>,
        global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>,
        global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, int>,
        global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>,
        global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, int>,
        global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>,
        global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>,
        global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, int>,
        global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, int>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, int>,
        global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, int>,
        global::Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, int[]>,
        global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, int[]>,
        global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, int[]>,
        global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, int[]>,
        global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, int[]>,
        global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput, int>,
        global::Accord.MachineLearning.IClassifier<TInput, int>,
        global::Accord.MachineLearning.IClassifier,
        global::Accord.MachineLearning.ITransform<TInput, int>,
        global::Accord.MachineLearning.ICovariantTransform<TInput, int>,
        global::Accord.MachineLearning.ITransform,
        global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, double>,
        global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>,
        global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, double>,
        global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>,
        global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>,
        global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, double>,
        global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, double>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, double>,
        global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, double>,
        global::Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, double[]>,
        global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, double[]>,
        global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, double[]>,
        global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, double[]>,
        global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, double[]>,
        global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput, double>,
        global::Accord.MachineLearning.IClassifier<TInput, double>,
        global::Accord.MachineLearning.ITransform<TInput, double>,
        global::Accord.MachineLearning.ICovariantTransform<TInput, double>,
        global::Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, bool[]>,
        global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, bool[]>,
        global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, bool[]>,
        global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, bool[]>,
        global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, bool[]>,
        global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>,
        global::Accord.MachineLearning.IMultilabelScoreClassifier<TInput>,
        global::Accord.MachineLearning.IMultilabelScoreClassifier<TInput, int>,
        global::Accord.MachineLearning.IMultilabelScoreClassifier<TInput, double>,
        global::Accord.MachineLearning.IMultilabelClassifier<TInput>,
        global::Accord.MachineLearning.IMultilabelClassifier<TInput, int[]>,
        global::Accord.MachineLearning.IClassifier<TInput, int[]>,
        global::Accord.MachineLearning.ITransform<TInput, int[]>,
        global::Accord.MachineLearning.ICovariantTransform<TInput, int[]>,
        global::Accord.MachineLearning.IMultilabelClassifier<TInput, bool[]>,
        global::Accord.MachineLearning.IClassifier<TInput, bool[]>,
        global::Accord.MachineLearning.ITransform<TInput, bool[]>,
        global::Accord.MachineLearning.ICovariantTransform<TInput, bool[]>,
        global::Accord.MachineLearning.IMultilabelClassifier<TInput, double[]>,
        global::Accord.MachineLearning.IClassifier<TInput, double[]>,
        global::Accord.MachineLearning.ITransform<TInput, double[]>,
        global::Accord.MachineLearning.ICovariantTransform<TInput, double[]>,
        global::Accord.MachineLearning.IMulticlassClassifier<TInput>,
        global::Accord.MachineLearning.IMulticlassClassifier<TInput, int>,
        global::Accord.MachineLearning.IMulticlassClassifier<TInput, double>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput, int>,
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput, double>
    {
        
        // Batch probability over an array of inputs. If ProbabilityT0Array is set to x => new[] {
        // 0.9, 0.1 }, calling Probability through the interface on any two-element array returns {
        // 0.9, 0.1 }, whatever the inputs are. If the field is null, the instance behavior
        // supplies the array instead.
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>.Probability(TInput[] input)
        {
            // The observer is read once into a local. The null check and the Enter call therefore
            // act on the same object, even if the property is reassigned between the two steps.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            // Enter receives the interface type and a delegate bound back to this same explicit
            // member, and that delegate identifies the member entered. The cast to Func<TInput[],
            // double[]> is what selects the single-array overload out of the three Probability
            // overloads.
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>), ((global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]>)((this as global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>).Probability)), input);
            // The field is copied into a local before it is tested. The delegate invoked is then
            // the one that passed the null check, so setting the field to null between the check
            // and the call cannot cause a NullReferenceException.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> ProbabilityT0Array = this.ProbabilityT0Array;
            if (ProbabilityT0Array != null)
                return ProbabilityT0Array(input);
            // Fallback used when no delegate is assigned. This key string is the same for all
            // three Probability overloads of this interface. A behavior that answers by name sees
            // the same key for each and differs only in the requested result type, which is
            // double[] here.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.Probability");
        }
        
        // Single-input probability that returns one double. It uses its own delegate field,
        // ProbabilityT0, but shares the Probability behavior key with the array overloads.
        double global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>.Probability(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            // The input is converted to object for Enter. When TInput is a value type, the
            // observer therefore receives a boxed copy rather than the caller's variable.
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double>)(this as global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>).Probability, (object)input);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> ProbabilityT0 = this.ProbabilityT0;
            // If ProbabilityT0 is set to x => 0.25, this member returns 0.25 for every input and
            // the behavior is never consulted.
            if (ProbabilityT0 != null)
                return ProbabilityT0(input);
            // The behavior is asked for a double, while the array overloads ask for double[] under
            // the same key.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.Probability");
        }
        
        // Overload that takes a caller-supplied result array. Both arrays are passed on unchanged
        // to the delegate or to the observer. Whether result is filled in place or a new array is
        // returned is decided by that delegate or by the behavior, because this method only
        // forwards.
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>.Probability(TInput[] input, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            // Enter receives input and then result, in the same order as the parameters of the
            // Func<TInput[], double[], double[]> delegate it is given.
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]>)(this as global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>).Probability, (object)input, (object)result);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> ProbabilityT0ArrayDoubleArray = this.ProbabilityT0ArrayDoubleArray;
            // With ProbabilityT0ArrayDoubleArray = (x, r) => r, the caller gets back exactly the
            // result array it passed in.
            if (ProbabilityT0ArrayDoubleArray != null)
                return ProbabilityT0ArrayDoubleArray(input, result);
            // When the behavior answers, the result argument is not forwarded to it; only this
            // stub and the member key are passed.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.Probability");
        }
        
        // Returns the multilabel likelihood view of the classifier. It takes no arguments, so
        // Enter receives only the interface type and the bound delegate.
        global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput> global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>.ToMultilabel()
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput>>)(this as global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>).ToMultilabel);
            // This local has the same name as the method. Inside the body the local hides the
            // member, so ToMultilabel() on the next line invokes the delegate stored in the field,
            // not this method recursively.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput>> ToMultilabel = this.ToMultilabel;
            if (ToMultilabel != null)
                return ToMultilabel();
            // If no delegate is set, the behavior supplies the
            // IMultilabelLikelihoodClassifier<TInput> under the ToMultilabel key.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput>>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.ToMultilabel");
        }
        
        // Log-likelihood for one input, with the decision returned as a double through an out
        // parameter. The return value is the log-likelihood itself.
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>.LogLikelihood(TInput input, out double decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            // An out parameter has no value on entry, so Enter receives null in its place, after
            // the boxed input.
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double>)(this as global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>).LogLikelihood, (object)input, null);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double> LogLikelihoodT0DoubleOut = this.LogLikelihoodT0DoubleOut;
            // With LogLikelihoodT0DoubleOut = (TInput x, out double d) => { d = 1.0; return -0.5;
            // }, the caller receives -0.5 and decision 1.0.
            if (LogLikelihoodT0DoubleOut != null)
                return LogLikelihoodT0DoubleOut(input, out decision);
            // The behavior is read once and then used twice, so both lookups below go to the same
            // behavior object.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // C# requires decision to be assigned on every path before returning. The fallback
            // therefore asks the behavior for decision first, under a key ending in .decision. The
            // return value is then requested separately under the member key, so the two values
            // are looked up independently.
            instanceBehavior.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Double>.LogLikelihood.decision", out decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Double>.LogLikelihood");
        }
        
        // Probability for one input, with a double decision through out. It has the same shape as
        // the double-decision LogLikelihood, but its delegate field and both behavior keys are
        // separate from that member's.
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>.Probability(TInput input, out double decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double>)(this as global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>).Probability, (object)input, null);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double> ProbabilityT0DoubleOut = this.ProbabilityT0DoubleOut;
            // If ProbabilityT0DoubleOut is unset, control falls through to the behavior. An
            // assigned delegate must itself write decision, as the language requires for its out
            // parameter.
            if (ProbabilityT0DoubleOut != null)
                return ProbabilityT0DoubleOut(input, out decision);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // This decision key ends in Probability.decision rather than LogLikelihood.decision,
            // so the behavior keeps the two members' decision values apart.
            instanceBehavior.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Double>.Probability.decision", out decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Double>.Probability");
        }
        
        // The same interface instantiated with int, so decision comes back as an int while the
        // log-likelihood is still a double. The key strings name System.Int32, which keeps this
        // member apart from the System.Double variant.
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>.LogLikelihood(TInput input, out int decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double>)(this as global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>).LogLikelihood, (object)input, null);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double> LogLikelihoodT0Int32Out = this.LogLikelihoodT0Int32Out;
            // With LogLikelihoodT0Int32Out = (TInput x, out int d) => { d = 3; return -1.2; }, the
            // caller receives -1.2 and decision 3.
            if (LogLikelihoodT0Int32Out != null)
                return LogLikelihoodT0Int32Out(input, out decision);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // This lookup uses int as its type argument, while the Result call below uses double.
            // The decision value and the returned value are resolved with different types.
            instanceBehavior.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Int32>.LogLikelihood.decision", out decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Int32>.LogLikelihood");
        }
        
        // Probability for one input with an int decision through out. Its fallback keys name
        // System.Int32 and Probability, so they match none of the other out-parameter members.
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>.Probability(TInput input, out int decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double>)(this as global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>).Probability, (object)input, null);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double> ProbabilityT0Int32Out = this.ProbabilityT0Int32Out;
            // The delegate receives decision by out and must assign it. Whatever it writes is what
            // the caller sees, and the behavior is then not asked for anything.
            if (ProbabilityT0Int32Out != null)
                return ProbabilityT0Int32Out(input, out decision);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The decision is fetched under its own key before the return value, because the out
            // parameter must be set before Result is returned.
            instanceBehavior.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Int32>.Probability.decision", out decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,System.Int32>.Probability");
        }
        
        // Score for one input with a double decision through out. The returned double is the
        // score, produced either by ScoreT0DoubleOut or by the behavior under the Score key for
        // System.Double.
        double global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, double>.Score(TInput input, out double decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, double>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double>)(this as global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, double>).Score, (object)input, null);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, double, double> ScoreT0DoubleOut = this.ScoreT0DoubleOut;
            // An assigned delegate fully determines both the score and the decision. The observer
            // has already been told about the call by this point.
            if (ScoreT0DoubleOut != null)
                return ScoreT0DoubleOut(input, out decision);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // This decision key is separate from the .decision keys of LogLikelihood and
            // Probability, even though all three have the type double.
            instanceBehavior.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Double>.Score.decision", out decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Double>.Score");
        }
        
        // Score for one input with an int decision through out. The int variant has its own
        // delegate field, ScoreT0Int32Out, and its own key strings.
        double global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, int>.Score(TInput input, out int decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, int>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double>)(this as global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, int>).Score, (object)input, null);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, int, double> ScoreT0Int32Out = this.ScoreT0Int32Out;
            // With ScoreT0Int32Out = (TInput x, out int d) => { d = 2; return 0.7; }, the caller
            // receives 0.7 with decision 2.
            if (ScoreT0Int32Out != null)
                return ScoreT0Int32Out(input, out decision);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The decision is requested as an int and the score below as a double, both under keys
            // that name System.Int32.
            instanceBehavior.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Int32>.Score.decision", out decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,System.Int32>.Score");
        }
        
        // Batch score with a ref decision array. Unlike out, ref carries the caller's array in, so
        // Enter receives its current value, which may be null, rather than a fixed null.
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>.Score(TInput[] input, ref double[] decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>).Score, (object)input, (object)decision);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> ScoreT0ArrayDoubleArrayRef = this.ScoreT0ArrayDoubleArrayRef;
            // The delegate gets decision by ref and can replace the caller's array reference.
            // Whatever it stores there is what the caller holds after the call.
            if (ScoreT0ArrayDoubleArrayRef != null)
                return ScoreT0ArrayDoubleArrayRef(input, ref decision);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // ValueAtEnterAndReturn takes decision by ref, because this parameter has a value both
            // on entry and on return. The behavior receives the caller's array and may replace it
            // before the score array is requested.
            instanceBehavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score.decision", ref decision);
            // The score array comes from a separate lookup after the decision has been settled.
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score");
        }
        
        // Overload that adds a result array after the ref decision. Its delegate type, Ref1Func4,
        // comes from the AccordDelegates namespace, not FakesDelegates. Its type arguments list
        // input, decision, result and the return type, in that order.
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>.Score(TInput[] input, ref double[] decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            // Enter receives all three arguments. decision is passed as its current value on
            // entry, and result is passed as given.
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>), (global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>).Score, (object)input, (object)decision, (object)result);
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> ScoreT0ArrayDoubleArrayRefDoubleArray = this.ScoreT0ArrayDoubleArrayRefDoubleArray;
            if (ScoreT0ArrayDoubleArrayRefDoubleArray != null)
                return ScoreT0ArrayDoubleArrayRefDoubleArray(input, ref decision, result);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // This overload uses the same decision key and the same Score key as the two-argument
            // overload, so a name-keyed behavior cannot tell the two overloads apart. The result
            // array is not passed to the behavior.
            instanceBehavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score.decision", ref decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Double>.Score");
        }
        
        // Batch score whose decisions are int class indices in a ref int[], while the scores come
        // back as double[]. The keys name System.Int32 to keep it apart from the double-decision
        // form.
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>.Score(TInput[] input, ref int[] decision)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>).Score, (object)input, (object)decision);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> ScoreT0ArrayInt32ArrayRef = this.ScoreT0ArrayInt32ArrayRef;
            // With ScoreT0ArrayInt32ArrayRef = (TInput[] x, ref int[] d) => { d = new[] { 0, 1 };
            // return new[] { 0.8, 0.6 }; }, the caller's decision becomes { 0, 1 } and the scores
            // are { 0.8, 0.6 }.
            if (ScoreT0ArrayInt32ArrayRef != null)
                return ScoreT0ArrayInt32ArrayRef(input, ref decision);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The behavior may replace the caller's int[] through the ref before the score array
            // is requested.
            instanceBehavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score.decision", ref decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score");
        }
        
        // Int-decision counterpart of the three-argument Score, taking input, a ref int[] decision
        // and a double[] result.
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>.Score(TInput[] input, ref int[] decision, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>), (global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>).Score, (object)input, (object)decision, (object)result);
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> ScoreT0ArrayInt32ArrayRefDoubleArray = this.ScoreT0ArrayInt32ArrayRefDoubleArray;
            // When ScoreT0ArrayInt32ArrayRefDoubleArray is set, the delegate alone decides whether
            // result is filled or a new array is returned.
            if (ScoreT0ArrayInt32ArrayRefDoubleArray != null)
                return ScoreT0ArrayInt32ArrayRefDoubleArray(input, ref decision, result);
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // This overload shares its decision key and its Score key with the two-argument int
            // overload, so both overloads resolve to the same behavior answers.
            instanceBehavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score.decision", ref decision);
            return instanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,System.Int32>.Score");
        }
        
        // Decides one class for one input and returns it as an int. The member has no out or ref
        // parameters, so the fallback is a single Result lookup.
        int global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>).Decide, (object)input);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> DecideT003 = this.DecideT003;
            // If DecideT003 is set to x => 1, every call through this interface decides class 1.
            if (DecideT003 != null)
                return DecideT003(input);
            // If no delegate is set, the class index comes from the behavior under the Decide key
            // of the one-parameter interface.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Decide");
        }
        
        // Batch decision that returns one int per input. It uses the DecideT0Array03 field and the
        // same Decide key as the single-input overload, but asks the behavior for int[].
        int[] global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>).Decide, (object)input);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array03 = this.DecideT0Array03;
            // The delegate's array is returned as is, and its length is not checked against the
            // input length.
            if (DecideT0Array03 != null)
                return DecideT0Array03(input);
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Decide");
        }
        
        // Score for one input without a decision parameter, returning a double. Its key belongs to
        // the one-type-parameter interface, so it is distinct from the Score keys of the
        // two-parameter interfaces.
        double global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>.Score(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>).Score, (object)input);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> ScoreT0 = this.ScoreT0;
            // If ScoreT0 is set to x => 0.4, this member returns 0.4 for every input.
            if (ScoreT0 != null)
                return ScoreT0(input);
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Score");
        }
        
        // Batch score that returns a double[]. It shares the Score key with the single-input
        // overload and the result-array overload, and differs from them only in the requested
        // result type.
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>.Score(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>).Score, (object)input);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> ScoreT0Array = this.ScoreT0Array;
            // The array returned by ScoreT0Array goes straight back to the caller, with no check
            // on its length.
            if (ScoreT0Array != null)
                return ScoreT0Array(input);
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Score");
        }
        
        // Score overload that takes a caller-supplied result array. Both arrays are forwarded
        // unchanged to the observer and to the delegate.
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>.Score(TInput[] input, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>), (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]>)(this as global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput>).Score, (object)input, (object)result);
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> ScoreT0ArrayDoubleArray = this.ScoreT0ArrayDoubleArray;
            // With ScoreT0ArrayDoubleArray = (x, r) => r, the caller gets back its own result
            // array unchanged.
            if (ScoreT0ArrayDoubleArray != null)
                return ScoreT0ArrayDoubleArray(input, result);
            // The behavior fallback receives neither array, only this stub and the Score key, and
            // it is asked for a double[].
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.Score");
        }
    }
}
