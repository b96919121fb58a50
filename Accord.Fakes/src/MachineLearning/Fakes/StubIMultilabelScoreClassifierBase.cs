/*
 * Provides a Microsoft Fakes stub for the two-parameter multilabel score classifier interface, so
 * a test can set what each `Scores` overload returns. Each overload first reports the call to an
 * attached observer. It then runs the test's delegate field for that overload if one is set.
 * Otherwise it asks the stub's instance behavior for both the outgoing `decision` array and the
 * return value.
 */
using Microsoft.QualityTools.Testing.Fakes.Delegates;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using FakesDelegates = Microsoft.QualityTools.Testing.Fakes.FakesDelegates;

namespace Accord.MachineLearning.Fakes
{
    [StubClass(typeof(IMultilabelScoreClassifierBase<,>))]
    [System.Diagnostics.DebuggerDisplay("Stub of IMultilabelScoreClassifierBase`2")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class StubIMultilabelScoreClassifierBase<TInput, TClasses> : StubBase<IMultilabelScoreClassifierBase<TInput, TClasses>>, IMultilabelScoreClassifierBase<TInput, TClasses>
    {
        /// <summary>
        /// Handler for the two-argument `Scores` overload; it receives `decision` by reference, so
        /// an array it assigns there reaches the caller.
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        /// <summary>
        /// Handler for the overload that also takes a `result` buffer; the stub passes that buffer
        /// on unchanged and returns whatever the handler returns.
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;

        public StubIMultilabelScoreClassifierBase()
        {
        }

        /// <summary>
        /// Explicit interface implementation, so it runs only when the stub is called through the
        /// interface type.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision)
        {
            // The observer is told about the call before any handler runs, so the call is recorded
            // whichever path then produces the result; it sees `decision` as it was on entry.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), call, input, decision);
            }
            // The field is copied to a local before the null check, so a handler cleared by
            // another thread between the check and the call cannot cause a null invocation.
            var handler = ScoresT0ArrayT1ArrayRef;
            if (handler != null)
            {
                return handler.Invoke(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // With no handler, the behavior may supply a value for the `ref` argument before the
            // return value; both overloads use the same key strings, so this fallback treats them
            // alike.
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifierBase<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelScoreClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Follows the same observer, handler and behavior order as the overload above; `result` is
        /// only forwarded to the observer and handler.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var call = new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), call, input, decision, result);
            }
            var handler = ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            if (handler != null)
            {
                return handler.Invoke(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifierBase<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelScoreClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
    }
}
