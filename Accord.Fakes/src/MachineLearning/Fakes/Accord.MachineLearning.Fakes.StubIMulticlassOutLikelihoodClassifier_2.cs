/*
 * Stands in for a classifier in tests by implementing the multiclass and multilabel score,
 * probability and log-likelihood methods of the Accord.MachineLearning interfaces, each as an
 * explicit interface member, so a test can set results without a real model. Each implementation
 * takes the same path. It reports the call and its arguments to the instance observer when one is
 * attached. It then runs the delegate stored in the public field for that overload, and only when
 * that field is null does it ask the instance behavior for both the decision argument and the
 * return value, using string keys that name the interface member. The observer and behavior are
 * reached through the IStubObservable and IStub views of the stub and serve all of its methods,
 * while each overload reads its own delegate field, so setting one field leaves every other
 * overload's result alone.
 */
namespace Accord.MachineLearning.Fakes {
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2 </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<,>))]
    [System.Diagnostics.DebuggerDisplay("Stub of IMulticlassOutLikelihoodClassifier`2")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubIMulticlassOutLikelihoodClassifier<TInput, TClasses> : global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>>, global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput,TClasses> {
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.LogLikelihood(TInput[] input, TClasses[] decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> LogLikelihoodT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.LogLikelihood(TInput[] input, TClasses[] decision, double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> LogLikelihoodT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.Probability(TInput[] input, TClasses[] decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ProbabilityT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMulticlassLikelihoodClassifierBase`2.Probability(TInput[] input, TClasses[] decision, double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ProbabilityT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMulticlassOutLikelihoodClassifier`2.LogLikelihood(TInput input, [Out] TClasses decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> LogLikelihoodT0T1Out;
        
        /// <summary>Sets the stub of IMulticlassOutLikelihoodClassifier`2.Probability(TInput input, [Out] TClasses decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> ProbabilityT0T1Out;
        
        /// <summary>Sets the stub of IMulticlassOutScoreClassifier`2.Score(TInput input, [Out] TClasses decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> ScoreT0T1Out;
        
        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, TClasses[] decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ScoreT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMulticlassScoreClassifierBase`2.Score(TInput[] input, TClasses[] decision, double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ScoreT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[] decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> LogLikelihoodsT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, TClasses[] decision, double[][] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[] decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ProbabilitiesT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, TClasses[] decision, double[][] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.LogLikelihoods(TInput input, [Out] TClasses decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> LogLikelihoodsT0T1Out;
        
        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.LogLikelihoods(TInput input, [Out] TClasses decision, double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> LogLikelihoodsT0T1OutDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.Probabilities(TInput input, [Out] TClasses decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> ProbabilitiesT0T1Out;
        
        /// <summary>Sets the stub of IMultilabelOutLikelihoodClassifier`2.Probabilities(TInput input, [Out] TClasses decision, double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ProbabilitiesT0T1OutDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, [Out] TClasses decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> ScoresT0T1Out;
        
        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, [Out] TClasses decision, double[] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ScoresT0T1OutDoubleArray;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[] decision)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[] decision, double[][] result)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Initializes a new instance of the <see cref="StubIMulticlassOutLikelihoodClassifier" /> class.</summary>
        public StubIMulticlassOutLikelihoodClassifier() {
        }
        
        /// <summary>
        /// Batch log-likelihood with a ref decision array. The result is whatever
        /// LogLikelihoodT0ArrayT1ArrayRef returns or, when that field is null, the array the
        /// behavior supplies. The stub computes nothing from input itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput,TClasses>.LogLikelihood(TInput[] input, ref TClasses[] decision) {
            // The observer is read anew on each call, so one attached or removed between two calls
            // affects only the next call. When it is null, nothing is recorded and control goes
            // straight to the delegate check.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // This delegate is bound to the same explicit interface member on this stub and
                // gives the observer the identity of the member that was called. Nothing here
                // invokes it, so it causes no recursion.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihood);
                // Notifying before the user delegate runs means the call is recorded even if that
                // delegate throws. The decision is passed with its value at entry. Since arrays
                // are reference types, the observer receives the caller's own array, so element
                // writes made later by the delegate show in it, while a replacement array assigned
                // to decision does not.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision);
            }
            // Copying the field into a local means the null test and the call use one and the same
            // delegate, even if the field is reassigned in between.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> callDelegate = this.LogLikelihoodT0ArrayT1ArrayRef;
            if ((callDelegate != null)) {
                // When a delegate is set, its return value and whatever it assigns to decision go
                // back to the caller unchanged, and the behavior is not consulted for this call.
                return callDelegate(input, ref decision);
            }
            // Reached only when the field is null. From here the behavior decides both outputs.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The behavior receives decision by ref under a key made of the interface member name
            // plus the parameter name. It may therefore keep the caller's array or put another in
            // its place before the return value is fetched.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood.decision", ref decision);
            // The return value is requested under the member key without the parameter suffix. The
            // type arguments tell the behavior which stub type is asking and that a double[] is
            // expected.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>
        /// Same flow as the two-argument batch log-likelihood, but with a caller-supplied result
        /// array that the stub passes on and never fills itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput,TClasses>.LogLikelihood(TInput[] input, ref TClasses[] decision, double[] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihood);
                // The observer gets three arguments in declaration order, and result is passed
                // exactly as given, including null.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision, result);
            }
            // This overload has its own field, so setting LogLikelihoodT0ArrayT1ArrayRef does not
            // cover calls made with a result buffer, and the reverse also holds.
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> callDelegate = this.LogLikelihoodT0ArrayT1ArrayRefDoubleArray;
            if ((callDelegate != null)) {
                // Whether result is written, and whether that same array is returned, is left
                // wholly to the delegate.
                return callDelegate(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The parameter key is the same string the two-argument overload uses, so the behavior
            // cannot tell the two overloads apart by this name.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood.decision", ref decision);
            // On this fallback path result is left untouched and the returned array comes from the
            // behavior. A caller that reads its buffer instead of the return value therefore sees
            // no change.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>
        /// Batch probability with a ref decision array. Example: for a
        /// StubIMulticlassOutLikelihoodClassifier&lt;double[], int&gt; whose
        /// ProbabilityT0ArrayT1ArrayRef is (double[][] x, ref int[] d) =&gt; { d = new
        /// int[x.Length]; return new double[x.Length]; }, a call with three inputs returns a
        /// 3-element array. The caller's decision then refers to a new 3-element int array, and the
        /// behavior is never called.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput,TClasses>.Probability(TInput[] input, ref TClasses[] decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The two-parameter RefFunc signature is what makes the method group bind to this
                // Probability overload and not to the one taking a result buffer.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)(this)).Probability);
                // The type reported is the declaring interface, not the stub class, so an observer
                // that filters by type has to use IMulticlassLikelihoodClassifierBase.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> callDelegate = this.ProbabilityT0ArrayT1ArrayRef;
            if ((callDelegate != null)) {
                // input is not checked anywhere in the stub, so a null or empty array reaches the
                // delegate as it is.
                return callDelegate(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key names IMulticlassLikelihoodClassifierBase and ends in ".decision", matching
            // the interface that declares the member rather than the stub class.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability.decision", ref decision);
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability");
        }
        
        /// <summary>
        /// Batch probability with a result buffer. Control follows the same observer, delegate,
        /// behavior order as the two-argument form, but reads
        /// ProbabilityT0ArrayT1ArrayRefDoubleArray.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput,TClasses>.Probability(TInput[] input, ref TClasses[] decision, double[] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The three-parameter Ref1Func4 signature picks this overload out of the
                // Probability method group.
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>)(this)).Probability);
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> callDelegate = this.ProbabilityT0ArrayT1ArrayRefDoubleArray;
            if ((callDelegate != null)) {
                // Only decision is passed by ref. result is passed by value, so the delegate can
                // write into the caller's buffer but cannot make the caller's variable refer to
                // another array.
                return callDelegate(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Same parameter key as the two-argument Probability, so whatever the behavior keys on
            // this name serves both overloads.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability.decision", ref decision);
            // The buffer is ignored here as well. The result is solely what the behavior returns.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability");
        }
        
        /// <summary>
        /// Single-input log-likelihood with an out decision. It returns one double and hands back
        /// the chosen class through decision.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput,TClasses>.LogLikelihood(TInput input, out TClasses decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double>(((global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>)(this)).LogLikelihood);
                // An out argument has no value on entry and C# forbids reading it, so null stands
                // in its place in the arguments given to the observer. If TInput is a value type,
                // the observer receives a boxed copy of input.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>), observerDelegate, input, null);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> callDelegate = this.LogLikelihoodT0T1Out;
            if ((callDelegate != null)) {
                // C# requires the delegate to assign decision on every path that returns normally,
                // so the caller always gets a definite value from it.
                return callDelegate(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // ValueAtReturn is used rather than ValueAtEnterAndReturn because an out parameter
            // brings no incoming value. This call also meets the C# rule that decision be assigned
            // before the method returns.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.LogLikelihood.decision", out decision);
            // Returns a single double, unlike the batch overloads. The key names
            // IMulticlassOutLikelihoodClassifier, the interface that declares this member.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>
        /// Single-input probability with an out decision, taken from ProbabilityT0T1Out or else
        /// from the behavior. Example: setting ProbabilityT0T1Out to (double[] x, out int d) =&gt;
        /// { d = 2; return 0.75; } makes each call return 0.75 with decision 2, whatever the input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput,TClasses>.Probability(TInput input, out TClasses decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double>(((global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>)(this)).Probability);
                // As with the other out overloads, the observer sees null for decision, never a
                // value the caller's variable held before.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>), observerDelegate, input, null);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> callDelegate = this.ProbabilityT0T1Out;
            if ((callDelegate != null)) {
                // This call skips the behavior entirely, so no behavior-supplied decision can
                // override what the delegate assigns.
                return callDelegate(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision key names the out interface, so it differs from the key the batch
            // Probability overloads use even though the member name is the same.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.Probability.decision", out decision);
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.Probability");
        }
        
        /// <summary>
        /// Single-input score with an out decision, declared on IMulticlassOutScoreClassifier. Its
        /// delegate field is ScoreT0T1Out, separate from the likelihood and probability fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput,TClasses>.Score(TInput input, out TClasses decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double>(((global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>)(this)).Score);
                // Reported under IMulticlassOutScoreClassifier, so an observer can tell score
                // calls from likelihood calls by interface type as well as by delegate.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>), observerDelegate, input, null);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> callDelegate = this.ScoreT0T1Out;
            if ((callDelegate != null)) {
                // If this delegate throws, the exception reaches the caller after the observer has
                // already been told of the call.
                return callDelegate(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key here differs from the LogLikelihood and Probability decision keys, so the
            // behavior is asked for the score decision under its own name.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score.decision", out decision);
            // The behavior is asked for a double under the Score member key.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score");
        }
        
        /// <summary>
        /// Batch score with a ref decision array, taken from ScoreT0ArrayT1ArrayRef when it is set
        /// and otherwise from the behavior.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput,TClasses>.Score(TInput[] input, ref TClasses[] decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>)(this)).Score);
                // The observer receives decision's array as it stands at entry, which may be null.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), observerDelegate, input, decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> callDelegate = this.ScoreT0ArrayT1ArrayRef;
            if ((callDelegate != null)) {
                // The delegate may replace decision. Because it is passed by ref, the caller's
                // variable then refers to the new array after the call.
                return callDelegate(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Even on this path decision may come back as a different array, depending on what the
            // behavior does with the ref argument.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            // The returned double[] is whatever the behavior supplies. Nothing here ties its
            // length to the length of input.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }
        
        /// <summary>
        /// Batch score with a result buffer. The stub neither allocates nor fills result:
        /// ScoreT0ArrayT1ArrayRefDoubleArray decides what happens to it, and without that delegate
        /// the buffer is ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput,TClasses>.Score(TInput[] input, ref TClasses[] decision, double[] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>)(this)).Score);
                // result is reported to the observer as the same reference the caller passed.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), observerDelegate, input, decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> callDelegate = this.ScoreT0ArrayT1ArrayRefDoubleArray;
            if ((callDelegate != null)) {
                // The return value comes from the delegate and need not be the result array that
                // was passed in.
                return callDelegate(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shares its decision key with the two-argument Score, so the behavior sees both
            // overloads under one parameter name.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }
        
        /// <summary>
        /// Multilabel batch log-likelihoods. It returns a jagged double[][] from
        /// LogLikelihoodsT0ArrayT1ArrayRef or from the behavior, and the stub does not check that
        /// the outer length matches input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihoods);
                // Reported under IMultilabelLikelihoodClassifierBase, a different interface from
                // the multiclass LogLikelihood, so an observer can separate the two by type as
                // well as by member name.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> callDelegate = this.LogLikelihoodsT0ArrayT1ArrayRef;
            if ((callDelegate != null)) {
                // A delegate assigned here fixes both the jagged result and any new decision array
                // for this overload only.
                return callDelegate(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key names the multilabel base interface and the plural LogLikelihoods member,
            // keeping it apart from the multiclass decision key.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // The double[][] type argument is the shape the behavior must produce for this key.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Multilabel batch log-likelihoods with a double[][] result buffer, read from
        /// LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision, double[][] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).LogLikelihoods);
                // The observer receives the outer result array as given. Its inner arrays are
                // reachable through it but are not copied.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> callDelegate = this.LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
            if ((callDelegate != null)) {
                // Writing into result, including its inner arrays, is up to the delegate. The stub
                // never touches them.
                return callDelegate(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Same decision key as the two-argument LogLikelihoods.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // The fallback ignores result and returns only what the behavior supplies, so the
            // caller's jagged buffer keeps its prior contents.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Multilabel batch probabilities with a ref decision array. The flow is the same as for
        /// LogLikelihoods, but it reads ProbabilitiesT0ArrayT1ArrayRef.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.Probabilities(TInput[] input, ref TClasses[] decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The two-parameter RefFunc type binds this delegate to the Probabilities overload
                // without a result buffer.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).Probabilities);
                // The observer gets input and the entry value of decision, both as references.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> callDelegate = this.ProbabilitiesT0ArrayT1ArrayRef;
            if ((callDelegate != null)) {
                // The delegate's jagged array goes straight back to the caller, and the behavior
                // is skipped.
                return callDelegate(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The behavior may assign a new decision array by ref under the Probabilities decision
            // key.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            // The behavior supplies the double[][] that is returned.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Multilabel batch probabilities with a result buffer, via
        /// ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,TClasses>.Probabilities(TInput[] input, ref TClasses[] decision, double[][] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>)(this)).Probabilities);
                // All three arguments reach the observer in declaration order before any delegate
                // runs.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), observerDelegate, input, decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> callDelegate = this.ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
            if ((callDelegate != null)) {
                // result is passed by value, so the delegate may fill it but cannot rebind the
                // caller's variable.
                return callDelegate(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision key is shared with the two-argument Probabilities.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            // Here result is not filled. Only the behavior's returned array carries values.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Multilabel log-likelihoods for one input with an out decision. It returns a double[]
        /// while decision is a single TClasses, not an array.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.LogLikelihoods(TInput input, out TClasses decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)(this)).LogLikelihoods);
                // null takes the place of the out decision in the observer's argument list.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), observerDelegate, input, null);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> callDelegate = this.LogLikelihoodsT0T1Out;
            if ((callDelegate != null)) {
                // The delegate must assign decision by C# rules, so the caller's variable is
                // always set when this returns.
                return callDelegate(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // ValueAtReturn sets decision on the fallback path, so the out parameter is assigned
            // even though no delegate ran.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", out decision);
            // The behavior is asked for a double[] under the single-input LogLikelihoods key of
            // IMultilabelOutLikelihoodClassifier.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Single-input multilabel log-likelihoods with a double[] result buffer, served by
        /// LogLikelihoodsT0T1OutDoubleArray.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.LogLikelihoods(TInput input, out TClasses decision, double[] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)(this)).LogLikelihoods);
                // The observer receives input, null for the out decision, and result as passed.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), observerDelegate, input, null, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> callDelegate = this.LogLikelihoodsT0T1OutDoubleArray;
            if ((callDelegate != null)) {
                // decision is passed out and result by value, so the delegate both assigns the
                // class and decides whether to write into the buffer.
                return callDelegate(input, out decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shares its decision key with the overload that has no buffer.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", out decision);
            // The buffer is left as it was. The returned double[] comes only from the behavior.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>
        /// Single-input multilabel probabilities with an out decision, from ProbabilitiesT0T1Out or
        /// else the behavior.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.Probabilities(TInput input, out TClasses decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)(this)).Probabilities);
                // The out decision shows up as null for the observer, because it has no value on
                // entry.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), observerDelegate, input, null);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> callDelegate = this.ProbabilitiesT0T1Out;
            if ((callDelegate != null)) {
                // The delegate's array is returned as is, with no copy or length check against any
                // class count.
                return callDelegate(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key names IMultilabelOutLikelihoodClassifier.Probabilities, distinct from the
            // batch Probabilities key on the base interface.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities.decision", out decision);
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Single-input multilabel probabilities with a result buffer, via
        /// ProbabilitiesT0T1OutDoubleArray.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput,TClasses>.Probabilities(TInput input, out TClasses decision, double[] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>)(this)).Probabilities);
                // Arguments are reported in declaration order, with null in the out slot.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), observerDelegate, input, null, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> callDelegate = this.ProbabilitiesT0T1OutDoubleArray;
            if ((callDelegate != null)) {
                // Filling result and choosing the returned array are both left to the delegate.
                return callDelegate(input, out decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The behavior assigns decision, satisfying the out rule when no delegate is set.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities.decision", out decision);
            // result stays unwritten on this path.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities");
        }
        
        /// <summary>
        /// Single-input multilabel scores with an out decision, declared on
        /// IMultilabelOutScoreClassifier and served by ScoresT0T1Out.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(TInput input, out TClasses decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>)(this)).Scores);
                // Reported under the score interface, so the observer can tell these calls apart
                // from the likelihood and probability ones.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), observerDelegate, input, null);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> callDelegate = this.ScoresT0T1Out;
            if ((callDelegate != null)) {
                // A set delegate fully determines both the scores and the decision.
                return callDelegate(input, out decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision comes from the behavior under the Scores decision key of the out score
            // interface.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            // The behavior supplies the double[] of scores.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }
        
        /// <summary>
        /// Single-input multilabel scores with a result buffer, from ScoresT0T1OutDoubleArray.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(TInput input, out TClasses decision, double[] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>)(this)).Scores);
                // The observer receives result as passed, with null for the out decision.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), observerDelegate, input, null, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> callDelegate = this.ScoresT0T1OutDoubleArray;
            if ((callDelegate != null)) {
                // Only the delegate can write into result. The stub itself never does.
                return callDelegate(input, out decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Same decision key as the Scores overload without a buffer.
            behavior.ValueAtReturn<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            // The fallback returns the behavior's array and leaves result unchanged.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }
        
        /// <summary>
        /// Multilabel batch scores with a ref decision array, the last pair of overloads. It reads
        /// ScoresT0ArrayT1ArrayRef.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)(this)).Scores);
                // Reported under IMultilabelScoreClassifierBase, with decision as it stands at
                // entry.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), observerDelegate, input, decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> callDelegate = this.ScoresT0ArrayT1ArrayRef;
            if ((callDelegate != null)) {
                // Any array the delegate assigns to decision replaces the caller's reference.
                return callDelegate(input, ref decision);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The behavior may keep or replace decision by ref under the multilabel Scores key.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // The jagged scores come solely from the behavior when no delegate is set.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
        
        /// <summary>
        /// Multilabel batch scores with a jagged result buffer, via
        /// ScoresT0ArrayT1ArrayRefDoubleArrayArray.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result) {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> observerDelegate = new global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>)(this)).Scores);
                // The observer receives the same outer result reference the caller passed.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), observerDelegate, input, decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> callDelegate = this.ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            if ((callDelegate != null)) {
                // Whether the inner arrays of result get filled is up to the delegate.
                return callDelegate(input, ref decision, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The decision key is shared with the two-argument Scores overload.
            behavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // The caller's buffer is untouched here, and only the returned double[][] from the
            // behavior carries values.
            return behavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassOutLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
    }
}
