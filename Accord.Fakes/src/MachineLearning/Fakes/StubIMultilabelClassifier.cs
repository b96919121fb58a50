/*
 * Provides a test double for a multilabel classifier that answers every Decide and Transform call
 * of that contract, for int, float and double sample vectors and int, bool and double label
 * vectors, plus three integer size properties. Each explicit interface member takes the same path:
 * it first reports the call to the instance observer when one is attached, then runs the matching
 * public delegate field if a test has assigned it, and otherwise hands the call to the instance
 * behavior inherited from StubBase along with the member's name as text. The delegate fields are
 * the only state the members read, so a test configures the stub by assigning fields before
 * running the code under test. Because each call reads its field afresh, reassigning a field
 * changes the very next answer. Before those steps, the three properties also try to attach a
 * shared value holder when the behavior can supply a starting value, which lets a value that is
 * set be read back without any delegate written by the test.
 */
namespace Accord.MachineLearning.Fakes
{
	/// <summary>Stub type of Accord.MachineLearning.IMultilabelClassifier</summary>
	[Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IMultilabelClassifier))]
	[System.Diagnostics.DebuggerDisplay("Stub of IMultilabelClassifier")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class StubIMultilabelClassifier : global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.IMultilabelClassifier>, global::Accord.MachineLearning.IMultilabelClassifier, global::Accord.MachineLearning.IMultilabelClassifier<int[]>, global::Accord.MachineLearning.IMultilabelClassifier<int[],int[]>, global::Accord.MachineLearning.IClassifier<int[],int[]>, global::Accord.MachineLearning.IClassifier, global::Accord.MachineLearning.ITransform<int[],int[]>, global::Accord.MachineLearning.ICovariantTransform<int[],int[]>, global::Accord.MachineLearning.ITransform, global::Accord.MachineLearning.IMultilabelClassifier<int[],bool[]>, global::Accord.MachineLearning.IClassifier<int[],bool[]>, global::Accord.MachineLearning.ITransform<int[],bool[]>, global::Accord.MachineLearning.ICovariantTransform<int[],bool[]>, global::Accord.MachineLearning.IMultilabelClassifier<int[],double[]>, global::Accord.MachineLearning.IClassifier<int[],double[]>, global::Accord.MachineLearning.ITransform<int[],double[]>, global::Accord.MachineLearning.ICovariantTransform<int[],double[]>, global::Accord.MachineLearning.IMultilabelClassifier<float[]>, global::Accord.MachineLearning.IMultilabelClassifier<float[],int[]>, global::Accord.MachineLearning.IClassifier<float[],int[]>, global::Accord.MachineLearning.ITransform<float[],int[]>, global::Accord.MachineLearning.ICovariantTransform<float[],int[]>, global::Accord.MachineLearning.IMultilabelClassifier<float[],bool[]>, global::Accord.MachineLearning.IClassifier<float[],bool[]>, global::Accord.MachineLearning.ITransform<float[],bool[]>, global::Accord.MachineLearning.ICovariantTransform<float[],bool[]>, global::Accord.MachineLearning.IMultilabelClassifier<float[],double[]>, global::Accord.MachineLearning.IClassifier<float[],double[]>, global::Accord.MachineLearning.ITransform<float[],double[]>, global::Accord.MachineLearning.ICovariantTransform<float[],double[]>, global::Accord.MachineLearning.IMultilabelClassifier<double[]>, global::Accord.MachineLearning.IMultilabelClassifier<double[],int[]>, global::Accord.MachineLearning.IClassifier<double[],int[]>, global::Accord.MachineLearning.ITransform<double[],int[]>, global::Accord.MachineLearning.ICovariantTransform<double[],int[]>, global::Accord.MachineLearning.IMultilabelClassifier<double[],bool[]>, global::Accord.MachineLearning.IClassifier<double[],bool[]>, global::Accord.MachineLearning.ITransform<double[],bool[]>, global::Accord.MachineLearning.ICovariantTransform<double[],bool[]>, global::Accord.MachineLearning.IMultilabelClassifier<double[],double[]>, global::Accord.MachineLearning.IClassifier<double[],double[]>, global::Accord.MachineLearning.ITransform<double[],double[]>, global::Accord.MachineLearning.ICovariantTransform<double[],double[]>
	{
		// Read only by IClassifier<double[], int[]>.Decide(double[]). In this field family a bare
		// name returns int[], the suffix 01 returns bool[] and 02 returns double[]. A null value
		// sends that call to the instance behavior instead.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[]> DecideDoubleArray;
		// Read only by IClassifier<double[], bool[]>.Decide(double[]), the one-sample call whose
		// labels come back as bool[].
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[]> DecideDoubleArray01;
		// Read only by IClassifier<double[], double[]>.Decide(double[]); whatever double[] it
		// returns reaches the caller unchanged.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[]> DecideDoubleArray02;
		// Read only by the batch IClassifier<double[], int[]>.Decide(double[][]), which hands the
		// whole jagged array to this delegate in one call rather than once per row.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][]> DecideDoubleArrayArray;
		// Read by IClassifier<double[], bool[]>.Decide(double[][]), the batch form that has no
		// result buffer.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][]> DecideDoubleArrayArray01;
		// Read by IClassifier<double[], double[]>.Decide(double[][]), the batch form that has no
		// result buffer.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][]> DecideDoubleArrayArray02;
		// Read by IClassifier<double[], bool[]>.Decide(double[][], bool[][]). The second argument
		// is the caller's result buffer, passed through untouched, so this delegate alone decides
		// whether to fill it and what to return.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][],global::System.Boolean[][]> DecideDoubleArrayArrayBooleanArrayArray;
		// Read by IClassifier<double[], double[]>.Decide(double[][], double[][]), the batch form
		// with a buffer supplied by the caller.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][],global::System.Double[][]> DecideDoubleArrayArrayDoubleArrayArray;
		// Read by IClassifier<double[], int[]>.Decide(double[][], int[][]), the batch form with a
		// buffer supplied by the caller.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][],global::System.Int32[][]> DecideDoubleArrayArrayInt32ArrayArray;
		// Read by IMultilabelClassifier<double[], bool[]>.Decide(double[], bool[]). This
		// one-sample form carries a result buffer and belongs to the multilabel interface, unlike
		// the one-sample Decide that has no buffer.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[],global::System.Boolean[]> DecideDoubleArrayBooleanArray;
		// Read by IMultilabelClassifier<double[], double[]>.Decide(double[], double[]), with the
		// buffer passed straight through.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[],global::System.Double[]> DecideDoubleArrayDoubleArray;
		// Read by IMultilabelClassifier<double[], int[]>.Decide(double[], int[]), with the buffer
		// passed straight through.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[],global::System.Int32[]> DecideDoubleArrayInt32Array;
		// Starts the int[] input group, which mirrors the double[] group field for field. Read by
		// IClassifier<int[], int[]>.Decide(int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[]> DecideInt32Array;
		// Read by IClassifier<int[], bool[]>.Decide(int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[]> DecideInt32Array01;
		// Read by IClassifier<int[], double[]>.Decide(int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[]> DecideInt32Array02;
		// Read by the batch IClassifier<int[], int[]>.Decide(int[][]), which receives all rows at
		// once.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][]> DecideInt32ArrayArray;
		// Read by the batch IClassifier<int[], bool[]>.Decide(int[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][]> DecideInt32ArrayArray01;
		// Read by the batch IClassifier<int[], double[]>.Decide(int[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][]> DecideInt32ArrayArray02;
		// Read by IClassifier<int[], bool[]>.Decide(int[][], bool[][]), with the caller's buffer
		// as the second argument.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][],global::System.Boolean[][]> DecideInt32ArrayArrayBooleanArrayArray;
		// Read by IClassifier<int[], double[]>.Decide(int[][], double[][]), with the caller's
		// buffer as the second argument.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][],global::System.Double[][]> DecideInt32ArrayArrayDoubleArrayArray;
		// Read by IClassifier<int[], int[]>.Decide(int[][], int[][]), with the caller's buffer as
		// the second argument.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][],global::System.Int32[][]> DecideInt32ArrayArrayInt32ArrayArray;
		// Read by IMultilabelClassifier<int[], bool[]>.Decide(int[], bool[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[],global::System.Boolean[]> DecideInt32ArrayBooleanArray;
		// Read by IMultilabelClassifier<int[], double[]>.Decide(int[], double[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[],global::System.Double[]> DecideInt32ArrayDoubleArray;
		// Read by IMultilabelClassifier<int[], int[]>.Decide(int[], int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[],global::System.Int32[]> DecideInt32ArrayInt32Array;
		// Starts the float[] input group; Single is the runtime name of float, so these fields
		// back the float[] interfaces. Read by IClassifier<float[], int[]>.Decide(float[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[]> DecideSingleArray;
		// Read by IClassifier<float[], bool[]>.Decide(float[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[]> DecideSingleArray01;
		// Read by IClassifier<float[], double[]>.Decide(float[]). The input stays float[] while
		// the output is double[].
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[]> DecideSingleArray02;
		// Read by the batch IClassifier<float[], int[]>.Decide(float[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][]> DecideSingleArrayArray;
		// Read by the batch IClassifier<float[], bool[]>.Decide(float[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][]> DecideSingleArrayArray01;
		// Read by the batch IClassifier<float[], double[]>.Decide(float[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][]> DecideSingleArrayArray02;
		// Read by IClassifier<float[], bool[]>.Decide(float[][], bool[][]), with the buffer passed
		// through.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][],global::System.Boolean[][]> DecideSingleArrayArrayBooleanArrayArray;
		// Read by IClassifier<float[], double[]>.Decide(float[][], double[][]), with the buffer
		// passed through.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][],global::System.Double[][]> DecideSingleArrayArrayDoubleArrayArray;
		// Read by IClassifier<float[], int[]>.Decide(float[][], int[][]), with the buffer passed
		// through.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][],global::System.Int32[][]> DecideSingleArrayArrayInt32ArrayArray;
		// Read by IMultilabelClassifier<float[], bool[]>.Decide(float[], bool[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[],global::System.Boolean[]> DecideSingleArrayBooleanArray;
		// Read by IMultilabelClassifier<float[], double[]>.Decide(float[], double[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[],global::System.Double[]> DecideSingleArrayDoubleArray;
		// Read by IMultilabelClassifier<float[], int[]>.Decide(float[], int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[],global::System.Int32[]> DecideSingleArrayInt32Array;
		// Getter behind IClassifier.NumberOfClasses. A test can set it directly, or
		// AttachBackingFieldToNumberOfClasses fills it together with NumberOfClassesSetInt32 from
		// one value holder.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32> NumberOfClassesGet;
		// Setter behind IClassifier.NumberOfClasses. Assigning only this one, or only the getter,
		// blocks the holder from being attached, because the attach step requires both to be null.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Int32> NumberOfClassesSetInt32;
		// Getter behind ITransform.NumberOfInputs. It is paired with NumberOfInputsSetInt32 in the
		// same way as the NumberOfClasses pair.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32> NumberOfInputsGet;
		// Setter behind ITransform.NumberOfInputs. A non-null value here alone is enough to stop a
		// holder from being attached for this property.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Int32> NumberOfInputsSetInt32;
		// Getter behind ITransform.NumberOfOutputs. It is independent of NumberOfInputsGet, even
		// though both properties belong to ITransform.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32> NumberOfOutputsGet;
		// Setter behind ITransform.NumberOfOutputs. Writing through it does not change
		// NumberOfInputs or NumberOfClasses.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Int32> NumberOfOutputsSetInt32;
		// Starts the Transform family, read by ICovariantTransform<double[],
		// int[]>.Transform(double[]). It is separate from DecideDoubleArray, so stubbing Decide
		// still leaves Transform on the behavior fallback until this field is set too.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[]> TransformDoubleArray;
		// Read by ICovariantTransform<double[], bool[]>.Transform(double[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[]> TransformDoubleArray01;
		// Read by ICovariantTransform<double[], double[]>.Transform(double[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[]> TransformDoubleArray02;
		// Read by ICovariantTransform<double[], int[]>.Transform(double[][]), which receives the
		// whole batch in one call.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][]> TransformDoubleArrayArray;
		// Read by ICovariantTransform<double[], bool[]>.Transform(double[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][]> TransformDoubleArrayArray01;
		// Read by ICovariantTransform<double[], double[]>.Transform(double[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][]> TransformDoubleArrayArray02;
		// Read by ITransform<double[], bool[]>.Transform(double[][], bool[][]). Buffer forms of
		// Transform come from ITransform, not from ICovariantTransform.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][],global::System.Boolean[][]> TransformDoubleArrayArrayBooleanArrayArray;
		// Read by ITransform<double[], double[]>.Transform(double[][], double[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][],global::System.Double[][]> TransformDoubleArrayArrayDoubleArrayArray;
		// Read by ITransform<double[], int[]>.Transform(double[][], int[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][],global::System.Int32[][]> TransformDoubleArrayArrayInt32ArrayArray;
		// Read by ICovariantTransform<int[], int[]>.Transform(int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[]> TransformInt32Array;
		// Read by ICovariantTransform<int[], bool[]>.Transform(int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[]> TransformInt32Array01;
		// Read by ICovariantTransform<int[], double[]>.Transform(int[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[]> TransformInt32Array02;
		// Read by ICovariantTransform<int[], int[]>.Transform(int[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][]> TransformInt32ArrayArray;
		// Read by ICovariantTransform<int[], bool[]>.Transform(int[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][]> TransformInt32ArrayArray01;
		// Read by ICovariantTransform<int[], double[]>.Transform(int[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][]> TransformInt32ArrayArray02;
		// Read by ITransform<int[], bool[]>.Transform(int[][], bool[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][],global::System.Boolean[][]> TransformInt32ArrayArrayBooleanArrayArray;
		// Read by ITransform<int[], double[]>.Transform(int[][], double[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][],global::System.Double[][]> TransformInt32ArrayArrayDoubleArrayArray;
		// Read by ITransform<int[], int[]>.Transform(int[][], int[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][],global::System.Int32[][]> TransformInt32ArrayArrayInt32ArrayArray;
		// Read by ICovariantTransform<float[], int[]>.Transform(float[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[]> TransformSingleArray;
		// Read by ICovariantTransform<float[], bool[]>.Transform(float[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[]> TransformSingleArray01;
		// Read by ICovariantTransform<float[], double[]>.Transform(float[]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[]> TransformSingleArray02;
		// Read by ICovariantTransform<float[], int[]>.Transform(float[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][]> TransformSingleArrayArray;
		// Read by ICovariantTransform<float[], bool[]>.Transform(float[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][]> TransformSingleArrayArray01;
		// Read by ICovariantTransform<float[], double[]>.Transform(float[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][]> TransformSingleArrayArray02;
		// Read by ITransform<float[], bool[]>.Transform(float[][], bool[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][],global::System.Boolean[][]> TransformSingleArrayArrayBooleanArrayArray;
		// Read by ITransform<float[], double[]>.Transform(float[][], double[][]).
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][],global::System.Double[][]> TransformSingleArrayArrayDoubleArrayArray;
		// Read by ITransform<float[], int[]>.Transform(float[][], int[][]), the last of the
		// delegate fields.
		public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][],global::System.Int32[][]> TransformSingleArrayArrayInt32ArrayArray;
		
		// Leaves every delegate field null. Until a test assigns one, each member goes from its
		// observer step straight to the instance behavior fallback.
		public StubIMultilabelClassifier()
		{
		}
		
		// Explicit member of ICovariantTransform<double[], bool[]> for one sample. Being explicit,
		// it is reachable only through a reference typed as that interface or one that inherits
		// it, never through a StubIMultilabelClassifier variable.
		global::System.Boolean[] global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Boolean[]>.Transform(global::System.Double[] input)
		{
			// The field is copied once into this local and then checked and invoked from it. A
			// delegate cleared on another thread after the check therefore cannot become a null
			// invocation.
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[]> result;
			// When InstanceObserver is null, nothing is recorded and no callback object is
			// allocated for this call.
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				// The delegate type picks the double[] overload among the two Transform members of
				// this interface. Invoking this callback later re-enters this same method,
				// observer step included.
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Boolean[]>)this).Transform);
				// The call is reported before the test delegate runs, so the observer sees it even
				// if that delegate then throws.
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Boolean[]>), __callback, input);
			}
			// TransformDoubleArray01 is the bool[] field. It is read on every call, so a
			// reassignment between two calls takes effect on the second one.
			result = TransformDoubleArray01;
			if (result != null)
				return result(input);
			// Reached only when no delegate is assigned. The behavior receives this stub and the
			// member name, in which `2 marks the two generic arguments, and its answer or
			// exception becomes the call's outcome.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean[]>.Transform");
		}
		// Batch form: the whole double[][] goes to TransformDoubleArrayArray01 in one call and the
		// stub never loops over rows. For example, 3 rows of 5 features arrive as one array of
		// length 3.
		global::System.Boolean[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Boolean[]>.Transform(global::System.Double[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Boolean[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Boolean[]>), __callback, input);
			}
			// This reads the ArrayArray01 field rather than the single-sample one, so stubbing
			// only the per-sample delegate leaves this batch call on the behavior fallback.
			result = TransformDoubleArrayArray01;
			if (result != null)
				return result(input);
			// This name string is identical to the one-sample overload's, so a behavior keyed on
			// names cannot tell the two Transform overloads of this interface apart.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean[]>.Transform");
		}
		// One-sample ICovariantTransform<double[], double[]> member served by
		// TransformDoubleArray02. Input is not checked, so a null array reaches the delegate or
		// the behavior as is.
		global::System.Double[] global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Double[]>.Transform(global::System.Double[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Double[]>)this).Transform);
				// Only the input is reported, since this member has a single parameter.
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Double[]>), __callback, input);
			}
			result = TransformDoubleArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double[]>.Transform");
		}
		// Batch double[] to double[] transform via TransformDoubleArrayArray02. If a test sets
		// that field to x => x, the call returns the very jagged array it was given.
		global::System.Double[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Double[]>.Transform(global::System.Double[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Double[]>), __callback, input);
			}
			// Returning the delegate's value directly means no copy is made; the caller receives
			// the same object the delegate returns.
			result = TransformDoubleArrayArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double[]>.Transform");
		}
		// Batch ICovariantTransform<double[], int[]> member fed by TransformDoubleArrayArray, the
		// bare name meaning int[] output.
		global::System.Int32[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Int32[]>.Transform(global::System.Double[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				// The callback is built only while an observer is attached, so unobserved calls
				// allocate nothing for it.
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Int32[]>), __callback, input);
			}
			result = TransformDoubleArrayArray;
			if (result != null)
				return result(input);
			// The behavior is asked for an Int32[][], so whatever it produces must fit that type
			// for this cast-free return.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32[]>.Transform");
		}
		// One-sample ICovariantTransform<double[], int[]> member read from TransformDoubleArray.
		global::System.Int32[] global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Int32[]>.Transform(global::System.Double[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Double[],global::System.Int32[]>), __callback, input);
			}
			// The field has no suffix, which in this stub's naming marks the int[] output.
			result = TransformDoubleArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32[]>.Transform");
		}
		// One-sample ICovariantTransform<int[], bool[]> member; Int32 in field names is the
		// runtime name of int, so TransformInt32Array01 is the field to set.
		global::System.Boolean[] global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Boolean[]>.Transform(global::System.Int32[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Boolean[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Boolean[]>), __callback, input);
			}
			// The 01 suffix selects the bool[] result for int[] input.
			result = TransformInt32Array01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean[]>.Transform");
		}
		// Batch ICovariantTransform<int[], bool[]> member read from TransformInt32ArrayArray01,
		// taking all rows in one delegate call.
		global::System.Boolean[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Boolean[]>.Transform(global::System.Int32[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Boolean[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Boolean[]>), __callback, input);
			}
			result = TransformInt32ArrayArray01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean[]>.Transform");
		}
		// Batch ICovariantTransform<int[], double[]> member fed by TransformInt32ArrayArray02.
		global::System.Double[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Double[]>.Transform(global::System.Int32[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Double[]>), __callback, input);
			}
			// If the delegate returns null, that null goes back to the caller; only an unassigned
			// field triggers the behavior.
			result = TransformInt32ArrayArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double[]>.Transform");
		}
		// One-sample ICovariantTransform<int[], double[]> member fed by TransformInt32Array02.
		global::System.Double[] global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Double[]>.Transform(global::System.Int32[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Double[]>), __callback, input);
			}
			result = TransformInt32Array02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double[]>.Transform");
		}
		// Batch ICovariantTransform<int[], int[]> member served by TransformInt32ArrayArray; the
		// outer array length the delegate returns is not compared with input.Length.
		global::System.Int32[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Int32[]>.Transform(global::System.Int32[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Int32[]>), __callback, input);
			}
			result = TransformInt32ArrayArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32[]>.Transform");
		}
		// One-sample ICovariantTransform<int[], int[]> member. For example, with
		// TransformInt32Array = x => (int[])x.Clone(), input {1, 2} returns a new array {1, 2}.
		global::System.Int32[] global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Int32[]>.Transform(global::System.Int32[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Int32[]>)this).Transform);
				// Reporting uses the ICovariantTransform type, not ITransform, matching the
				// interface that declares this one-argument Transform.
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Int32[],global::System.Int32[]>), __callback, input);
			}
			result = TransformInt32Array;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32[]>.Transform");
		}
		// One-sample ICovariantTransform<float[], bool[]> member read from TransformSingleArray01.
		global::System.Boolean[] global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Boolean[]>.Transform(global::System.Single[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Boolean[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Boolean[]>), __callback, input);
			}
			result = TransformSingleArray01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean[]>.Transform");
		}
		// Batch ICovariantTransform<float[], bool[]> member read from TransformSingleArrayArray01.
		global::System.Boolean[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Boolean[]>.Transform(global::System.Single[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Boolean[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Boolean[]>), __callback, input);
			}
			result = TransformSingleArrayArray01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean[]>.Transform");
		}
		// One-sample ICovariantTransform<float[], double[]> member read from
		// TransformSingleArray02; the float input and double output types are fixed by the
		// delegate signature.
		global::System.Double[] global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Double[]>.Transform(global::System.Single[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Double[]>), __callback, input);
			}
			result = TransformSingleArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double[]>.Transform");
		}
		// Batch ICovariantTransform<float[], double[]> member read from
		// TransformSingleArrayArray02.
		global::System.Double[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Double[]>.Transform(global::System.Single[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Double[]>), __callback, input);
			}
			result = TransformSingleArrayArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double[]>.Transform");
		}
		// Batch ICovariantTransform<float[], int[]> member read from TransformSingleArrayArray.
		global::System.Int32[][] global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Int32[]>.Transform(global::System.Single[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Int32[]>), __callback, input);
			}
			// Setting TransformSingleArray, the one-sample field, has no effect here; only this
			// batch field is consulted.
			result = TransformSingleArrayArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32[]>.Transform");
		}
		// One-sample ICovariantTransform<float[], int[]> member read from TransformSingleArray,
		// the last of the covariant Transform members.
		global::System.Int32[] global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Int32[]>.Transform(global::System.Single[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[]>(((global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<global::System.Single[],global::System.Int32[]>), __callback, input);
			}
			result = TransformSingleArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32[]>.Transform");
		}
		
		// One-sample Decide with a result buffer, declared by IMultilabelClassifier<double[],
		// bool[]>. The stub neither allocates nor fills result; it forwards both arrays to
		// DecideDoubleArrayBooleanArray and returns whatever comes back.
		global::System.Boolean[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Boolean[]>.Decide(global::System.Double[] input, global::System.Boolean[] result)
		{
			// The local is named resultResult because the parameter already uses the name result,
			// and C# forbids a local with the same name in that scope.
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[],global::System.Boolean[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[],global::System.Boolean[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Boolean[]>)this).Decide);
				// Both arguments are reported in parameter order, so an observer sees the buffer
				// it was handed as well as the input.
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = DecideDoubleArrayBooleanArray;
			// For example, the delegate (x, r) => { r[0] = true; return r; } called with a new
			// bool[2] returns that same array, now {true, false}.
			if (resultResult != null)
				return resultResult(input, result);
			// The behavior is given only this stub and the member name, not the buffer, so nothing
			// on this path writes into result.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}
		// One-sample IMultilabelClassifier<double[], double[]> Decide with a buffer, read from
		// DecideDoubleArrayDoubleArray. The returned array may or may not be the buffer, depending
		// on the delegate.
		global::System.Double[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Double[]>.Decide(global::System.Double[] input, global::System.Double[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[],global::System.Double[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[],global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Double[]>), __callback, input, result);
			}
			// This field is separate from DecideDoubleArray02, the buffer-less one-sample field,
			// so each of the two forms needs its own delegate.
			resultResult = DecideDoubleArrayDoubleArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Double[]>.Decide");
		}
		// One-sample IMultilabelClassifier<double[], int[]> Decide with an int[] buffer, served by
		// DecideDoubleArrayInt32Array.
		global::System.Int32[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Int32[]>.Decide(global::System.Double[] input, global::System.Int32[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[],global::System.Int32[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[],global::System.Int32[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Double[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = DecideDoubleArrayInt32Array;
			if (resultResult != null)
				return resultResult(input, result);
			// The fallback name string names the multilabel interface, which is where this
			// two-argument Decide is declared.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Int32[]>.Decide");
		}
		// One-sample IMultilabelClassifier<int[], bool[]> Decide with a buffer, read from
		// DecideInt32ArrayBooleanArray; neither array is checked for null or length.
		global::System.Boolean[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Boolean[]>.Decide(global::System.Int32[] input, global::System.Boolean[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[],global::System.Boolean[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[],global::System.Boolean[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = DecideInt32ArrayBooleanArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}
		// One-sample IMultilabelClassifier<int[], double[]> Decide with a buffer, read from
		// DecideInt32ArrayDoubleArray.
		global::System.Double[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Double[]>.Decide(global::System.Int32[] input, global::System.Double[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[],global::System.Double[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[],global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = DecideInt32ArrayDoubleArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Double[]>.Decide");
		}
		// One-sample IMultilabelClassifier<int[], int[]> Decide with a buffer, read from
		// DecideInt32ArrayInt32Array. Input and buffer share a type, so a delegate must keep the
		// argument order straight: input comes first.
		global::System.Int32[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Int32[]>.Decide(global::System.Int32[] input, global::System.Int32[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[],global::System.Int32[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[],global::System.Int32[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Int32[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = DecideInt32ArrayInt32Array;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}
		// One-sample IMultilabelClassifier<float[], bool[]> Decide with a buffer, read from
		// DecideSingleArrayBooleanArray.
		global::System.Boolean[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Boolean[]>.Decide(global::System.Single[] input, global::System.Boolean[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[],global::System.Boolean[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[],global::System.Boolean[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = DecideSingleArrayBooleanArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}
		// One-sample IMultilabelClassifier<float[], double[]> Decide with a buffer, read from
		// DecideSingleArrayDoubleArray.
		global::System.Double[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Double[]>.Decide(global::System.Single[] input, global::System.Double[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[],global::System.Double[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[],global::System.Double[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = DecideSingleArrayDoubleArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Double[]>.Decide");
		}
		// One-sample IMultilabelClassifier<float[], int[]> Decide with a buffer, read from
		// DecideSingleArrayInt32Array, the last of the multilabel buffer forms.
		global::System.Int32[] global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Int32[]>.Decide(global::System.Single[] input, global::System.Int32[] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[],global::System.Int32[]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[],global::System.Int32[]>(((global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<global::System.Single[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = DecideSingleArrayInt32Array;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Int32[]>.Decide");
		}
		// Batch ITransform<double[], bool[]> Transform with a buffer. Both jagged arrays go to
		// TransformDoubleArrayArrayBooleanArrayArray, and its return value is passed back even if
		// it is a different array from result.
		global::System.Boolean[][] global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Boolean[]>.Transform(global::System.Double[][] input, global::System.Boolean[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][],global::System.Boolean[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Boolean[]>)this).Transform);
				// Input and buffer are both reported under ITransform, the interface that declares
				// the two-argument Transform.
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = TransformDoubleArrayArrayBooleanArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			// No buffer reaches the behavior here either, so with no delegate the caller's result
			// array is left exactly as supplied.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Boolean[]>.Transform");
		}
		// Batch ITransform<double[], double[]> Transform with a buffer, served by
		// TransformDoubleArrayArrayDoubleArrayArray. For example, a delegate (x, r) => r returns
		// the caller's buffer untouched.
		global::System.Double[][] global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Double[]>.Transform(global::System.Double[][] input, global::System.Double[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][],global::System.Double[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = TransformDoubleArrayArrayDoubleArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Double[]>.Transform");
		}
		// Batch ITransform<double[], int[]> Transform with a buffer, read from
		// TransformDoubleArrayArrayInt32ArrayArray.
		global::System.Int32[][] global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Int32[]>.Transform(global::System.Double[][] input, global::System.Int32[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][],global::System.Int32[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Double[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = TransformDoubleArrayArrayInt32ArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Int32[]>.Transform");
		}
		// Batch ITransform<int[], bool[]> Transform with a buffer, read from
		// TransformInt32ArrayArrayBooleanArrayArray.
		global::System.Boolean[][] global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Boolean[]>.Transform(global::System.Int32[][] input, global::System.Boolean[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][],global::System.Boolean[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Boolean[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = TransformInt32ArrayArrayBooleanArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Boolean[]>.Transform");
		}
		// Batch ITransform<int[], double[]> Transform with a buffer, read from
		// TransformInt32ArrayArrayDoubleArrayArray.
		global::System.Double[][] global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Double[]>.Transform(global::System.Int32[][] input, global::System.Double[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][],global::System.Double[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = TransformInt32ArrayArrayDoubleArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Double[]>.Transform");
		}
		// Batch ITransform<int[], int[]> Transform with a buffer, read from
		// TransformInt32ArrayArrayInt32ArrayArray; the row counts of input and buffer are never
		// compared.
		global::System.Int32[][] global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Int32[]>.Transform(global::System.Int32[][] input, global::System.Int32[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][],global::System.Int32[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Int32[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = TransformInt32ArrayArrayInt32ArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Int32[]>.Transform");
		}
		// Batch ITransform<float[], bool[]> Transform with a buffer, read from
		// TransformSingleArrayArrayBooleanArrayArray.
		global::System.Boolean[][] global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Boolean[]>.Transform(global::System.Single[][] input, global::System.Boolean[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][],global::System.Boolean[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Boolean[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = TransformSingleArrayArrayBooleanArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Boolean[]>.Transform");
		}
		// Batch ITransform<float[], double[]> Transform with a buffer, read from
		// TransformSingleArrayArrayDoubleArrayArray.
		global::System.Double[][] global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Double[]>.Transform(global::System.Single[][] input, global::System.Double[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][],global::System.Double[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Double[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = TransformSingleArrayArrayDoubleArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Double[]>.Transform");
		}
		// Batch ITransform<float[], int[]> Transform with a buffer, read from
		// TransformSingleArrayArrayInt32ArrayArray.
		global::System.Int32[][] global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Int32[]>.Transform(global::System.Single[][] input, global::System.Int32[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][],global::System.Int32[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Int32[]>)this).Transform);
				observer.Enter(typeof(global::Accord.MachineLearning.ITransform<global::System.Single[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = TransformSingleArrayArrayInt32ArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Int32[]>.Transform");
		}
		// Batch IClassifier<double[], bool[]> Decide with a buffer, read from
		// DecideDoubleArrayArrayBooleanArrayArray. It is distinct from the Transform field with
		// the same signature, so a test stubbing both must set both.
		global::System.Boolean[][] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>.Decide(global::System.Double[][] input, global::System.Boolean[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][],global::System.Boolean[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>)this).Decide);
				// Reported under IClassifier, not ITransform, even though the parameter shapes
				// match the buffered Transform above.
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = DecideDoubleArrayArrayBooleanArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			// The name string ends in Decide and names IClassifier, which distinguishes this
			// fallback from the buffered Transform's.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}
		// Batch IClassifier<double[], double[]> Decide with a buffer, served by
		// DecideDoubleArrayArrayDoubleArrayArray.
		global::System.Double[][] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>.Decide(global::System.Double[][] input, global::System.Double[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][],global::System.Double[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = DecideDoubleArrayArrayDoubleArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
		}
		// Batch IClassifier<double[], int[]> Decide with a buffer, read from
		// DecideDoubleArrayArrayInt32ArrayArray. For example, a delegate (x, r) => r given a
		// buffer of 4 int[] rows returns those same 4 rows.
		global::System.Int32[][] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>.Decide(global::System.Double[][] input, global::System.Int32[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][],global::System.Int32[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = DecideDoubleArrayArrayInt32ArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
		}
		// Batch IClassifier<int[], bool[]> Decide with a buffer, read from
		// DecideInt32ArrayArrayBooleanArrayArray.
		global::System.Boolean[][] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>.Decide(global::System.Int32[][] input, global::System.Boolean[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][],global::System.Boolean[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = DecideInt32ArrayArrayBooleanArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}
		// Batch IClassifier<int[], double[]> Decide with a buffer, read from
		// DecideInt32ArrayArrayDoubleArrayArray.
		global::System.Double[][] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>.Decide(global::System.Int32[][] input, global::System.Double[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][],global::System.Double[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = DecideInt32ArrayArrayDoubleArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
		}
		// Batch IClassifier<int[], int[]> Decide with a buffer, read from
		// DecideInt32ArrayArrayInt32ArrayArray.
		global::System.Int32[][] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>.Decide(global::System.Int32[][] input, global::System.Int32[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][],global::System.Int32[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = DecideInt32ArrayArrayInt32ArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}
		// Batch IClassifier<float[], bool[]> Decide with a buffer, read from
		// DecideSingleArrayArrayBooleanArrayArray.
		global::System.Boolean[][] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>.Decide(global::System.Single[][] input, global::System.Boolean[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][],global::System.Boolean[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>), __callback, input, result);
			}
			resultResult = DecideSingleArrayArrayBooleanArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}
		// Batch IClassifier<float[], double[]> Decide with a buffer, read from
		// DecideSingleArrayArrayDoubleArrayArray.
		global::System.Double[][] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>.Decide(global::System.Single[][] input, global::System.Double[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][],global::System.Double[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>), __callback, input, result);
			}
			resultResult = DecideSingleArrayArrayDoubleArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
		}
		// Batch IClassifier<float[], int[]> Decide with a buffer, read from
		// DecideSingleArrayArrayInt32ArrayArray, the last of the buffered batch forms.
		global::System.Int32[][] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>.Decide(global::System.Single[][] input, global::System.Int32[][] result)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][],global::System.Int32[][]> resultResult;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>), __callback, input, result);
			}
			resultResult = DecideSingleArrayArrayInt32ArrayArray;
			if (resultResult != null)
				return resultResult(input, result);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
		}
		// Batch IClassifier<double[], bool[]> Decide without a buffer, read from
		// DecideDoubleArrayArray01. The delegate must create the result itself, since none is
		// passed in.
		global::System.Boolean[][] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>.Decide(global::System.Double[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				// The delegate type with one jagged parameter picks this overload over the
				// buffered Decide of the same interface.
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>), __callback, input);
			}
			result = DecideDoubleArrayArray01;
			if (result != null)
				return result(input);
			// The one- and two-argument batch Decide members of this interface pass the same name
			// string to the behavior.
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}
		// Batch IClassifier<double[], double[]> Decide without a buffer, read from
		// DecideDoubleArrayArray02.
		global::System.Double[][] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>.Decide(global::System.Double[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Double[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>), __callback, input);
			}
			result = DecideDoubleArrayArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
		}
		// Batch IClassifier<double[], int[]> Decide without a buffer, read from
		// DecideDoubleArrayArray. For example, a delegate x => new int[x.Length][] returns one
		// null row per input row.
		global::System.Int32[][] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>.Decide(global::System.Double[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[][],global::System.Int32[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>), __callback, input);
			}
			result = DecideDoubleArrayArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
		}
		// Batch IClassifier<int[], bool[]> Decide without a buffer, read from
		// DecideInt32ArrayArray01.
		global::System.Boolean[][] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>.Decide(global::System.Int32[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>), __callback, input);
			}
			result = DecideInt32ArrayArray01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}
		// Batch IClassifier<int[], double[]> Decide without a buffer, read from
		// DecideInt32ArrayArray02.
		global::System.Double[][] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>.Decide(global::System.Int32[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Double[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>), __callback, input);
			}
			result = DecideInt32ArrayArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
		}
		// Batch IClassifier<int[], int[]> Decide without a buffer, read from
		// DecideInt32ArrayArray; an empty input array is forwarded like any other.
		global::System.Int32[][] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>.Decide(global::System.Int32[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[][],global::System.Int32[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>), __callback, input);
			}
			result = DecideInt32ArrayArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}
		// Batch IClassifier<float[], bool[]> Decide without a buffer, read from
		// DecideSingleArrayArray01.
		global::System.Boolean[][] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>.Decide(global::System.Single[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Boolean[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>), __callback, input);
			}
			result = DecideSingleArrayArray01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}
		// Batch IClassifier<float[], double[]> Decide without a buffer, read from
		// DecideSingleArrayArray02.
		global::System.Double[][] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>.Decide(global::System.Single[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Double[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>), __callback, input);
			}
			result = DecideSingleArrayArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
		}
		// Batch IClassifier<float[], int[]> Decide without a buffer, read from
		// DecideSingleArrayArray.
		global::System.Int32[][] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>.Decide(global::System.Single[][] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[][],global::System.Int32[][]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>), __callback, input);
			}
			result = DecideSingleArrayArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
		}
		// One-sample IClassifier<double[], bool[]> Decide without a buffer, read from
		// DecideDoubleArray01. Its buffered counterpart lives on IMultilabelClassifier and uses a
		// different field.
		global::System.Boolean[] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>.Decide(global::System.Double[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Boolean[]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>)this).Decide);
				// Reported under IClassifier, while the buffered one-sample Decide reports under
				// IMultilabelClassifier.
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Boolean[]>), __callback, input);
			}
			result = DecideDoubleArray01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
		}
		// One-sample IClassifier<double[], double[]> Decide without a buffer, read from
		// DecideDoubleArray02.
		global::System.Double[] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>.Decide(global::System.Double[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Double[]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Double[]>), __callback, input);
			}
			result = DecideDoubleArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
		}
		// One-sample IClassifier<double[], int[]> Decide without a buffer, read from
		// DecideDoubleArray. For example, a delegate x => new[] { 1 } makes every sample decide to
		// the single label array {1}.
		global::System.Int32[] global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>.Decide(global::System.Double[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Double[],global::System.Int32[]>(((global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Double[],global::System.Int32[]>), __callback, input);
			}
			result = DecideDoubleArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
		}
		// One-sample IClassifier<int[], bool[]> Decide without a buffer, read from
		// DecideInt32Array01.
		global::System.Boolean[] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>.Decide(global::System.Int32[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Boolean[]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Boolean[]>), __callback, input);
			}
			result = DecideInt32Array01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
		}
		// One-sample IClassifier<int[], double[]> Decide without a buffer, read from
		// DecideInt32Array02.
		global::System.Double[] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>.Decide(global::System.Int32[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Double[]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Double[]>), __callback, input);
			}
			result = DecideInt32Array02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
		}
		// One-sample IClassifier<int[], int[]> Decide without a buffer, read from
		// DecideInt32Array.
		global::System.Int32[] global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>.Decide(global::System.Int32[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Int32[],global::System.Int32[]>(((global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Int32[],global::System.Int32[]>), __callback, input);
			}
			result = DecideInt32Array;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
		}
		// One-sample IClassifier<float[], bool[]> Decide without a buffer, read from
		// DecideSingleArray01.
		global::System.Boolean[] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>.Decide(global::System.Single[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Boolean[]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Boolean[]>), __callback, input);
			}
			result = DecideSingleArray01;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Boolean[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
		}
		// One-sample IClassifier<float[], double[]> Decide without a buffer, read from
		// DecideSingleArray02.
		global::System.Double[] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>.Decide(global::System.Single[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Double[]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Double[]>), __callback, input);
			}
			result = DecideSingleArray02;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
		}
		// One-sample IClassifier<float[], int[]> Decide without a buffer, read from
		// DecideSingleArray, the last of the Decide members.
		global::System.Int32[] global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>.Decide(global::System.Single[] input)
		{
			global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[]> result;
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
			if (observer != null)
			{
				var __callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Single[],global::System.Int32[]>(((global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>)this).Decide);
				observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<global::System.Single[],global::System.Int32[]>), __callback, input);
			}
			result = DecideSingleArray;
			if (result != null)
				return result(input);
			return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, global::System.Int32[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
		}
		
		// Attaches a backing field to the stub property NumberOfClasses
		public void AttachBackingFieldToNumberOfClasses()
		{
			// The behavior is fetched once because the condition below may consult it.
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
			// Left unassigned, since TryGetValue fills it as an out argument; it is only used when
			// that call returns true.
			int value;
			// Both delegates must be null, so a test that set either one keeps its choice. The &&
			// stops before TryGetValue once a delegate exists, so later property calls skip the
			// behavior query entirely.
			if (NumberOfClassesSetInt32 == null && NumberOfClassesGet == null && behavior.TryGetValue<int>(this, out value))
			{
				// The holder starts from the value the behavior supplied rather than from zero.
				var holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
				// Getter and setter come from the same holder and so work on one stored value. For
				// example, seeded with 0, a set of 4 is followed by a get that returns 4.
				NumberOfClassesGet = holder.GetGetter();
				// Once this pair is assigned, the condition above is false on every later call, so
				// the holder is attached at most once unless a test clears both fields.
				NumberOfClassesSetInt32 = holder.GetSetter();
			}
		}
		/// <summary>Gets or sets the stub of the NumberOfClasses property</summary>
		int global::Accord.MachineLearning.IClassifier.NumberOfClasses
		{
			get
			{
				// Runs on every get, so the holder can appear on first access without the test
				// calling the attach method itself; the method is public, so a test may still call
				// it up front.
				AttachBackingFieldToNumberOfClasses();
				var observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
				if (observer != null)
				{
					// true asks BindProperty for the getter of NumberOfClasses on IClassifier, and
					// the result is cast to the matching Func<int>.
					var callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
					// A getter has no arguments, so only the interface type and callback are
					// reported.
					observer.Enter(typeof(global::Accord.MachineLearning.IClassifier), callback);
				}
				// Read after the attach step, so a holder attached during this very call already
				// answers it.
				var callback_fake = NumberOfClassesGet;
				if (callback_fake != null)
					return callback_fake.Invoke();
				// The fallback name uses the accessor form get_NumberOfClasses, distinct from the
				// setter's name.
				return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
			}
			set
			{
				// Attaching before a set matters: without a holder, the set falls through to
				// VoidResult and the value is not stored anywhere by this stub.
				AttachBackingFieldToNumberOfClasses();
				var observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
				if (observer != null)
				{
					// false selects the setter binding, typed as Action<int>.
					var callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
					// The incoming value is reported as the single argument of the setter.
					observer.Enter(typeof(global::Accord.MachineLearning.IClassifier), callback, value);
				}
				var callback_fake = NumberOfClassesSetInt32;
				if (callback_fake != null)
				{
					// After the delegate runs, the return skips VoidResult, so the behavior is
					// never consulted for a handled set.
					callback_fake.Invoke(value);
					return;
				}
				((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
			}
		}
		// Attaches a backing field to the stub property NumberOfInputs
		public void AttachBackingFieldToNumberOfInputs()
		{
			// Same attach logic as for NumberOfClasses, but with its own delegate pair and holder.
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
			int value;
			// Only the NumberOfInputs pair is checked, so stubbing NumberOfClasses does not
			// prevent a holder here.
			if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && behavior.TryGetValue<int>(this, out value))
			{
				// The holder is seeded from whatever the behavior returned for this stub.
				var holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
				// The getter and setter of one holder share the stored value, so the value read
				// back is the last one written.
				NumberOfInputsGet = holder.GetGetter();
				// With both fields now set, later calls leave the holder in place.
				NumberOfInputsSetInt32 = holder.GetSetter();
			}
		}
		/// <summary>Gets or sets the stub of the NumberOfInputs property</summary>
		int global::Accord.MachineLearning.ITransform.NumberOfInputs
		{
			get
			{
				// Called before the observer step, so even an observed get may attach a holder
				// first.
				AttachBackingFieldToNumberOfInputs();
				var observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
				if (observer != null)
				{
					// Binds the NumberOfInputs getter on ITransform for the observer's callback.
					var callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
					observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback);
				}
				// Whether a holder was attached or a test delegate was set, this single field is
				// what answers the get.
				var callback_fake = NumberOfInputsGet;
				if (callback_fake != null)
					return callback_fake.Invoke();
				// Reached only when neither a test delegate nor a holder exists, for example when
				// TryGetValue returned false.
				return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
			}
			set
			{
				// The attach step also runs on a set, so writing before any read still lands in a
				// holder when one can be created.
				AttachBackingFieldToNumberOfInputs();
				var observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
				if (observer != null)
				{
					// Binds the NumberOfInputs setter on ITransform for the observer.
					var callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
					observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback, value);
				}
				// A test-assigned setter here wins over any holder, since the attach step bails
				// out when this field is non-null.
				var callback_fake = NumberOfInputsSetInt32;
				if (callback_fake != null)
				{
					// The value goes only to the delegate; the stub keeps no copy of its own.
					callback_fake.Invoke(value);
					return;
				}
				((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
			}
		}
		// Attaches a backing field to the stub property NumberOfOutputs
		public void AttachBackingFieldToNumberOfOutputs()
		{
			// Same attach logic again, dedicated to NumberOfOutputs.
			global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
			int value;
			// As with the other properties, a single test-assigned accessor is enough to skip
			// attaching.
			if (NumberOfOutputsSetInt32 == null && NumberOfOutputsGet == null && behavior.TryGetValue<int>(this, out value))
			{
				// A separate holder, so values written to NumberOfInputs never appear in
				// NumberOfOutputs.
				var holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
				// The getter and setter share this holder's value, so a set of 2 followed by a get
				// returns 2.
				NumberOfOutputsGet = holder.GetGetter();
				// Completing the pair makes the condition false on every later access.
				NumberOfOutputsSetInt32 = holder.GetSetter();
			}
		}
		/// <summary>Gets or sets the stub of the NumberOfOutputs property</summary>
		int global::Accord.MachineLearning.ITransform.NumberOfOutputs
		{
			get
			{
				// Runs first on each get for the same reason as in the other two getters.
				AttachBackingFieldToNumberOfOutputs();
				var observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
				if (observer != null)
				{
					// Binds the NumberOfOutputs getter, again on ITransform.
					var callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
					observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback);
				}
				// Read after attaching, so the first get can already be served by a new holder.
				var callback_fake = NumberOfOutputsGet;
				if (callback_fake != null)
					return callback_fake.Invoke();
				// The fallback asks the behavior for an int under the get_NumberOfOutputs name.
				return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
			}
			set
			{
				// Runs first on each set, as in the other setters.
				AttachBackingFieldToNumberOfOutputs();
				var observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
				if (observer != null)
				{
					// Binds the NumberOfOutputs setter for the observer.
					var callback = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
					observer.Enter(typeof(global::Accord.MachineLearning.ITransform), callback, value);
				}
				// Copied to a local before the check, as in every other member.
				var callback_fake = NumberOfOutputsSetInt32;
				if (callback_fake != null)
				{
					// After this call the method returns, so VoidResult is reached only when no
					// setter exists.
					callback_fake.Invoke(value);
					return;
				}
				((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.MachineLearning.Fakes.StubIMultilabelClassifier>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
			}
		}
	}
}
