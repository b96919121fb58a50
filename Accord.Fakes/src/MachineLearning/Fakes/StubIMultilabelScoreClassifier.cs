/*
 * Implements IMultilabelScoreClassifier<TInput> and every interface it inherits as a test double
 * whose results come from public delegate fields that a test assigns. Each explicit interface
 * member first reports the call to the instance observer when one is attached. It then runs the
 * matching delegate field if that field is non-null, and otherwise asks the instance behavior for
 * a result. The three count properties also try, on each get or set, to bind to a shared value
 * holder so they act like stored fields. The generic ToMulticlass<T> keeps its delegates in a map
 * keyed by delegate type, filled through ToMulticlassOf1<T>.
 */
namespace Accord.MachineLearning.Fakes {
    using Accord.MachineLearning;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMultilabelScoreClassifier`1 </summary>
    [SuppressMessage("Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames", Justification="Auto-generated code.")]
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification="Auto-generated code.")]
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification="Auto-generated code.")]
    [StubClass(typeof(IMultilabelScoreClassifier<>))]
    [DebuggerDisplay("Stub of IMultilabelScoreClassifier`1")]
    [DebuggerNonUserCode]
    public class StubIMultilabelScoreClassifier<TInput> : StubBase<IMultilabelScoreClassifier<TInput>> , IMultilabelScoreClassifier<TInput> {
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Score(TInput[] input, Int32 classIndex)</summary>
        public FakesDelegates.Func<TInput[], Int32, Double[]> ScoreT0ArrayInt32;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Score(TInput[] input, Int32[] classIndex)</summary>
        public FakesDelegates.Func<TInput[], Int32[], Double[]> ScoreT0ArrayInt32Array;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Score(TInput[] input, Int32[] classIndex, Double[] result)</summary>
        public FakesDelegates.Func<TInput[], Int32[], Double[], Double[]> ScoreT0ArrayInt32ArrayDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Score(TInput[] input, Int32 classIndex, Double[] result)</summary>
        public FakesDelegates.Func<TInput[], Int32, Double[], Double[]> ScoreT0ArrayInt32DoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Score(TInput input, Int32 classIndex)</summary>
        public FakesDelegates.Func<TInput, Int32, Double> ScoreT0Int32;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Scores(TInput input)</summary>
        public FakesDelegates.Func<TInput, Double[]> ScoresT0;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Scores(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Double[][]> ScoresT0Array;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.ToMulticlass()</summary>
        public FakesDelegates.Func<IMulticlassScoreClassifier<TInput>> ToMulticlass;
        
        /// <summary>
        /// Holds the delegates registered through ToMulticlassOf1&lt;T&gt;. ToMulticlass&lt;T&gt;
        /// looks up the entry whose type is Func&lt;IMulticlassScoreClassifier&lt;TInput,
        /// T&gt;&gt;. So after stubbing T = int, a call with T = string still falls through to the
        /// instance behavior.
        /// </summary>
        private StubDelegateMap ___toMulticlassOf1s;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Scores(TInput[] input, Double[][] result)</summary>
        public FakesDelegates.Func<TInput[], Double[][], Double[][]> ScoresT0ArrayDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier.Scores(TInput input, Double[] result)</summary>
        public FakesDelegates.Func<TInput, Double[], Double[]> ScoresT0DoubleArray;
        
        /// <summary>Sets the stub of IClassifier.get_NumberOfClasses()</summary>
        public FakesDelegates.Func<Int32> NumberOfClassesGet;
        
        /// <summary>Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)</summary>
        public FakesDelegates.Action<Int32> NumberOfClassesSetInt32;
        
        /// <summary>Sets the stub of ITransform.get_NumberOfInputs()</summary>
        public FakesDelegates.Func<Int32> NumberOfInputsGet;
        
        /// <summary>Sets the stub of ITransform.set_NumberOfInputs(Int32 value)</summary>
        public FakesDelegates.Action<Int32> NumberOfInputsSetInt32;
        
        /// <summary>Sets the stub of ITransform.get_NumberOfOutputs()</summary>
        public FakesDelegates.Func<Int32> NumberOfOutputsGet;
        
        /// <summary>Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)</summary>
        public FakesDelegates.Action<Int32> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Leaves every delegate field null. Until a test assigns one, each member falls back to
        /// the instance behavior. The three count properties are the exception: they first try to
        /// attach a backing holder if the behavior can supply an int for them.
        /// </summary>
        public StubIMultilabelScoreClassifier() {
        }
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Boolean[][] decision)</summary>
        public FakesDelegates.RefFunc<TInput[], Boolean[][], Double[][]> ScoresT0ArrayBooleanArrayArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Boolean[][] decision, Double[][] result)</summary>
        public AccordDelegates.Ref1Func4<TInput[], Boolean[][], Double[][], Double[][]> ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Double[][] decision)</summary>
        public FakesDelegates.RefFunc<TInput[], Double[][], Double[][]> ScoresT0ArrayDoubleArrayArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Double[][] decision, Double[][] result)</summary>
        public AccordDelegates.Ref1Func4<TInput[], Double[][], Double[][], Double[][]> ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Double[] decision)</summary>
        public FakesDelegates.RefFunc<TInput[], Double[], Double[][]> ScoresT0ArrayDoubleArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Double[] decision, Double[][] result)</summary>
        public AccordDelegates.Ref1Func4<TInput[], Double[], Double[][], Double[][]> ScoresT0ArrayDoubleArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Int32[][] decision)</summary>
        public FakesDelegates.RefFunc<TInput[], Int32[][], Double[][]> ScoresT0ArrayInt32ArrayArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Int32[][] decision, Double[][] result)</summary>
        public AccordDelegates.Ref1Func4<TInput[], Int32[][], Double[][], Double[][]> ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Int32[] decision)</summary>
        public FakesDelegates.RefFunc<TInput[], Int32[], Double[][]> ScoresT0ArrayInt32ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput[] input, Int32[] decision, Double[][] result)</summary>
        public AccordDelegates.Ref1Func4<TInput[], Int32[], Double[][], Double[][]> ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Boolean[] decision)</summary>
        public FakesDelegates.RefFunc<TInput, Boolean[], Double[]> ScoresT0BooleanArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Boolean[] decision, Double[] result)</summary>
        public AccordDelegates.Ref1Func4<TInput, Boolean[], Double[], Double[]> ScoresT0BooleanArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Double[] decision)</summary>
        public FakesDelegates.RefFunc<TInput, Double[], Double[]> ScoresT0DoubleArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Double[] decision, Double[] result)</summary>
        public AccordDelegates.Ref1Func4<TInput, Double[], Double[], Double[]> ScoresT0DoubleArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Double decision)</summary>
        public FakesDelegates.OutFunc<TInput, Double, Double[]> ScoresT0DoubleOut;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Double decision, Double[] result)</summary>
        public AccordDelegates.Out1Func4<TInput, Double, Double[], Double[]> ScoresT0DoubleOutDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Int32[] decision)</summary>
        public FakesDelegates.RefFunc<TInput, Int32[], Double[]> ScoresT0Int32ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Int32[] decision, Double[] result)</summary>
        public AccordDelegates.Ref1Func4<TInput, Int32[], Double[], Double[]> ScoresT0Int32ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Int32 decision)</summary>
        public FakesDelegates.OutFunc<TInput, Int32, Double[]> ScoresT0Int32Out;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifier`1.Scores(TInput input, Int32 decision, Double[] result)</summary>
        public AccordDelegates.Out1Func4<TInput, Int32, Double[], Double[]> ScoresT0Int32OutDoubleArray;
        
        /// <summary>
        /// Scores a batch against one class index, dispatched to ScoreT0ArrayInt32. The observer
        /// gets the call before the delegate runs, so a recording observer logs the call even if
        /// the delegate then throws. All four Score overloads pass the same member string to the
        /// fallback, so the behavior cannot tell them apart by that name alone.
        /// </summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int classIndex) {
            // InstanceObserver is read once into a local. When it is null, the recording step is
            // skipped and only the delegate-or-fallback dispatch remains.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                // The cast reaches the explicit implementation. The method group then converts to
                // the overload whose parameters match Func<TInput[], int, double[]>, so the
                // observer receives a handle to this exact Score overload and not another one.
                FakesDelegates.Func<TInput[], int, double[]> _delegate = new FakesDelegates.Func<TInput[], int, double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                // The interface type, the bound delegate and the raw arguments are what the
                // observer records. The arguments are passed as they arrived, before any stub code
                // could change them.
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input, classIndex);
            }
            // The field is copied into a local before the null test, so the delegate that was
            // tested is the one invoked. This holds even if the field is reassigned or cleared
            // between the test and the call.
            FakesDelegates.Func<TInput[], Int32, Double[]> func = ScoreT0ArrayInt32;
            if ((func != null)) {
                // Whatever the test's delegate returns goes straight back to the caller, including
                // null. The instance behavior is not consulted on this path.
                return func(input, classIndex);
            }
            // Reached only when ScoreT0ArrayInt32 is null. The configured instance behavior
            // decides the outcome for result type double[] and this member string.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>
        /// Batch scoring against an array of class indices, dispatched to ScoreT0ArrayInt32Array.
        /// Example: setting ScoreT0ArrayInt32Array = (x, c) =&gt; new double[x.Length] returns a
        /// zeroed array sized to the batch. ScoreT0ArrayInt32 stays untouched because it is wired
        /// only to the single-index overload.
        /// </summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int[] classIndex) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[], double[]> _delegate = new FakesDelegates.Func<TInput[], int[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input, classIndex);
            }
            // This reads a different field from the int-index overload above. Assigning one of the
            // two fields never changes how the other overload answers.
            FakesDelegates.Func<TInput[], Int32[], Double[]> func = ScoreT0ArrayInt32Array;
            if ((func != null)) {
                return func(input, classIndex);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>
        /// Variant with a caller-supplied result array. result is forwarded untouched to
        /// ScoreT0ArrayInt32ArrayDoubleArray, and that delegate's return value is handed back.
        /// Nothing here fills, sizes or checks result, so a delegate meant to mimic in-place
        /// filling must write into result and return it itself.
        /// </summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int[] classIndex, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[], double[], double[]> _delegate = new FakesDelegates.Func<TInput[], int[], double[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input, classIndex, result);
            }
            // The field's parameter order (TInput[], Int32[], Double[]) matches (input,
            // classIndex, result). A lambda written for the single-index form will not compile
            // when assigned here.
            FakesDelegates.Func<TInput[], Int32[], Double[], Double[]> func = ScoreT0ArrayInt32ArrayDoubleArray;
            if ((func != null)) {
                return func(input, classIndex, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>
        /// In-place form for a single class index, backed by ScoreT0ArrayInt32DoubleArray. As with
        /// the array-index variant, result reaches the delegate as given; a null result arrives as
        /// null.
        /// </summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, int classIndex, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int, double[], double[]> _delegate = new FakesDelegates.Func<TInput[], int, double[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input, classIndex, result);
            }
            // Because int and int[] differ in the delegate types, the compiler rejects a lambda
            // assigned to the wrong one of the two in-place Score fields.
            FakesDelegates.Func<TInput[], Int32, Double[], Double[]> func = ScoreT0ArrayInt32DoubleArray;
            if ((func != null)) {
                return func(input, classIndex, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>
        /// Single-sample, single-class score returning a scalar. The fallback asks the instance
        /// behavior for a double instead of an array. So the behavior is queried with a different
        /// result type from the other Score overloads, even though the member string is the same.
        /// </summary>
        double IMultilabelScoreClassifier<TInput>.Score(TInput input, int classIndex) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, int, double> _delegate = new FakesDelegates.Func<TInput, int, double>(((IMultilabelScoreClassifier<TInput>)(this)).Score);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input, classIndex);
            }
            FakesDelegates.Func<TInput, Int32, Double> func = ScoreT0Int32;
            if ((func != null)) {
                return func(input, classIndex);
            }
            // The generic argument double picks the value type the behavior must produce. Here
            // that is a scalar, where the batch overloads ask for double[].
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>
        /// Batch form returning one score vector per input as a jagged double[][], backed by
        /// ScoresT0Array. The in-place batch form is a separate overload backed by
        /// ScoresT0ArrayDoubleArrayArray, and neither falls back to the other.
        /// </summary>
        double[][] IMultilabelScoreClassifier<TInput>.Scores(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[][]> _delegate = new FakesDelegates.Func<TInput[], double[][]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Double[][]> func = ScoresT0Array;
            if ((func != null)) {
                return func(input);
            }
            // The Scores overloads share this one member string across the batch and single-input
            // forms. Only the requested result type differs between them in what the behavior
            // receives.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>
        /// Passes the caller's result matrix to ScoresT0ArrayDoubleArrayArray and returns what that
        /// delegate returns. If the delegate builds a new matrix instead of writing into result, a
        /// caller that reads result afterwards sees it unchanged.
        /// </summary>
        double[][] IMultilabelScoreClassifier<TInput>.Scores(TInput[] input, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[][], double[][]> _delegate = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Double[][], Double[][]> func = ScoresT0ArrayDoubleArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>
        /// Single-input score vector via ScoresT0. Code that calls both the single and the batch
        /// form needs both ScoresT0 and ScoresT0Array assigned, since each is dispatched on its
        /// own.
        /// </summary>
        double[] IMultilabelScoreClassifier<TInput>.Scores(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double[]> _delegate = new FakesDelegates.Func<TInput, double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Double[]> func = ScoresT0;
            if ((func != null)) {
                return func(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>
        /// In-place single-input form. result is forwarded untouched to ScoresT0DoubleArray, and
        /// nothing here allocates it.
        /// </summary>
        double[] IMultilabelScoreClassifier<TInput>.Scores(TInput input, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double[], double[]> _delegate = new FakesDelegates.Func<TInput, double[], double[]>(((IMultilabelScoreClassifier<TInput>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput, Double[], Double[]> func = ScoresT0DoubleArray;
            if ((func != null)) {
                return func(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>
        /// Non-generic conversion, served by the field ToMulticlass. That field has the same simple
        /// name as this method. The explicit interface implementation is what lets a field and an
        /// interface method share that name inside the class.
        /// </summary>
        IMulticlassScoreClassifier<TInput> IMultilabelScoreClassifier<TInput>.ToMulticlass() {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<IMulticlassScoreClassifier<TInput>> _delegate = new FakesDelegates.Func<IMulticlassScoreClassifier<TInput>>(((IMultilabelScoreClassifier<TInput>)(this)).ToMulticlass);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate);
            }
            // The local here reads the Func field, not the method, because explicit
            // implementations are not reachable by simple name within the class.
            FakesDelegates.Func<IMulticlassScoreClassifier<TInput>> func = ToMulticlass;
            if ((func != null)) {
                return func();
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, IMulticlassScoreClassifier<TInput>>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.ToMulticlass");
        }
        
        /// <summary>
        /// Generic conversion. One field cannot hold its stub, because each T needs its own
        /// delegate type. Example: after ToMulticlassOf1&lt;int&gt;(f), a call with T = int runs f,
        /// while T = double finds no entry and goes to the instance behavior.
        /// </summary>
        IMulticlassScoreClassifier<TInput, T> IMultilabelScoreClassifier<TInput>.ToMulticlass<T>() {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                // ToMulticlass<T> is bound with the caller's T, so the observer records the
                // constructed generic method actually called.
                FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>> _delegate = new FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>>(((IMultilabelScoreClassifier<TInput>)(this)).ToMulticlass<T>);
                observer.Enter(typeof(IMultilabelScoreClassifier<TInput>), _delegate);
            }
            FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>> func;
            // The type argument of TryGetValue names the constructed delegate type to look for.
            // func is only used when the lookup returns true.
            if (___toMulticlassOf1s.TryGetValue<FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>>>(out func)) {
                return func();
            }
            // The fallback string carries no trace of T, so the behavior sees every instantiation
            // of ToMulticlass under one name and is told only the result type.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, IMulticlassScoreClassifier<TInput, T>>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.ToMulticlass");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        public FakesDelegates.Func<TInput, double[]> DecideT004;

        /// <summary>
        /// IClassifier&lt;TInput, double[]&gt; decision for one input, backed by DecideT004. Decide
        /// is implemented for the output types int, double, int[], bool[] and double[], and each
        /// has its own field: DecideT0 for int, DecideT001 for double, DecideT002 for int[],
        /// DecideT003 for bool[] and DecideT004 for double[]. A test must assign the field matching
        /// the interface the caller uses.
        /// </summary>
        double[] IClassifier<TInput, double[]>.Decide(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double[]> _delegate = new FakesDelegates.Func<TInput, double[]>(((IClassifier<TInput, double[]>)(this)).Decide);
                // The observer is told the declaring interface IClassifier<TInput, double[]>. That
                // is how it can tell this Decide apart from the other Decide implementations with
                // the same parameter list.
                observer.Enter(typeof(IClassifier<TInput, double[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Double[]> func = DecideT004;
            if ((func != null)) {
                return func(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], double[][]> DecideT0Array04;

        /// <summary>
        /// Batch decision returning double[][], via DecideT0Array04. The batch fields follow the
        /// same numbering as the single-input fields: DecideT0Array is int[], 01 is double[], 02 is
        /// int[][], 03 is bool[][] and 04 is double[][].
        /// </summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[][]> _delegate = new FakesDelegates.Func<TInput[], double[][]>(((IClassifier<TInput, double[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Double[][]> func = DecideT0Array04;
            if ((func != null)) {
                return func(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, Double[][] result)</summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> DecideT0ArrayDoubleArrayArray;

        /// <summary>
        /// Batch decision into a caller-supplied double[][]. result goes straight to
        /// DecideT0ArrayDoubleArrayArray, and whatever that delegate returns is handed back,
        /// whether or not it is result.
        /// </summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[][], double[][]> _delegate = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IClassifier<TInput, double[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Double[][], Double[][]> func = DecideT0ArrayDoubleArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Explicit IClassifier property. Both accessors call AttachBackingFieldToNumberOfClasses
        /// first. So the first get or set can turn the property into a stored value when the
        /// instance behavior supplies an initial int, and ordinary delegate dispatch then runs
        /// against the getter and setter just attached.
        /// </summary>
        int IClassifier.NumberOfClasses {
            get {
                // This must run before NumberOfClassesGet is read below, because it may be the
                // step that assigns that field.
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if ((observer != null)) {
                    // A property has no method group to convert, so StubRuntime.BindProperty
                    // builds the accessor delegate from the interface type and the property name.
                    // The getter passes true and the setter passes false at the same position.
                    FakesDelegates.Func<int> _delegate = ((FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int))));
                    observer.Enter(typeof(IClassifier), _delegate);
                }
                // After a successful attach this is the holder's getter, so the property returns
                // the stored value without reaching the fallback.
                FakesDelegates.Func<Int32> func = NumberOfClassesGet;
                if ((func != null)) {
                    return func();
                }
                // Reached only when neither a test nor the attach step has supplied
                // NumberOfClassesGet.
                return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            // Example: with no delegates assigned and a behavior that yields 4, the first set
            // attaches a holder starting at 4 and then calls its setter with value. A later get
            // then returns value, not 4.
            set {
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if ((observer != null)) {
                    FakesDelegates.Action<int> _delegate = ((FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int))));
                    // The incoming value is recorded before the setter delegate runs, so the
                    // observer sees the value requested even if the delegate rejects it.
                    observer.Enter(typeof(IClassifier), _delegate, value);
                }
                FakesDelegates.Action<Int32> action = NumberOfClassesSetInt32;
                if ((action != null)) {
                    // The setter here is either the test's own action or the holder's setter
                    // attached a few lines earlier.
                    action(value);
                    // Returning here keeps VoidResult from also being consulted for a set the
                    // delegate already handled.
                    return;
                }
                ((IStub)(this)).InstanceBehavior.VoidResult<StubIMultilabelScoreClassifier<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }
        
        /// <summary>
        /// ITransform input count, using the same attach-then-dispatch steps as NumberOfClasses but
        /// with its own fields and its own holder. A value stored here never shows up in
        /// NumberOfOutputs or NumberOfClasses.
        /// </summary>
        int ITransform.NumberOfInputs {
            get {
                // The attach step runs on every get. Once NumberOfInputsGet and
                // NumberOfInputsSetInt32 are non-null, it returns without change.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if ((observer != null)) {
                    // BindProperty is given ITransform as the declaring type, because this
                    // explicit implementation is ITransform.NumberOfInputs and not a member of the
                    // multilabel interface.
                    FakesDelegates.Func<int> _delegate = ((FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int))));
                    observer.Enter(typeof(ITransform), _delegate);
                }
                FakesDelegates.Func<Int32> func = NumberOfInputsGet;
                if ((func != null)) {
                    return func();
                }
                // The fallback string names the get accessor, so a behavior can answer gets and
                // sets of NumberOfInputs differently.
                return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            // If a test assigned only NumberOfInputsGet, attach is skipped. A set then finds
            // NumberOfInputsSetInt32 null and goes to VoidResult, and the getter keeps returning
            // the test's value.
            set {
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if ((observer != null)) {
                    FakesDelegates.Action<int> _delegate = ((FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int))));
                    observer.Enter(typeof(ITransform), _delegate, value);
                }
                FakesDelegates.Action<Int32> action = NumberOfInputsSetInt32;
                if ((action != null)) {
                    action(value);
                    // This return ends a set that a delegate handled, so the fallback runs only
                    // when no setter exists.
                    return;
                }
                ((IStub)(this)).InstanceBehavior.VoidResult<StubIMultilabelScoreClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>
        /// ITransform output count, handled exactly like NumberOfInputs but backed by
        /// NumberOfOutputsGet and NumberOfOutputsSetInt32.
        /// </summary>
        int ITransform.NumberOfOutputs {
            get {
                // Attaching first means a behavior-provided starting value is used even when the
                // first access is a get.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if ((observer != null)) {
                    // Same binding step as for NumberOfInputs. Only the property name passed to
                    // BindProperty changes.
                    FakesDelegates.Func<int> _delegate = ((FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int))));
                    observer.Enter(typeof(ITransform), _delegate);
                }
                FakesDelegates.Func<Int32> func = NumberOfOutputsGet;
                if ((func != null)) {
                    return func();
                }
                // Reached only when the behavior could not supply a value to attach and no getter
                // was assigned.
                return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            // The setter mirrors the getter: attach, notify the observer with value, then the
            // action or VoidResult.
            set {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver observer = ((IStubObservable)this).InstanceObserver;
                if ((observer != null)) {
                    FakesDelegates.Action<int> _delegate = ((FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int))));
                    // The observer receives value as the single argument of the setter call.
                    observer.Enter(typeof(ITransform), _delegate, value);
                }
                FakesDelegates.Action<Int32> action = NumberOfOutputsSetInt32;
                if ((action != null)) {
                    action(value);
                    // Skips the fallback once the action has stored or consumed value.
                    return;
                }
                ((IStub)(this)).InstanceBehavior.VoidResult<StubIMultilabelScoreClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }

        /// <summary>Attaches delegates to emulate IMultilabelScoreClassifier`1.NumberOfClasses as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfClasses() {
            // The instance behavior is read fresh on each call, so replacing InstanceBehavior
            // before the first property access changes where an initial value can come from.
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            int val;
            // Attaches only when both delegates are null, so a delegate a test set for either
            // accessor is never overwritten. TryGetValue is evaluated last, so the behavior is not
            // queried once either delegate exists. After the first success both fields are
            // non-null and later calls do nothing.
            if (((NumberOfClassesSetInt32 == null) 
                        && ((NumberOfClassesGet == null) 
                        && behaviors.TryGetValue<int>(this, out val)))) {
                // One holder backs both delegates. That shared holder is what carries a set
                // through to the next get; separate holders would lose stored values.
                StubValueHolder<int> holder = new StubValueHolder<int>(val);
                // The getter and setter are taken from the same holder object in consecutive
                // statements, so they always refer to one stored int.
                NumberOfClassesGet = holder.GetGetter();
                NumberOfClassesSetInt32 = holder.GetSetter();
            }
        }
        
        /// <summary>Attaches delegates to emulate IMultilabelScoreClassifier`1.NumberOfInputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfInputs() {
            // Same attach rule as for NumberOfClasses, applied to the NumberOfInputs delegates.
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            int val;
            // Both NumberOfInputs delegates must be null and the behavior must supply a value
            // before a holder is created. Otherwise the existing wiring is kept unchanged.
            if (((NumberOfInputsSetInt32 == null) 
                        && ((NumberOfInputsGet == null) 
                        && behaviors.TryGetValue<int>(this, out val)))) {
                // The holder starts at the value the behavior supplied and is then shared by the
                // getter and setter assigned next.
                StubValueHolder<int> holder = new StubValueHolder<int>(val);
                NumberOfInputsGet = holder.GetGetter();
                NumberOfInputsSetInt32 = holder.GetSetter();
            }
        }
        
        /// <summary>Attaches delegates to emulate IMultilabelScoreClassifier`1.NumberOfOutputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfOutputs() {
            // Same attach rule again, here for NumberOfOutputs. Each count property has its own
            // method, so attaching one never attaches the others.
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            int val;
            // The condition short-circuits. A test-assigned NumberOfOutputsSetInt32 alone is
            // enough to skip both the behavior lookup and the holder.
            if (((NumberOfOutputsSetInt32 == null) 
                        && ((NumberOfOutputsGet == null) 
                        && behaviors.TryGetValue<int>(this, out val)))) {
                // The holder is created only inside the branch, so no holder exists when the
                // behavior has no int for this stub.
                StubValueHolder<int> holder = new StubValueHolder<int>(val);
                NumberOfOutputsGet = holder.GetGetter();
                NumberOfOutputsSetInt32 = holder.GetSetter();
            }
        }
        
        /// <summary>Sets the stub of the ToMulticlass() method on IMultilabelScoreClassifier`1 for the type argument T.</summary>
        /// <typeparam name="T">The type of argument T</typeparam>
        public void ToMulticlassOf1<T>(FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>> stub) {
            // Concat's result replaces the field. The stub is stored only through that
            // reassignment, not by changing the map passed in.
            this.___toMulticlassOf1s = StubDelegateMap.Concat(this.___toMulticlassOf1s,                         stub);
        }
        
        /// <summary>
        /// Batch scoring that also hands back decisions through a by-reference jagged bool array.
        /// decision is passed by reference into ScoresT0ArrayBooleanArrayArrayRef. So a delegate
        /// that sets decision = new bool[input.Length][] leaves the caller holding that new outer
        /// array.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, bool[]>.Scores(TInput[] input, ref bool[][] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput[], bool[][], double[][]> _delegate = new FakesDelegates.RefFunc<TInput[], bool[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, bool[]>)(this)).Scores);
                // The observer receives decision's value at entry. If the delegate later reassigns
                // decision, the recorded value does not change; in-place edits to the same array
                // are visible through it.
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, bool[]>), _delegate, input, decision);
            }
            // A lambda assigned to this field must declare its second parameter as ref bool[][];
            // the field's type is FakesDelegates.RefFunc.
            FakesDelegates.RefFunc<TInput[], Boolean[][], Double[][]> refFunc = ScoresT0ArrayBooleanArrayArrayRef;
            if ((refFunc != null)) {
                // ref decision here links the delegate's parameter to the caller's variable, so no
                // separate copy-back step is needed.
                return refFunc(
                        input, ref decision);
            }
            // Without a delegate, ValueAtEnterAndReturn gives the instance behavior the incoming
            // decision by reference. Only after that step is the double[][] return value
            // requested.
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The ".decision" suffix on the member string names the parameter, so the behavior can
            // treat the by-reference value apart from the return value.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores");
        }
        
        /// <summary>
        /// Same as the two-argument form, plus a result matrix forwarded unchanged. The field type
        /// is AccordDelegates.Ref1Func4, so an assigned lambda must mark decision as ref and take
        /// result as a plain third argument.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, bool[]>.Scores(TInput[] input, ref bool[][] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]> _delegate = new AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, bool[]>)(this)).Scores);
                // The observer sees all three arguments, with decision as it stood at entry and
                // result as supplied.
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, bool[]>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], Boolean[][], Double[][], Double[][]> ref1Func = ScoresT0ArrayBooleanArrayArrayRefDoubleArrayArray;
            if ((ref1Func != null)) {
                return ref1Func(
                        input, ref decision, result);
            }
            // The fallback handles decision and the return value separately: decision through
            // ValueAtEnterAndReturn, then the double[][] through Result. result is not involved in
            // either step.
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Boolean[]>.Scores");
        }
        
        /// <summary>
        /// By-reference batch scoring where decisions are double[][], via
        /// ScoresT0ArrayDoubleArrayArrayRef. Across these base-interface overloads the decision
        /// argument is one array rank above the interface's type argument. Example:
        /// IMultilabelScoreClassifierBase&lt;TInput, double[]&gt; uses ref double[][], while the
        /// &lt;TInput, double&gt; form uses ref double[].
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double[]>.Scores(TInput[] input, ref double[][] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput[], double[][], double[][]> _delegate = new FakesDelegates.RefFunc<TInput[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double[]>)(this)).Scores);
                // The observer is given IMultilabelScoreClassifierBase<TInput, double[]> as the
                // interface. That separates this call from the bool[] and int[] variants with the
                // same arity.
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double[]>), _delegate, input, decision);
            }
            FakesDelegates.RefFunc<TInput[], Double[][], Double[][]> refFunc = ScoresT0ArrayDoubleArrayArrayRef;
            if ((refFunc != null)) {
                return refFunc(
                        input, ref decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The member string's type argument matches the explicit interface, so each decision
            // type gets its own key in the behavior.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores");
        }
        
        /// <summary>
        /// In-place variant of the double[][] decision form, backed by
        /// ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray. decision and result have the same type
        /// here, so argument order is the only thing that separates them in an assigned lambda.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double[]>.Scores(TInput[] input, ref double[][] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]> _delegate = new AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double[]>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], Double[][], Double[][], Double[][]> ref1Func = ScoresT0ArrayDoubleArrayArrayRefDoubleArrayArray;
            if ((ref1Func != null)) {
                // The order (input, ref decision, result) must be kept in an assigned lambda.
                // Swapping the two double[][] arguments would still compile.
                return ref1Func(
                        input, ref decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // decision is handed to the behavior before the return value is requested, as in the
            // other by-reference fallbacks.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double[]>.Scores");
        }
        
        /// <summary>
        /// Batch scoring with one double decision per input returned through ref double[], via
        /// ScoresT0ArrayDoubleArrayRef. A delegate that writes decision[i] for each of input.Length
        /// samples needs decision already sized, or must allocate and assign it.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double>.Scores(TInput[] input, ref double[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput[], double[], double[][]> _delegate = new FakesDelegates.RefFunc<TInput[], double[], double[][]>(((IMultilabelScoreClassifierBase<TInput, double>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double>), _delegate, input, decision);
            }
            // The RefFunc field takes decision by reference, so an assigned lambda can either fill
            // the caller's array or replace it.
            FakesDelegates.RefFunc<TInput[], Double[], Double[][]> refFunc = ScoresT0ArrayDoubleArrayRef;
            if ((refFunc != null)) {
                return refFunc(
                        input, ref decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The behavior receives a double[] here, matching the decision parameter's type rather
            // than the interface's type argument double.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores");
        }
        
        /// <summary>
        /// In-place variant with ref double[] decisions and a double[][] result, backed by
        /// ScoresT0ArrayDoubleArrayRefDoubleArrayArray.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, double>.Scores(TInput[] input, ref double[] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]> _delegate = new AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, double>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, double>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], Double[], Double[][], Double[][]> ref1Func = ScoresT0ArrayDoubleArrayRefDoubleArrayArray;
            if ((ref1Func != null)) {
                // decision stays by reference through the call, while result is passed by value
                // and only its contents can be changed by the delegate.
                return ref1Func(
                        input, ref decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // Same two-step fallback: by-reference decision first, then the double[][] return
            // value.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Double>.Scores");
        }
        
        /// <summary>
        /// Batch scoring with one int decision per input returned through ref int[], backed by
        /// ScoresT0ArrayInt32ArrayRef. Example: for a three-sample batch, a delegate might set
        /// decision = new[] { 0, 2, 1 } and return three score rows.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int>.Scores(TInput[] input, ref int[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput[], int[], double[][]> _delegate = new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((IMultilabelScoreClassifierBase<TInput, int>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int>), _delegate, input, decision);
            }
            // The local keeps the delegate that was null-checked, as in every member here.
            FakesDelegates.RefFunc<TInput[], Int32[], Double[][]> refFunc = ScoresT0ArrayInt32ArrayRef;
            if ((refFunc != null)) {
                return refFunc(
                        input, ref decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The fallback string carries System.Int32, which separates this entry from the
            // System.Int32[] variant further down.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores");
        }
        
        /// <summary>
        /// In-place variant with ref int[] decisions, backed by
        /// ScoresT0ArrayInt32ArrayRefDoubleArrayArray. result is passed through unchanged.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int>.Scores(TInput[] input, ref int[] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> _delegate = new AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, int>)(this)).Scores);
                // The observer records decision as it stood at entry, before any delegate or
                // behavior could replace it.
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], Int32[], Double[][], Double[][]> ref1Func = ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
            if ((ref1Func != null)) {
                return ref1Func(
                        input, ref decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // When no delegate is set, both decision and the return value come from the instance
            // behavior.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores");
        }
        
        /// <summary>
        /// Batch scoring with one int[] per input returned through ref int[][], via
        /// ScoresT0ArrayInt32ArrayArrayRef. Each inner array can hold several labels, which is
        /// where the multilabel interface differs from its single int form.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int[]>.Scores(TInput[] input, ref int[][] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput[], int[][], double[][]> _delegate = new FakesDelegates.RefFunc<TInput[], int[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, int[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int[]>), _delegate, input, decision);
            }
            // This field's decision parameter is int[][], one rank above the interface type
            // argument int[].
            FakesDelegates.RefFunc<TInput[], Int32[][], Double[][]> refFunc = ScoresT0ArrayInt32ArrayArrayRef;
            if ((refFunc != null)) {
                return refFunc(
                        input, ref decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The behavior is asked for an int[][], the decision parameter's type.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores");
        }
        
        /// <summary>
        /// In-place variant of the int[][] decision form, backed by
        /// ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray.
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, int[]>.Scores(TInput[] input, ref int[][] decision, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]> _delegate = new AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, int[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, int[]>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], Int32[][], Double[][], Double[][]> ref1Func = ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray;
            if ((ref1Func != null)) {
                // decision by reference, result by value, in the order the interface declares.
                return ref1Func(
                        input, ref decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // Fallback order is unchanged: decision through the behavior first, then the
            // double[][] result.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Boolean[][]> DecideT0Array03;
        
        /// <summary>
        /// Batch boolean decisions via DecideT0Array03. This is independent of TransformT0Array03,
        /// even though both return bool[][] for a TInput[]. Code under test that calls Transform
        /// needs its own field assigned.
        /// </summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], bool[][]> _delegate = new FakesDelegates.Func<TInput[], bool[][]>(((IClassifier<TInput, bool[]>)(this)).Decide);
                // The observer gets IClassifier<TInput, bool[]> as the declaring type, not the
                // transform interface.
                observer.Enter(typeof(IClassifier<TInput, bool[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Boolean[][]> func = DecideT0Array03;
            if ((func != null)) {
                return func(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, Boolean[][] result)</summary>
        public FakesDelegates.Func<TInput[], Boolean[][], Boolean[][]> DecideT0ArrayBooleanArrayArray;
        
        /// <summary>
        /// Batch boolean decisions into a caller-supplied bool[][] via
        /// DecideT0ArrayBooleanArrayArray. result is forwarded as given, and the delegate's return
        /// value is what the caller gets.
        /// </summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input, bool[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], bool[][], bool[][]> _delegate = new FakesDelegates.Func<TInput[], bool[][], bool[][]>(((IClassifier<TInput, bool[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, bool[]>), _delegate, input, result);
            }
            // No shape check is made against input here, so a result with the wrong number of rows
            // reaches the delegate unchanged.
            FakesDelegates.Func<TInput[], Boolean[][], Boolean[][]> func = DecideT0ArrayBooleanArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        public FakesDelegates.Func<TInput, Boolean[]> DecideT003;
        
        /// <summary>
        /// Single-input boolean decision vector, backed by DecideT003. Example: a test that sets
        /// DecideT003 = x =&gt; new[] { true, false } answers only calls made through
        /// IClassifier&lt;TInput, bool[]&gt;. A call through the int[] interface still uses
        /// DecideT002 or the fallback.
        /// </summary>
        bool[] IClassifier<TInput, bool[]>.Decide(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, bool[]> _delegate = new FakesDelegates.Func<TInput, bool[]>(((IClassifier<TInput, bool[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, bool[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Boolean[]> func = DecideT003;
            if ((func != null)) {
                return func(input);
            }
            // Each output type has its own fallback string, so the behavior can return a different
            // default for the bool[] Decide than for the int[] one.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Boolean[][]> TransformT0Array03;
        
        /// <summary>
        /// ICovariantTransform&lt;TInput, bool[]&gt; batch transform via TransformT0Array03. The
        /// Transform fields use the same numbering as Decide: TransformT0 is int, 001 double, 002
        /// int[], 003 bool[] and 004 double[], and the Array forms follow the batch Decide
        /// numbering.
        /// </summary>
        bool[][] ICovariantTransform<TInput, bool[]>.Transform(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], bool[][]> _delegate = new FakesDelegates.Func<TInput[], bool[][]>(((ICovariantTransform<TInput, bool[]>)(this)).Transform);
                // The observer is given the covariant transform interface. Calls here and to the
                // matching Decide are therefore recorded under different interface types.
                observer.Enter(typeof(ICovariantTransform<TInput, bool[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Boolean[][]> func = TransformT0Array03;
            if ((func != null)) {
                return func(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, Boolean[]> TransformT003;
        
        /// <summary>
        /// Single-input boolean transform via TransformT003. It does not forward to DecideT003, so
        /// the two can return different values within one test.
        /// </summary>
        bool[] ICovariantTransform<TInput, bool[]>.Transform(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, bool[]> _delegate = new FakesDelegates.Func<TInput, bool[]>(((ICovariantTransform<TInput, bool[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, bool[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Boolean[]> func = TransformT003;
            if ((func != null)) {
                return func(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, Boolean[][] result)</summary>
        public FakesDelegates.Func<TInput[], bool[][], bool[][]> TransformT0ArrayBooleanArrayArray;
        
        /// <summary>
        /// This belongs to ITransform&lt;TInput, bool[]&gt;, not the covariant interface. It is the
        /// only bool[] transform here that accepts a result, and it is backed by
        /// TransformT0ArrayBooleanArrayArray.
        /// </summary>
        bool[][] ITransform<TInput, bool[]>.Transform(TInput[] input, bool[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], bool[][], bool[][]> _delegate = new FakesDelegates.Func<TInput[], bool[][], bool[][]>(((ITransform<TInput, bool[]>)(this)).Transform);
                // The observer is given ITransform<TInput, bool[]> here, so a filter on the
                // covariant interface will not catch this overload.
                observer.Enter(typeof(ITransform<TInput, bool[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Boolean[][], Boolean[][]> func = TransformT0ArrayBooleanArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Double[][]> TransformT0Array04;
        
        /// <summary>
        /// Covariant batch transform to double[][], via TransformT0Array04. It stays separate from
        /// Scores and from the double[] Decide even though the shapes match.
        /// </summary>
        double[][] ICovariantTransform<TInput, double[]>.Transform(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[][]> _delegate = new FakesDelegates.Func<TInput[], double[][]>(((ICovariantTransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Double[][]> func = TransformT0Array04;
            if ((func != null)) {
                return func(input);
            }
            // The fallback string names ICovariantTransform, which keeps this entry apart from the
            // ITransform in-place form below.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, Double[]> TransformT004;
        
        /// <summary>
        /// Single-input double[] transform via TransformT004. Like the other Transform members, it
        /// never consults the Decide or Scores fields.
        /// </summary>
        double[] ICovariantTransform<TInput, double[]>.Transform(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double[]> _delegate = new FakesDelegates.Func<TInput, double[]>(((ICovariantTransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Double[]> func = TransformT004;
            if ((func != null)) {
                return func(input);
            }
            // Reached only when TransformT004 is null. The behavior is asked for a double[].
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, Double[][] result)</summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> TransformT0ArrayDoubleArrayArray;
        
        /// <summary>
        /// In-place batch transform to double[][] on ITransform&lt;TInput, double[]&gt;, backed by
        /// TransformT0ArrayDoubleArrayArray. result is passed through unchanged.
        /// </summary>
        double[][] ITransform<TInput, double[]>.Transform(TInput[] input, double[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[][], double[][]> _delegate = new FakesDelegates.Func<TInput[], double[][], double[][]>(((ITransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, double[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Double[][], Double[][]> func = TransformT0ArrayDoubleArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            // This fallback string differs from the covariant batch form above only in the
            // interface name, and that is enough for the behavior to tell them apart.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(TInput input, Boolean[] result)</summary>
        public FakesDelegates.Func<TInput, Boolean[], Boolean[]> DecideT0BooleanArray;
        
        /// <summary>
        /// Single-input multilabel decision into a caller-supplied bool[], via
        /// DecideT0BooleanArray. This is the IMultilabelClassifier in-place form, separate from the
        /// IClassifier Decide(TInput) that returns a new array.
        /// </summary>
        bool[] IMultilabelClassifier<TInput, bool[]>.Decide(TInput input, bool[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, bool[], bool[]> _delegate = new FakesDelegates.Func<TInput, bool[], bool[]>(((IMultilabelClassifier<TInput, bool[]>)(this)).Decide);
                observer.Enter(typeof(IMultilabelClassifier<TInput, bool[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput, Boolean[], Boolean[]> func = DecideT0BooleanArray;
            if ((func != null)) {
                return func(input, result);
            }
            // The fallback string names IMultilabelClassifier, which separates it from the
            // IClassifier bool[] Decide entries.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Scores with a single double decision returned through out. The observer is passed null
        /// in place of decision, because an out argument has no value on entry. The
        /// ScoresT0DoubleOut delegate must assign decision before returning.
        /// </summary>
        double[] IMultilabelOutScoreClassifier<TInput, double>.Scores(TInput input, out double decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.OutFunc<TInput, double, double[]> _delegate = new FakesDelegates.OutFunc<TInput, double, double[]>(((IMultilabelOutScoreClassifier<TInput, double>)(this)).Scores);
                // null stands in for the out argument. Any other value would suggest an input that
                // does not exist.
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, double>), _delegate, input, null);
            }
            FakesDelegates.OutFunc<TInput, Double, Double[]> outFunc = ScoresT0DoubleOut;
            if ((outFunc != null)) {
                // The out argument is passed on to the delegate, which must assign it under C# out
                // rules.
                return outFunc(
                        input, out decision);
            }
            // On the fallback path, ValueAtReturn assigns decision from the behavior. C# requires
            // that assignment before this method can return normally, and it happens before the
            // return value is requested.
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            behaviors.ValueAtReturn<StubIMultilabelScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores.decision", out decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores");
        }
        
        /// <summary>
        /// Out-decision form with a caller-supplied result, backed by ScoresT0DoubleOutDoubleArray.
        /// Its field type is AccordDelegates.Out1Func4, so an assigned lambda must declare decision
        /// as out and assign it.
        /// </summary>
        double[] IMultilabelOutScoreClassifier<TInput, double>.Scores(TInput input, out double decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Out1Func4<TInput, double, double[], double[]> _delegate = new AccordDelegates.Out1Func4<TInput, double, double[], double[]>(((IMultilabelOutScoreClassifier<TInput, double>)(this)).Scores);
                // The second slot is null for the out decision, while result is recorded as given.
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, double>), _delegate, input, null, result);
            }
            AccordDelegates.Out1Func4<TInput, Double, Double[], Double[]> out1Func = ScoresT0DoubleOutDoubleArray;
            if ((out1Func != null)) {
                return out1Func(
                        input, out decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // decision is assigned by the behavior first; then the double[] result is requested.
            behaviors.ValueAtReturn<StubIMultilabelScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores.decision", out decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Double>.Scores");
        }
        
        /// <summary>
        /// Scores with a single int decision through out, via ScoresT0Int32Out. Example: a delegate
        /// (x, out int d) =&gt; { d = 2; return new double[] { 0.1, 0.2, 0.7 }; } hands back class
        /// 2 together with its score vector.
        /// </summary>
        double[] IMultilabelOutScoreClassifier<TInput, int>.Scores(TInput input, out int decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.OutFunc<TInput, int, double[]> _delegate = new FakesDelegates.OutFunc<TInput, int, double[]>(((IMultilabelOutScoreClassifier<TInput, int>)(this)).Scores);
                // As with the double form, the observer sees null where the out int will later be
                // written.
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, int>), _delegate, input, null);
            }
            FakesDelegates.OutFunc<TInput, Int32, Double[]> outFunc = ScoresT0Int32Out;
            if ((outFunc != null)) {
                return outFunc(
                        input, out decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The behavior is asked for an int here, matching the out parameter's type.
            behaviors.ValueAtReturn<StubIMultilabelScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores.decision", out decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores");
        }
        
        /// <summary>
        /// Out-int form with a result array, backed by ScoresT0Int32OutDoubleArray. result is
        /// forwarded and decision must be assigned by whichever path runs.
        /// </summary>
        double[] IMultilabelOutScoreClassifier<TInput, int>.Scores(TInput input, out int decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Out1Func4<TInput, int, double[], double[]> _delegate = new AccordDelegates.Out1Func4<TInput, int, double[], double[]>(((IMultilabelOutScoreClassifier<TInput, int>)(this)).Scores);
                observer.Enter(typeof(IMultilabelOutScoreClassifier<TInput, int>), _delegate, input, null, result);
            }
            AccordDelegates.Out1Func4<TInput, Int32, Double[], Double[]> out1Func = ScoresT0Int32OutDoubleArray;
            if ((out1Func != null)) {
                // The delegate must assign decision; C# enforces this inside any lambda declared
                // with an out parameter.
                return out1Func(
                        input, out decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The assignment through ValueAtReturn must come before any return, as the out
            // parameter requires.
            behaviors.ValueAtReturn<StubIMultilabelScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores.decision", out decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,System.Int32>.Scores");
        }
        
        /// <summary>
        /// Single-input scores with a double[] decision passed by reference, via
        /// ScoresT0DoubleArrayRef. Unlike the out forms, the observer here receives decision's
        /// incoming value, since a ref argument carries one.
        /// </summary>
        double[] IMultilabelRefScoreClassifier<TInput, double[]>.Scores(TInput input, ref double[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput, double[], double[]> _delegate = new FakesDelegates.RefFunc<TInput, double[], double[]>(((IMultilabelRefScoreClassifier<TInput, double[]>)(this)).Scores);
                // decision is recorded as it was on entry; a later reassignment by the delegate is
                // not reflected in that recorded reference.
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, double[]>), _delegate, input, decision);
            }
            FakesDelegates.RefFunc<TInput, Double[], Double[]> refFunc = ScoresT0DoubleArrayRef;
            if ((refFunc != null)) {
                return refFunc(
                        input, ref decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // ValueAtEnterAndReturn lets the behavior see the incoming array and set what the
            // caller holds afterwards.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores");
        }
        
        /// <summary>
        /// By-reference double[] decision plus a result array, backed by
        /// ScoresT0DoubleArrayRefDoubleArray. decision and result share the type double[], so only
        /// argument order separates them.
        /// </summary>
        double[] IMultilabelRefScoreClassifier<TInput, double[]>.Scores(TInput input, ref double[] decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput, double[], double[], double[]> _delegate = new AccordDelegates.Ref1Func4<TInput, double[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, double[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, double[]>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput, Double[], Double[], Double[]> ref1Func = ScoresT0DoubleArrayRefDoubleArray;
            if ((ref1Func != null)) {
                // Keep the order (input, ref decision, result) in any lambda assigned here.
                // Exchanging the two double[] parameters would still compile.
                return ref1Func(
                        input, ref decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The behavior handles decision first, then supplies the double[] return value.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Double[]>.Scores");
        }
        
        /// <summary>
        /// Single-input scores with a by-reference int[] decision, via ScoresT0Int32ArrayRef. A
        /// delegate may fill the caller's array in place or assign a new one to decision.
        /// </summary>
        double[] IMultilabelRefScoreClassifier<TInput, int[]>.Scores(TInput input, ref int[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput, int[], double[]> _delegate = new FakesDelegates.RefFunc<TInput, int[], double[]>(((IMultilabelRefScoreClassifier<TInput, int[]>)(this)).Scores);
                // The recorded decision is the array reference the caller passed in.
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, int[]>), _delegate, input, decision);
            }
            FakesDelegates.RefFunc<TInput, Int32[], Double[]> refFunc = ScoresT0Int32ArrayRef;
            if ((refFunc != null)) {
                return refFunc(
                        input, ref decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The behavior receives and may replace decision as an int[].
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores");
        }
        
        /// <summary>
        /// By-reference int[] decision plus a double[] result, backed by
        /// ScoresT0Int32ArrayRefDoubleArray.
        /// </summary>
        double[] IMultilabelRefScoreClassifier<TInput, int[]>.Scores(TInput input, ref int[] decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput, int[], double[], double[]> _delegate = new AccordDelegates.Ref1Func4<TInput, int[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, int[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, int[]>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput, Int32[], Double[], Double[]> ref1Func = ScoresT0Int32ArrayRefDoubleArray;
            if ((ref1Func != null)) {
                // decision goes by reference and result by value, matching the interface
                // signature.
                return ref1Func(
                        input, ref decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // Same two-step fallback used by every by-reference member here.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Int32[]>.Scores");
        }
        
        /// <summary>
        /// Single-input scores with a by-reference bool[] decision, via ScoresT0BooleanArrayRef.
        /// Example: a delegate can set decision = new[] { true, false, true } to mark labels 0 and
        /// 2 as active.
        /// </summary>
        double[] IMultilabelRefScoreClassifier<TInput, bool[]>.Scores(TInput input, ref bool[] decision) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.RefFunc<TInput, bool[], double[]> _delegate = new FakesDelegates.RefFunc<TInput, bool[], double[]>(((IMultilabelRefScoreClassifier<TInput, bool[]>)(this)).Scores);
                // The observer keeps decision's incoming reference, which may be null if the
                // caller passed null.
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, bool[]>), _delegate, input, decision);
            }
            FakesDelegates.RefFunc<TInput, Boolean[], Double[]> refFunc = ScoresT0BooleanArrayRef;
            if ((refFunc != null)) {
                return refFunc(
                        input, ref decision);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // The behavior sees and may set decision as a bool[].
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores");
        }
        
        /// <summary>
        /// By-reference bool[] decision plus a result array, backed by
        /// ScoresT0BooleanArrayRefDoubleArray.
        /// </summary>
        double[] IMultilabelRefScoreClassifier<TInput, bool[]>.Scores(TInput input, ref bool[] decision, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]> _delegate = new AccordDelegates.Ref1Func4<TInput, bool[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, bool[]>)(this)).Scores);
                observer.Enter(typeof(IMultilabelRefScoreClassifier<TInput, bool[]>), _delegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput, Boolean[], Double[], Double[]> ref1Func = ScoresT0BooleanArrayRefDoubleArray;
            if ((ref1Func != null)) {
                // The delegate gets the caller's decision variable by reference and result as
                // passed.
                return ref1Func(
                        input, ref decision, result);
            }
            IStubBehavior behaviors = ((IStub)(this)).InstanceBehavior;
            // decision goes through the behavior, then the double[] return value is requested.
            behaviors.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores.decision", ref decision);
            return behaviors.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,System.Boolean[]>.Scores");
        }
        
        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(TInput input, Int32[] result)</summary>
        public FakesDelegates.Func<TInput, Int32[], Int32[]> DecideT0Int32Array;
        
        /// <summary>
        /// Single-input multilabel decision into a caller-supplied int[], via DecideT0Int32Array.
        /// result is forwarded as given, and the delegate's return is what the caller receives.
        /// </summary>
        int[] IMultilabelClassifier<TInput, int[]>.Decide(TInput input, int[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, int[], int[]> _delegate = new FakesDelegates.Func<TInput, int[], int[]>(((IMultilabelClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IMultilabelClassifier<TInput, int[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput, Int32[], Int32[]> func = DecideT0Int32Array;
            if ((func != null)) {
                return func(
                        input, result);
            }
            // The fallback string names IMultilabelClassifier with System.Int32[], separating it
            // from the IClassifier int[] Decide.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        public FakesDelegates.Func<TInput, Int32[]> DecideT002;

        /// <summary>
        /// Single-input int[] decision via DecideT002. It is distinct from DecideT0, which returns
        /// a single int through IClassifier&lt;TInput, int&gt;.
        /// </summary>
        int[] IClassifier<TInput, int[]>.Decide(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, int[]> _delegate = new FakesDelegates.Func<TInput, int[]>(((IClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Int32[]> func = DecideT002;
            if ((func != null)) {
                return func(input);
            }
            // Reached only when DecideT002 is null. The behavior is asked for an int[].
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Int32[][]> DecideT0Array02;
        
        /// <summary>
        /// Batch int[][] decision via DecideT0Array02, one int[] row per input.
        /// </summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[][]> _delegate = new FakesDelegates.Func<TInput[], int[][]>(((IClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Int32[][]> func = DecideT0Array02;
            if ((func != null)) {
                return func(input);
            }
            // The behavior is asked for an int[][] under the IClassifier<TInput, int[]> string.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, Int32[][] result)</summary>
        public FakesDelegates.Func<TInput[], Int32[][], Int32[][]> DecideT0ArrayInt32ArrayArray;
        
        /// <summary>
        /// Batch int[][] decision into a caller-supplied matrix, via DecideT0ArrayInt32ArrayArray.
        /// result is forwarded unchanged.
        /// </summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input, int[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[][], int[][]> _delegate = new FakesDelegates.Func<TInput[], int[][], int[][]>(((IClassifier<TInput, int[]>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Int32[][], Int32[][]> func = DecideT0ArrayInt32ArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            // This fallback is used only when no delegate handles the call.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Covariant single-input transform to int[], backed by TransformT002, which is declared
        /// further down; member order does not matter in C#. It is separate from DecideT002, so
        /// both must be assigned if callers use both.
        /// </summary>
        int[] ICovariantTransform<TInput, int[]>.Transform(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, int[]> _delegate = new FakesDelegates.Func<TInput, int[]>(((ICovariantTransform<TInput, int[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, int[]>), _delegate, input);
            }
            // This reads TransformT002, not TransformT0, which is the scalar int transform.
            FakesDelegates.Func<TInput, Int32[]> func = TransformT002;
            if ((func != null)) {
                return func(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Int32[][]> TransformT0Array02;
        
        /// <summary>
        /// Covariant batch transform to int[][], via TransformT0Array02.
        /// </summary>
        int[][] ICovariantTransform<TInput, int[]>.Transform(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[][]> _delegate = new FakesDelegates.Func<TInput[], int[][]>(((ICovariantTransform<TInput, int[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, int[]>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Int32[][]> func = TransformT0Array02;
            if ((func != null)) {
                return func(input);
            }
            // The behavior is asked for an int[][] under the covariant transform string.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, Double[] result)</summary>
        public FakesDelegates.Func<TInput[], Double[], Double[]> TransformT0ArrayDoubleArray;
        
        /// <summary>
        /// In-place batch transform on ITransform&lt;TInput, double&gt;, one double per input
        /// written to result, via TransformT0ArrayDoubleArray. result is forwarded unchanged.
        /// </summary>
        double[] ITransform<TInput, double>.Transform(TInput[] input, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[], double[]> _delegate = new FakesDelegates.Func<TInput[], double[], double[]>(((ITransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, double>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Double[], Double[]> func = TransformT0ArrayDoubleArray;
            if ((func != null)) {
                return func(input, result);
            }
            // The fallback string names ITransform with System.Double, separate from the covariant
            // double batch form.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, Int32[] result)</summary>
        public FakesDelegates.Func<TInput[], Int32[], Int32[]> TransformT0ArrayInt32Array;
        
        /// <summary>
        /// In-place batch transform on ITransform&lt;TInput, int&gt;, one int per input, via
        /// TransformT0ArrayInt32Array.
        /// </summary>
        int[] ITransform<TInput, int>.Transform(TInput[] input, int[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[], int[]> _delegate = new FakesDelegates.Func<TInput[], int[], int[]>(((ITransform<TInput, int>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, int>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Int32[], Int32[]> func = TransformT0ArrayInt32Array;
            if ((func != null)) {
                return func(input, result);
            }
            // Reached only when TransformT0ArrayInt32Array is null. The behavior supplies an
            // int[].
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32>.Transform");
        }
        
        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, Int32[][] result)</summary>
        public FakesDelegates.Func<TInput[], Int32[][], Int32[][]> TransformT0ArrayInt32ArrayArray;
        
        /// <summary>
        /// In-place batch transform on ITransform&lt;TInput, int[]&gt; into an int[][], via
        /// TransformT0ArrayInt32ArrayArray.
        /// </summary>
        int[][] ITransform<TInput, int[]>.Transform(TInput[] input, int[][] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[][], int[][]> _delegate = new FakesDelegates.Func<TInput[], int[][], int[][]>(((ITransform<TInput, int[]>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, int[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Int32[][], Int32[][]> func = TransformT0ArrayInt32ArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            // The fallback string uses System.Int32[] as the interface type argument.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, Int32[]> TransformT002;
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, Int32> TransformT0;
        
        /// <summary>
        /// Covariant scalar int transform, backed by TransformT0. It shares its parameter list with
        /// the int[] form above, so only the explicit interface separates them.
        /// </summary>
        int ICovariantTransform<TInput, int>.Transform(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, int> _delegate = new FakesDelegates.Func<TInput, int>(((ICovariantTransform<TInput, int>)(this)).Transform);
                // The observer is given ICovariantTransform<TInput, int>, which separates this
                // call from the int[] covariant transform.
                observer.Enter(typeof(ICovariantTransform<TInput, int>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Int32> func = TransformT0;
            if ((func != null)) {
                return func(input);
            }
            // The behavior is asked for a single int.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Int32[]> TransformT0Array;
        
        /// <summary>
        /// Covariant batch transform to int[], one int per input, via the unnumbered
        /// TransformT0Array.
        /// </summary>
        int[] ICovariantTransform<TInput, int>.Transform(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[]> _delegate = new FakesDelegates.Func<TInput[], int[]>(((ICovariantTransform<TInput, int>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, int>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Int32[]> func = TransformT0Array;
            if ((func != null)) {
                return func(input);
            }
            // This fallback string is the same as the scalar int transform's, so only the
            // requested result type int[] versus int separates them.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }
        
        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(TInput input, Double[] result)</summary>
        public FakesDelegates.Func<TInput, Double[], Double[]> DecideT0DoubleArray;
        
        /// <summary>
        /// Single-input multilabel decision into a caller-supplied double[], via
        /// DecideT0DoubleArray. result is forwarded untouched.
        /// </summary>
        double[] IMultilabelClassifier<TInput, double[]>.Decide(TInput input, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double[], double[]> _delegate = new FakesDelegates.Func<TInput, double[], double[]>(((IMultilabelClassifier<TInput, double[]>)(this)).Decide);
                observer.Enter(typeof(IMultilabelClassifier<TInput, double[]>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput, Double[], Double[]> func = DecideT0DoubleArray;
            if ((func != null)) {
                return func(input, result);
            }
            // The fallback string names IMultilabelClassifier with System.Double[].
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, Double[] result)</summary>
        public FakesDelegates.Func<TInput[], double[], double[]> DecideT0ArrayDoubleArray;

        /// <summary>
        /// Batch decision on IClassifier&lt;TInput, double&gt; into a caller-supplied double[], one
        /// value per input, via DecideT0ArrayDoubleArray.
        /// </summary>
        double[] IClassifier<TInput, double>.Decide(TInput[] input, double[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[], double[]> _delegate = new FakesDelegates.Func<TInput[], double[], double[]>(((IClassifier<TInput, double>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Double[], Double[]> func = DecideT0ArrayDoubleArray;
            if ((func != null)) {
                return func(input, result);
            }
            // Reached only when DecideT0ArrayDoubleArray is null.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        public FakesDelegates.Func<TInput, Double> DecideT001;
        
        /// <summary>
        /// Scalar double decision for one input, via DecideT001. Setting DecideT001 does not affect
        /// TransformT001, even though both map a TInput to a double.
        /// </summary>
        double IClassifier<TInput, double>.Decide(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double> _delegate = new FakesDelegates.Func<TInput, double>(((IClassifier<TInput, double>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Double> func = DecideT001;
            if ((func != null)) {
                return func(input);
            }
            // The behavior is asked for a double under the IClassifier<TInput, double> string.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], double[]> DecideT0Array01;

        /// <summary>
        /// Batch double decisions, one per input, via DecideT0Array01.
        /// </summary>
        double[] IClassifier<TInput, double>.Decide(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[]> _delegate = new FakesDelegates.Func<TInput[], double[]>(((IClassifier<TInput, double>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, double>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Double[]> func = DecideT0Array01;
            if ((func != null)) {
                return func(input);
            }
            // This fallback string is shared with the scalar and in-place double Decide; only the
            // requested type tells them apart.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        public FakesDelegates.Func<TInput, Int32> DecideT0;
        
        /// <summary>
        /// Scalar int decision via DecideT0, the plain class-index form. Example: DecideT0 = x
        /// =&gt; 1 makes every call through IClassifier&lt;TInput, int&gt; return class 1, while
        /// Decide through the int[] interface is unaffected.
        /// </summary>
        int IClassifier<TInput, int>.Decide(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, int> _delegate = new FakesDelegates.Func<TInput, int>(((IClassifier<TInput, int>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int>), _delegate, input);
            }
            FakesDelegates.Func<TInput, Int32> func = DecideT0;
            if ((func != null)) {
                return func(input);
            }
            // The behavior is asked for an int under the IClassifier<TInput, int> string.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Int32[]> DecideT0Array;
        
        /// <summary>
        /// Batch int decisions, one per input, via the unnumbered DecideT0Array.
        /// </summary>
        int[] IClassifier<TInput, int>.Decide(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[]> _delegate = new FakesDelegates.Func<TInput[], int[]>(((IClassifier<TInput, int>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Int32[]> func = DecideT0Array;
            if ((func != null)) {
                return func(input);
            }
            // Reached only when DecideT0Array is null. The behavior supplies an int[].
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, Int32[] result)</summary>
        public FakesDelegates.Func<TInput[], Int32[], Int32[]> DecideT0ArrayInt32Array;
        
        /// <summary>
        /// Batch int decisions into a caller-supplied int[], via DecideT0ArrayInt32Array. result is
        /// forwarded unchanged.
        /// </summary>
        int[] IClassifier<TInput, int>.Decide(TInput[] input, int[] result) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], int[], int[]> _delegate = new FakesDelegates.Func<TInput[], int[], int[]>(((IClassifier<TInput, int>)(this)).Decide);
                observer.Enter(typeof(IClassifier<TInput, int>), _delegate, input, result);
            }
            FakesDelegates.Func<TInput[], Int32[], Int32[]> func = DecideT0ArrayInt32Array;
            if ((func != null)) {
                return func(input, result);
            }
            // This fallback string is the same for all three IClassifier<TInput, int> Decide
            // overloads.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        /// <summary>
        /// Covariant scalar double transform, backed by TransformT001, which is declared at the end
        /// of the class. It is separate from DecideT001.
        /// </summary>
        double ICovariantTransform<TInput, double>.Transform(TInput input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput, double> _delegate = new FakesDelegates.Func<TInput, double>(((ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double>), _delegate, input);
            }
            // TransformT001 is a public field like the others, so a test can assign it even though
            // its declaration comes after this member.
            FakesDelegates.Func<TInput, Double> func = TransformT001;
            if ((func != null)) {
                return func(input);
            }
            // The behavior is asked for a double under the covariant double transform string.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], Double[]> TransformT0Array01;
        
        /// <summary>
        /// Covariant batch transform to double[], one value per input, via TransformT0Array01.
        /// </summary>
        double[] ICovariantTransform<TInput, double>.Transform(TInput[] input) {
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if ((observer != null)) {
                FakesDelegates.Func<TInput[], double[]> _delegate = new FakesDelegates.Func<TInput[], double[]>(((ICovariantTransform<TInput, double>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double>), _delegate, input);
            }
            FakesDelegates.Func<TInput[], Double[]> func = TransformT0Array01;
            if ((func != null)) {
                return func(input);
            }
            // This fallback string is shared with the scalar covariant double transform; the
            // requested type double[] tells them apart.
            return ((IStub)(this)).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, Double> TransformT001;
    }
}
