/*
 * Implements IMulticlassRefLikelihoodClassifier<TInput, TClasses> for tests through Microsoft
 * Fakes. There are twelve explicit overloads of Scores, Probabilities and LogLikelihoods, covering
 * one sample or a batch, each with or without a result buffer, and every one runs the same three
 * steps. First any InstanceObserver is told of the call. Next the matching public delegate field
 * computes the return value and the ref decision, if a test assigned it. Only when that field is
 * null does InstanceBehavior supply both by string key. The twelve fields are the only
 * per-instance state, and the constructor sets none of them.
 */
namespace Accord.MachineLearning.Fakes {
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;

    /// <summary>Stub type of Accord.MachineLearning.IMulticlassRefLikelihoodClassifier`2 </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClass(typeof(Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<,>))]
    [System.Diagnostics.DebuggerDisplay("Stub of IMulticlassRefLikelihoodClassifier`2")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class StubIMulticlassRefLikelihoodClassifier<TInput, TClasses> : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, TClasses>>, Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, TClasses> {
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[]&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> LogLikelihoodsT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.LogLikelihoods(TInput input, TClasses&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput, TClasses, double[]> LogLikelihoodsT0T1Ref;
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.LogLikelihoods(TInput input, TClasses&amp; decision, Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> LogLikelihoodsT0T1RefDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[]&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ProbabilitiesT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.Probabilities(TInput input, TClasses&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput, TClasses, double[]> ProbabilitiesT0T1Ref;
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.Probabilities(TInput input, TClasses&amp; decision, Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> ProbabilitiesT0T1RefDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput, TClasses, double[]> ScoresT0T1Ref;
        
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses&amp; decision, Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> ScoresT0T1RefDoubleArray;
        
        /// <summary>Initializes a new instance of the <see cref="StubIMulticlassRefLikelihoodClassifier&lt;TInput, TClasses&gt;"/> class.</summary>
        public StubIMulticlassRefLikelihoodClassifier() {
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[]&amp; decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision) {
            // InstanceObserver is reached through IStubObservable on StubBase and is null unless a
            // test attached an observer. The observer is told first, before the delegate or the
            // behavior runs, so the call is recorded even if the delegate or behavior later
            // throws.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // Converting the method group to RefFunc binds a delegate to this explicit
                // implementation. The cast through the interface is required because explicit
                // members cannot be named on the class. The delegate type picks the two-argument
                // overload over the one taking result, and the observer receives this delegate as
                // the identity of the called member.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> inParam2 = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>)(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihoods));
                // decision is passed by value here, so the observer records the array reference
                // held at entry, not whatever the delegate or behavior assigns afterwards.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), inParam2, input, decision);
            }
            // Reading the field once into a local keeps the null check and the call on the same
            // delegate, even if the field is reassigned between them.
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = this.LogLikelihoodsT0ArrayT1ArrayRef;
            if ((func != null)) {
                // With a delegate assigned, the behavior is never consulted: the return value and
                // the final decision come only from this delegate, which receives decision by
                // reference and may replace the array the caller holds.
                return func(input, ref decision);
            }
            // Reached only when LogLikelihoodsT0ArrayT1ArrayRef is null. InstanceBehavior is the
            // fallback policy held by StubBase and is reached through the IStub cast.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The behavior may overwrite decision under the member name plus .decision, which lets
            // it supply the ref output apart from the return value. This step runs before Result,
            // so the ref argument is already settled if Result throws.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // The return value is looked up under the member name without the parameter suffix.
            // Whether a value, a default or an exception comes back depends on which behavior the
            // test installed.
            return ((double[][])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods")));
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision, double[][] result) {
            // The same observer, delegate and behavior sequence as the two-argument batch
            // LogLikelihoods, extended with the caller's result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // Here the four-type-argument Ref1Func4 is what selects the three-parameter
                // LogLikelihoods overload over the two-parameter one during the method group
                // conversion.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> inParam3 = ((Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>)(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihoods));
                // result is reported to the observer together with input and the entry value of
                // decision.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), inParam3, input, decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = this.LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
            if ((func != null)) {
                // result is handed to the delegate unchanged. Whether it gets filled, or a
                // different array is returned, is decided entirely by the delegate.
                return func(input, ref decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // These key strings are the same ones the two-argument batch LogLikelihoods uses, so a
            // per-key value held by the behavior answers both overloads alike.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // This fallback neither reads nor fills result; the caller gets back only what the
            // behavior returns, which need not be the array passed in.
            return ((double[][])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods")));
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[]&amp; decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.Probabilities(TInput[] input, ref TClasses[] decision) {
            // The same sequence as the batch LogLikelihoods, but bound to Probabilities and to its
            // own field ProbabilitiesT0ArrayT1ArrayRef.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> inParam2 = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>)(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).Probabilities));
                // The observer receives the interface type and a delegate bound to Probabilities,
                // which is how its records tell this call apart from LogLikelihoods with the same
                // arguments.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), inParam2, input, decision);
            }
            // A delegate assigned to LogLikelihoodsT0ArrayT1ArrayRef has no effect here. Each
            // overload reads only its own field, so a test has to set each member it expects to be
            // called.
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = this.ProbabilitiesT0ArrayT1ArrayRef;
            if ((func != null)) {
                return func(input, ref decision);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The key names Probabilities, which keeps its behavior values apart from those of
            // LogLikelihoods and Scores.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            return ((double[][])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities")));
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.Probabilities(TInput[] input, ref TClasses[] decision, double[][] result) {
            // The three-argument batch Probabilities follows the same steps, with result passed
            // through to the observer and the delegate.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // Ref1Func4 over TInput[], TClasses[] and two double[][] arguments resolves to the
                // three-parameter Probabilities overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> inParam3 = ((Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>)(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).Probabilities));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), inParam3, input, decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = this.ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
            // The delegate in ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray is independent of
            // ProbabilitiesT0ArrayT1ArrayRef; setting one leaves the other overload on the
            // behavior path.
            if ((func != null)) {
                return func(input, ref decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The decision key is shared with the two-argument Probabilities overload.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            // The result buffer is ignored on this path, as in the other overloads that take one.
            return ((double[][])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities")));
        }
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.LogLikelihoods(TInput input, TClasses&amp; decision)</summary>
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.LogLikelihoods(TInput input, ref TClasses decision) {
            // This is the single-sample form: decision is one TClasses rather than an array, and
            // the return type is double[] instead of double[][].
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The cast to IMultilabelRefLikelihoodClassifier, not
                // IMultilabelLikelihoodClassifierBase, picks the single-sample LogLikelihoods,
                // since the element types alone separate it from the batch form.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]> inParam2 = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]>)(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).LogLikelihoods));
                // The observer is told the interface IMultilabelRefLikelihoodClassifier, so its
                // records group this call apart from the batch overloads.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), inParam2, input, decision);
            }
            FakesDelegates.RefFunc<TInput, TClasses, double[]> func = this.LogLikelihoodsT0T1Ref;
            if ((func != null)) {
                // For example, with TClasses as int, suppose LogLikelihoodsT0T1Ref sets decision
                // to 2 and returns {-1.5, -0.3, -2.0}. A caller that passed decision 0 gets that
                // array back and sees decision 2, while the observer recorded 0.
                return func(input, ref decision);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The type argument TClasses, not TClasses[], tells the behavior the ref slot holds a
            // single class value. The key is prefixed with the single-sample interface name,
            // unlike the batch keys.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // The result is cast to double[] for one sample; a behavior that returns the batch
            // shape under this key would not fit this cast.
            return ((double[])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods")));
        }
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.LogLikelihoods(TInput input, TClasses&amp; decision, Double[] result)</summary>
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.LogLikelihoods(TInput input, ref TClasses decision, double[] result) {
            // The single-sample LogLikelihoods that also takes a result buffer follows the same
            // steps.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // Ref1Func4 with a single TInput and a double[] buffer matches only this overload
                // of the single-sample LogLikelihoods.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> inParam3 = ((Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]>)(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).LogLikelihoods));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), inParam3, input, decision, result);
            }
            // Only LogLikelihoodsT0T1RefDoubleArray is read here; a delegate on
            // LogLikelihoodsT0T1Ref does not serve this overload.
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> func = this.LogLikelihoodsT0T1RefDoubleArray;
            if ((func != null)) {
                // The delegate receives the caller's result array and decides whether to write
                // into it or return another array.
                return func(input, ref decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // This shares its decision key with the two-argument single-sample LogLikelihoods.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // result is not touched on the behavior path; only the behavior's value under the
            // LogLikelihoods key is returned.
            return ((double[])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods")));
        }
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.Probabilities(TInput input, TClasses&amp; decision)</summary>
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.Probabilities(TInput input, ref TClasses decision) {
            // The single-sample Probabilities follows the same steps, using ProbabilitiesT0T1Ref
            // for its delegate.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]> inParam2 = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]>)(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).Probabilities));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), inParam2, input, decision);
            }
            // If ProbabilitiesT0T1Ref is null, the call goes on to the behavior even when other
            // Probabilities fields are set.
            FakesDelegates.RefFunc<TInput, TClasses, double[]> func = this.ProbabilitiesT0T1Ref;
            if ((func != null)) {
                // The delegate alone decides both the returned array and the final single
                // decision.
                return func(input, ref decision);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The key ends in Probabilities.decision under the single-sample interface name, which
            // is distinct from the batch Probabilities key.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities.decision", ref decision);
            return ((double[])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities")));
        }
        
        /// <summary>Sets the stub of IMultilabelRefLikelihoodClassifier`2.Probabilities(TInput input, TClasses&amp; decision, Double[] result)</summary>
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.Probabilities(TInput input, ref TClasses decision, double[] result) {
            // The single-sample Probabilities with a result buffer follows the same steps as the
            // other overloads.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> inParam3 = ((Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]>)(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).Probabilities));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), inParam3, input, decision, result);
            }
            // Only ProbabilitiesT0T1RefDoubleArray is read here.
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> func = this.ProbabilitiesT0T1RefDoubleArray;
            if ((func != null)) {
                // result goes to the delegate unchanged, along with decision by reference.
                return func(input, ref decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities.decision", ref decision);
            // The same return key as the two-argument single-sample Probabilities; the result
            // buffer plays no part in the fallback.
            return ((double[])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities")));
        }
        
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses&amp; decision)</summary>
        double[] Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>.Scores(TInput input, ref TClasses decision) {
            // Scores belongs to IMultilabelRefScoreClassifier, so the observer type, the bound
            // delegate and both behavior keys name that interface instead of the likelihood ones.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]> inParam2 = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]>)(((Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>)(this)).Scores));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>), inParam2, input, decision);
            }
            // ScoresT0T1Ref is the one field consulted for this overload.
            FakesDelegates.RefFunc<TInput, TClasses, double[]> func = this.ScoresT0T1Ref;
            if ((func != null)) {
                // With the delegate set, the returned array and the ref decision come only from
                // it, and the behavior is skipped.
                return func(input, ref decision);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The decision key combines the score interface name with Scores.decision.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores.decision", ref decision);
            return ((double[])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores")));
        }
        
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses&amp; decision, Double[] result)</summary>
        double[] Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>.Scores(TInput input, ref TClasses decision, double[] result) {
            // The single-sample Scores with a result buffer follows the same steps.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The cast to IMultilabelRefScoreClassifier together with the four-type-argument
                // Ref1Func4 selects this three-parameter Scores.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> inParam3 = ((Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]>)(((Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>)(this)).Scores));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>), inParam3, input, decision, result);
            }
            // Only ScoresT0T1RefDoubleArray is read here; the two-argument Scores field has no
            // effect on this overload.
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> func = this.ScoresT0T1RefDoubleArray;
            if ((func != null)) {
                // The delegate receives result and decides whether to fill it.
                return func(input, ref decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores.decision", ref decision);
            // The key is shared with the two-argument single-sample Scores, and the result buffer
            // is ignored on this path.
            return ((double[])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores")));
        }
        
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision) {
            // The batch Scores comes from IMultilabelScoreClassifierBase, whose name appears in
            // the observer type and in the keys below.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> inParam2 = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>)(((Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)(this)).Scores));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), inParam2, input, decision);
            }
            // Only ScoresT0ArrayT1ArrayRef is consulted; batch calls never reach the single-sample
            // Scores delegates.
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = this.ScoresT0ArrayT1ArrayRef;
            if ((func != null)) {
                return func(input, ref decision);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // TClasses[] as the type argument tells the behavior the ref slot holds a whole array
            // of decisions, one per input.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // The result is cast to double[][], one row per input, under the batch Scores key.
            return ((double[][])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores")));
        }
        
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result) {
            // The batch Scores with a result buffer follows the same steps as every other
            // overload.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // Ref1Func4 over arrays of inputs and decisions with double[][] buffers resolves
                // to this Scores overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> inParam3 = ((Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>)(((Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)(this)).Scores));
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), inParam3, input, decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = this.ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            if ((func != null)) {
                // The delegate in ScoresT0ArrayT1ArrayRefDoubleArrayArray gets result unchanged
                // and alone decides the returned rows.
                return func(input, ref decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // Both keys are the same as in the two-argument batch Scores, and result is neither
            // read nor filled on this path.
            return ((double[][])(behavior.Result<StubIMulticlassRefLikelihoodClassifier<TInput, TClasses>,double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores")));
        }
    }
}
