/*
 * Provides a stub multilabel classifier over TInput for tests, where any of its classifier,
 * transform or property members can be replaced by a delegate. Each method runs the same steps in
 * order. First it reports the call to the instance observer, if one is attached. Then it calls the
 * matching public delegate field, if a test has assigned one. Otherwise it returns whatever the
 * instance behavior yields for that member's name. The int[], bool[] and double[] output forms
 * have separate hooks, so setting one leaves the others on the fallback behavior. Before each get
 * or set, the three integer properties may also have a stored value attached to their hook pair.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System.Runtime.CompilerServices;
    using Accord;
    using Accord.MachineLearning;
    
    
    /// <summary>
    ///Stub type of Accord.MachineLearning.IMultilabelClassifier`1
    ///</summary>
    [StubClassAttribute(typeof(IMultilabelClassifier<>))]
    [DebuggerDisplayAttribute("Stub of IMultilabelClassifier`1")]
    [DebuggerNonUserCodeAttribute()]
    public class StubIMultilabelClassifier<TInput> : StubBase<Accord.MachineLearning.IMultilabelClassifier<TInput>> , Accord.MachineLearning.IMultilabelClassifier<TInput>,
        IMultilabelClassifier<TInput, int[]>, IClassifier<TInput, int[]>, IClassifier, ITransform<TInput, int[]>, ICovariantTransform<TInput, int[]>, ITransform,
        IMultilabelClassifier<TInput, bool[]>, IClassifier<TInput, bool[]>, ITransform<TInput, bool[]>, ICovariantTransform<TInput, bool[]>,
        IMultilabelClassifier<TInput, double[]>, IClassifier<TInput, double[]>, ITransform<TInput, double[]>, ICovariantTransform<TInput, double[]>
    {
        #region Fields
        /// <summary>
        /// Hook for IClassifier&lt;TInput, int[]&gt;.Decide(TInput). When it is non-null it
        /// replaces the fallback behavior entirely, and its return value, null included, goes
        /// straight to the caller.
        /// </summary>
        public FakesDelegates.Func<TInput,int[]> DecideT0;
        
        /// <summary>
        /// Hook for the bool[] single-input Decide. It is separate from DecideT0 and DecideT002, so
        /// a test covering all three output types must assign each one.
        /// </summary>
        public FakesDelegates.Func<TInput,bool[]> DecideT001;
        
        /// <summary>
        /// Hook for the double[] single-input Decide of IClassifier&lt;TInput, double[]&gt;.
        /// </summary>
        public FakesDelegates.Func<TInput,double[]> DecideT002;
        
        /// <summary>
        /// DecideT0Array, DecideT0Array01 and DecideT0Array02 back the one-argument
        /// Decide(TInput[]) of the int[], bool[] and double[] classifier interfaces respectively.
        /// </summary>
        public FakesDelegates.Func<TInput[],int[][]> DecideT0Array;
        
        /// <summary>
        /// Backs IClassifier&lt;TInput, bool[]&gt;.Decide(TInput[]).
        /// </summary>
        public FakesDelegates.Func<TInput[],bool[][]> DecideT0Array01;
        
        /// <summary>
        /// Backs IClassifier&lt;TInput, double[]&gt;.Decide(TInput[]).
        /// </summary>
        public FakesDelegates.Func<TInput[],double[][]> DecideT0Array02;
        
        /// <summary>
        /// Receives both the input batch and the caller's result array. The stub passes result
        /// through untouched, so the hook decides whether to fill it or return a new array.
        /// </summary>
        public FakesDelegates.Func<TInput[],bool[][],bool[][]> DecideT0ArrayBooleanArrayArray;
        
        /// <summary>
        /// Backs the double[] batch Decide that takes a result array.
        /// </summary>
        public FakesDelegates.Func<TInput[],double[][],double[][]> DecideT0ArrayDoubleArrayArray;
        
        /// <summary>
        /// Backs the int[] batch Decide that takes a result array.
        /// </summary>
        public FakesDelegates.Func<TInput[],int[][],int[][]> DecideT0ArrayInt32ArrayArray;
        
        /// <summary>
        /// Backs IMultilabelClassifier&lt;TInput, bool[]&gt;.Decide(TInput, bool[]), the
        /// single-sample form with a caller-supplied result.
        /// </summary>
        public FakesDelegates.Func<TInput,bool[],bool[]> DecideT0BooleanArray;
        
        /// <summary>
        /// Backs the double[] single-sample Decide with a result argument.
        /// </summary>
        public FakesDelegates.Func<TInput,double[],double[]> DecideT0DoubleArray;
        
        /// <summary>
        /// Backs the int[] single-sample Decide with a result argument.
        /// </summary>
        public FakesDelegates.Func<TInput,int[],int[]> DecideT0Int32Array;
        
        /// <summary>
        /// Getter hook for IClassifier.NumberOfClasses. AttachBackingFieldToNumberOfClasses may
        /// fill it together with NumberOfClassesSetInt32, but only while both are null.
        /// </summary>
        public FakesDelegates.Func<int> NumberOfClassesGet;
        
        /// <summary>
        /// Setter hook for NumberOfClasses. While this is set, writes never reach the instance
        /// behavior.
        /// </summary>
        public FakesDelegates.Action<int> NumberOfClassesSetInt32;
        
        /// <summary>
        /// Getter hook for ITransform.NumberOfInputs, which AttachBackingFieldToNumberOfInputs may
        /// fill.
        /// </summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        
        /// <summary>
        /// Setter hook for NumberOfInputs, paired with NumberOfInputsGet when a value is attached.
        /// </summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>
        /// Getter hook for ITransform.NumberOfOutputs, which AttachBackingFieldToNumberOfOutputs
        /// may fill.
        /// </summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        
        /// <summary>
        /// Setter hook for NumberOfOutputs.
        /// </summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Transform hooks are independent of the Decide hooks with the same shape. TransformT0
        /// backs ICovariantTransform&lt;TInput, int[]&gt;.Transform(TInput), and assigning DecideT0
        /// does not change what it returns.
        /// </summary>
        public FakesDelegates.Func<TInput,int[]> TransformT0;
        
        public FakesDelegates.Func<TInput,bool[]> TransformT001;
        
        public FakesDelegates.Func<TInput,double[]> TransformT002;
        
        /// <summary>
        /// Backs the int[] batch Transform(TInput[]) of ICovariantTransform.
        /// </summary>
        public FakesDelegates.Func<TInput[],int[][]> TransformT0Array;
        
        public FakesDelegates.Func<TInput[],bool[][]> TransformT0Array01;
        
        public FakesDelegates.Func<TInput[],double[][]> TransformT0Array02;
        
        /// <summary>
        /// Backs ITransform&lt;TInput, bool[]&gt;.Transform(TInput[], bool[][]), which receives the
        /// caller's result array.
        /// </summary>
        public FakesDelegates.Func<TInput[],bool[][],bool[][]> TransformT0ArrayBooleanArrayArray;
        
        public FakesDelegates.Func<TInput[],double[][],double[][]> TransformT0ArrayDoubleArrayArray;
        
        public FakesDelegates.Func<TInput[],int[][],int[][]> TransformT0ArrayInt32ArrayArray;
        #endregion

        #region Constructors
        /// <summary>
        ///Initializes a new instance of the stub class.
        ///</summary>
        public StubIMultilabelClassifier()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// This is an explicit implementation, reachable only through a reference typed as
        /// IClassifier&lt;TInput, bool[]&gt;. For an input batch it either runs DecideT0Array01 or
        /// falls back to the instance behavior.
        /// </summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input)
        {
            // The observer is read once per call. When it is null, no call record is made and the
            // method goes straight to the hook.
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                // Converting the member itself to a delegate of this exact signature picks this
                // overload among the Decide methods, so the observer gets the called member, not a
                // sibling overload.
                FakesDelegates.Func<TInput[],bool[][]> observed = ((IClassifier<TInput, bool[]>)this).Decide;
                // The observer is told before the hook runs, so the call is recorded even if the
                // hook then throws.
                observer.Enter(typeof(IClassifier<TInput, bool[]>), observed, input);
            }
            // Copying the field into a local means the null check and the call use the same
            // delegate, even if the field is reassigned in between.
            FakesDelegates.Func<TInput[],bool[][]> hook = DecideT0Array01;
            if ((hook != null))
            {
                // Returning here skips the instance behavior. The hook's result is not checked, so
                // a null or wrongly sized array reaches the caller as is.
                return hook(input);
            }
            // The behavior receives the stub and a string naming the interface member; whatever it
            // returns or throws becomes this call's outcome.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Single-sample bool[] decision, following the same observe, hook and fallback order as
        /// the batch form.
        /// </summary>
        bool[] IClassifier<TInput, bool[]>.Decide(TInput input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,bool[]> observed = ((IClassifier<TInput, bool[]>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, bool[]>), observed, input);
            }
            FakesDelegates.Func<TInput,bool[]> hook = DecideT001;
            if ((hook != null))
            {
                return hook(input);
            }
            // All three bool[] Decide overloads pass this same name string. Only the result type
            // argument, Boolean[] here, sets this one apart.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Boolean[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Batch form with a result array: both arrays go to the observer and to
        /// DecideT0ArrayBooleanArrayArray exactly as given.
        /// </summary>
        bool[][] IClassifier<TInput, bool[]>.Decide(TInput[] input, bool[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],bool[][],bool[][]> observed = ((IClassifier<TInput, bool[]>)this).Decide;
                // Enter receives the result array too, so an observer sees every argument the
                // caller passed.
                observer.Enter(typeof(IClassifier<TInput, bool[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput[],bool[][],bool[][]> hook = DecideT0ArrayBooleanArrayArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            // Passes the same name and Boolean[][] type as the one-argument batch overload, so the
            // fallback gets identical arguments from the two.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Boolean[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Batch double[] decision backed by DecideT0Array02.
        /// </summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],double[][]> observed = ((IClassifier<TInput, double[]>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, double[]>), observed, input);
            }
            FakesDelegates.Func<TInput[],double[][]> hook = DecideT0Array02;
            if ((hook != null))
            {
                return hook(input);
            }
            // Same name string as the other double[] Decide overloads; the Double[][] type
            // argument matches this method's return type.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Double[] batch with a caller result array, forwarded unchanged to
        /// DecideT0ArrayDoubleArrayArray.
        /// </summary>
        double[][] IClassifier<TInput, double[]>.Decide(TInput[] input, double[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],double[][],double[][]> observed = ((IClassifier<TInput, double[]>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, double[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput[],double[][],double[][]> hook = DecideT0ArrayDoubleArrayArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Single-sample double[] decision backed by DecideT002.
        /// </summary>
        double[] IClassifier<TInput, double[]>.Decide(TInput input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,double[]> observed = ((IClassifier<TInput, double[]>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, double[]>), observed, input);
            }
            FakesDelegates.Func<TInput,double[]> hook = DecideT002;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Batch int[] decision backed by DecideT0Array.
        /// </summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],int[][]> observed = ((IClassifier<TInput, int[]>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, int[]>), observed, input);
            }
            FakesDelegates.Func<TInput[],int[][]> hook = DecideT0Array;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Single-sample int[] decision backed by DecideT0, which is separate from TransformT0 even
        /// though both take one TInput and return int[].
        /// </summary>
        int[] IClassifier<TInput, int[]>.Decide(TInput input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,int[]> observed = ((IClassifier<TInput, int[]>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, int[]>), observed, input);
            }
            FakesDelegates.Func<TInput,int[]> hook = DecideT0;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Int[] batch with a caller result array; a null result is passed along like any other
        /// value.
        /// </summary>
        int[][] IClassifier<TInput, int[]>.Decide(TInput[] input, int[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],int[][],int[][]> observed = ((IClassifier<TInput, int[]>)this).Decide;
                observer.Enter(typeof(IClassifier<TInput, int[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput[],int[][],int[][]> hook = DecideT0ArrayInt32ArrayArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// ICovariantTransform members use the Transform hooks, not the Decide hooks, even where
        /// the signature matches a Decide overload. Here the input is a batch and the output is
        /// bool[][].
        /// </summary>
        bool[][] ICovariantTransform<TInput, bool[]>.Transform(TInput[] input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],bool[][]> observed = ((ICovariantTransform<TInput, bool[]>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, bool[]>), observed, input);
            }
            FakesDelegates.Func<TInput[],bool[][]> hook = TransformT0Array01;
            if ((hook != null))
            {
                return hook(input);
            }
            // The name passed here differs from the matching Decide overload's. For two members
            // with this signature, it is the only fallback argument that tells them apart.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Boolean[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>
        /// Single-input bool[] Transform backed by TransformT001.
        /// </summary>
        bool[] ICovariantTransform<TInput, bool[]>.Transform(TInput input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,bool[]> observed = ((ICovariantTransform<TInput, bool[]>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, bool[]>), observed, input);
            }
            FakesDelegates.Func<TInput,bool[]> hook = TransformT001;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Boolean[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>
        /// Batch double[] Transform backed by TransformT0Array02.
        /// </summary>
        double[][] ICovariantTransform<TInput, double[]>.Transform(TInput[] input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],double[][]> observed = ((ICovariantTransform<TInput, double[]>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), observed, input);
            }
            FakesDelegates.Func<TInput[],double[][]> hook = TransformT0Array02;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Single-input double[] Transform backed by TransformT002.
        /// </summary>
        double[] ICovariantTransform<TInput, double[]>.Transform(TInput input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,double[]> observed = ((ICovariantTransform<TInput, double[]>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), observed, input);
            }
            FakesDelegates.Func<TInput,double[]> hook = TransformT002;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Single-input int[] Transform backed by TransformT0.
        /// </summary>
        int[] ICovariantTransform<TInput, int[]>.Transform(TInput input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,int[]> observed = ((ICovariantTransform<TInput, int[]>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, int[]>), observed, input);
            }
            FakesDelegates.Func<TInput,int[]> hook = TransformT0;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>
        /// Batch int[] Transform backed by TransformT0Array.
        /// </summary>
        int[][] ICovariantTransform<TInput, int[]>.Transform(TInput[] input)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],int[][]> observed = ((ICovariantTransform<TInput, int[]>)this).Transform;
                observer.Enter(typeof(ICovariantTransform<TInput, int[]>), observed, input);
            }
            FakesDelegates.Func<TInput[],int[][]> hook = TransformT0Array;
            if ((hook != null))
            {
                return hook(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>
        /// Single-sample decision into a caller-supplied bool[]. The stub forwards result to
        /// DecideT0BooleanArray and returns whatever that hook returns, which need not be the same
        /// array.
        /// </summary>
        bool[] IMultilabelClassifier<TInput, bool[]>.Decide(TInput input, bool[] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,bool[],bool[]> observed = ((IMultilabelClassifier<TInput, bool[]>)this).Decide;
                observer.Enter(typeof(IMultilabelClassifier<TInput, bool[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput,bool[],bool[]> hook = DecideT0BooleanArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            // The fallback name names IMultilabelClassifier, not IClassifier, so it differs from
            // the bool[] Decide(TInput) fallback.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Boolean[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Double[] form of the single-sample Decide with a result, backed by DecideT0DoubleArray.
        /// </summary>
        double[] IMultilabelClassifier<TInput, double[]>.Decide(TInput input, double[] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,double[],double[]> observed = ((IMultilabelClassifier<TInput, double[]>)this).Decide;
                observer.Enter(typeof(IMultilabelClassifier<TInput, double[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput,double[],double[]> hook = DecideT0DoubleArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Int[] form of the single-sample Decide with a result, backed by DecideT0Int32Array.
        /// </summary>
        int[] IMultilabelClassifier<TInput, int[]>.Decide(TInput input, int[] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput,int[],int[]> observed = ((IMultilabelClassifier<TInput, int[]>)this).Decide;
                observer.Enter(typeof(IMultilabelClassifier<TInput, int[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput,int[],int[]> hook = DecideT0Int32Array;
            if ((hook != null))
            {
                return hook(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// ITransform's two-argument batch Transform. Its hook, TransformT0ArrayBooleanArrayArray,
        /// is separate from DecideT0ArrayBooleanArrayArray, although both take the same arguments.
        /// </summary>
        bool[][] ITransform<TInput, bool[]>.Transform(TInput[] input, bool[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],bool[][],bool[][]> observed = ((ITransform<TInput, bool[]>)this).Transform;
                observer.Enter(typeof(ITransform<TInput, bool[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput[],bool[][],bool[][]> hook = TransformT0ArrayBooleanArrayArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Boolean[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>
        /// Double[] version of the two-argument batch Transform.
        /// </summary>
        double[][] ITransform<TInput, double[]>.Transform(TInput[] input, double[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],double[][],double[][]> observed = ((ITransform<TInput, double[]>)this).Transform;
                observer.Enter(typeof(ITransform<TInput, double[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput[],double[][],double[][]> hook = TransformT0ArrayDoubleArrayArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Int[] version of the two-argument batch Transform.
        /// </summary>
        int[][] ITransform<TInput, int[]>.Transform(TInput[] input, int[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if((observer != null))
            {
                FakesDelegates.Func<TInput[],int[][],int[][]> observed = ((ITransform<TInput, int[]>)this).Transform;
                observer.Enter(typeof(ITransform<TInput, int[]>), observed, input, result);
            }
            FakesDelegates.Func<TInput[],int[][],int[][]> hook = TransformT0ArrayInt32ArrayArray;
            if ((hook != null))
            {
                return hook(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32[]>.Transform");
        }
        #endregion

        #region Properties
        /// <summary>
        /// Both accessors first try to attach a stored value, then observe the call, then use the
        /// hook, and finally fall back to the behavior.
        /// </summary>
        int Accord.MachineLearning.IClassifier.NumberOfClasses
        {
            get
            {
                // This runs before the hook is read, so on the first access where the behavior
                // supplies a value, NumberOfClassesGet already holds the holder's getter and this
                // same call returns that value.
                this.AttachBackingFieldToNumberOfClasses();
                var observer = ((IStubObservable)this).InstanceObserver;
                if((observer != null))
                {
                    // A property has no method group to convert, so BindProperty builds the
                    // delegate. The getter passes true here and the setter passes false.
                    FakesDelegates.Func<int> observed = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
                    observer.Enter(typeof(IClassifier), observed);
                }
                FakesDelegates.Func<int> hook = NumberOfClassesGet;
                if ((hook != null))
                {
                    return hook();
                }
                // Reached only when no getter hook is set and attaching did not install one.
                return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set
            {
                // The setter also attaches first, so even the first write can land in a fresh
                // value holder rather than the behavior.
                this.AttachBackingFieldToNumberOfClasses();
                var observer = ((IStubObservable)this).InstanceObserver;
                if((observer != null))
                {
                    FakesDelegates.Action<int> observed = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
                    // The new value is passed to the observer before any hook sees it.
                    observer.Enter(typeof(IClassifier), observed, value);
                }
                FakesDelegates.Action<int> hook = NumberOfClassesSetInt32;
                if ((hook != null))
                {
                    // With a hook present, the write goes only to the hook, and VoidResult below
                    // is skipped.
                    hook(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMultilabelClassifier<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }
        
        /// <summary>
        /// Follows the same attach, observe, hook and fallback order as NumberOfClasses, using the
        /// NumberOfInputs hooks.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs
        {
            get
            {
                // Attaching before the hook is read lets this first get already return the
                // attached value.
                this.AttachBackingFieldToNumberOfInputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if((observer != null))
                {
                    FakesDelegates.Func<int> observed = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), observed);
                }
                FakesDelegates.Func<int> hook = NumberOfInputsGet;
                if ((hook != null))
                {
                    return hook();
                }
                // Reached only when NumberOfInputsGet is still null after attaching.
                return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                // Attaching first means the first write may go to a new holder instead of to
                // VoidResult.
                this.AttachBackingFieldToNumberOfInputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if((observer != null))
                {
                    FakesDelegates.Action<int> observed = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), observed, value);
                }
                FakesDelegates.Action<int> hook = NumberOfInputsSetInt32;
                if ((hook != null))
                {
                    // Returning here keeps the write away from the instance behavior.
                    hook(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMultilabelClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>
        /// Same pattern as NumberOfInputs, backed by the NumberOfOutputs hooks.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs
        {
            get
            {
                // As in the other properties, attaching must come before the hook is read.
                this.AttachBackingFieldToNumberOfOutputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if((observer != null))
                {
                    FakesDelegates.Func<int> observed = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), observed);
                }
                FakesDelegates.Func<int> hook = NumberOfOutputsGet;
                if ((hook != null))
                {
                    return hook();
                }
                // Fallback for reads when no getter hook exists.
                return ((IStub)this).InstanceBehavior.Result<StubIMultilabelClassifier<TInput>, System.Int32>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                // The setter attaches too, so a write before any read can still seed the holder
                // path.
                this.AttachBackingFieldToNumberOfOutputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if((observer != null))
                {
                    FakesDelegates.Action<int> observed = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), observed, value);
                }
                FakesDelegates.Action<int> hook = NumberOfOutputsSetInt32;
                if ((hook != null))
                {
                    // The hook takes the write, and nothing else is notified after the observer.
                    hook(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMultilabelClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
        #endregion
        
        /// <summary>
        /// Gives NumberOfClasses a stored value when it has no hooks of its own. If the instance
        /// behavior yields an int for this stub, that value seeds a holder whose getter and setter
        /// become the two hooks. Afterwards both fields are non-null, so later calls do nothing.
        /// The method is public, so a test may also call it directly before first use.
        /// </summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
            var behavior = ((IStub)this).InstanceBehavior;
            // If a test has set either hook, even just one, nothing is attached and the missing
            // accessor keeps falling back to the behavior.
            if((this.NumberOfClassesSetInt32 == null && this.NumberOfClassesGet == null))
            {
                int value;
                // When TryGetValue reports no value, both hooks stay null and this check runs
                // again on the next access.
                if((behavior.TryGetValue(this, out value) == true))
                {
                    // The getter and setter come from one holder, so a value written through the
                    // setter is what the getter then reads.
                    StubValueHolder<int> holder = new StubValueHolder<int>(value);
                    NumberOfClassesGet = holder.GetGetter();
                    NumberOfClassesSetInt32 = holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Works like AttachBackingFieldToNumberOfClasses, but for the NumberOfInputs hook pair.
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            var behavior = ((IStub)this).InstanceBehavior;
            // Any user-set NumberOfInputs hook blocks attaching, including a setter set on its
            // own.
            if((this.NumberOfInputsSetInt32 == null && this.NumberOfInputsGet == null))
            {
                int value;
                // On failure nothing changes, and the next get or set tries again.
                if((behavior.TryGetValue(this, out value) == true))
                {
                    // One holder feeds both hooks, so reads and writes share one stored int.
                    StubValueHolder<int> holder = new StubValueHolder<int>(value);
                    NumberOfInputsGet = holder.GetGetter();
                    NumberOfInputsSetInt32 = holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Works like the other attach methods, but for the NumberOfOutputs hook pair.
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            var behavior = ((IStub)this).InstanceBehavior;
            // Attaching happens only while neither NumberOfOutputs hook is set.
            if((this.NumberOfOutputsSetInt32 == null && this.NumberOfOutputsGet == null))
            {
                int value;
                // The int comes from the instance behavior; without one, the property stays on the
                // fallback path.
                if((behavior.TryGetValue(this, out value) == true))
                {
                    // Installing both hooks from one holder makes NumberOfOutputs behave as a
                    // plain read-write value from now on.
                    StubValueHolder<int> holder = new StubValueHolder<int>(value);
                    NumberOfOutputsGet = holder.GetGetter();
                    NumberOfOutputsSetInt32 = holder.GetSetter();
                }
            }
        }
    }
}
