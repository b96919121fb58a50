/*
 * Stands in for a multiclass score classifier in tests by implementing four Scores overloads, each
 * backed by a delegate field that a test can assign. Every overload follows the same three steps:
 * report the call to an attached observer, run the matching delegate if one is set, and otherwise
 * hand both the ref decision and the return value to the stub's behavior. The single-input and
 * array-input overloads differ only in delegate type and in the name strings passed to the
 * behavior. The overloads share no state beyond the observer and behavior inherited from the stub
 * base.
 */
namespace Accord.MachineLearning.Fakes
{
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassRefScoreClassifier`2 </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IMulticlassRefScoreClassifier<,>))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of IMulticlassRefScoreClassifier`2")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubIMulticlassRefScoreClassifier<TInput, TClasses> : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, TClasses>>, global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>
    {
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision, Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, ref TClasses decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]> ScoresT0T1Ref;
        
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, ref TClasses decision, Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> ScoresT0T1RefDoubleArray;

        /// <summary>Initializes a new instance</summary>
        public StubIMulticlassRefScoreClassifier()
        {
        }

        /// <summary>
        /// Scores one input. The delegate field ScoresT0T1Ref takes precedence, and without it both
        /// decision and the result come entirely from InstanceBehavior.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>.Scores(TInput input, ref TClasses decision)
        {
            // The observer is read before the delegate so the call is recorded whether or not a
            // delegate is assigned.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // A delegate pointing back at this explicit implementation tells the observer
                // which overload was entered, since all four share the name Scores.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]> self = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]>(((global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>)this).Scores);
                // decision is passed as a plain argument, so the observer sees its value at entry,
                // not any value the delegate writes back later.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>), self, input, decision);
            }
            // Copying the field into a local means a delegate cleared by another thread between
            // the null check and the call cannot cause a null invocation.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses, double[]> stub = this.ScoresT0T1Ref;
            // Passing decision by ref lets the test's delegate set the caller's decision, and
            // returning here skips the behavior steps entirely.
            if (stub != null)
                return stub(input, ref decision);
            // Reached only when ScoresT0T1Ref is null.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The behavior gets a chance to set decision before the return value is requested,
            // keyed by this name string. The overload with a result buffer passes the identical
            // key, so a behavior cannot tell the two apart by it.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores.decision", ref decision);
            // The return value is whatever the installed behavior yields for this method name,
            // which is also shared with the buffered overload.
            return behavior.Result<StubIMulticlassRefScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Same flow as the overload above, but the caller's result buffer is forwarded unchanged
        /// to ScoresT0T1RefDoubleArray and to the observer.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>.Scores(TInput input, ref TClasses decision, double[] result)
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> self = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]>(((global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>)this).Scores);
                // result is reported as a third argument so an observer can inspect the buffer the
                // caller supplied.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses>), self, input, decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses, double[], double[]> stub = this.ScoresT0T1RefDoubleArray;
            if (stub != null)
                return stub(input, ref decision, result);
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores.decision", ref decision);
            // With no delegate set, result is never written, and the caller gets the behavior's
            // array instead of its own buffer.
            return behavior.Result<StubIMulticlassRefScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Batch form. decision is a whole array passed by ref, so the delegate
        /// ScoresT0ArrayT1ArrayRef may replace the caller's array, not just fill it.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision)
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> self = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                // Reported under the base interface type, unlike the single-input overloads,
                // because this method is declared there.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), self, input, decision);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> stub = this.ScoresT0ArrayT1ArrayRef;
            if (stub != null)
                return stub(input, ref decision);
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The type argument TClasses[] makes the behavior supply or keep an entire decision
            // array under this overload's name.
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMulticlassRefScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Batch form with a caller-supplied double[][] buffer, routed to
        /// ScoresT0ArrayT1ArrayRefDoubleArrayArray when that field is set.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> self = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), self, input, decision, result);
            }
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> stub = this.ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            // The assigned delegate alone decides whether result is filled or a different array is
            // returned.
            if (stub != null)
                return stub(input, ref decision, result);
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassRefScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // Without a delegate, result is never written, so the returned array may be a
            // different object from the buffer passed in.
            return behavior.Result<StubIMulticlassRefScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
    }
}
