/*
 * Stands in for a multilabel score classifier in tests. All four Scores overloads are explicit
 * interface implementations, so they are reached only through an interface reference, and they run
 * the same sequence. An attached instance observer hears of the call first. Then the matching
 * public delegate field, if set, supplies both the decision and the scores. Otherwise the instance
 * behavior supplies them. The delegate fields are the only per-overload state, and leaving one
 * null hands that overload to the behavior.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    
    
    /// <summary>
    ///Stub type of Accord.MachineLearning.IMultilabelOutScoreClassifier`2
    ///</summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Diagnostics.DebuggerDisplayAttribute(@"Stub of IMultilabelOutScoreClassifier`2")]
    [StubClass(typeof(Accord.MachineLearning.IMultilabelOutScoreClassifier<,>))]
    public class StubIMultilabelOutScoreClassifier<TInput, TClasses> : StubBase<Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>>, Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>
    {
        /// <summary>
        ///Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]&amp; decision)
        ///</summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        /// <summary>
        ///Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]&amp; decision, Double[][] result)
        ///</summary>
        public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        /// <summary>
        ///Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T0 input, T1&amp; decision)
        ///</summary>
        public FakesDelegates.OutFunc<TInput, TClasses, double[]> ScoresT0T1Out;
        /// <summary>
        ///Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T0 input, T1&amp; decision, Double[] result)
        ///</summary>
        public AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ScoresT0T1OutDoubleArray;
        
        /// <summary>
        ///Initializes a new instance
        ///</summary>
        public StubIMultilabelOutScoreClassifier()
        {
        }
        
        /// <summary>
        ///Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T0 input, T1&amp; decision)
        ///</summary>
        double[] Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(TInput input, out TClasses decision)
        {
            // The observer is notified before the delegate check, so it records the call even when
            // a delegate then handles it.
            var observer = ((IStubObservable)this).InstanceObserver;
            // Null is passed for decision because an out parameter holds no value on entry and
            // cannot be read before it is assigned.
            if ((observer != null))
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>), new FakesDelegates.OutFunc<TInput, TClasses, double[]>(((Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>)this).Scores), input, null);
            // Reading the field into a local means the null check and the call use the same
            // delegate, even if ScoresT0T1Out is reset in between.
            FakesDelegates.OutFunc<TInput, TClasses, double[]> inPlaceDelegate = ScoresT0T1Out;
            // When the delegate is set, it alone must assign decision and return the scores, and
            // the behavior below is skipped.
            if ((inPlaceDelegate != null))
                return inPlaceDelegate(input, out decision);
            var behavior = ((IStub)this).InstanceBehavior;
            // An out parameter must be assigned before the method returns, so the behavior is
            // asked for decision first. Its name carries a ".decision" suffix that keeps it apart
            // from the method's own name used for the return value.
            behavior.ValueAtReturn<StubIMultilabelOutScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            // The returned scores come from the behavior under the method name without the
            // parameter suffix.
            return ((double[])(behavior.Result<StubIMultilabelOutScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores")));
        }
        
        /// <summary>
        ///Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T0 input, T1&amp; decision, Double[] result)
        ///</summary>
        double[] Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(TInput input, out TClasses decision, double[] result)
        {
            // Follows the single-input overload step for step, except that the caller's result
            // array is also passed to the observer.
            var observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null))
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>), new AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>)this).Scores), input, null, result);
            // The delegate receives result exactly as passed, and it decides whether to fill that
            // array or return another.
            AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> inPlaceDelegate = ScoresT0T1OutDoubleArray;
            if ((inPlaceDelegate != null))
                return inPlaceDelegate(input, out decision, result);
            var behavior = ((IStub)this).InstanceBehavior;
            // The names passed here are the same as in the two-argument overload, so the behavior
            // cannot tell the two overloads apart by name.
            behavior.ValueAtReturn<StubIMultilabelOutScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            return ((double[])(behavior.Result<StubIMultilabelOutScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores")));
        }
        
        /// <summary>
        ///Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]&amp; decision)
        ///</summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision)
        {
            // The batch overloads implement IMultilabelScoreClassifierBase, so that is the
            // interface type reported to the observer.
            var observer = ((IStubObservable)this).InstanceObserver;
            // Because decision is passed by ref, the observer receives the caller's current array
            // rather than null.
            if ((observer != null))
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>), new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>)this).Scores), input, decision);
            // Copied to a local for the same reason as in the single-input overloads.
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> inPlaceDelegate = ScoresT0ArrayT1ArrayRef;
            if ((inPlaceDelegate != null))
                return inPlaceDelegate(input, ref decision);
            var behavior = ((IStub)this).InstanceBehavior;
            // With ref, the behavior receives the caller's array on entry and may replace it
            // before return. The out overloads, by contrast, can only produce a value at return.
            behavior.ValueAtEnterAndReturn<StubIMultilabelOutScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return ((double[][])(behavior.Result<StubIMultilabelOutScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores")));
        }
        
        /// <summary>
        ///Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]&amp; decision, Double[][] result)
        ///</summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null))
                observer.Enter(typeof(Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>), new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>)this).Scores), input, decision, result);
            // The delegate takes decision by ref, so any array it assigns reaches the caller
            // directly.
            AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> inPlaceDelegate = ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            if ((inPlaceDelegate != null))
                return inPlaceDelegate(input, ref decision, result);
            var behavior = ((IStub)this).InstanceBehavior;
            // The names passed here match the other batch overload's, so both batch overloads
            // present identical names to the behavior.
            behavior.ValueAtEnterAndReturn<StubIMultilabelOutScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // The jagged score array is taken from the behavior under the batch method name and
            // returned unchanged.
            return ((double[][])(behavior.Result<StubIMultilabelOutScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores")));
        }
    }
}
