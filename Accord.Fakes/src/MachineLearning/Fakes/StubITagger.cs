/*
 * Implements every member of the tagger interface for tests: the Decide and Transform overloads
 * that map input sequences to integer label arrays, and three integer count properties. Each
 * member forwards to a public delegate field named after the member and its parameter types. Every
 * member follows the same order: notify the instance observer if one is set, run the matching
 * delegate if it is not null, and otherwise ask the instance behavior inherited from StubBase. The
 * count properties first try, on each access, to attach a shared backing value from the behavior.
 * The methods have no such step, so an unassigned method delegate always defers to the behavior.
 */
namespace Accord.MachineLearning.Fakes {
    using Microsoft.QualityTools.Testing.Fakes.Instances;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    
    
    /// <summary>Stub type of Accord.MachineLearning.ITagger{TInput} </summary>
    /// <typeparam name="TInput">Type of the TInput</typeparam>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.ITagger<>))]
    [System.Diagnostics.DebuggerDisplayAttribute("Stub of ITagger`1")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubITagger<TInput> : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.ITagger<TInput>>, global::Accord.MachineLearning.ITagger<TInput> {
        /// <summary>
        /// Handles the single-sequence Decide(TInput[]) overload of the classifier interface.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> DecideT0Array;
        
        /// <summary>
        /// Handles Decide(TInput[][]), the batch overload that returns a jagged label array. It is
        /// kept apart from TransformT0ArrayArray, which has the same signature.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]> DecideT0ArrayArray;
        
        /// <summary>
        /// Handles Decide(TInput[][], int[][]). The stub passes the caller's result array to it as
        /// given and returns whatever the delegate returns.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]> DecideT0ArrayArrayInt32ArrayArray;
        
        /// <summary>
        /// Handles the Decide(TInput[], int[]) overload that belongs to the multilabel classifier
        /// interface, not to the plain classifier one.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> DecideT0ArrayInt32Array;
        
        /// <summary>
        /// The three count properties each use a getter and setter pair. The matching
        /// AttachBackingFieldTo method fills a pair only while both of its halves are null.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;
        
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;
        
        /// <summary>
        /// Read side of NumberOfInputs. While it is null, reads are answered by the behavior.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>
        /// Read side of NumberOfOutputs. Like the other count getters, it may be filled in by its
        /// attach method.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Handles the covariant transform's single-sequence overload.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> TransformT0Array;
        
        /// <summary>
        /// Handles the covariant transform's batch overload without a result argument.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]> TransformT0ArrayArray;
        
        /// <summary>
        /// Handles the two-argument batch Transform, which belongs to ITransform rather than to the
        /// covariant transform interface.
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]> TransformT0ArrayArrayInt32ArrayArray;
        
        /// <summary>Initializes a new instance</summary>
        public StubITagger() {
        }
        
        /// <summary>
        /// This explicit implementation is reachable only through an interface reference. The hook
        /// is a delegate to this same interface member, so an observer that invokes it runs this
        /// method again, including the notification.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<TInput[],int[]>.Decide(TInput[][] input) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]> hook = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]>(((global::Accord.MachineLearning.IClassifier<TInput[],int[]>)this).Decide);
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<TInput[],int[]>), hook, input);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]> func = this.DecideT0ArrayArray;
            if ((func != null)) {
                return func(input);
            }
            // All three classifier Decide overloads pass this same member name to the behavior, so
            // the name alone does not identify which overload was reached.
            return this.InstanceBehavior.Result<StubITagger<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// The stub neither allocates nor fills result. It is forwarded unchanged to the observer
        /// and the delegate, and the return value comes from the delegate or the behavior.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<TInput[],int[]>.Decide(TInput[][] input, int[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]> hook = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]>(((global::Accord.MachineLearning.IClassifier<TInput[],int[]>)this).Decide);
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<TInput[],int[]>), hook, input, result);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]> func = this.DecideT0ArrayArrayInt32ArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            return this.InstanceBehavior.Result<StubITagger<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// With no delegate assigned, this overload returns whatever the behavior produces for an
        /// int[] result.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<TInput[],int[]>.Decide(TInput[] input) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> hook = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>(((global::Accord.MachineLearning.IClassifier<TInput[],int[]>)this).Decide);
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<TInput[],int[]>), hook, input);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> func = this.DecideT0Array;
            if ((func != null)) {
                return func(input);
            }
            return this.InstanceBehavior.Result<StubITagger<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Setting DecideT0ArrayArray does not affect this overload, and setting this overload's
        /// delegate does not affect Decide, even though the two signatures match.
        /// </summary>
        int[][] global::Accord.MachineLearning.ICovariantTransform<TInput[],int[]>.Transform(TInput[][] input) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]> hook = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]>(((global::Accord.MachineLearning.ICovariantTransform<TInput[],int[]>)this).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput[],int[]>), hook, input);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][]> func = this.TransformT0ArrayArray;
            if ((func != null)) {
                return func(input);
            }
            return this.InstanceBehavior.Result<StubITagger<TInput>, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0[],System.Int32[]>.Transform");
        }
        
        /// <summary>
        /// The observer is told the covariant transform interface here, not the classifier
        /// interface, even though the shape matches Decide(TInput[]).
        /// </summary>
        int[] global::Accord.MachineLearning.ICovariantTransform<TInput[],int[]>.Transform(TInput[] input) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> hook = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>(((global::Accord.MachineLearning.ICovariantTransform<TInput[],int[]>)this).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput[],int[]>), hook, input);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> func = this.TransformT0Array;
            if ((func != null)) {
                return func(input);
            }
            return this.InstanceBehavior.Result<StubITagger<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0[],System.Int32[]>.Transform");
        }
        
        /// <summary>
        /// Implements the multilabel classifier interface, so the observer is given that interface
        /// type and the behavior is given the multilabel member name.
        /// </summary>
        int[] global::Accord.MachineLearning.IMultilabelClassifier<TInput[],int[]>.Decide(TInput[] input, int[] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> hook = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]>(((global::Accord.MachineLearning.IMultilabelClassifier<TInput[],int[]>)this).Decide);
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<TInput[],int[]>), hook, input, result);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> func = this.DecideT0ArrayInt32Array;
            if ((func != null)) {
                return func(input, result);
            }
            return this.InstanceBehavior.Result<StubITagger<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0[],System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// The observer and the behavior see ITransform here, while the one-argument Transform
        /// overloads report the covariant transform interface.
        /// </summary>
        int[][] global::Accord.MachineLearning.ITransform<TInput[],int[]>.Transform(TInput[][] input, int[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]> hook = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]>(((global::Accord.MachineLearning.ITransform<TInput[],int[]>)this).Transform);
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<TInput[],int[]>), hook, input, result);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[][], int[][], int[][]> func = this.TransformT0ArrayArrayInt32ArrayArray;
            if ((func != null)) {
                return func(input, result);
            }
            return this.InstanceBehavior.Result<StubITagger<TInput>, int[][]>(this, "Accord.MachineLearning.ITransform`2<!0[],System.Int32[]>.Transform");
        }

        /// <summary>
        /// Turns NumberOfClasses into a stored value when neither delegate is set and the behavior
        /// supplies one. Getter and setter then share one StubValueHolder. For example, if a test
        /// assigns only NumberOfClassesGet = () =&gt; 3, this returns at once and reads give 3. A
        /// write then finds NumberOfClassesSetInt32 still null and goes to the behavior's
        /// VoidResult instead of being stored.
        /// </summary>
        public void AttachBackingFieldToNumberOfClasses() {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            int value;
            if (((this.NumberOfClassesSetInt32 == null) 
                        && (this.NumberOfClassesGet == null))) {
                // If the behavior has no value, nothing is attached, the delegates stay null, and
                // the next property access tries again.
                if (behavior.TryGetValue(this, out value)) {
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
                    this.NumberOfClassesGet = holder.GetGetter();
                    this.NumberOfClassesSetInt32 = holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Same attach rule as for NumberOfClasses, applied to the NumberOfInputs delegate pair. A
        /// test-assigned getter or setter blocks it.
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs() {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            int value;
            if (((this.NumberOfInputsSetInt32 == null) 
                        && (this.NumberOfInputsGet == null))) {
                if (behavior.TryGetValue(this, out value)) {
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
                    this.NumberOfInputsGet = holder.GetGetter();
                    this.NumberOfInputsSetInt32 = holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Same attach rule applied to the NumberOfOutputs pair. Each property attaches
        /// independently, so one can be stored while another still defers to the behavior.
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs() {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = this.InstanceBehavior;
            int value;
            if (((this.NumberOfOutputsSetInt32 == null) 
                        && (this.NumberOfOutputsGet == null))) {
                if (behavior.TryGetValue(this, out value)) {
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
                    this.NumberOfOutputsGet = holder.GetGetter();
                    this.NumberOfOutputsSetInt32 = holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Both accessors call the attach step first, so the first access at which the behavior can
        /// supply a value switches the property to stored state. Later accesses find the delegates
        /// set and skip the attach.
        /// </summary>
        int global::Accord.MachineLearning.IClassifier.NumberOfClasses {
            get {
                this.AttachBackingFieldToNumberOfClasses();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // The runtime-bound getter hook (true) is built only when an observer exists.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.IClassifier), "NumberOfClasses", true, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.IClassifier), hook);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfClassesGet;
                if ((func != null)) {
                    return func();
                }
                // Reached only when no getter was assigned or attached.
                return this.InstanceBehavior.Result<StubITagger<TInput>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set {
                this.AttachBackingFieldToNumberOfClasses();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.IClassifier), "NumberOfClasses", false, typeof(int))));
                    // The setter hook (false) is passed to the observer together with the incoming
                    // count.
                    observer.Enter(typeof(global::Accord.MachineLearning.IClassifier), hook, value);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> func = this.NumberOfClassesSetInt32;
                if ((func != null)) {
                    func(value);
                    return;
                }
                // Without a setter delegate, the write is only reported to the behavior and no
                // value is kept by the stub itself.
                this.InstanceBehavior.VoidResult<StubITagger<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }
        
        /// <summary>
        /// Declared on the non-generic ITransform, so the observer and the behavior name that
        /// interface rather than the tagger.
        /// </summary>
        int global::Accord.MachineLearning.ITransform.NumberOfInputs {
            get {
                this.AttachBackingFieldToNumberOfInputs();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), hook);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfInputsGet;
                if ((func != null)) {
                    return func();
                }
                // With no getter set or attached, the count comes from the behavior.
                return this.InstanceBehavior.Result<StubITagger<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set {
                this.AttachBackingFieldToNumberOfInputs();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    // The observer sees the write, including its value, before the setter delegate
                    // runs.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), hook, value);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> func = this.NumberOfInputsSetInt32;
                if ((func != null)) {
                    func(value);
                    // Returning here keeps the behavior from also seeing the write.
                    return;
                }
                this.InstanceBehavior.VoidResult<StubITagger<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>
        /// Follows the same attach, observe, delegate, behavior order as NumberOfInputs, but with
        /// its own delegate pair.
        /// </summary>
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                this.AttachBackingFieldToNumberOfOutputs();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), hook);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func = this.NumberOfOutputsGet;
                if ((func != null)) {
                    return func();
                }
                // Reached only when NumberOfOutputsGet is still null after the attach attempt.
                return this.InstanceBehavior.Result<StubITagger<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set {
                this.AttachBackingFieldToNumberOfOutputs();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = this.InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> hook = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int))));
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), hook, value);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> func = this.NumberOfOutputsSetInt32;
                if ((func != null)) {
                    func(value);
                    return;
                }
                // Without a setter delegate, the assigned count goes to the behavior and is not
                // stored by the stub.
                this.InstanceBehavior.VoidResult<StubITagger<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
    }
}
