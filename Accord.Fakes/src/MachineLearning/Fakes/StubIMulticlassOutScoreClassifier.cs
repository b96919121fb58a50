using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Delegates;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Accord.MachineLearning.Fakes
{
	/// <summary>
	/// Stub type of Accord.MachineLearning.IMulticlassOutScoreClassifier`2
	/// </summary>
	[DebuggerDisplay("Stub of IMulticlassOutScoreClassifier`2")]
	[DebuggerNonUserCode]
	[StubClass(typeof(global::Accord.MachineLearning.IMulticlassOutScoreClassifier<,>))]
	public class StubIMulticlassOutScoreClassifier<TInput, TClasses> : StubBase<global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>>, global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>
	{
		/// <summary>
		/// Sets the stub of IMulticlassOutScoreClassifier`2.Score(TInput input, out TClasses decision)
		/// </summary>
		public FakesDelegates.OutFunc<TInput, TClasses, double> ScoreT0T1Out;
		/// <summary>
		/// Single-input Score returns one double and hands back the decision through an out
		/// parameter, produced by ScoreT0T1Out or by the behavior.
		/// </summary>
		global::System.Double global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>.Score(TInput input, out TClasses decision)
		{
			// The observer is read once into a local, so the null check and the Enter call both
			// use the same instance.
			IStubObserver observer = InstanceObserver;
			if (observer != null)
			{
				// The delegate points back at this interface method, so the observer can tell
				// which member was entered; it is built only when an observer is present.
				var delegateInstance = new FakesDelegates.OutFunc<TInput, TClasses, double>(((IMulticlassOutScoreClassifier<TInput, TClasses>)this).Score);
				// Null stands in for decision because an out parameter carries no value on entry.
				observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>), delegateInstance, input, null);
			}
			// The field is copied to a local before the null check, so a reassignment to null
			// elsewhere cannot slip between the check and the Invoke.
			FakesDelegates.OutFunc<TInput, TClasses, double> stub = this.ScoreT0T1Out;
			if (stub != null)
				return stub.Invoke(input, out decision);
			else {
				IStubBehavior __testStub = ((IStub)this).InstanceBehavior;
				// C# requires the out parameter to be assigned before returning, so the behavior
				// fills decision first, keyed by the parameter's name string.
				__testStub.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score.decision", out decision);
				// The return value comes from the behavior under a key formed from the interface
				// method's name.
				return __testStub.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score");
			}
		}
		
		/// <summary>
		/// Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, ref TClasses[] decision)
		/// </summary>
		public FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ScoreT0ArrayT1ArrayRef;
		/// <summary>
		/// Batch Score takes an array of inputs and a ref decision array, and returns one score per
		/// input from the delegate or the behavior.
		/// </summary>
		global::System.Double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision)
		{
			IStubObserver observer = InstanceObserver;
			if (observer != null)
			{
				var delegateInstance = new FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
				// Unlike the out overloads, decision is passed as-is, because a ref argument
				// brings the caller's array in.
				observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), delegateInstance, input, decision);
			}
			FakesDelegates.RefFunc<TInput[], TClasses[], double[]> stub = this.ScoreT0ArrayT1ArrayRef;
			if (stub != null)
				return stub.Invoke(input, ref decision);
			else {
				IStubBehavior __testStub = ((IStub)this).InstanceBehavior;
				// ValueAtEnterAndReturn is used instead of ValueAtReturn because ref lets the
				// behavior see the caller's array and also replace it.
				__testStub.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
				return __testStub.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
			}
		}
		
		/// <summary>
		/// Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, ref TClasses[] decision, double[] result)
		/// </summary>
		public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ScoreT0ArrayT1ArrayRefDoubleArray;
		/// <summary>
		/// The overload with a result buffer has its own delegate field, but its fallback uses the
		/// same behavior keys as the two-argument batch Score.
		/// </summary>
		global::System.Double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision, double[] result)
		{
			IStubObserver observer = InstanceObserver;
			if (observer != null) {
				var delegateInstance = new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
				// The observer receives all three arguments, including the result buffer.
				observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), delegateInstance, input, decision, result);
			}

			AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> stub = this.ScoreT0ArrayT1ArrayRefDoubleArray;
			if (stub != null)
				return stub.Invoke(input, ref decision, result);
			else {
				IStubBehavior __testStub = ((IStub)this).InstanceBehavior;
				// The result argument goes only to the observer and the delegate; with this key, a
				// behavior answers this overload exactly as it answers the overload without a
				// buffer.
				__testStub.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
				return __testStub.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
			}
		}
		
		/// <summary>
		/// Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, out TClasses decision)
		/// </summary>
		public FakesDelegates.OutFunc<TInput, TClasses, double[]> ScoresT0T1Out;
		/// <summary>
		/// Single-input Scores returns an array of scores rather than one double, with the decision
		/// passed back through out, like Score above.
		/// </summary>
		global::System.Double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>.Scores(TInput input, out TClasses decision)
		{
			IStubObserver observer = InstanceObserver;
			if (observer != null)
			{
				var delegateInstance = new FakesDelegates.OutFunc<TInput, TClasses, double[]>(((IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores);
				// Decision is again sent to the observer as null, because it is an out parameter.
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), delegateInstance, input, null);
			}
			FakesDelegates.OutFunc<TInput, TClasses, double[]> stub = this.ScoresT0T1Out;
			if (stub != null)
				return stub.Invoke(input, out decision);
			else {
				IStubBehavior __testStub = ((IStub)this).InstanceBehavior;
				// The key names IMultilabelOutScoreClassifier's Scores, so a behavior can
				// configure it apart from the multiclass Score.
				__testStub.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
				return __testStub.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
			}
		}
		
		/// <summary>
		/// Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, out TClasses decision, double[] result)
		/// </summary>
		public AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ScoresT0T1OutDoubleArray;
		/// <summary>
		/// Scores with a result buffer: the fallback reuses the keys of the overload without a
		/// buffer, so the buffer plays no part in the behavior's answer.
		/// </summary>
		global::System.Double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>.Scores(TInput input, out TClasses decision, double[] result)
		{
			IStubObserver observer = InstanceObserver;
			if (observer != null) {
				var delegateInstance = new AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores);
                // The out decision is reported as null, while result is passed on to the observer
                // as given.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), delegateInstance, input, null, result);
			}

			AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> stub = this.ScoresT0T1OutDoubleArray;
			if (stub != null)
				return stub.Invoke(input, out decision, result);
			else {
				IStubBehavior __testStub = ((IStub)this).InstanceBehavior;
				// Decision must be assigned before the return on this fallback path too, because
				// it is an out parameter.
				__testStub.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
				return __testStub.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
			}
		}

		/// <summary>
		/// Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision)
		/// </summary>
		public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
		/// <summary>
		/// Batch Scores returns one score array per input, as a jagged array, and takes decision by
		/// ref.
		/// </summary>
		global::System.Double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision)
		{
			IStubObserver observer = InstanceObserver;
			if (observer != null)
			{
				var delegateInstance = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
				// The caller's decision array reaches the observer, since ref arguments arrive
				// with a value.
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), delegateInstance, input, decision);
			}
			FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> stub = this.ScoresT0ArrayT1ArrayRef;
			if (stub != null)
				return stub.Invoke(input, ref decision);
			else {
				IStubBehavior __testStub = ((IStub)this).InstanceBehavior;
				// The behavior can read the incoming decision array and replace it before the
				// return value is fetched.
				__testStub.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
				return __testStub.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
			}
		}
		
		/// <summary>
		/// Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
		/// </summary>
		public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
		/// <summary>
		/// Jagged-result overload of batch Scores: the delegate receives the result buffer, but the
		/// behavior fallback does not.
		/// </summary>
		global::System.Double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
		{
			IStubObserver observer = InstanceObserver;
			if (observer != null) {
				var delegateInstance = new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
				// The observer gets input, decision and the result buffer, in that order.
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), delegateInstance, input, decision, result);
			}

			AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> stub = this.ScoresT0ArrayT1ArrayRefDoubleArrayArray;
			if (stub != null)
				return stub.Invoke(input, ref decision, result);
			else {
				IStubBehavior __testStub = ((IStub)this).InstanceBehavior;
				// This uses the same decision and return keys as the two-argument batch Scores, so
				// one behavior setup covers both overloads.
				__testStub.ValueAtEnterAndReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
				return __testStub.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
			}
		}
	}
}
