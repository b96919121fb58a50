/*
 * Stands in for a multiclass likelihood classifier in unit tests. Each of the six explicit
 * interface methods follows the same order. It first reports the call to an attached observer. It
 * then runs the matching public delegate field if a test has set one. Otherwise it asks the stub's
 * instance behavior to set the ref decision and supply the returned array. Because Score comes
 * from the score classifier interface, the stub can also be passed where only scoring is needed.
 */
#pragma warning disable 1591

namespace Accord.MachineLearning.Fakes
{
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof (global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<,>))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of IMulticlassLikelihoodClassifierBase`2")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubIMulticlassLikelihoodClassifierBase<TInput, TClasses> : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>>, global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>, global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>
    {
        
        #region Fields
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.LogLikelihood(TInput[]&amp; input, ByRef TClasses[]&amp; decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> LogLikelihoodT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.LogLikelihood(TInput[]&amp; input, ByRef TClasses[]&amp; decision, Double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> LogLikelihoodT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.Probability(TInput[]&amp; input, ByRef TClasses[]&amp; decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ProbabilityT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.Probability(TInput[]&amp; input, ByRef TClasses[]&amp; decision, Double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ProbabilityT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[]&amp; input, ByRef TClasses[]&amp; decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ScoreT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[]&amp; input, ByRef TClasses[]&amp; decision, Double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ScoreT0ArrayT1ArrayRefDoubleArray;
        #endregion
        
        #region Methods
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.LogLikelihood(TInput[]&amp; input, ByRef TClasses[]&amp; decision)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.LogLikelihood(TInput[] input, ref TClasses[] decision)
        {
            // The observer sees the call before any stub logic runs, so the call is recorded even
            // if the delegate below throws.
            var call = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (call != null)
            {
                // The delegate is bound to this same explicit implementation, so the observer can
                // tell which overload was invoked and not just its name.
                var inst = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihood);
                // Arguments are passed as they are at entry, so a later reassignment of decision
                // by the delegate or the behavior does not reach the observer.
                call.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), inst, input, decision);
            }
            // Copying the field into a local before the null check keeps a concurrent reset to
            // null from slipping between the check and the call.
            var func = this.LogLikelihoodT0ArrayT1ArrayRef;
            // decision is forwarded by reference, so any array the test delegate assigns becomes
            // the caller's decision.
            if (func != null)
                return func(input, ref decision);
            // Reached only when no delegate is set, so the configured behavior decides both
            // outputs.
            var behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The behavior may replace the caller's decision array, looked up under a key made of
            // the member name plus the parameter name.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood.decision", ref decision);
            // The returned array comes from the behavior under the member-name key, with the
            // stub's own type given as the target type.
            return behavior.Result<StubIMulticlassLikelihoodClassifierBase<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.LogLikelihood(TInput[]&amp; input, ByRef TClasses[]&amp; decision, Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.LogLikelihood(TInput[] input, ref TClasses[] decision, double[] result)
        {
            var call = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (call != null)
            {
                // This follows the same flow as the two-argument overload, with result also handed
                // to the observer as a third argument.
                var inst = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihood);
                call.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), inst, input, decision, result);
            }
            // Only this three-argument field is consulted here, so setting
            // LogLikelihoodT0ArrayT1ArrayRef has no effect on this overload.
            var func = this.LogLikelihoodT0ArrayT1ArrayRefDoubleArray;
            if (func != null)
                return func(input, ref decision, result);
            var behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // This key string is identical to the two-argument overload's, so the behavior cannot
            // tell the two overloads apart by it.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood.decision", ref decision);
            // The result key is also shared with the two-argument overload, and the result
            // parameter itself is never handed to the behavior.
            return behavior.Result<StubIMulticlassLikelihoodClassifierBase<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.Probability(TInput[]&amp; input, ByRef TClasses[]&amp; decision)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.Probability(TInput[] input, ref TClasses[] decision)
        {
            var call = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (call != null)
            {
                // Probability and LogLikelihood share a delegate type, so binding to Probability
                // here is what keeps their observer records distinct.
                var inst = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).Probability);
                call.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), inst, input, decision);
            }
            // Probability has its own field, independent of the LogLikelihood fields, even though
            // both have the same signature.
            var func = this.ProbabilityT0ArrayT1ArrayRef;
            if (func != null)
                return func(input, ref decision);
            var behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The key names Probability, so values set up for LogLikelihood do not leak into this
            // member through the behavior.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifierBase<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability");
        }
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.Probability(TInput[]&amp; input, ByRef TClasses[]&amp; decision, Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.Probability(TInput[] input, ref TClasses[] decision, double[] result)
        {
            var call = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (call != null)
            {
                // The three-argument delegate type is bound to Probability, so the observer sees
                // the overload that takes result.
                var inst = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).Probability);
                call.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), inst, input, decision, result);
            }
            // Only ProbabilityT0ArrayT1ArrayRefDoubleArray is consulted here, so the two-argument
            // Probability field does not affect this overload.
            var func = this.ProbabilityT0ArrayT1ArrayRefDoubleArray;
            if (func != null)
                return func(input, ref decision, result);
            var behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The key is shared with the two-argument Probability overload, as it is for the
            // LogLikelihood pair.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifierBase<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability");
        }
        
        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[]&amp; input, ByRef TClasses[]&amp; decision)</summary>
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision)
        {
            // Score belongs to IMulticlassScoreClassifierBase, and that is the interface type
            // reported to the observer below.
            var call = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (call != null)
            {
                // The cast to the score interface is required because Score is implemented
                // explicitly and cannot be reached through the stub type.
                var inst = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
                call.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), inst, input, decision);
            }
            // A test that only needs scores can set this field and leave every likelihood field
            // null.
            var func = this.ScoreT0ArrayT1ArrayRef;
            if (func != null)
                return func(input, ref decision);
            var behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The key uses the score interface's name, so it stays apart from the likelihood
            // members' keys.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            // The full stub type is still given as the target type, while the key names the score
            // interface.
            return behavior.Result<StubIMulticlassLikelihoodClassifierBase<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }
        
        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[]&amp; input, ByRef TClasses[]&amp; decision, Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision, double[] result)
        {
            var call = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (call != null)
            {
                // This binds the three-argument Score overload so the observer records the variant
                // that takes result.
                var inst = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
                call.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), inst, input, decision, result);
            }
            // This field covers only the overload that takes result, so it is set separately from
            // ScoreT0ArrayT1ArrayRef.
            var func = this.ScoreT0ArrayT1ArrayRefDoubleArray;
            if (func != null)
                return func(input, ref decision, result);
            var behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // As with the other pairs, both Score overloads share this decision key.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            // Without a delegate, the returned scores depend entirely on the configured behavior
            // for the shared Score key.
            return behavior.Result<StubIMulticlassLikelihoodClassifierBase<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }
        #endregion
        
    }
}
