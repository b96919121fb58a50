/*
 * A test double for the multilabel classifier interfaces. It explicitly implements every Scores,
 * Probabilities and LogLikelihoods overload: batch and single-input, each with and without a
 * result buffer. Every call follows the same route. It reports itself to an attached observer,
 * then runs the test's delegate from the matching public field if one is set. Otherwise it asks
 * the stub's behavior for both the ref decision and the return value. Twelve methods pair one to
 * one with twelve delegate fields, and the fields are the only state a test sets; any field left
 * null falls through to the behavior.
 */
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using System;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Delegates;
using System.Diagnostics;

namespace Accord.MachineLearning.Fakes
{
    /// <summary>
    /// Stub type of Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2 
    /// </summary>
    [DebuggerNonUserCode]
    [StubClass(typeof(IMultilabelRefLikelihoodClassifier<,>))]
    [DebuggerDisplay("Stub of IMultilabelRefLikelihoodClassifier`2")]
    public class StubIMultilabelRefLikelihoodClassifier<TInput, TClasses> : StubBase<Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>>, Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>, Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>, Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>, Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>
    {
        /// <summary>
        /// Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[]&amp; decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> LogLikelihoodsT0ArrayT1ArrayRef;
        
        /// <summary>
        /// Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[]&amp; decision, Double[][] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefLikelihoodClassifier`2.LogLikelihoods(TInput input, TClasses&amp; decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput, TClasses, double[]> LogLikelihoodsT0T1Ref;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefLikelihoodClassifier`2.LogLikelihoods(TInput input, TClasses&amp; decision, Double[] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> LogLikelihoodsT0T1RefDoubleArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[]&amp; decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ProbabilitiesT0ArrayT1ArrayRef;
        
        /// <summary>
        /// Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[]&amp; decision, Double[][] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefLikelihoodClassifier`2.Probabilities(TInput input, TClasses&amp; decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput, TClasses, double[]> ProbabilitiesT0T1Ref;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefLikelihoodClassifier`2.Probabilities(TInput input, TClasses&amp; decision, Double[] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> ProbabilitiesT0T1RefDoubleArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        
        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision, Double[][] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses&amp; decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput, TClasses, double[]> ScoresT0T1Ref;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses&amp; decision, Double[] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> ScoresT0T1RefDoubleArray;
        
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubIMultilabelRefLikelihoodClassifier()
        {
        }
        
        /// <summary>
        /// Batch LogLikelihoods from IMultilabelLikelihoodClassifierBase, driven by the
        /// LogLikelihoodsT0ArrayT1ArrayRef field. DebuggerHidden keeps the debugger from stepping
        /// into this routing, so a step lands directly in the test's delegate.
        /// </summary>
        [DebuggerHidden]
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision)
        {
            // The observer is optional; with none attached the call records nothing and goes
            // straight to the delegate lookup.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                // Explicit interface members can only be named through the interface, hence the
                // cast. The RefFunc delegate type selects the two-argument overload from the
                // LogLikelihoods method group, so the observer receives a handle to exactly this
                // method.
                FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> d = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihoods);
                // The decision is passed as its value on entry, before any delegate or behavior
                // can rewrite it. The typeof argument names the declaring interface, not the stub.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), d, input, decision);
            }
            // The field is read once into a local, so the null check and the call use the same
            // delegate even if a test reassigns the field in between.
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = LogLikelihoodsT0ArrayT1ArrayRef;
            if ((func != null))
            {
                // Decision is forwarded by ref, so whatever the delegate stores in it reaches the
                // caller. The delegate's return value is returned unchanged and the behavior is
                // not consulted.
                return func(input, ref decision);
            }
            // This path runs only when the matching field is null. What it yields then depends
            // entirely on the behavior installed on this stub instance.
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The behavior may supply a value for the decision under a key ending in ".decision".
            // The type argument is TClasses[], so a supplied value replaces the caller's whole
            // array rather than filling it element by element.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // The return value is looked up under the method's own key. That key lacks the
            // ".decision" suffix, so it stays distinct from the parameter key above.
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Batch LogLikelihoods with a caller-supplied result buffer, driven by
        /// LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray. Ref1Func4 carries the ref only on its
        /// second parameter, matching decision here.
        /// </summary>
        [DebuggerHidden]
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                // Ref1Func4's three inputs pick the overload that takes result, so this delegate
                // and the one built in the two-argument version point at different methods.
                AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> d = new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihoods);
                // The result buffer is reported to the observer as well, by reference, so the
                // observer sees the same array object the caller passed.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), d, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
            if ((func != null))
            {
                // The stub never writes into result itself. Whether the returned array is the
                // caller's buffer or a new one is up to the delegate.
                return func(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // These two keys are identical to those in the overload without a buffer. A value the
            // behavior holds under these names therefore serves both overloads alike.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // On this fallback path result is not used; the returned array comes from the
            // behavior, not from the caller's buffer.
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Batch Probabilities from IMultilabelLikelihoodClassifierBase without a buffer, driven by
        /// ProbabilitiesT0ArrayT1ArrayRef. Its shape mirrors the batch LogLikelihoods method above,
        /// differing only in field and key names.
        /// </summary>
        [DebuggerHidden]
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.Probabilities(TInput[] input, ref TClasses[] decision)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                // The bound delegate targets Probabilities, not LogLikelihoods, though both share
                // the same delegate type and interface; only the method name tells the observer
                // which was entered.
                FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> d = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).Probabilities);
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), d, input, decision);
            }
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = ProbabilitiesT0ArrayT1ArrayRef;
            if ((func != null))
            {
                // The delegate can reassign the decision array, and the caller then holds the
                // delegate's array.
                return func(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The key is built from the interface and method name, so a behavior that keeps values
            // per name gives Probabilities and LogLikelihoods separate decision values.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Batch Probabilities with a result buffer, driven by
        /// ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray.
        /// </summary>
        [DebuggerHidden]
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.Probabilities(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> d = new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).Probabilities);
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), d, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
            if ((func != null))
            {
                // The result buffer is passed through as is. A delegate that fills and returns it
                // gives the caller back its own array.
                return func(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The keys match the two-argument Probabilities overload, so the behavior cannot tell
            // the buffered and unbuffered calls apart by name.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Single-input LogLikelihoods from IMultilabelRefLikelihoodClassifier, driven by
        /// LogLikelihoodsT0T1Ref. Decision is one TClasses value and the result is a flat double[]
        /// rather than jagged.
        /// </summary>
        [DebuggerHidden]
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.LogLikelihoods(TInput input, ref TClasses decision)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput, TClasses, double[]> d = new FakesDelegates.RefFunc<TInput, TClasses, double[]>(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).LogLikelihoods);
                // Here typeof names IMultilabelRefLikelihoodClassifier, so an observer can
                // separate single-input calls from batch calls by interface as well as by
                // signature.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), d, input, decision);
            }
            FakesDelegates.RefFunc<TInput, TClasses, double[]> func = LogLikelihoodsT0T1Ref;
            if ((func != null))
            {
                // When TClasses is a reference type, the delegate may either mutate the caller's
                // object or replace it through the ref.
                return func(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The type argument is TClasses, not an array, so the behavior supplies one decision
            // value for the single sample.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Single-input LogLikelihoods with a result buffer, driven by
        /// LogLikelihoodsT0T1RefDoubleArray.
        /// </summary>
        [DebuggerHidden]
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.LogLikelihoods(TInput input, ref TClasses decision, double[] result)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> d = new AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]>(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).LogLikelihoods);
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), d, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> func = LogLikelihoodsT0T1RefDoubleArray;
            if ((func != null))
            {
                // The buffer goes to the delegate untouched. The stub places no length requirement
                // on it and never checks it against the returned array.
                return func(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // Single-input keys carry the IMultilabelRefLikelihoodClassifier prefix, so they never
            // collide with the batch keys, which use IMultilabelLikelihoodClassifierBase.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Single-input Probabilities, driven by ProbabilitiesT0T1Ref.
        /// </summary>
        [DebuggerHidden]
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.Probabilities(TInput input, ref TClasses decision)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput, TClasses, double[]> d = new FakesDelegates.RefFunc<TInput, TClasses, double[]>(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).Probabilities);
                // The observer sees the decision before the delegate runs. A test comparing
                // observed and returned decisions can therefore detect what the delegate changed.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), d, input, decision);
            }
            FakesDelegates.RefFunc<TInput, TClasses, double[]> func = ProbabilitiesT0T1Ref;
            if ((func != null))
            {
                return func(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // If the behavior supplies nothing for this key, what the caller's decision holds
            // afterwards is up to the behavior.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Single-input Probabilities with a result buffer, driven by
        /// ProbabilitiesT0T1RefDoubleArray.
        /// </summary>
        [DebuggerHidden]
        double[] Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>.Probabilities(TInput input, ref TClasses decision, double[] result)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> d = new AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]>(((Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>)(this)).Probabilities);
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses>), d, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> func = ProbabilitiesT0T1RefDoubleArray;
            if ((func != null))
            {
                // The buffer is not touched by the stub on either path, so any filling of it is
                // the delegate's work alone.
                return func(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Single-input Scores from IMultilabelRefScoreClassifier, driven by ScoresT0T1Ref.
        /// </summary>
        [DebuggerHidden]
        double[] Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>.Scores(TInput input, ref TClasses decision)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput, TClasses, double[]> d = new FakesDelegates.RefFunc<TInput, TClasses, double[]>(((Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>)(this)).Scores);
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>), d, input, decision);
            }
            FakesDelegates.RefFunc<TInput, TClasses, double[]> func = ScoresT0T1Ref;
            if ((func != null))
            {
                // For example, with TClasses as bool[], a delegate that sets d to {true, false}
                // and returns {0.9, 0.1} hands both to the caller. The observer call above still
                // recorded the caller's original decision.
                return func(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // Scores keys use the IMultilabelRefScoreClassifier prefix, separate from every
            // likelihood key, so score values in the behavior never leak into probability or
            // likelihood calls.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores");
        }
        
        /// <summary>
        /// Single-input Scores with a result buffer, driven by ScoresT0T1RefDoubleArray.
        /// </summary>
        [DebuggerHidden]
        double[] Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>.Scores(TInput input, ref TClasses decision, double[] result)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                // This method group resolves to the buffered overload because the delegate type
                // has three inputs.
                AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> d = new AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]>(((Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>)(this)).Scores);
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>), d, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> func = ScoresT0T1RefDoubleArray;
            if ((func != null))
            {
                return func(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The buffered and unbuffered single-input Scores share this key, as the likelihood
            // pairs do.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores");
        }
        
        /// <summary>
        /// Batch Scores from IMultilabelScoreClassifierBase, driven by ScoresT0ArrayT1ArrayRef. It
        /// is the only batch member here not declared on IMultilabelLikelihoodClassifierBase.
        /// </summary>
        [DebuggerHidden]
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> d = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)(this)).Scores);
                // typeof names IMultilabelScoreClassifierBase, so batch score calls report a
                // different interface from batch likelihood calls.
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), d, input, decision);
            }
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = ScoresT0ArrayT1ArrayRef;
            if ((func != null))
            {
                return func(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            // The type argument is TClasses[], so any value the behavior supplies replaces the
            // whole decision array at once.
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
        
        /// <summary>
        /// Batch Scores with a result buffer, driven by ScoresT0ArrayT1ArrayRefDoubleArrayArray; it
        /// is the last of the twelve pairings.
        /// </summary>
        [DebuggerHidden]
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            IStubObserver observer = ((IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> d = new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)(this)).Scores);
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), d, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            if ((func != null))
            {
                // The jagged buffer and the returned jagged array need not be the same object;
                // only the delegate decides.
                return func(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)(this)).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // The returned array comes from the behavior under the shared batch Scores key,
            // ignoring the buffer the caller passed.
            return behavior.Result<StubIMultilabelRefLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
    }
}
