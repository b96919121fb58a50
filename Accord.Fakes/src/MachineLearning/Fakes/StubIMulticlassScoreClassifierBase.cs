/*
 * Provides a configurable test double for both Score overloads of the multiclass score classifier
 * interface. Each overload follows the same path: it reports the call to an attached instance
 * observer, then runs the matching public delegate field if one is set, and otherwise asks the
 * stub's instance behavior for the decision array and the return value. The two overloads use
 * separate delegate fields but the same behavior keys, so values supplied through the behavior are
 * shared between them.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using System.Linq.Expressions;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;

    /// <summary>
    /// Stub type of Accord.MachineLearning.IMulticlassScoreClassifierBase`2
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<,>))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of IMulticlassScoreClassifierBase`2")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubIMulticlassScoreClassifierBase<TInput, TClasses> : StubBase<global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>>, global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>
    {
        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, ByRef TClasses[] decision)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ScoreT0ArrayT1ArrayRef;

        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, ByRef TClasses[] decision, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ScoreT0ArrayT1ArrayRefDoubleArray;

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubIMulticlassScoreClassifierBase()
        {
        }

        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, ByRef TClasses[] decision)
        /// </summary>
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision)
        {
            // The observer is optional; with none attached, the call goes straight to the delegate
            // or to the behavior.
            var observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The delegate points back at this explicit interface member, so the observer can
                // record which overload ran as well as its arguments.
                var scoreDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
                // The decision passed here is its value at entry, before the delegate or the
                // behavior can replace it.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), scoreDelegate, input, decision);
            }
            // Reading the field into a local means the null check and the invocation use the same
            // delegate, even if the field is reassigned in between.
            var func = this.ScoreT0ArrayT1ArrayRef;
            // When a delegate is set, it alone decides the result and may assign decision through
            // the ref; the behavior is never consulted.
            if (func != null)
                return func(input, ref decision);
            var behavior = ((IStub)this).InstanceBehavior;
            // The behavior may overwrite decision through the ref before the result is produced;
            // the key names the decision parameter.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifierBase<TInput, TClasses>, TClasses[]>((StubIMulticlassScoreClassifierBase<TInput, TClasses>)this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            // This key is shared with the three-argument overload, so a behavior that stores
            // results per key returns the same value for both.
            return behavior.Result<StubIMulticlassScoreClassifierBase<TInput, TClasses>, System.Double[]>((StubIMulticlassScoreClassifierBase<TInput, TClasses>)this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }

        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, ByRef TClasses[] decision, Double[] result)
        /// </summary>
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision, double[] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // This delegate type carries the extra result array, matching the three-argument
                // signature.
                var scoreDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), scoreDelegate, input, decision, result);
            }
            // This field is independent of the two-argument one, so each overload must be
            // configured separately when delegates are used.
            var func = this.ScoreT0ArrayT1ArrayRefDoubleArray;
            if (func != null)
                return func(input, ref decision, result);
            var behavior = ((IStub)this).InstanceBehavior;
            // Uses the same decision key as the two-argument overload.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifierBase<TInput, TClasses>, TClasses[]>((StubIMulticlassScoreClassifierBase<TInput, TClasses>)this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifierBase<TInput, TClasses>, System.Double[]>((StubIMulticlassScoreClassifierBase<TInput, TClasses>)this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }
    }
}
