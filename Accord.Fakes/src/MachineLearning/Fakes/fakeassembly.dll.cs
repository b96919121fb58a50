/*
 * Provides a configurable test double for IMulticlassClassifier, in which every interface member
 * is reachable only through explicit interface implementations and follows one dispatch order.
 * First it tells the instance observer, if one is attached, which member was entered and with
 * which arguments. Then it runs the matching public delegate field when a test has assigned one.
 * Otherwise it passes the call to the instance behavior along with a string naming the member. The
 * public delegate fields are the state that tests write and the interface members read. The three
 * integer properties add one step: before dispatching they may wire a getter and setter pair to a
 * value holder, so that they act like ordinary stored properties.
 */
using System;
using System.Diagnostics;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Accord.MachineLearning;
using FakesDelegates = Microsoft.QualityTools.Testing.Fakes.FakesDelegates;

namespace Accord.MachineLearning.Fakes
{
	/// <summary>Stub type of Accord.MachineLearning.IMulticlassClassifier</summary>
	[StubClass(typeof(IMulticlassClassifier))]
	[DebuggerDisplay("Stub of IMulticlassClassifier")]
	[DebuggerNonUserCode]
	public class StubIMulticlassClassifier : StubBase<IMulticlassClassifier>, IMulticlassClassifier
	{
		/// <summary>
		/// Hook read by IMulticlassClassifier&lt;double[]&gt;.Decide(double[]); while it is null,
		/// those calls go to the instance behavior. DecideDoubleArray04 and TransformDoubleArray03
		/// have the same delegate type, but each is read by a different interface member, so a test
		/// must assign the field that matches the interface it casts the stub to.
		/// </summary>
		public FakesDelegates.Func<double[], int> DecideDoubleArray;
		/// <summary>
		/// Hook read by IClassifier&lt;double[], int[]&gt;.Decide(double[]). TransformDoubleArray
		/// has the same Func&lt;double[], int[]&gt; type but serves ICovariantTransform, so
		/// assigning one leaves the other path falling back to the behavior.
		/// </summary>
		public FakesDelegates.Func<double[], int[]> DecideDoubleArray01;
		/// <summary>
		/// Hook read by IClassifier&lt;double[], bool[]&gt;.Decide(double[]).
		/// TransformDoubleArray01 has the same delegate type and is read only by the covariant
		/// Transform path.
		/// </summary>
		public FakesDelegates.Func<double[], bool[]> DecideDoubleArray02;
		/// <summary>
		/// Hook read by IClassifier&lt;double[], double[]&gt;.Decide(double[]). It has the same
		/// type as TransformDoubleArray02, which is a separate hook.
		/// </summary>
		public FakesDelegates.Func<double[], double[]> DecideDoubleArray03;
		/// <summary>
		/// Hook read by IClassifier&lt;double[], int&gt;.Decide(double[]). For example, a test that
		/// sets only DecideDoubleArray to return 2 gets 2 through an
		/// IMulticlassClassifier&lt;double[]&gt; cast, while a cast to IClassifier&lt;double[],
		/// int&gt; still reads this field, finds it null and falls back to the behavior.
		/// </summary>
		public FakesDelegates.Func<double[], int> DecideDoubleArray04;
		/// <summary>
		/// Hook read by IClassifier&lt;double[], double&gt;.Decide(double[]), the only
		/// single-sample double-returning Decide for double input. TransformDoubleArray04 is its
		/// covariant-transform twin.
		/// </summary>
		public FakesDelegates.Func<double[], double> DecideDoubleArray05;
		/// <summary>
		/// Batch hook read by IMulticlassClassifier&lt;double[]&gt;.Decide(double[][]).
		/// DecideDoubleArrayArray04 and TransformDoubleArrayArray03 share the Func&lt;double[][],
		/// int[]&gt; type but are read by other interface members.
		/// </summary>
		public FakesDelegates.Func<double[][], int[]> DecideDoubleArrayArray;
		/// <summary>
		/// Batch hook for IClassifier&lt;double[], int[]&gt;.Decide(double[][]), returning one int
		/// array per input row as the delegate chooses.
		/// </summary>
		public FakesDelegates.Func<double[][], int[][]> DecideDoubleArrayArray01;
		/// <summary>
		/// Batch hook for IClassifier&lt;double[], bool[]&gt;.Decide(double[][]);
		/// TransformDoubleArrayArray01 is the matching ICovariantTransform hook.
		/// </summary>
		public FakesDelegates.Func<double[][], bool[][]> DecideDoubleArrayArray02;
		/// <summary>
		/// Batch hook for IClassifier&lt;double[], double[]&gt;.Decide(double[][]); the stub passes
		/// through whatever jagged array the delegate returns, without checking its length against
		/// the input.
		/// </summary>
		public FakesDelegates.Func<double[][], double[][]> DecideDoubleArrayArray03;
		/// <summary>
		/// Batch hook for IClassifier&lt;double[], int&gt;.Decide(double[][]), separate from
		/// DecideDoubleArrayArray although both have the type Func&lt;double[][], int[]&gt;.
		/// </summary>
		public FakesDelegates.Func<double[][], int[]> DecideDoubleArrayArray04;
		/// <summary>
		/// Batch hook for IClassifier&lt;double[], double&gt;.Decide(double[][]).
		/// </summary>
		public FakesDelegates.Func<double[][], double[]> DecideDoubleArrayArray05;
		/// <summary>
		/// The five fields from here to DecideDoubleArrayArrayInt32ArrayArray serve the IClassifier
		/// batch overloads that also take a result array. The delegate receives both arrays and its
		/// return value is handed back unchanged, so the test decides whether to fill the supplied
		/// buffer or return a different array.
		/// </summary>
		public FakesDelegates.Func<double[][], bool[][], bool[][]> DecideDoubleArrayArrayBooleanArrayArray;
		public FakesDelegates.Func<double[][], double[], double[]> DecideDoubleArrayArrayDoubleArray;
		public FakesDelegates.Func<double[][], double[][], double[][]> DecideDoubleArrayArrayDoubleArrayArray;
		public FakesDelegates.Func<double[][], int[], int[]> DecideDoubleArrayArrayInt32Array;
		public FakesDelegates.Func<double[][], int[][], int[][]> DecideDoubleArrayArrayInt32ArrayArray;
		/// <summary>
		/// The three fields from here serve IMultilabelClassifier single-sample Decide overloads
		/// that take a result array; each gets the input vector and the caller's buffer.
		/// </summary>
		public FakesDelegates.Func<double[], bool[], bool[]> DecideDoubleArrayBooleanArray;
		public FakesDelegates.Func<double[], double[], double[]> DecideDoubleArrayDoubleArray;
		public FakesDelegates.Func<double[], int[], int[]> DecideDoubleArrayInt32Array;
		/// <summary>
		/// The fields from here through DecideInt32ArrayInt32Array repeat the double-input layout
		/// for int[] inputs, with the same suffix scheme. For example, the suffix 04 again marks
		/// IClassifier&lt;int[], int&gt; and distinguishes it from the IMulticlassClassifier hook
		/// DecideInt32Array.
		/// </summary>
		public FakesDelegates.Func<int[], int> DecideInt32Array;
		public FakesDelegates.Func<int[], int[]> DecideInt32Array01;
		public FakesDelegates.Func<int[], bool[]> DecideInt32Array02;
		public FakesDelegates.Func<int[], double[]> DecideInt32Array03;
		/// <summary>
		/// Hook for IClassifier&lt;int[], int&gt;.Decide(int[]), kept apart from DecideInt32Array
		/// (IMulticlassClassifier&lt;int[]&gt;) and TransformInt32Array03
		/// (ICovariantTransform&lt;int[], int&gt;).
		/// </summary>
		public FakesDelegates.Func<int[], int> DecideInt32Array04;
		public FakesDelegates.Func<int[], double> DecideInt32Array05;
		public FakesDelegates.Func<int[][], int[]> DecideInt32ArrayArray;
		public FakesDelegates.Func<int[][], int[][]> DecideInt32ArrayArray01;
		public FakesDelegates.Func<int[][], bool[][]> DecideInt32ArrayArray02;
		public FakesDelegates.Func<int[][], double[][]> DecideInt32ArrayArray03;
		/// <summary>
		/// Hook for IClassifier&lt;int[], int&gt;.Decide(int[][]), distinct from
		/// DecideInt32ArrayArray, which serves IMulticlassClassifier&lt;int[]&gt;.
		/// </summary>
		public FakesDelegates.Func<int[][], int[]> DecideInt32ArrayArray04;
		public FakesDelegates.Func<int[][], double[]> DecideInt32ArrayArray05;
		/// <summary>
		/// The five result-buffer batch hooks for int[] inputs start here, mirroring the
		/// double-input block.
		/// </summary>
		public FakesDelegates.Func<int[][], bool[][], bool[][]> DecideInt32ArrayArrayBooleanArrayArray;
		public FakesDelegates.Func<int[][], double[], double[]> DecideInt32ArrayArrayDoubleArray;
		public FakesDelegates.Func<int[][], double[][], double[][]> DecideInt32ArrayArrayDoubleArrayArray;
		public FakesDelegates.Func<int[][], int[], int[]> DecideInt32ArrayArrayInt32Array;
		public FakesDelegates.Func<int[][], int[][], int[][]> DecideInt32ArrayArrayInt32ArrayArray;
		/// <summary>
		/// The three IMultilabelClassifier result-buffer hooks for int[] samples.
		/// </summary>
		public FakesDelegates.Func<int[], bool[], bool[]> DecideInt32ArrayBooleanArray;
		public FakesDelegates.Func<int[], double[], double[]> DecideInt32ArrayDoubleArray;
		public FakesDelegates.Func<int[], int[], int[]> DecideInt32ArrayInt32Array;
		/// <summary>
		/// The fields from here through DecideSingleArrayInt32Array repeat the layout once more for
		/// float[] inputs, named with Single after the runtime type.
		/// </summary>
		public FakesDelegates.Func<float[], int> DecideSingleArray;
		public FakesDelegates.Func<float[], int[]> DecideSingleArray01;
		public FakesDelegates.Func<float[], bool[]> DecideSingleArray02;
		public FakesDelegates.Func<float[], double[]> DecideSingleArray03;
		/// <summary>
		/// Hook for IClassifier&lt;float[], int&gt;.Decide(float[]); DecideSingleArray is the
		/// IMulticlassClassifier&lt;float[]&gt; counterpart with the same delegate type.
		/// </summary>
		public FakesDelegates.Func<float[], int> DecideSingleArray04;
		public FakesDelegates.Func<float[], double> DecideSingleArray05;
		public FakesDelegates.Func<float[][], int[]> DecideSingleArrayArray;
		public FakesDelegates.Func<float[][], int[][]> DecideSingleArrayArray01;
		public FakesDelegates.Func<float[][], bool[][]> DecideSingleArrayArray02;
		public FakesDelegates.Func<float[][], double[][]> DecideSingleArrayArray03;
		/// <summary>
		/// Hook for IClassifier&lt;float[], int&gt;.Decide(float[][]), separate from
		/// DecideSingleArrayArray.
		/// </summary>
		public FakesDelegates.Func<float[][], int[]> DecideSingleArrayArray04;
		public FakesDelegates.Func<float[][], double[]> DecideSingleArrayArray05;
		/// <summary>
		/// The five float-input batch hooks that also receive a result array.
		/// </summary>
		public FakesDelegates.Func<float[][], bool[][], bool[][]> DecideSingleArrayArrayBooleanArrayArray;
		public FakesDelegates.Func<float[][], double[], double[]> DecideSingleArrayArrayDoubleArray;
		public FakesDelegates.Func<float[][], double[][], double[][]> DecideSingleArrayArrayDoubleArrayArray;
		public FakesDelegates.Func<float[][], int[], int[]> DecideSingleArrayArrayInt32Array;
		public FakesDelegates.Func<float[][], int[][], int[][]> DecideSingleArrayArrayInt32ArrayArray;
		/// <summary>
		/// The three IMultilabelClassifier result-buffer hooks for float[] samples.
		/// </summary>
		public FakesDelegates.Func<float[], bool[], bool[]> DecideSingleArrayBooleanArray;
		public FakesDelegates.Func<float[], double[], double[]> DecideSingleArrayDoubleArray;
		public FakesDelegates.Func<float[], int[], int[]> DecideSingleArrayInt32Array;
		/// <summary>
		/// Getter hook for NumberOfClasses. If both this and the setter hook are null on first
		/// access, AttachBackingFieldToNumberOfClasses may fill both from a value holder.
		/// </summary>
		public FakesDelegates.Func<int> NumberOfClassesGet;
		/// <summary>
		/// Setter hook for NumberOfClasses. If a test assigns only the getter hook, the
		/// backing-field wiring is skipped and sets go to the behavior's VoidResult.
		/// </summary>
		public FakesDelegates.Action<int> NumberOfClassesSetInt32;
		/// <summary>
		/// Getter hook for ITransform.NumberOfInputs, filled by AttachBackingFieldToNumberOfInputs
		/// under the same both-null rule.
		/// </summary>
		public FakesDelegates.Func<int> NumberOfInputsGet;
		/// <summary>
		/// Setter hook for ITransform.NumberOfInputs.
		/// </summary>
		public FakesDelegates.Action<int> NumberOfInputsSetInt32;
		/// <summary>
		/// Getter hook for ITransform.NumberOfOutputs.
		/// </summary>
		public FakesDelegates.Func<int> NumberOfOutputsGet;
		/// <summary>
		/// Setter hook for ITransform.NumberOfOutputs. Together with NumberOfOutputsGet, it is
		/// replaced only when both are null.
		/// </summary>
		public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
		/// <summary>
		/// Hook for IMulticlassClassifier&lt;double[]&gt;.ToMultilabel(). Whatever it returns is
		/// passed to the caller as is, so a test can hand back another stub.
		/// </summary>
		public FakesDelegates.Func<IMultilabelClassifier<double[]>> ToMultilabel;
		/// <summary>
		/// Hook for IMulticlassClassifier&lt;int[]&gt;.ToMultilabel().
		/// </summary>
		public FakesDelegates.Func<IMultilabelClassifier<int[]>> ToMultilabel01;
		/// <summary>
		/// Hook for IMulticlassClassifier&lt;float[]&gt;.ToMultilabel().
		/// </summary>
		public FakesDelegates.Func<IMultilabelClassifier<float[]>> ToMultilabel02;
		/// <summary>
		/// Transform hooks for double[] input start here. The first five are single-sample
		/// ICovariantTransform members, with no suffix for int[], 01 bool[], 02 double[], 03 int
		/// and 04 double. The next five are their batch forms, and the last five take a result
		/// array and belong to ITransform.
		/// </summary>
		public FakesDelegates.Func<double[], int[]> TransformDoubleArray;
		public FakesDelegates.Func<double[], bool[]> TransformDoubleArray01;
		public FakesDelegates.Func<double[], double[]> TransformDoubleArray02;
		public FakesDelegates.Func<double[], int> TransformDoubleArray03;
		public FakesDelegates.Func<double[], double> TransformDoubleArray04;
		/// <summary>
		/// Batch ICovariantTransform hook for double[][] to int[][]; note that the suffix order
		/// here differs from the Decide fields, where no suffix means int.
		/// </summary>
		public FakesDelegates.Func<double[][], int[][]> TransformDoubleArrayArray;
		public FakesDelegates.Func<double[][], bool[][]> TransformDoubleArrayArray01;
		public FakesDelegates.Func<double[][], double[][]> TransformDoubleArrayArray02;
		public FakesDelegates.Func<double[][], int[]> TransformDoubleArrayArray03;
		public FakesDelegates.Func<double[][], double[]> TransformDoubleArrayArray04;
		/// <summary>
		/// The five ITransform hooks for double[][] inputs with a caller-supplied result array.
		/// </summary>
		public FakesDelegates.Func<double[][], bool[][], bool[][]> TransformDoubleArrayArrayBooleanArrayArray;
		public FakesDelegates.Func<double[][], double[], double[]> TransformDoubleArrayArrayDoubleArray;
		public FakesDelegates.Func<double[][], double[][], double[][]> TransformDoubleArrayArrayDoubleArrayArray;
		public FakesDelegates.Func<double[][], int[], int[]> TransformDoubleArrayArrayInt32Array;
		public FakesDelegates.Func<double[][], int[][], int[][]> TransformDoubleArrayArrayInt32ArrayArray;
		/// <summary>
		/// Transform hooks for int[] input, in the same order and with the same suffix meanings as
		/// the double[] block above.
		/// </summary>
		public FakesDelegates.Func<int[], int[]> TransformInt32Array;
		public FakesDelegates.Func<int[], bool[]> TransformInt32Array01;
		public FakesDelegates.Func<int[], double[]> TransformInt32Array02;
		public FakesDelegates.Func<int[], int> TransformInt32Array03;
		public FakesDelegates.Func<int[], double> TransformInt32Array04;
		public FakesDelegates.Func<int[][], int[][]> TransformInt32ArrayArray;
		public FakesDelegates.Func<int[][], bool[][]> TransformInt32ArrayArray01;
		public FakesDelegates.Func<int[][], double[][]> TransformInt32ArrayArray02;
		public FakesDelegates.Func<int[][], int[]> TransformInt32ArrayArray03;
		public FakesDelegates.Func<int[][], double[]> TransformInt32ArrayArray04;
		/// <summary>
		/// The five ITransform result-buffer hooks for int[][] inputs.
		/// </summary>
		public FakesDelegates.Func<int[][], bool[][], bool[][]> TransformInt32ArrayArrayBooleanArrayArray;
		public FakesDelegates.Func<int[][], double[], double[]> TransformInt32ArrayArrayDoubleArray;
		public FakesDelegates.Func<int[][], double[][], double[][]> TransformInt32ArrayArrayDoubleArrayArray;
		public FakesDelegates.Func<int[][], int[], int[]> TransformInt32ArrayArrayInt32Array;
		public FakesDelegates.Func<int[][], int[][], int[][]> TransformInt32ArrayArrayInt32ArrayArray;
		/// <summary>
		/// Transform hooks for float[] input, following the same suffix scheme.
		/// </summary>
		public FakesDelegates.Func<float[], int[]> TransformSingleArray;
		public FakesDelegates.Func<float[], bool[]> TransformSingleArray01;
		public FakesDelegates.Func<float[], double[]> TransformSingleArray02;
		public FakesDelegates.Func<float[], int> TransformSingleArray03;
		public FakesDelegates.Func<float[], double> TransformSingleArray04;
		public FakesDelegates.Func<float[][], int[][]> TransformSingleArrayArray;
		public FakesDelegates.Func<float[][], bool[][]> TransformSingleArrayArray01;
		public FakesDelegates.Func<float[][], double[][]> TransformSingleArrayArray02;
		public FakesDelegates.Func<float[][], int[]> TransformSingleArrayArray03;
		public FakesDelegates.Func<float[][], double[]> TransformSingleArrayArray04;
		/// <summary>
		/// The five ITransform result-buffer hooks for float[][] inputs; this is the last delegate
		/// field.
		/// </summary>
		public FakesDelegates.Func<float[][], bool[][], bool[][]> TransformSingleArrayArrayBooleanArrayArray;
		public FakesDelegates.Func<float[][], double[], double[]> TransformSingleArrayArrayDoubleArray;
		public FakesDelegates.Func<float[][], double[][], double[][]> TransformSingleArrayArrayDoubleArrayArray;
		public FakesDelegates.Func<float[][], int[], int[]> TransformSingleArrayArrayInt32Array;
		public FakesDelegates.Func<float[][], int[][], int[][]> TransformSingleArrayArrayInt32ArrayArray;

		/// <summary>
		/// Batch Decide with a result buffer for IClassifier&lt;double[], bool[]&gt;. The steps
		/// below show the dispatch order that every interface member in this class repeats:
		/// observer first, then the assigned hook, then the behavior.
		/// </summary>
		bool[][] IClassifier<double[], bool[]>.Decide(double[][] input, bool[][] result)
		{
			// Reading the observer once into a local means the null check and the Enter call use
			// the same object, even if the observable's observer changes in between.
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				// A delegate bound to this same explicit implementation is what the observer
				// receives, so it can tell which of the many overloaded Decide members was
				// entered.
				FakesDelegates.Func<double[][], bool[][], bool[][]> func = ((IClassifier<double[], bool[]>)this).Decide;
				// The interface type and both arguments go to the observer before any hook runs,
				// so a call is recorded even when no hook is set and the behavior then throws.
				instanceObserver.Enter(typeof(IClassifier<double[], bool[]>), func, input, result);
			}
			// Copying the field into a local makes the null check and the invocation see the same
			// delegate, even if a test reassigns the field on another thread in between.
			FakesDelegates.Func<double[][], bool[][], bool[][]> stub = DecideDoubleArrayArrayBooleanArrayArray;
			if (stub != null)
			{
				// The hook's return value, which may be the supplied result array or a new one, is
				// returned without any check.
				return stub(input, result);
			}
			// With no hook, the behavior gets this stub and the member's full name, written with
			// the interface's generic arity and type arguments, and produces the bool[][] returned
			// to the caller.
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Single-sample bool[] decision, dispatched to DecideDoubleArray02.
		/// </summary>
		bool[] IClassifier<double[], bool[]>.Decide(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], bool[]> func = ((IClassifier<double[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], bool[]>), func, input);
			}
			// DecideDoubleArray02 is read here and by no other member, unlike
			// TransformDoubleArray01, which has the same type.
			FakesDelegates.Func<double[], bool[]> stub = DecideDoubleArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Batch bool[] decision without a result buffer; DecideDoubleArrayArray02 answers it.
		/// </summary>
		bool[][] IClassifier<double[], bool[]>.Decide(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], bool[][]> func = ((IClassifier<double[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], bool[]>), func, input);
			}
			FakesDelegates.Func<double[][], bool[][]> stub = DecideDoubleArrayArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Double-valued single-sample decision for IClassifier&lt;double[], double&gt;, answered
		/// by DecideDoubleArray05.
		/// </summary>
		double IClassifier<double[], double>.Decide(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], double> func = ((IClassifier<double[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], double>), func, input);
			}
			FakesDelegates.Func<double[], double> stub = DecideDoubleArray05;
			if (stub != null)
			{
				return stub(input);
			}
			// The member-name string is the only thing that tells the behavior which overload fell
			// through, because the type arguments only fix the stub and return types.
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double>.Decide");
		}

		/// <summary>
		/// Batch double-valued decision, answered by DecideDoubleArrayArray05, with one double per
		/// input row if the hook keeps that shape.
		/// </summary>
		double[] IClassifier<double[], double>.Decide(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[]> func = ((IClassifier<double[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], double>), func, input);
			}
			FakesDelegates.Func<double[][], double[]> stub = DecideDoubleArrayArray05;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double>.Decide");
		}

		/// <summary>
		/// Batch double-valued decision with a caller buffer. Both arrays go to
		/// DecideDoubleArrayArrayDoubleArray and to the observer.
		/// </summary>
		double[] IClassifier<double[], double>.Decide(double[][] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[], double[]> func = ((IClassifier<double[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], double>), func, input, result);
			}
			FakesDelegates.Func<double[][], double[], double[]> stub = DecideDoubleArrayArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double>.Decide");
		}

		/// <summary>
		/// Batch decision returning double[][] for IClassifier&lt;double[], double[]&gt;, answered
		/// by DecideDoubleArrayArray03.
		/// </summary>
		double[][] IClassifier<double[], double[]>.Decide(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[][]> func = ((IClassifier<double[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], double[]>), func, input);
			}
			FakesDelegates.Func<double[][], double[][]> stub = DecideDoubleArrayArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Result-buffer variant of the double[][] batch decision, answered by
		/// DecideDoubleArrayArrayDoubleArrayArray.
		/// </summary>
		double[][] IClassifier<double[], double[]>.Decide(double[][] input, double[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[][], double[][]> func = ((IClassifier<double[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], double[]>), func, input, result);
			}
			FakesDelegates.Func<double[][], double[][], double[][]> stub = DecideDoubleArrayArrayDoubleArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Single-sample double[] decision, answered by DecideDoubleArray03.
		/// </summary>
		double[] IClassifier<double[], double[]>.Decide(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], double[]> func = ((IClassifier<double[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], double[]>), func, input);
			}
			FakesDelegates.Func<double[], double[]> stub = DecideDoubleArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Batch int decision through IClassifier&lt;double[], int&gt;. It reads
		/// DecideDoubleArrayArray04, not DecideDoubleArrayArray, which only the
		/// IMulticlassClassifier&lt;double[]&gt; path reads.
		/// </summary>
		int[] IClassifier<double[], int>.Decide(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[]> func = ((IClassifier<double[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], int>), func, input);
			}
			FakesDelegates.Func<double[][], int[]> stub = DecideDoubleArrayArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32>.Decide");
		}

		/// <summary>
		/// Single-sample int decision through IClassifier&lt;double[], int&gt;, answered by
		/// DecideDoubleArray04; a DecideDoubleArray hook is never consulted here.
		/// </summary>
		int IClassifier<double[], int>.Decide(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], int> func = ((IClassifier<double[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], int>), func, input);
			}
			FakesDelegates.Func<double[], int> stub = DecideDoubleArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32>.Decide");
		}

		/// <summary>
		/// Batch int decision with a result buffer, answered by DecideDoubleArrayArrayInt32Array.
		/// </summary>
		int[] IClassifier<double[], int>.Decide(double[][] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[], int[]> func = ((IClassifier<double[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], int>), func, input, result);
			}
			FakesDelegates.Func<double[][], int[], int[]> stub = DecideDoubleArrayArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32>.Decide");
		}

		/// <summary>
		/// Batch int[] decision for IClassifier&lt;double[], int[]&gt;, answered by
		/// DecideDoubleArrayArray01.
		/// </summary>
		int[][] IClassifier<double[], int[]>.Decide(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[][]> func = ((IClassifier<double[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], int[]>), func, input);
			}
			FakesDelegates.Func<double[][], int[][]> stub = DecideDoubleArrayArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Result-buffer form of the int[][] batch decision, answered by
		/// DecideDoubleArrayArrayInt32ArrayArray.
		/// </summary>
		int[][] IClassifier<double[], int[]>.Decide(double[][] input, int[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[][], int[][]> func = ((IClassifier<double[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], int[]>), func, input, result);
			}
			FakesDelegates.Func<double[][], int[][], int[][]> stub = DecideDoubleArrayArrayInt32ArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Single-sample int[] decision, answered by DecideDoubleArray01.
		/// </summary>
		int[] IClassifier<double[], int[]>.Decide(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], int[]> func = ((IClassifier<double[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<double[], int[]>), func, input);
			}
			FakesDelegates.Func<double[], int[]> stub = DecideDoubleArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// The int[] input members start here and follow the double[] order; this batch bool[]
		/// decision reads DecideInt32ArrayArray02.
		/// </summary>
		bool[][] IClassifier<int[], bool[]>.Decide(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], bool[][]> func = ((IClassifier<int[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], bool[]>), func, input);
			}
			FakesDelegates.Func<int[][], bool[][]> stub = DecideInt32ArrayArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Single-sample bool[] decision for int[] input, answered by DecideInt32Array02.
		/// </summary>
		bool[] IClassifier<int[], bool[]>.Decide(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], bool[]> func = ((IClassifier<int[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], bool[]>), func, input);
			}
			FakesDelegates.Func<int[], bool[]> stub = DecideInt32Array02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Batch bool[] decision with a buffer for int[] inputs, answered by
		/// DecideInt32ArrayArrayBooleanArrayArray.
		/// </summary>
		bool[][] IClassifier<int[], bool[]>.Decide(int[][] input, bool[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], bool[][], bool[][]> func = ((IClassifier<int[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<int[][], bool[][], bool[][]> stub = DecideInt32ArrayArrayBooleanArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Batch double-valued decision for int[] inputs, answered by DecideInt32ArrayArray05.
		/// </summary>
		double[] IClassifier<int[], double>.Decide(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[]> func = ((IClassifier<int[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], double>), func, input);
			}
			FakesDelegates.Func<int[][], double[]> stub = DecideInt32ArrayArray05;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double>.Decide");
		}

		/// <summary>
		/// Same decision with a caller-supplied double[] buffer, answered by
		/// DecideInt32ArrayArrayDoubleArray.
		/// </summary>
		double[] IClassifier<int[], double>.Decide(int[][] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[], double[]> func = ((IClassifier<int[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], double>), func, input, result);
			}
			FakesDelegates.Func<int[][], double[], double[]> stub = DecideInt32ArrayArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double>.Decide");
		}

		/// <summary>
		/// Single-sample double-valued decision for int[] input, answered by DecideInt32Array05.
		/// </summary>
		double IClassifier<int[], double>.Decide(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], double> func = ((IClassifier<int[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], double>), func, input);
			}
			FakesDelegates.Func<int[], double> stub = DecideInt32Array05;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double>.Decide");
		}

		/// <summary>
		/// Batch double[] decision for int[] inputs, answered by DecideInt32ArrayArray03.
		/// </summary>
		double[][] IClassifier<int[], double[]>.Decide(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[][]> func = ((IClassifier<int[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], double[]>), func, input);
			}
			FakesDelegates.Func<int[][], double[][]> stub = DecideInt32ArrayArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Buffer form of that batch decision, answered by DecideInt32ArrayArrayDoubleArrayArray.
		/// </summary>
		double[][] IClassifier<int[], double[]>.Decide(int[][] input, double[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[][], double[][]> func = ((IClassifier<int[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], double[]>), func, input, result);
			}
			FakesDelegates.Func<int[][], double[][], double[][]> stub = DecideInt32ArrayArrayDoubleArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Single-sample double[] decision for int[] input, answered by DecideInt32Array03.
		/// </summary>
		double[] IClassifier<int[], double[]>.Decide(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], double[]> func = ((IClassifier<int[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], double[]>), func, input);
			}
			FakesDelegates.Func<int[], double[]> stub = DecideInt32Array03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Batch int decision with a buffer through IClassifier&lt;int[], int&gt;, answered by
		/// DecideInt32ArrayArrayInt32Array.
		/// </summary>
		int[] IClassifier<int[], int>.Decide(int[][] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[], int[]> func = ((IClassifier<int[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], int>), func, input, result);
			}
			FakesDelegates.Func<int[][], int[], int[]> stub = DecideInt32ArrayArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32>.Decide");
		}

		/// <summary>
		/// Single-sample int decision through IClassifier&lt;int[], int&gt;. It reads
		/// DecideInt32Array04, while DecideInt32Array serves IMulticlassClassifier&lt;int[]&gt;.
		/// </summary>
		int IClassifier<int[], int>.Decide(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], int> func = ((IClassifier<int[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], int>), func, input);
			}
			FakesDelegates.Func<int[], int> stub = DecideInt32Array04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32>.Decide");
		}

		/// <summary>
		/// Batch int decision through IClassifier&lt;int[], int&gt;, answered by
		/// DecideInt32ArrayArray04.
		/// </summary>
		int[] IClassifier<int[], int>.Decide(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[]> func = ((IClassifier<int[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], int>), func, input);
			}
			FakesDelegates.Func<int[][], int[]> stub = DecideInt32ArrayArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32>.Decide");
		}

		/// <summary>
		/// Batch int[] decision for int[] inputs, answered by DecideInt32ArrayArray01.
		/// </summary>
		int[][] IClassifier<int[], int[]>.Decide(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[][]> func = ((IClassifier<int[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], int[]>), func, input);
			}
			FakesDelegates.Func<int[][], int[][]> stub = DecideInt32ArrayArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Buffer form of that batch decision, answered by DecideInt32ArrayArrayInt32ArrayArray.
		/// </summary>
		int[][] IClassifier<int[], int[]>.Decide(int[][] input, int[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[][], int[][]> func = ((IClassifier<int[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], int[]>), func, input, result);
			}
			FakesDelegates.Func<int[][], int[][], int[][]> stub = DecideInt32ArrayArrayInt32ArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Single-sample int[] decision for int[] input, answered by DecideInt32Array01.
		/// </summary>
		int[] IClassifier<int[], int[]>.Decide(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], int[]> func = ((IClassifier<int[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<int[], int[]>), func, input);
			}
			FakesDelegates.Func<int[], int[]> stub = DecideInt32Array01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// The float[] input members start here, named Single in the hook fields; this batch bool[]
		/// decision reads DecideSingleArrayArray02.
		/// </summary>
		bool[][] IClassifier<float[], bool[]>.Decide(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], bool[][]> func = ((IClassifier<float[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], bool[]>), func, input);
			}
			FakesDelegates.Func<float[][], bool[][]> stub = DecideSingleArrayArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Batch bool[] decision with a buffer for float[] inputs, answered by
		/// DecideSingleArrayArrayBooleanArrayArray.
		/// </summary>
		bool[][] IClassifier<float[], bool[]>.Decide(float[][] input, bool[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], bool[][], bool[][]> func = ((IClassifier<float[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<float[][], bool[][], bool[][]> stub = DecideSingleArrayArrayBooleanArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Single-sample bool[] decision for float[] input, answered by DecideSingleArray02.
		/// </summary>
		bool[] IClassifier<float[], bool[]>.Decide(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], bool[]> func = ((IClassifier<float[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], bool[]>), func, input);
			}
			FakesDelegates.Func<float[], bool[]> stub = DecideSingleArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Batch double-valued decision for float[] inputs, answered by DecideSingleArrayArray05.
		/// </summary>
		double[] IClassifier<float[], double>.Decide(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[]> func = ((IClassifier<float[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], double>), func, input);
			}
			FakesDelegates.Func<float[][], double[]> stub = DecideSingleArrayArray05;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double>.Decide");
		}

		/// <summary>
		/// Buffer form of the double-valued batch, answered by DecideSingleArrayArrayDoubleArray.
		/// </summary>
		double[] IClassifier<float[], double>.Decide(float[][] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[], double[]> func = ((IClassifier<float[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], double>), func, input, result);
			}
			FakesDelegates.Func<float[][], double[], double[]> stub = DecideSingleArrayArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double>.Decide");
		}

		/// <summary>
		/// Single-sample double-valued decision for float[] input, answered by DecideSingleArray05.
		/// </summary>
		double IClassifier<float[], double>.Decide(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], double> func = ((IClassifier<float[], double>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], double>), func, input);
			}
			FakesDelegates.Func<float[], double> stub = DecideSingleArray05;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double>.Decide");
		}

		/// <summary>
		/// Batch double[] decision for float[] inputs, answered by DecideSingleArrayArray03.
		/// </summary>
		double[][] IClassifier<float[], double[]>.Decide(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[][]> func = ((IClassifier<float[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], double[]>), func, input);
			}
			FakesDelegates.Func<float[][], double[][]> stub = DecideSingleArrayArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Buffer form, answered by DecideSingleArrayArrayDoubleArrayArray.
		/// </summary>
		double[][] IClassifier<float[], double[]>.Decide(float[][] input, double[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[][], double[][]> func = ((IClassifier<float[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], double[]>), func, input, result);
			}
			FakesDelegates.Func<float[][], double[][], double[][]> stub = DecideSingleArrayArrayDoubleArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Single-sample double[] decision for float[] input, answered by DecideSingleArray03.
		/// </summary>
		double[] IClassifier<float[], double[]>.Decide(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], double[]> func = ((IClassifier<float[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], double[]>), func, input);
			}
			FakesDelegates.Func<float[], double[]> stub = DecideSingleArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Single-sample int decision through IClassifier&lt;float[], int&gt;. It reads
		/// DecideSingleArray04, not DecideSingleArray.
		/// </summary>
		int IClassifier<float[], int>.Decide(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], int> func = ((IClassifier<float[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], int>), func, input);
			}
			FakesDelegates.Func<float[], int> stub = DecideSingleArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32>.Decide");
		}

		/// <summary>
		/// Batch int decision through IClassifier&lt;float[], int&gt;, answered by
		/// DecideSingleArrayArray04.
		/// </summary>
		int[] IClassifier<float[], int>.Decide(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[]> func = ((IClassifier<float[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], int>), func, input);
			}
			FakesDelegates.Func<float[][], int[]> stub = DecideSingleArrayArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32>.Decide");
		}

		/// <summary>
		/// Buffer form of that batch, answered by DecideSingleArrayArrayInt32Array.
		/// </summary>
		int[] IClassifier<float[], int>.Decide(float[][] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[], int[]> func = ((IClassifier<float[], int>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], int>), func, input, result);
			}
			FakesDelegates.Func<float[][], int[], int[]> stub = DecideSingleArrayArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32>.Decide");
		}

		/// <summary>
		/// Batch int[] decision for float[] inputs, answered by DecideSingleArrayArray01.
		/// </summary>
		int[][] IClassifier<float[], int[]>.Decide(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[][]> func = ((IClassifier<float[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], int[]>), func, input);
			}
			FakesDelegates.Func<float[][], int[][]> stub = DecideSingleArrayArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Buffer form, answered by DecideSingleArrayArrayInt32ArrayArray.
		/// </summary>
		int[][] IClassifier<float[], int[]>.Decide(float[][] input, int[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[][], int[][]> func = ((IClassifier<float[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], int[]>), func, input, result);
			}
			FakesDelegates.Func<float[][], int[][], int[][]> stub = DecideSingleArrayArrayInt32ArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Single-sample int[] decision for float[] input, answered by DecideSingleArray01; this
		/// ends the IClassifier members.
		/// </summary>
		int[] IClassifier<float[], int[]>.Decide(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], int[]> func = ((IClassifier<float[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IClassifier<float[], int[]>), func, input);
			}
			FakesDelegates.Func<float[], int[]> stub = DecideSingleArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// The ICovariantTransform members start here. They use the same
		/// observer-then-hook-then-behavior order, but read the Transform fields. This batch bool[]
		/// transform reads TransformDoubleArrayArray01.
		/// </summary>
		bool[][] ICovariantTransform<double[], bool[]>.Transform(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				// The observer is given the Transform member of ICovariantTransform, not a Decide
				// member, even when a test has wired the same lambda to both kinds of field.
				FakesDelegates.Func<double[][], bool[][]> func = ((ICovariantTransform<double[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], bool[]>), func, input);
			}
			FakesDelegates.Func<double[][], bool[][]> stub = TransformDoubleArrayArray01;
			if (stub != null)
			{
				return stub(input);
			}
			// The fallback name names ICovariantTransform, so the behavior sees a Transform call
			// that is distinct from the IClassifier Decide calls for the same input and output
			// types.
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Single-sample bool[] transform, answered by TransformDoubleArray01.
		/// </summary>
		bool[] ICovariantTransform<double[], bool[]>.Transform(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], bool[]> func = ((ICovariantTransform<double[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], bool[]>), func, input);
			}
			FakesDelegates.Func<double[], bool[]> stub = TransformDoubleArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Batch double-valued transform, answered by TransformDoubleArrayArray04.
		/// </summary>
		double[] ICovariantTransform<double[], double>.Transform(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[]> func = ((ICovariantTransform<double[], double>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], double>), func, input);
			}
			FakesDelegates.Func<double[][], double[]> stub = TransformDoubleArrayArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double>.Transform");
		}

		/// <summary>
		/// Single-sample double-valued transform, answered by TransformDoubleArray04.
		/// </summary>
		double ICovariantTransform<double[], double>.Transform(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], double> func = ((ICovariantTransform<double[], double>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], double>), func, input);
			}
			FakesDelegates.Func<double[], double> stub = TransformDoubleArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double>.Transform");
		}

		/// <summary>
		/// Batch double[] transform, answered by TransformDoubleArrayArray02.
		/// </summary>
		double[][] ICovariantTransform<double[], double[]>.Transform(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[][]> func = ((ICovariantTransform<double[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], double[]>), func, input);
			}
			FakesDelegates.Func<double[][], double[][]> stub = TransformDoubleArrayArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Single-sample double[] transform, answered by TransformDoubleArray02.
		/// </summary>
		double[] ICovariantTransform<double[], double[]>.Transform(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], double[]> func = ((ICovariantTransform<double[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], double[]>), func, input);
			}
			FakesDelegates.Func<double[], double[]> stub = TransformDoubleArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Batch int transform, answered by TransformDoubleArrayArray03.
		/// </summary>
		int[] ICovariantTransform<double[], int>.Transform(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[]> func = ((ICovariantTransform<double[], int>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], int>), func, input);
			}
			FakesDelegates.Func<double[][], int[]> stub = TransformDoubleArrayArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32>.Transform");
		}

		/// <summary>
		/// Single-sample int transform, answered by TransformDoubleArray03. It has the same
		/// delegate type as DecideDoubleArray and DecideDoubleArray04, but neither of those is read
		/// here.
		/// </summary>
		int ICovariantTransform<double[], int>.Transform(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], int> func = ((ICovariantTransform<double[], int>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], int>), func, input);
			}
			FakesDelegates.Func<double[], int> stub = TransformDoubleArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32>.Transform");
		}

		/// <summary>
		/// Batch int[] transform, answered by the unsuffixed TransformDoubleArrayArray.
		/// </summary>
		int[][] ICovariantTransform<double[], int[]>.Transform(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[][]> func = ((ICovariantTransform<double[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], int[]>), func, input);
			}
			FakesDelegates.Func<double[][], int[][]> stub = TransformDoubleArrayArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// Single-sample int[] transform, answered by TransformDoubleArray.
		/// </summary>
		int[] ICovariantTransform<double[], int[]>.Transform(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], int[]> func = ((ICovariantTransform<double[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<double[], int[]>), func, input);
			}
			FakesDelegates.Func<double[], int[]> stub = TransformDoubleArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// The int[] input transforms start here; this one reads TransformInt32Array01.
		/// </summary>
		bool[] ICovariantTransform<int[], bool[]>.Transform(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], bool[]> func = ((ICovariantTransform<int[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], bool[]>), func, input);
			}
			FakesDelegates.Func<int[], bool[]> stub = TransformInt32Array01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Batch bool[] transform for int[] inputs, answered by TransformInt32ArrayArray01.
		/// </summary>
		bool[][] ICovariantTransform<int[], bool[]>.Transform(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], bool[][]> func = ((ICovariantTransform<int[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], bool[]>), func, input);
			}
			FakesDelegates.Func<int[][], bool[][]> stub = TransformInt32ArrayArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Batch double-valued transform for int[] inputs, answered by TransformInt32ArrayArray04.
		/// </summary>
		double[] ICovariantTransform<int[], double>.Transform(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[]> func = ((ICovariantTransform<int[], double>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], double>), func, input);
			}
			FakesDelegates.Func<int[][], double[]> stub = TransformInt32ArrayArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double>.Transform");
		}

		/// <summary>
		/// Single-sample double-valued transform, answered by TransformInt32Array04.
		/// </summary>
		double ICovariantTransform<int[], double>.Transform(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], double> func = ((ICovariantTransform<int[], double>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], double>), func, input);
			}
			FakesDelegates.Func<int[], double> stub = TransformInt32Array04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double>.Transform");
		}

		/// <summary>
		/// Batch double[] transform, answered by TransformInt32ArrayArray02.
		/// </summary>
		double[][] ICovariantTransform<int[], double[]>.Transform(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[][]> func = ((ICovariantTransform<int[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], double[]>), func, input);
			}
			FakesDelegates.Func<int[][], double[][]> stub = TransformInt32ArrayArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Single-sample double[] transform, answered by TransformInt32Array02.
		/// </summary>
		double[] ICovariantTransform<int[], double[]>.Transform(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], double[]> func = ((ICovariantTransform<int[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], double[]>), func, input);
			}
			FakesDelegates.Func<int[], double[]> stub = TransformInt32Array02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Batch int transform, answered by TransformInt32ArrayArray03.
		/// </summary>
		int[] ICovariantTransform<int[], int>.Transform(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[]> func = ((ICovariantTransform<int[], int>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], int>), func, input);
			}
			FakesDelegates.Func<int[][], int[]> stub = TransformInt32ArrayArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32>.Transform");
		}

		/// <summary>
		/// Single-sample int transform, answered by TransformInt32Array03.
		/// </summary>
		int ICovariantTransform<int[], int>.Transform(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], int> func = ((ICovariantTransform<int[], int>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], int>), func, input);
			}
			FakesDelegates.Func<int[], int> stub = TransformInt32Array03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32>.Transform");
		}

		/// <summary>
		/// Batch int[] transform, answered by TransformInt32ArrayArray.
		/// </summary>
		int[][] ICovariantTransform<int[], int[]>.Transform(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[][]> func = ((ICovariantTransform<int[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], int[]>), func, input);
			}
			FakesDelegates.Func<int[][], int[][]> stub = TransformInt32ArrayArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// Single-sample int[] transform, answered by TransformInt32Array.
		/// </summary>
		int[] ICovariantTransform<int[], int[]>.Transform(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], int[]> func = ((ICovariantTransform<int[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<int[], int[]>), func, input);
			}
			FakesDelegates.Func<int[], int[]> stub = TransformInt32Array;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// The float[] input transforms start here; this one reads TransformSingleArray01.
		/// </summary>
		bool[] ICovariantTransform<float[], bool[]>.Transform(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], bool[]> func = ((ICovariantTransform<float[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], bool[]>), func, input);
			}
			FakesDelegates.Func<float[], bool[]> stub = TransformSingleArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Batch bool[] transform for float[] inputs, answered by TransformSingleArrayArray01.
		/// </summary>
		bool[][] ICovariantTransform<float[], bool[]>.Transform(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], bool[][]> func = ((ICovariantTransform<float[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], bool[]>), func, input);
			}
			FakesDelegates.Func<float[][], bool[][]> stub = TransformSingleArrayArray01;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Batch double-valued transform, answered by TransformSingleArrayArray04.
		/// </summary>
		double[] ICovariantTransform<float[], double>.Transform(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[]> func = ((ICovariantTransform<float[], double>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], double>), func, input);
			}
			FakesDelegates.Func<float[][], double[]> stub = TransformSingleArrayArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double>.Transform");
		}

		/// <summary>
		/// Single-sample double-valued transform, answered by TransformSingleArray04.
		/// </summary>
		double ICovariantTransform<float[], double>.Transform(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], double> func = ((ICovariantTransform<float[], double>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], double>), func, input);
			}
			FakesDelegates.Func<float[], double> stub = TransformSingleArray04;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double>.Transform");
		}

		/// <summary>
		/// Batch double[] transform, answered by TransformSingleArrayArray02.
		/// </summary>
		double[][] ICovariantTransform<float[], double[]>.Transform(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[][]> func = ((ICovariantTransform<float[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], double[]>), func, input);
			}
			FakesDelegates.Func<float[][], double[][]> stub = TransformSingleArrayArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Single-sample double[] transform, answered by TransformSingleArray02.
		/// </summary>
		double[] ICovariantTransform<float[], double[]>.Transform(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], double[]> func = ((ICovariantTransform<float[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], double[]>), func, input);
			}
			FakesDelegates.Func<float[], double[]> stub = TransformSingleArray02;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Batch int transform, answered by TransformSingleArrayArray03.
		/// </summary>
		int[] ICovariantTransform<float[], int>.Transform(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[]> func = ((ICovariantTransform<float[], int>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], int>), func, input);
			}
			FakesDelegates.Func<float[][], int[]> stub = TransformSingleArrayArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32>.Transform");
		}

		/// <summary>
		/// Single-sample int transform, answered by TransformSingleArray03.
		/// </summary>
		int ICovariantTransform<float[], int>.Transform(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], int> func = ((ICovariantTransform<float[], int>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], int>), func, input);
			}
			FakesDelegates.Func<float[], int> stub = TransformSingleArray03;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32>.Transform");
		}

		/// <summary>
		/// Single-sample int[] transform, answered by TransformSingleArray.
		/// </summary>
		int[] ICovariantTransform<float[], int[]>.Transform(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], int[]> func = ((ICovariantTransform<float[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], int[]>), func, input);
			}
			FakesDelegates.Func<float[], int[]> stub = TransformSingleArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// Batch int[] transform, answered by TransformSingleArrayArray; this ends the
		/// ICovariantTransform members.
		/// </summary>
		int[][] ICovariantTransform<float[], int[]>.Transform(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[][]> func = ((ICovariantTransform<float[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ICovariantTransform<float[], int[]>), func, input);
			}
			FakesDelegates.Func<float[][], int[][]> stub = TransformSingleArrayArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// The IMulticlassClassifier members start here. This is the only member that reads
		/// DecideDoubleArray, so a test that expects class indices from the multiclass view must
		/// assign that field.
		/// </summary>
		int IMulticlassClassifier<double[]>.Decide(double[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], int> func = ((IMulticlassClassifier<double[]>)this).Decide;
				instanceObserver.Enter(typeof(IMulticlassClassifier<double[]>), func, input);
			}
			FakesDelegates.Func<double[], int> stub = DecideDoubleArray;
			if (stub != null)
			{
				return stub(input);
			}
			// The fallback name uses the single-parameter generic IMulticlassClassifier, which
			// keeps this call distinct for the behavior from IClassifier<double[], int>.Decide.
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Double[]>.Decide");
		}

		/// <summary>
		/// Multiclass batch decision, answered by DecideDoubleArrayArray.
		/// </summary>
		int[] IMulticlassClassifier<double[]>.Decide(double[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[]> func = ((IMulticlassClassifier<double[]>)this).Decide;
				instanceObserver.Enter(typeof(IMulticlassClassifier<double[]>), func, input);
			}
			FakesDelegates.Func<double[][], int[]> stub = DecideDoubleArrayArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Double[]>.Decide");
		}

		/// <summary>
		/// Takes no arguments, so the observer receives only the interface type and the bound
		/// delegate.
		/// </summary>
		IMultilabelClassifier<double[]> IMulticlassClassifier<double[]>.ToMultilabel()
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<IMultilabelClassifier<double[]>> func = ((IMulticlassClassifier<double[]>)this).ToMultilabel;
				instanceObserver.Enter(typeof(IMulticlassClassifier<double[]>), func);
			}
			FakesDelegates.Func<IMultilabelClassifier<double[]>> stub = ToMultilabel;
			if (stub != null)
			{
				// The hook's result is returned as is; with no hook, the behavior supplies the
				// IMultilabelClassifier<double[]> instance or reacts as configured.
				return stub();
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, IMultilabelClassifier<double[]>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Double[]>.ToMultilabel");
		}

		/// <summary>
		/// Multiclass single-sample decision for int[] input, answered by DecideInt32Array.
		/// </summary>
		int IMulticlassClassifier<int[]>.Decide(int[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], int> func = ((IMulticlassClassifier<int[]>)this).Decide;
				instanceObserver.Enter(typeof(IMulticlassClassifier<int[]>), func, input);
			}
			FakesDelegates.Func<int[], int> stub = DecideInt32Array;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Int32[]>.Decide");
		}

		/// <summary>
		/// Multiclass batch decision for int[] inputs, answered by DecideInt32ArrayArray.
		/// </summary>
		int[] IMulticlassClassifier<int[]>.Decide(int[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[]> func = ((IMulticlassClassifier<int[]>)this).Decide;
				instanceObserver.Enter(typeof(IMulticlassClassifier<int[]>), func, input);
			}
			FakesDelegates.Func<int[][], int[]> stub = DecideInt32ArrayArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Int32[]>.Decide");
		}

		/// <summary>
		/// Multilabel view for int[] inputs, answered by ToMultilabel01.
		/// </summary>
		IMultilabelClassifier<int[]> IMulticlassClassifier<int[]>.ToMultilabel()
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<IMultilabelClassifier<int[]>> func = ((IMulticlassClassifier<int[]>)this).ToMultilabel;
				instanceObserver.Enter(typeof(IMulticlassClassifier<int[]>), func);
			}
			FakesDelegates.Func<IMultilabelClassifier<int[]>> stub = ToMultilabel01;
			if (stub != null)
			{
				return stub();
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, IMultilabelClassifier<int[]>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Int32[]>.ToMultilabel");
		}

		/// <summary>
		/// Multiclass single-sample decision for float[] input, answered by DecideSingleArray.
		/// </summary>
		int IMulticlassClassifier<float[]>.Decide(float[] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], int> func = ((IMulticlassClassifier<float[]>)this).Decide;
				instanceObserver.Enter(typeof(IMulticlassClassifier<float[]>), func, input);
			}
			FakesDelegates.Func<float[], int> stub = DecideSingleArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Single[]>.Decide");
		}

		/// <summary>
		/// Multiclass batch decision for float[] inputs, answered by DecideSingleArrayArray.
		/// </summary>
		int[] IMulticlassClassifier<float[]>.Decide(float[][] input)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[]> func = ((IMulticlassClassifier<float[]>)this).Decide;
				instanceObserver.Enter(typeof(IMulticlassClassifier<float[]>), func, input);
			}
			FakesDelegates.Func<float[][], int[]> stub = DecideSingleArrayArray;
			if (stub != null)
			{
				return stub(input);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Single[]>.Decide");
		}

		/// <summary>
		/// Multilabel view for float[] inputs, answered by ToMultilabel02.
		/// </summary>
		IMultilabelClassifier<float[]> IMulticlassClassifier<float[]>.ToMultilabel()
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<IMultilabelClassifier<float[]>> func = ((IMulticlassClassifier<float[]>)this).ToMultilabel;
				instanceObserver.Enter(typeof(IMulticlassClassifier<float[]>), func);
			}
			FakesDelegates.Func<IMultilabelClassifier<float[]>> stub = ToMultilabel02;
			if (stub != null)
			{
				return stub();
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, IMultilabelClassifier<float[]>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Single[]>.ToMultilabel");
		}

		/// <summary>
		/// The IMultilabelClassifier members start here. Each takes one sample plus a result
		/// vector, and the observer receives both. This one reads DecideDoubleArrayBooleanArray.
		/// </summary>
		bool[] IMultilabelClassifier<double[], bool[]>.Decide(double[] input, bool[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], bool[], bool[]> func = ((IMultilabelClassifier<double[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<double[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<double[], bool[], bool[]> stub = DecideDoubleArrayBooleanArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Multilabel decision into a double[] buffer, answered by DecideDoubleArrayDoubleArray.
		/// </summary>
		double[] IMultilabelClassifier<double[], double[]>.Decide(double[] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], double[], double[]> func = ((IMultilabelClassifier<double[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<double[], double[]>), func, input, result);
			}
			FakesDelegates.Func<double[], double[], double[]> stub = DecideDoubleArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Multilabel decision into an int[] buffer, answered by DecideDoubleArrayInt32Array.
		/// </summary>
		int[] IMultilabelClassifier<double[], int[]>.Decide(double[] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[], int[], int[]> func = ((IMultilabelClassifier<double[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<double[], int[]>), func, input, result);
			}
			FakesDelegates.Func<double[], int[], int[]> stub = DecideDoubleArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Multilabel bool[] decision for int[] input, answered by DecideInt32ArrayBooleanArray.
		/// </summary>
		bool[] IMultilabelClassifier<int[], bool[]>.Decide(int[] input, bool[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], bool[], bool[]> func = ((IMultilabelClassifier<int[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<int[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<int[], bool[], bool[]> stub = DecideInt32ArrayBooleanArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Multilabel double[] decision for int[] input, answered by DecideInt32ArrayDoubleArray.
		/// </summary>
		double[] IMultilabelClassifier<int[], double[]>.Decide(int[] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], double[], double[]> func = ((IMultilabelClassifier<int[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<int[], double[]>), func, input, result);
			}
			FakesDelegates.Func<int[], double[], double[]> stub = DecideInt32ArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Multilabel int[] decision for int[] input, answered by DecideInt32ArrayInt32Array.
		/// </summary>
		int[] IMultilabelClassifier<int[], int[]>.Decide(int[] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[], int[], int[]> func = ((IMultilabelClassifier<int[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<int[], int[]>), func, input, result);
			}
			FakesDelegates.Func<int[], int[], int[]> stub = DecideInt32ArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// Multilabel bool[] decision for float[] input, answered by DecideSingleArrayBooleanArray.
		/// </summary>
		bool[] IMultilabelClassifier<float[], bool[]>.Decide(float[] input, bool[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], bool[], bool[]> func = ((IMultilabelClassifier<float[], bool[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<float[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<float[], bool[], bool[]> stub = DecideSingleArrayBooleanArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}

		/// <summary>
		/// Multilabel double[] decision for float[] input, answered by
		/// DecideSingleArrayDoubleArray.
		/// </summary>
		double[] IMultilabelClassifier<float[], double[]>.Decide(float[] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], double[], double[]> func = ((IMultilabelClassifier<float[], double[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<float[], double[]>), func, input, result);
			}
			FakesDelegates.Func<float[], double[], double[]> stub = DecideSingleArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Double[]>.Decide");
		}

		/// <summary>
		/// Multilabel int[] decision for float[] input, answered by DecideSingleArrayInt32Array.
		/// </summary>
		int[] IMultilabelClassifier<float[], int[]>.Decide(float[] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[], int[], int[]> func = ((IMultilabelClassifier<float[], int[]>)this).Decide;
				instanceObserver.Enter(typeof(IMultilabelClassifier<float[], int[]>), func, input, result);
			}
			FakesDelegates.Func<float[], int[], int[]> stub = DecideSingleArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Int32[]>.Decide");
		}

		/// <summary>
		/// The ITransform members start here, each a batch transform with a result buffer. They
		/// read the Transform fields with two parameters, never the Decide ones with the same
		/// shape. This one reads TransformDoubleArrayArrayBooleanArrayArray.
		/// </summary>
		bool[][] ITransform<double[], bool[]>.Transform(double[][] input, bool[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], bool[][], bool[][]> func = ((ITransform<double[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<double[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<double[][], bool[][], bool[][]> stub = TransformDoubleArrayArrayBooleanArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			// The fallback name names ITransform, so for the same argument types the behavior can
			// tell this apart from IClassifier<double[], bool[]>.Decide(double[][], bool[][]).
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Buffered double-valued transform, answered by TransformDoubleArrayArrayDoubleArray.
		/// </summary>
		double[] ITransform<double[], double>.Transform(double[][] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[], double[]> func = ((ITransform<double[], double>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<double[], double>), func, input, result);
			}
			FakesDelegates.Func<double[][], double[], double[]> stub = TransformDoubleArrayArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Double>.Transform");
		}

		/// <summary>
		/// Buffered double[] transform, answered by TransformDoubleArrayArrayDoubleArrayArray.
		/// </summary>
		double[][] ITransform<double[], double[]>.Transform(double[][] input, double[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], double[][], double[][]> func = ((ITransform<double[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<double[], double[]>), func, input, result);
			}
			FakesDelegates.Func<double[][], double[][], double[][]> stub = TransformDoubleArrayArrayDoubleArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Buffered int transform, answered by TransformDoubleArrayArrayInt32Array.
		/// </summary>
		int[] ITransform<double[], int>.Transform(double[][] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[], int[]> func = ((ITransform<double[], int>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<double[], int>), func, input, result);
			}
			FakesDelegates.Func<double[][], int[], int[]> stub = TransformDoubleArrayArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Int32>.Transform");
		}

		/// <summary>
		/// Buffered int[] transform, answered by TransformDoubleArrayArrayInt32ArrayArray.
		/// </summary>
		int[][] ITransform<double[], int[]>.Transform(double[][] input, int[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<double[][], int[][], int[][]> func = ((ITransform<double[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<double[], int[]>), func, input, result);
			}
			FakesDelegates.Func<double[][], int[][], int[][]> stub = TransformDoubleArrayArrayInt32ArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// Buffered bool[] transform for int[] inputs, answered by
		/// TransformInt32ArrayArrayBooleanArrayArray.
		/// </summary>
		bool[][] ITransform<int[], bool[]>.Transform(int[][] input, bool[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], bool[][], bool[][]> func = ((ITransform<int[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<int[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<int[][], bool[][], bool[][]> stub = TransformInt32ArrayArrayBooleanArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Buffered double-valued transform for int[] inputs.
		/// </summary>
		double[] ITransform<int[], double>.Transform(int[][] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[], double[]> func = ((ITransform<int[], double>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<int[], double>), func, input, result);
			}
			FakesDelegates.Func<int[][], double[], double[]> stub = TransformInt32ArrayArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Double>.Transform");
		}

		/// <summary>
		/// Buffered double[] transform for int[] inputs.
		/// </summary>
		double[][] ITransform<int[], double[]>.Transform(int[][] input, double[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], double[][], double[][]> func = ((ITransform<int[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<int[], double[]>), func, input, result);
			}
			FakesDelegates.Func<int[][], double[][], double[][]> stub = TransformInt32ArrayArrayDoubleArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Buffered int transform for int[] inputs.
		/// </summary>
		int[] ITransform<int[], int>.Transform(int[][] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[], int[]> func = ((ITransform<int[], int>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<int[], int>), func, input, result);
			}
			FakesDelegates.Func<int[][], int[], int[]> stub = TransformInt32ArrayArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Int32>.Transform");
		}

		/// <summary>
		/// Buffered int[] transform for int[] inputs.
		/// </summary>
		int[][] ITransform<int[], int[]>.Transform(int[][] input, int[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<int[][], int[][], int[][]> func = ((ITransform<int[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<int[], int[]>), func, input, result);
			}
			FakesDelegates.Func<int[][], int[][], int[][]> stub = TransformInt32ArrayArrayInt32ArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Int32[]>.Transform");
		}

		/// <summary>
		/// Buffered bool[] transform for float[] inputs, answered by
		/// TransformSingleArrayArrayBooleanArrayArray.
		/// </summary>
		bool[][] ITransform<float[], bool[]>.Transform(float[][] input, bool[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], bool[][], bool[][]> func = ((ITransform<float[], bool[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<float[], bool[]>), func, input, result);
			}
			FakesDelegates.Func<float[][], bool[][], bool[][]> stub = TransformSingleArrayArrayBooleanArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, bool[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Boolean[]>.Transform");
		}

		/// <summary>
		/// Buffered double-valued transform for float[] inputs.
		/// </summary>
		double[] ITransform<float[], double>.Transform(float[][] input, double[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[], double[]> func = ((ITransform<float[], double>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<float[], double>), func, input, result);
			}
			FakesDelegates.Func<float[][], double[], double[]> stub = TransformSingleArrayArrayDoubleArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Double>.Transform");
		}

		/// <summary>
		/// Buffered double[] transform for float[] inputs.
		/// </summary>
		double[][] ITransform<float[], double[]>.Transform(float[][] input, double[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], double[][], double[][]> func = ((ITransform<float[], double[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<float[], double[]>), func, input, result);
			}
			FakesDelegates.Func<float[][], double[][], double[][]> stub = TransformSingleArrayArrayDoubleArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Double[]>.Transform");
		}

		/// <summary>
		/// Buffered int transform for float[] inputs.
		/// </summary>
		int[] ITransform<float[], int>.Transform(float[][] input, int[] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[], int[]> func = ((ITransform<float[], int>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<float[], int>), func, input, result);
			}
			FakesDelegates.Func<float[][], int[], int[]> stub = TransformSingleArrayArrayInt32Array;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Int32>.Transform");
		}

		/// <summary>
		/// Buffered int[] transform for float[] inputs; this is the last method-style member before
		/// the property support.
		/// </summary>
		int[][] ITransform<float[], int[]>.Transform(float[][] input, int[][] result)
		{
			IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
			if (instanceObserver != null)
			{
				FakesDelegates.Func<float[][], int[][], int[][]> func = ((ITransform<float[], int[]>)this).Transform;
				instanceObserver.Enter(typeof(ITransform<float[], int[]>), func, input, result);
			}
			FakesDelegates.Func<float[][], int[][], int[][]> stub = TransformSingleArrayArrayInt32ArrayArray;
			if (stub != null)
			{
				return stub(input, result);
			}
			return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Int32[]>.Transform");
		}

		/// <summary>Attaches delegates to emulate <see cref="P:Accord.MachineLearning.IClassifier.NumberOfClasses" /> as a property with a backing field.</summary>
		public void AttachBackingFieldToNumberOfClasses()
		{
			// The behavior is asked for a starting value only when the stub still has no accessors
			// for this property.
			IStubBehavior instanceBehavior = ((IStub) this).InstanceBehavior;
			int value;
			// All three conditions must hold. For example, if a test assigned only
			// NumberOfClassesGet, nothing is attached and that getter stays in charge. If the
			// behavior yields no value, both hooks stay null and later gets and sets reach the
			// behavior.
			if (NumberOfClassesSetInt32 == null && NumberOfClassesGet == null && instanceBehavior.TryGetValue<int>(this, out value))
			{
				// The holder starts from the behavior's value, and the getter and setter taken
				// from it share that holder, so a set followed by a get returns the value just
				// set.
				StubValueHolder<int> stubValueHolder = new StubValueHolder<int>(value);
				// Once this and the next assignment run, both hooks are non-null, so later calls
				// to this method do nothing and the holder is never replaced.
				NumberOfClassesGet = stubValueHolder.GetGetter();
				NumberOfClassesSetInt32 = stubValueHolder.GetSetter();
			}
		}

		/// <summary>Attaches delegates to emulate <see cref="P:Accord.MachineLearning.ITransform.NumberOfInputs" /> as a property with a backing field.</summary>
		public void AttachBackingFieldToNumberOfInputs()
		{
			// Same wiring as for NumberOfClasses, applied to the NumberOfInputs hooks.
			IStubBehavior instanceBehavior = ((IStub) this).InstanceBehavior;
			int value;
			// The wiring is skipped when either NumberOfInputs hook has been assigned or the
			// behavior supplies no value.
			if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && instanceBehavior.TryGetValue<int>(this, out value))
			{
				// Shared holder for NumberOfInputs. For example, if the behavior supplies v, a get
				// returns v, a set of 5 stores 5, and the next get returns 5.
				StubValueHolder<int> stubValueHolder = new StubValueHolder<int>(value);
				NumberOfInputsGet = stubValueHolder.GetGetter();
				NumberOfInputsSetInt32 = stubValueHolder.GetSetter();
			}
		}

		/// <summary>Attaches delegates to emulate <see cref="P:Accord.MachineLearning.ITransform.NumberOfOutputs" /> as a property with a backing field.</summary>
		public void AttachBackingFieldToNumberOfOutputs()
		{
			// Same wiring once more, applied to the NumberOfOutputs hooks.
			IStubBehavior instanceBehavior = ((IStub) this).InstanceBehavior;
			int value;
			// The wiring is skipped when either NumberOfOutputs hook is set or the behavior has no
			// value for the stub.
			if (NumberOfOutputsSetInt32 == null && NumberOfOutputsGet == null && instanceBehavior.TryGetValue<int>(this, out value))
			{
				// Shared holder for NumberOfOutputs, connecting the getter and setter produced
				// below.
				StubValueHolder<int> stubValueHolder = new StubValueHolder<int>(value);
				NumberOfOutputsGet = stubValueHolder.GetGetter();
				NumberOfOutputsSetInt32 = stubValueHolder.GetSetter();
			}
		}

		/// <summary>
		/// Explicit implementation of IClassifier.NumberOfClasses. Both accessors first try to
		/// attach a backing field and then use the observer, hook and behavior order of the methods
		/// above.
		/// </summary>
		int IClassifier.NumberOfClasses
		{
			// Attaching before reading the hook means that the first get can already return the
			// behavior-supplied value through the new holder, instead of falling through to
			// Result.
			get
			{
				// This call runs on every get, but after the first successful attach it finds both
				// hooks set and does nothing.
				AttachBackingFieldToNumberOfClasses();
				IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
				if (instanceObserver != null)
				{
					// Because a property has no method group to bind, StubRuntime.BindProperty is
					// asked for a Func<int> over IClassifier's NumberOfClasses, with the flag set
					// to true for the getter.
					FakesDelegates.Func<int> func = (FakesDelegates.Func<int>)(object)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
					// The observer receives only the interface type and the accessor delegate,
					// because a getter has no arguments.
					instanceObserver.Enter(typeof(IClassifier), func);
				}
				FakesDelegates.Func<int> stub = NumberOfClassesGet;
				if (stub != null)
				{
					return stub();
				}
				// Reached only if no getter was assigned and the backing-field wiring did not
				// happen, which is the case when the behavior returned no value.
				return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
			}
			// The setter attaches first as well. If the behavior supplies a value, the holder is
			// created and the incoming value then replaces it, so the set is kept.
			set
			{
				AttachBackingFieldToNumberOfClasses();
				IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
				if (instanceObserver != null)
				{
					// BindProperty is called with Action<int> and the flag false, matching the
					// setter, and the new value goes to the observer below.
					FakesDelegates.Action<int> func = (FakesDelegates.Action<int>)(object)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
					instanceObserver.Enter(typeof(IClassifier), func, value);
				}
				FakesDelegates.Action<int> stub = NumberOfClassesSetInt32;
				if (stub != null)
				{
					stub(value);
					// Returning here keeps the behavior's VoidResult from also running after a
					// hook has handled the set.
					return;
				}
				((IStub) this).InstanceBehavior.VoidResult<StubIMulticlassClassifier>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
			}
		}

		/// <summary>
		/// Explicit implementation of ITransform.NumberOfInputs, with the same attach-then-dispatch
		/// sequence as NumberOfClasses.
		/// </summary>
		int ITransform.NumberOfInputs
		{
			get
			{
				// Attaching first lets a value supplied by the behavior take effect on the first
				// read.
				AttachBackingFieldToNumberOfInputs();
				IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
				if (instanceObserver != null)
				{
					// The getter delegate for the observer is built through BindProperty over
					// ITransform's NumberOfInputs.
					FakesDelegates.Func<int> func = (FakesDelegates.Func<int>)(object)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
					instanceObserver.Enter(typeof(ITransform), func);
				}
				FakesDelegates.Func<int> stub = NumberOfInputsGet;
				if (stub != null)
				{
					return stub();
				}
				// Fallback when there is no getter hook and no holder, naming the
				// get_NumberOfInputs accessor for the behavior.
				return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
			}
			set
			{
				// Runs the attach step before storing, so a holder created here is immediately
				// updated by the set.
				AttachBackingFieldToNumberOfInputs();
				IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
				if (instanceObserver != null)
				{
					FakesDelegates.Action<int> func = (FakesDelegates.Action<int>)(object)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
					instanceObserver.Enter(typeof(ITransform), func, value);
				}
				FakesDelegates.Action<int> stub = NumberOfInputsSetInt32;
				if (stub != null)
				{
					// The hook, which may be the holder's setter, receives the value; the
					// following return keeps VoidResult from running as well.
					stub(value);
					return;
				}
				((IStub) this).InstanceBehavior.VoidResult<StubIMulticlassClassifier>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
			}
		}

		/// <summary>
		/// Explicit implementation of ITransform.NumberOfOutputs, following the same pattern as the
		/// other two properties.
		/// </summary>
		int ITransform.NumberOfOutputs
		{
			get
			{
				// Each read triggers the attach check, which can take effect only while both
				// NumberOfOutputs hooks are null.
				AttachBackingFieldToNumberOfOutputs();
				IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
				if (instanceObserver != null)
				{
					// Getter delegate for the observer, obtained from BindProperty with the getter
					// flag set.
					FakesDelegates.Func<int> func = (FakesDelegates.Func<int>)(object)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
					instanceObserver.Enter(typeof(ITransform), func);
				}
				FakesDelegates.Func<int> stub = NumberOfOutputsGet;
				if (stub != null)
				{
					return stub();
				}
				// Fallback naming get_NumberOfOutputs when neither a hook nor a holder is present.
				return ((IStub) this).InstanceBehavior.Result<StubIMulticlassClassifier, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
			}
			set
			{
				// Attaches before the observer is notified, so by the time the observer sees the
				// set, the holder is already in place.
				AttachBackingFieldToNumberOfOutputs();
				IStubObserver instanceObserver = ((IStubObservable) this).InstanceObserver;
				if (instanceObserver != null)
				{
					// Setter delegate for the observer, obtained from BindProperty with the getter
					// flag cleared.
					FakesDelegates.Action<int> func = (FakesDelegates.Action<int>)(object)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
					instanceObserver.Enter(typeof(ITransform), func, value);
				}
				FakesDelegates.Action<int> stub = NumberOfOutputsSetInt32;
				if (stub != null)
				{
					// The value goes to the assigned setter or to the holder's setter, and the
					// return that follows ends the call there.
					stub(value);
					return;
				}
				((IStub) this).InstanceBehavior.VoidResult<StubIMulticlassClassifier>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
			}
		}
	}
}
