using System;
using System.Diagnostics;

using Accord;
using Accord.MachineLearning;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Accord.MachineLearning.Fakes
{
    /// <summary>Stub type of Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2 </summary>
    /// <remarks>
    /// Plese see http://msdn.microsoft.com/en-us/library/hh549175.aspx for more information on how to use Stubs.
    /// </remarks>
    [DebuggerDisplay("Stub of IMultilabelOutLikelihoodClassifier`2")]
    [DebuggerNonUserCodeAttribute()]
    [StubClassAttribute(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<,>))]
    public class StubIMultilabelOutLikelihoodClassifier<TInput, TClasses> : StubBase<global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>>, global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>
    {
        #region Stub implementation

        /// <summary>
        /// Batch log-likelihoods with a ref decision array; it is reachable only through an
        /// interface-typed reference, because the implementation is explicit.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.LogLikelihoods(  TInput[] input, ref TClasses[] decision)
        {

            // The observer is read once per call, so one attached partway through a test sees only
            // later calls.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The observer is told about the call before any result is produced, with a
                // delegate bound to this same interface method and the arguments as they arrive;
                // decision is passed with its value on entry, since a ref argument already holds
                // one.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], global::System.Double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihoods), input, decision);
            }

            // The field is copied to a local before the null test, so if another thread clears it
            // after the test, the call still uses the delegate that was checked.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = LogLikelihoodsT0ArrayT1ArrayRef;
            if (func != null)
            {
                // A test-supplied delegate takes over the whole call and can replace the caller's
                // decision array through ref, e.g. setting it to two rows of labels for a two-item
                // batch.
                return func(  input, ref  decision);
            }
            else
            {
                // With no delegate set, the stub's behavior decides both outputs.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // For a ref parameter the behavior is given the incoming array and may overwrite
                // it before return; the key string names the parameter, so the decision lookup
                // stays apart from the return-value lookup that follows.
                behavior.ValueAtEnterAndReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);

                // This key is the same one the overload with a result buffer uses, so in fallback
                // mode both overloads get the same configured value.
                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
            }
        }
        /// <summary>
        /// Same as the two-argument batch form, but with a caller-provided result buffer that is
        /// forwarded only to the observer and the delegate.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.LogLikelihoods(  TInput[] input, ref TClasses[] decision, double[][] result)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The observer receives the buffer as a third argument, so recorded calls show
                // whether the caller supplied storage.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], global::System.Double[][], global::System.Double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihoods), input, decision, result);
            }

            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
            if (func != null)
            {
                // The delegate decides whether to fill and return the given buffer or a new array;
                // the stub does not enforce either.
                return func(  input, ref  decision, result);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // The buffer takes no part here: the decision key matches the one the overload
                // without a buffer uses.
                behavior.ValueAtEnterAndReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);

                // The result buffer is ignored on this path, and the array the behavior supplies
                // is returned as is, even if a non-null buffer was passed.
                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
            }
        }

        /// <summary>
        /// Batch probabilities with a ref decision array; the dispatch matches the log-likelihood
        /// batch form but uses its own delegate field and keys.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.Probabilities(  TInput[] input, ref TClasses[] decision)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The type given to the observer is the interface that declares this batch method,
                // not the stub class.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], global::System.Double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).Probabilities), input, decision);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = ProbabilitiesT0ArrayT1ArrayRef;
            if (func != null)
            {
                // A delegate could return, for a batch of two inputs and three labels,
                // {{0.9,0.2,0.4},{0.1,0.7,0.5}}; the stub returns it without checking shape or
                // range.
                return func(  input, ref  decision);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // As with the other ref forms, the behavior sees the caller's current decision
                // array and may replace it.
                behavior.ValueAtEnterAndReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);

                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
            }
        }
        /// <summary>
        /// Batch probabilities with a result buffer; the buffer reaches only the observer and the
        /// delegate.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.Probabilities(  TInput[] input, ref TClasses[] decision, double[][] result)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], global::System.Double[][], global::System.Double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).Probabilities), input, decision, result);
            }

            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
            if (func != null)
            {
                // The delegate alone sees the buffer and ref decision together, so a test that
                // checks the buffer is filled must set this field.
                return func(  input, ref  decision, result);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                behavior.ValueAtEnterAndReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);

                // This key is shared with the overload without a buffer, so one configured value
                // serves both.
                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
            }
        }

        /// <summary>
        /// Single-input log-likelihoods with an out decision; it always assigns decision before
        /// returning, as C# requires of out parameters, either in the delegate or through the
        /// behavior.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.LogLikelihoods(  TInput input, out TClasses decision)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Null is passed where the decision would go, because an out parameter has no
                // defined value on entry.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).LogLikelihoods), input, null);
            }


            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> func = LogLikelihoodsT0T1Out;
            if (func != null)
            {
                // The delegate must assign decision itself; if a test's lambda sets it to
                // {true,false} and returns {-0.1,-2.3}, the caller gets that array and its
                // decision variable holds {true,false}.
                return func(  input, out  decision);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // For an out parameter only a value at return is requested, unlike the ref forms,
                // which also pass the entry value in.
                behavior.ValueAtReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", out decision);

                // The single-input forms use keys built from their own interface name, so they are
                // configured apart from the batch forms.
                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
            }

        }

        /// <summary>
        /// Single-input log-likelihoods with a result buffer; decision is still assigned on every
        /// path that returns.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.LogLikelihoods(  TInput input, out TClasses decision, double[] result)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The observer records input, a null placeholder for the out decision, and the
                // caller's buffer.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, global::System.Double[], global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).LogLikelihoods), input, null, result);
            }


            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> func = LogLikelihoodsT0T1OutDoubleArray;
            if (func != null)
            {
                // The delegate type takes the out parameter in second place, followed by the
                // buffer and the return type.
                return func(  input, out  decision, result);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // The decision key is the same as in the overload without a buffer, so both get
                // the same scripted decision.
                behavior.ValueAtReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", out decision);

                // The buffer is dropped on this path; callers that read the buffer instead of the
                // returned array will not see the scripted values.
                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
            }

        }

        /// <summary>
        /// Single-input probabilities with an out decision, dispatched like the single-input
        /// log-likelihood form.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.Probabilities(  TInput input, out TClasses decision)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Delegate and arguments here let the observer replay or check the call later;
                // decision again shows as null.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).Probabilities), input, null);
            }


            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> func = ProbabilitiesT0T1Out;
            if (func != null)
            {
                // Whatever the delegate writes to decision reaches the caller directly, since out
                // passes the caller's variable itself.
                return func(  input, out  decision);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // The behavior must supply some decision value here, because the method cannot
                // return without assigning the out parameter.
                behavior.ValueAtReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities.decision", out decision);

                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities");
            }

        }

        /// <summary>
        /// Single-input probabilities with a result buffer passed on to the observer and the
        /// delegate.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.Probabilities(  TInput input, out TClasses decision, double[] result)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, global::System.Double[], global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).Probabilities), input, null, result);
            }


            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> func = ProbabilitiesT0T1OutDoubleArray;
            if (func != null)
            {
                // Returning the buffer or a new array is left entirely to the delegate.
                return func(  input, out  decision, result);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // The key matches the other single-input probabilities overload, so the buffer
                // never changes what the behavior returns.
                behavior.ValueAtReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities.decision", out decision);

                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities");
            }

        }

        /// <summary>
        /// Single-input scores with an out decision; it belongs to the score interface, so its
        /// observer type and keys name that interface rather than the likelihood one.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(  TInput input, out TClasses decision)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Recorded calls to this method are grouped under the score interface type, which
                // lets an observer tell them apart from likelihood calls with the same signature.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores), input, null);
            }


            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> func = ScoresT0T1Out;
            if (func != null)
            {
                // A delegate returning, say, {1.5,-0.3} with decision {true,false} makes both
                // visible to the caller unchanged.
                return func(  input, out  decision);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // The score keys differ from the likelihood and probability keys, so each method
                // family's fallback values are configured separately.
                behavior.ValueAtReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);

                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
            }

        }

        /// <summary>
        /// Single-input scores with a result buffer; as in the other buffer forms, only the
        /// observer and the delegate see the buffer.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(  TInput input, out TClasses decision, double[] result)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, global::System.Double[], global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores), input, null, result);
            }


            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> func = ScoresT0T1OutDoubleArray;
            if (func != null)
            {
                // If a test sets only the overload without a buffer, calls here still fall back to
                // the behavior rather than reusing that delegate.
                return func(  input, out  decision, result);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // The decision key is shared with the overload without a buffer.
                behavior.ValueAtReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);

                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
            }

        }

        /// <summary>
        /// Batch scores with a ref decision array, reported to the observer under the score base
        /// interface.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(  TInput[] input, ref TClasses[] decision)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Decision is passed with its entry value, which may be null if the caller had not
                // yet allocated it.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], global::System.Double[][]>(((global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores), input, decision);
            }

            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> func = ScoresT0ArrayT1ArrayRef;
            if (func != null)
            {
                // Through ref, the delegate can hand back a newly allocated decision array in
                // place of the caller's.
                return func(  input, ref  decision);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                // The behavior gets the caller's decision array on entry and may swap it before
                // return.
                behavior.ValueAtEnterAndReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);

                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
            }
        }
        /// <summary>
        /// Batch scores with a result buffer; the last of the twelve implementations, following the
        /// same observer, delegate and fallback steps.
        /// </summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(  TInput[] input, ref TClasses[] decision, double[][] result)
        {

            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], global::System.Double[][], global::System.Double[][]>(((global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores), input, decision, result);
            }

            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> func = ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            if (func != null)
            {
                // Only this field handles the buffered batch score form; the batch delegate
                // without a buffer is not consulted.
                return func(  input, ref  decision, result);
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
                behavior.ValueAtEnterAndReturn<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);

                // Shares its key with the batch overload without a buffer, so the result buffer
                // plays no part in what this path returns.
                return behavior.Result<StubIMultilabelOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
            }
        }

        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[]&amp; decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> LogLikelihoodsT0ArrayT1ArrayRef;

        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[]&amp; decision, Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;

        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.LogLikelihoods(T0 input, T1&amp; decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> LogLikelihoodsT0T1Out;

        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.LogLikelihoods(T0 input, T1&amp; decision, Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> LogLikelihoodsT0T1OutDoubleArray;

        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[]&amp; decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ProbabilitiesT0ArrayT1ArrayRef;

        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[]&amp; decision, Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;

        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.Probabilities(T0 input, T1&amp; decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> ProbabilitiesT0T1Out;

        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.Probabilities(T0 input, T1&amp; decision, Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ProbabilitiesT0T1OutDoubleArray;

        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T0 input, T1&amp; decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> ScoresT0T1Out;

        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(T0 input, T1&amp; decision, Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ScoresT0T1OutDoubleArray;

        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]&amp; decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;

        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]&amp; decision, Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;

        #endregion
    }
}
