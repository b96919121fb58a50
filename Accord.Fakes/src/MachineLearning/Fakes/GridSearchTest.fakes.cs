/*
 * Provides a test double for a generic classifier. Each explicitly implemented interface member
 * first reports the call to an observer when one is attached. It then runs the delegate a test has
 * stored in the matching public field, and only when that field is null asks the stub's instance
 * behavior for a result. Members with a ref or out decision also let the behavior supply or record
 * that decision under a key ending in ".decision". The three integer properties follow the same
 * path, but each accessor first calls its AttachBackingField method, which can turn the get and
 * set delegates into one stored value.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes.Instances;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Collections.Concurrent;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifier`2</summary>
    /// <typeparam name="TInput" />
    /// <typeparam name="TClasses" />
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<,>))]
    [System.Diagnostics.DebuggerDisplayAttribute("Stub of IMulticlassLikelihoodClassifier`2")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubIMulticlassLikelihoodClassifier<TInput, TClasses> : StubBase<global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, TClasses>>, global::Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>, global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>, global::Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, TClasses[]>, global::Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, TClasses[]>, global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses[]>, global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses[]>, global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>, global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>, global::Accord.MachineLearning.IMulticlassScoreClassifier<TInput, TClasses>, global::Accord.MachineLearning.IClassifier<TInput, TClasses>, global::Accord.MachineLearning.IClassifier, global::Accord.MachineLearning.ITransform<TInput, TClasses>, global::Accord.MachineLearning.ICovariantTransform<TInput, TClasses>, global::Accord.MachineLearning.ITransform {
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T0 input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> TransformT0;
        
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(T0[] input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> TransformT0Array;
        
        /// <summary>Sets the stub of Classifier`2.Decide(T0 input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> DecideT0;
        
        /// <summary>Sets the stub of ITransform`2.Transform(T0[] input, T1[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> TransformT0ArrayT1Array;
        
        /// <summary>Sets the stub of MulticlassScoreClassifierBase`2.Score(T0[] input, T1[]& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ScoreT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of MulticlassScoreClassifierBase`2.Score(T0[] input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ScoreT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of MulticlassOutScoreClassifier`2.Score(T0 input, T1& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> ScoreT0T1Out;
        
        /// <summary>Sets the stub of Classifier`2.Decide(T0[] input)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> DecideT0Array;
        
        /// <summary>Sets the stub of Classifier`2.Decide(T0[] input, T1[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> DecideT0ArrayT1Array;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.LogLikelihood(T0[] input, T1[]& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> LogLikelihoodT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.LogLikelihood(T0[] input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> LogLikelihoodT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.Probability(T0[] input, T1[]& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ProbabilityT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.Probability(T0[] input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ProbabilityT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[]& decision, System.Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ProbabilitiesT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[]& decision, System.Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of MulticlassLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> LogLikelihoodsT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of MulticlassOutLikelihoodClassifier`2.LogLikelihood(T0 input, T1& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> LogLikelihoodT0T1Out;
        
        /// <summary>Sets the stub of MulticlassOutLikelihoodClassifier`2.Probability(T0 input, T1& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> ProbabilityT0T1Out;
        
        /// <summary>Sets the stub of MultilabelRefScoreClassifier`2.Scores(T0 input, T1[]& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> ScoresT0T1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of MultilabelRefScoreClassifier`2.Scores(T0 input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]> ScoresT0T1ArrayRef;
        
        /// <summary>Sets the stub of MultilabelRefLikelihoodClassifier`2.Probabilities(T0 input, T1[]& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> ProbabilitiesT0T1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of MultilabelRefLikelihoodClassifier`2.Probabilities(T0 input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]> ProbabilitiesT0T1ArrayRef;
        
        /// <summary>Sets the stub of MultilabelRefLikelihoodClassifier`2.LogLikelihoods(T0 input, T1[]& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> LogLikelihoodsT0T1ArrayRefDoubleArray;
        
        /// <summary>Sets the stub of MultilabelRefLikelihoodClassifier`2.LogLikelihoods(T0 input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]> LogLikelihoodsT0T1ArrayRef;
        
        /// <summary>Sets the stub of MultilabelOutScoreClassifier`2.Scores(T0 input, T1& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ScoresT0T1OutDoubleArray;
        
        /// <summary>Sets the stub of MultilabelOutScoreClassifier`2.Scores(T0 input, T1& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> ScoresT0T1Out;
        
        /// <summary>Sets the stub of MultilabelOutLikelihoodClassifier`2.Probabilities(T0 input, T1& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ProbabilitiesT0T1OutDoubleArray;
        
        /// <summary>Sets the stub of MultilabelOutLikelihoodClassifier`2.Probabilities(T0 input, T1& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> ProbabilitiesT0T1Out;
        
        /// <summary>Sets the stub of MultilabelOutLikelihoodClassifier`2.LogLikelihoods(T0 input, T1& decision, System.Double[] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> LogLikelihoodsT0T1OutDoubleArray;
        
        /// <summary>Sets the stub of MultilabelOutLikelihoodClassifier`2.LogLikelihoods(T0 input, T1& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> LogLikelihoodsT0T1Out;
        
        /// <summary>Sets the stub of MultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[][]& decision, System.Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> ProbabilitiesT0ArrayT1ArrayArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of MultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[][]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> ProbabilitiesT0ArrayT1ArrayArrayRef;
        
        /// <summary>Sets the stub of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[][]& decision, System.Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> LogLikelihoodsT0ArrayT1ArrayArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[][]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> LogLikelihoodsT0ArrayT1ArrayArrayRef;
        
        /// <summary>Sets the stub of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[][]& decision, System.Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[][]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> ScoresT0ArrayT1ArrayArrayRef;
        
        /// <summary>Sets the stub of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]& decision, System.Double[][] result)</summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>Sets the stub of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]& decision)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        
        /// <summary>Sets the stub of Classifier.NumberOfClasses.get</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;
        
        /// <summary>Sets the stub of Classifier.NumberOfClasses.set</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;
        
        /// <summary>Sets the stub of Transform.NumberOfInputs.get</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        
        /// <summary>Sets the stub of Transform.NumberOfInputs.set</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>Sets the stub of Transform.NumberOfOutputs.get</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        
        /// <summary>Sets the stub of Transform.NumberOfOutputs.set</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;

        /// <summary>Initializes the current instance.</summary>
        public StubIMulticlassLikelihoodClassifier() {
        }
        
        /// <summary>Sets the backing field for the Classifier.NumberOfClasses.get and Classifier.NumberOfClasses.set methods.</summary>
        public void AttachBackingFieldToNumberOfClasses() {
            // Reads the behavior through the IStub view of this stub. This is the same object the
            // NumberOfClasses getter and setter fall back to when neither delegate is set.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorNumberOfClasses = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Assigned only by TryGetValue below; when that call returns false the value is never
            // read.
            int valueNumberOfClasses;
            // Both delegates must be null, so a getter or setter a test assigned itself is never
            // replaced, and assigning only one of them prevents any backing field from being
            // attached. Both accessors call this method on every access, so the check also makes
            // the attach happen at most once: after the first success both delegates are non-null
            // and the condition stays false. If the behavior offers no value, nothing changes and
            // each access keeps going to the behavior.
            if (this.NumberOfClassesSetInt32 == null && this.NumberOfClassesGet == null && stubBehaviorNumberOfClasses.TryGetValue<int>(this, out valueNumberOfClasses)) {
                // The holder starts from the value the behavior offered, for example 3, and keeps
                // the current value for both delegates created from it.
                var stubValueHolderNumberOfClasses = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(valueNumberOfClasses);
                this.NumberOfClassesGet = stubValueHolderNumberOfClasses.GetGetter();
                // The getter and setter come from the same holder, so they share one value:
                // starting at 3, a set of 5 followed by a get returns 5.
                this.NumberOfClassesSetInt32 = stubValueHolderNumberOfClasses.GetSetter();
            }
        }
        
        /// <summary>Sets the backing field for the Transform.NumberOfInputs.get and Transform.NumberOfInputs.set methods.</summary>
        public void AttachBackingFieldToNumberOfInputs() {
            // Same pattern as the NumberOfClasses attach, applied to the NumberOfInputs pair of
            // delegates and the behavior attached to this stub.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorNumberOfInputs = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Only meaningful when TryGetValue below succeeds; otherwise the value is ignored.
            int valueNumberOfInputs;
            // Requiring both NumberOfInputsGet and NumberOfInputsSetInt32 to be null keeps a
            // test's own delegates in place, and makes repeated calls from the accessors do
            // nothing once the holder is attached.
            if (this.NumberOfInputsSetInt32 == null && this.NumberOfInputsGet == null && stubBehaviorNumberOfInputs.TryGetValue<int>(this, out valueNumberOfInputs)) {
                // Seeds the stored NumberOfInputs from the behavior's value; with a seed of 2 the
                // first read returns 2.
                var stubValueHolderNumberOfInputs = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(valueNumberOfInputs);
                this.NumberOfInputsGet = stubValueHolderNumberOfInputs.GetGetter();
                // The setter writes into the same holder the getter reads, so the property behaves
                // like an ordinary stored int after this point.
                this.NumberOfInputsSetInt32 = stubValueHolderNumberOfInputs.GetSetter();
            }
        }
        
        /// <summary>Sets the backing field for the Transform.NumberOfOutputs.get and Transform.NumberOfOutputs.set methods.</summary>
        public void AttachBackingFieldToNumberOfOutputs() {
            // Fetches the behavior used for the NumberOfOutputs fallback, the same object the
            // accessors consult when no delegate handles the call.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorNumberOfOutputs = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Left unread unless TryGetValue below reports that the behavior has a value.
            int valueNumberOfOutputs;
            // The property is backed only when a test has set neither NumberOfOutputs delegate and
            // the behavior can supply a starting value; either condition failing leaves the stub
            // unchanged.
            if (this.NumberOfOutputsSetInt32 == null && this.NumberOfOutputsGet == null && stubBehaviorNumberOfOutputs.TryGetValue<int>(this, out valueNumberOfOutputs)) {
                // Creates one holder for NumberOfOutputs, seeded with the behavior's value, for
                // example 4.
                var stubValueHolderNumberOfOutputs = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(valueNumberOfOutputs);
                this.NumberOfOutputsGet = stubValueHolderNumberOfOutputs.GetGetter();
                // Getter and setter share the holder, so setting 7 and then reading returns 7
                // instead of the seed 4.
                this.NumberOfOutputsSetInt32 = stubValueHolderNumberOfOutputs.GetSetter();
            }
        }
        
        /// <summary>Stub implementation of Classifier.NumberOfClasses</summary>
        int global::Accord.MachineLearning.IClassifier.NumberOfClasses {
            // Marks the getter as non-user code so the debugger steps over the stub plumbing
            // rather than into it.
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                // Attaching first means that, when the behavior can supply a starting value, the
                // NumberOfClassesGet check below already sees the new getter on this first read.
                this.AttachBackingFieldToNumberOfClasses();
                // Read fresh on every access, so an observer attached between two reads records
                // only the later one.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if (stubObserver != null) {
                    // BindProperty returns a Func<int> bound to this stub's
                    // IClassifier.NumberOfClasses; the true argument selects the getter, matching
                    // the false passed by the setter.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.IClassifier), "NumberOfClasses", true, typeof(int));
                    // A getter has no arguments, so only the interface type and the callback are
                    // reported; this happens before the delegate runs, so the read is recorded
                    // even if the delegate throws.
                    stubObserver.Enter(typeof(global::Accord.MachineLearning.IClassifier), callback);
                }
                // A getter set by a test, or the one attached from the backing field, takes
                // precedence over the behavior.
                if (this.NumberOfClassesGet != null) {
                    return this.NumberOfClassesGet();
                }
                // Reached only when no getter exists, meaning neither a test nor
                // AttachBackingFieldToNumberOfClasses supplied one; the behavior decides the
                // returned int, keyed by the get_NumberOfClasses member name.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            // Marked separately because an attribute on one property accessor does not apply to
            // the other.
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // The setter attaches too, so a write made before any read still lands in the
                // stored value rather than going to the behavior.
                this.AttachBackingFieldToNumberOfClasses();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if (stubObserver != null) {
                    // The false argument binds the setter side of the property, which is why the
                    // result is cast to Action<int>.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.IClassifier), "NumberOfClasses", false, typeof(int));
                    // The value being written is passed with the callback so the observer records
                    // what the code under test assigned.
                    stubObserver.Enter(typeof(global::Accord.MachineLearning.IClassifier), callback, value);
                }
                // Once a setter exists, either from a test or from the backing field, the behavior
                // is not consulted for this write.
                if (this.NumberOfClassesSetInt32 != null) {
                    this.NumberOfClassesSetInt32(value);
                    // Returning here keeps the behavior's VoidResult from also running for the
                    // same write.
                    return;
                }
                ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubIMulticlassLikelihoodClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }
        
        /// <summary>Stub implementation of Transform.NumberOfInputs</summary>
        int global::Accord.MachineLearning.ITransform.NumberOfInputs {
            // Excludes the NumberOfInputs getter from debugger stepping, like the other accessors
            // in this stub.
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                // Gives the backing field a chance to attach before the NumberOfInputsGet check,
                // so a value the behavior can supply is available from the first read.
                this.AttachBackingFieldToNumberOfInputs();
                // The observer is optional; when it is null the read is not reported anywhere.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if (stubObserver != null) {
                    // Binds a getter delegate (true) for ITransform.NumberOfInputs so the observer
                    // can identify which accessor ran.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int));
                    // Reports the read before the result is produced, with no arguments because a
                    // getter takes none.
                    stubObserver.Enter(typeof(global::Accord.MachineLearning.ITransform), callback);
                }
                // NumberOfInputsGet, whether assigned by a test or by the backing field, decides
                // the result when present.
                if (this.NumberOfInputsGet != null) {
                    return this.NumberOfInputsGet();
                }
                // With no getter at all, the behavior produces the int for get_NumberOfInputs.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            // The setter carries its own non-user-code marking, independent of the getter's.
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // Attaching on a write as well means that setting NumberOfInputs to 6 before any
                // read stores 6 for a later read, provided the behavior offered a starting value.
                this.AttachBackingFieldToNumberOfInputs();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if (stubObserver != null) {
                    // The false flag selects the setter, giving an Action<int> bound to this
                    // stub's ITransform.NumberOfInputs.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int));
                    // Passes the assigned value so the observer sees both the accessor and its
                    // argument.
                    stubObserver.Enter(typeof(global::Accord.MachineLearning.ITransform), callback, value);
                }
                // A setter delegate handles the write when present, and the early return below
                // skips the behavior.
                if (this.NumberOfInputsSetInt32 != null) {
                    this.NumberOfInputsSetInt32(value);
                    // Without this return, the write would also be passed to the behavior's
                    // VoidResult.
                    return;
                }
                ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubIMulticlassLikelihoodClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>Stub implementation of Transform.NumberOfOutputs</summary>
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            // Keeps the debugger from stepping into this getter.
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            get {
                // Runs before the delegate check so a newly attached backing getter is used on
                // this same read.
                this.AttachBackingFieldToNumberOfOutputs();
                // Taken on every read; a null observer simply skips reporting.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if (stubObserver != null) {
                    // Builds a getter-bound Func<int> (true) for ITransform.NumberOfOutputs, used
                    // only to identify the call to the observer.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int));
                    // The read is reported before any result is computed.
                    stubObserver.Enter(typeof(global::Accord.MachineLearning.ITransform), callback);
                }
                // Returns the delegate's value, for example the stored 4 when the backing field
                // was seeded with 4 and never set.
                if (this.NumberOfOutputsGet != null) {
                    return this.NumberOfOutputsGet();
                }
                // Falls back to the behavior only when neither a test nor the attach step provided
                // a getter.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            // Debugger marking for the setter accessor.
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // A write can trigger the attach too, so a set before any get is kept in the
                // holder instead of going to the behavior.
                this.AttachBackingFieldToNumberOfOutputs();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if (stubObserver != null) {
                    // The false flag binds the setter, so the observer receives an Action<int>
                    // matching the write.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int));
                    // Hands the written value to the observer along with the callback.
                    stubObserver.Enter(typeof(global::Accord.MachineLearning.ITransform), callback, value);
                }
                // The delegate takes the write; when it came from the backing field the new value
                // is stored for later reads.
                if (this.NumberOfOutputsSetInt32 != null) {
                    this.NumberOfOutputsSetInt32(value);
                    // Ends the setter so the behavior's VoidResult runs only when no setter
                    // delegate exists.
                    return;
                }
                ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubIMulticlassLikelihoodClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
        
        /// <summary>Stub implementation of Classifier`2.Decide(T0 input)</summary>
        TClasses global::Accord.MachineLearning.IClassifier<TInput, TClasses>.Decide(TInput input) {
            // Reading the observer first means every call is seen, whichever path then produces
            // the result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The callback points at this same explicit Decide implementation; the cast is
                // needed because an explicitly implemented member can be reached only through its
                // interface type.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses>(((IClassifier<TInput, TClasses>)this).Decide);
                // The single input is forwarded so the observer records the argument the code
                // under test passed.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IClassifier<TInput, TClasses>), callback, input);
            }
            // DecideT0 covers only this single-input overload; setting it does not affect the
            // array overloads or the covariant Transform(TInput), which check their own fields.
            if (this.DecideT0 != null) {
                return this.DecideT0(input);
            }
            // All three Decide overloads pass the same member string to Result, so a behavior that
            // keys on that string sees them as one member.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        
        /// <summary>Stub implementation of Classifier`2.Decide(T0[] input)</summary>
        TClasses[] global::Accord.MachineLearning.IClassifier<TInput, TClasses>.Decide(TInput[] input) {
            // Same observer step as the single-input Decide, for the batch overload.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The delegate type Func<TInput[], TClasses[]> is what picks the one-array
                // overload out of the Decide method group.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]>(((IClassifier<TInput, TClasses>)this).Decide);
                // The whole input array is reported, not its items one by one.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IClassifier<TInput, TClasses>), callback, input);
            }
            // DecideT0Array handles the batch; for an input of 4 items the caller gets whatever
            // array the delegate returns, and the stub does not check that its length is also 4.
            if (this.DecideT0Array != null) {
                return this.DecideT0Array(input);
            }
            // Without a delegate, the behavior supplies the TClasses[] returned for this batch.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        
        /// <summary>Stub implementation of Classifier`2.Decide(T0[] input, T1[] result)</summary>
        TClasses[] global::Accord.MachineLearning.IClassifier<TInput, TClasses>.Decide(TInput[] input, TClasses[] result) {
            // Observer lookup for the overload that also receives a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The three-type Func selects the Decide overload that takes a result array.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]>(((IClassifier<TInput, TClasses>)this).Decide);
                // Both the inputs and the caller's result array are reported, so the observer sees
                // the buffer the caller expects to be filled.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IClassifier<TInput, TClasses>), callback, input, result);
            }
            // The delegate receives the caller's result array, and its return value is what the
            // caller gets; the stub neither fills nor checks the buffer, so a delegate that
            // returns a new array leaves the caller's buffer as it was.
            if (this.DecideT0ArrayT1Array != null) {
                return this.DecideT0ArrayT1Array(input, result);
            }
            // With no delegate, the behavior's return value is handed back and the result buffer
            // passed in is not written by the stub.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }
        
        /// <summary>Stub implementation of CovariantTransform`2.Transform(T0[] input)</summary>
        TClasses[] global::Accord.MachineLearning.ICovariantTransform<TInput, TClasses>.Transform(TInput[] input) {
            // Observer step for the batch form of the covariant Transform.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The cast selects ICovariantTransform rather than ITransform, so the observer is
                // told which interface's Transform ran.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]>(((ICovariantTransform<TInput, TClasses>)this).Transform);
                stubObserver.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, TClasses>), callback, input);
            }
            // TransformT0Array is independent of DecideT0Array; a test that sets only one of them
            // gets behavior results from the other member.
            if (this.TransformT0Array != null) {
                return this.TransformT0Array(input);
            }
            // The single-input Transform uses the same member string, so behaviors keyed on the
            // string see both Transform overloads of this interface as one.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Stub implementation of CovariantTransform`2.Transform(T0 input)</summary>
        TClasses global::Accord.MachineLearning.ICovariantTransform<TInput, TClasses>.Transform(TInput input) {
            // Observer step for the single-input covariant Transform.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Binds the single-input overload, chosen by the Func<TInput, TClasses> delegate
                // type.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses>(((ICovariantTransform<TInput, TClasses>)this).Transform);
                // Reports the one input value the caller passed.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<TInput, TClasses>), callback, input);
            }
            // TransformT0 answers only this overload; it is not consulted by Decide(TInput), even
            // though the two have the same shape.
            if (this.TransformT0 != null) {
                return this.TransformT0(input);
            }
            // Fallback result of type TClasses, supplied by the behavior.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>Stub implementation of MulticlassLikelihoodClassifierBase`2.LogLikelihood(T0[] input, T1[]& decision)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.LogLikelihood(TInput[] input, ref TClasses[] decision) {
            // Observer step for the batch LogLikelihood that returns per-sample values and a
            // decision array.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // RefFunc matches the (input, ref decision) shape of this overload.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihood);
                // decision is passed by value here, so the observer records the array reference
                // the caller held on entry, not anything assigned later.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision);
            }
            // LogLikelihoodT0ArrayT1ArrayRef takes over the whole call when set.
            if (this.LogLikelihoodT0ArrayT1ArrayRef != null) {
                // The ref is passed through, so if the delegate assigns decision a new array of 2
                // labels, the caller's variable then holds that array.
                return this.LogLikelihoodT0ArrayT1ArrayRef(input, ref decision);
            }
            // Fetched once into a local because it is used twice, first for the decision and then
            // for the return value.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihood = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // ValueAtEnterAndReturn can read the incoming decision and write one back through the
            // ref; it runs before Result so the decision is settled first. Its key is shared with
            // the three-argument LogLikelihood overload.
            stubBehaviorLogLikelihood.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood.decision", ref decision);
            // Returns the behavior's double[] for this member.
            return stubBehaviorLogLikelihood.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>Stub implementation of MulticlassLikelihoodClassifierBase`2.LogLikelihood(T0[] input, T1[]& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.LogLikelihood(TInput[] input, ref TClasses[] decision, double[] result) {
            // Observer step for the LogLikelihood overload that also gets a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The Ref1Func4 delegate type matches the (input, ref decision, result) shape and
                // returns double[].
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihood);
                // The caller's result buffer is reported alongside the inputs and the entry value
                // of decision.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision, result);
            }
            // When set, LogLikelihoodT0ArrayT1ArrayRefDoubleArray replaces all of the fallback
            // below.
            if (this.LogLikelihoodT0ArrayT1ArrayRefDoubleArray != null) {
                // decision goes by ref and result by value, so the delegate can replace the
                // caller's decision array but only change the contents of result.
                return this.LogLikelihoodT0ArrayT1ArrayRefDoubleArray(input, ref decision, result);
            }
            // Without a delegate the decision and the return value both come from this behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihood = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Uses the same ".LogLikelihood.decision" key as the two-argument overload, so a
            // decision value the behavior holds for one applies to both.
            stubBehaviorLogLikelihood.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood.decision", ref decision);
            // The returned array comes from the behavior; the result buffer passed in is not
            // touched by the stub.
            return stubBehaviorLogLikelihood.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>Stub implementation of MulticlassLikelihoodClassifierBase`2.Probability(T0[] input, T1[]& decision)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.Probability(TInput[] input, ref TClasses[] decision) {
            // Observer step for the batch Probability overload.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Binds the two-argument Probability through the
                // IMulticlassLikelihoodClassifierBase cast.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).Probability);
                // Reports the inputs and the decision array as it was on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision);
            }
            // ProbabilityT0ArrayT1ArrayRef receives decision by ref and can replace it for the
            // caller.
            if (this.ProbabilityT0ArrayT1ArrayRef != null) {
                return this.ProbabilityT0ArrayT1ArrayRef(input, ref decision);
            }
            // One behavior reference serves both the decision step and the result step.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbability = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Settles decision before the return value, under a ".Probability.decision" key shared
            // with the three-argument overload.
            stubBehaviorProbability.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability.decision", ref decision);
            // The behavior supplies the double[] of probabilities.
            return stubBehaviorProbability.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability");
        }
        
        /// <summary>Stub implementation of MulticlassLikelihoodClassifierBase`2.Probability(T0[] input, T1[]& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>.Probability(TInput[] input, ref TClasses[] decision, double[] result) {
            // Observer step for Probability with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 fits (input, ref decision, result); the cast selects this interface's
                // Probability.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((IMulticlassLikelihoodClassifierBase<TInput, TClasses>)this).Probability);
                // Reports inputs, the entry decision and the result buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision, result);
            }
            // The delegate field for this overload is separate from the two-argument one; setting
            // only ProbabilityT0ArrayT1ArrayRef leaves this overload on the fallback.
            if (this.ProbabilityT0ArrayT1ArrayRefDoubleArray != null) {
                return this.ProbabilityT0ArrayT1ArrayRefDoubleArray(input, ref decision, result);
            }
            // Fallback path: decision first, then the return value.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbability = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shares its decision key with the two-argument Probability.
            stubBehaviorProbability.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability.decision", ref decision);
            // The behavior's double[] is returned, and the caller's result buffer is left as it
            // was.
            return stubBehaviorProbability.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,!1>.Probability");
        }
        
        /// <summary>Stub implementation of MulticlassOutLikelihoodClassifier`2.LogLikelihood(T0 input, T1& decision)</summary>
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>.LogLikelihood(TInput input, out TClasses decision) {
            // Observer step for the single-input LogLikelihood that gives back one decision.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // OutFunc matches (input, out decision) returning one double.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double>(((IMulticlassOutLikelihoodClassifier<TInput, TClasses>)this).LogLikelihood);
                // null is passed for decision because an out parameter cannot be read before it is
                // assigned.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>), callback, input, null);
            }
            // The delegate must assign decision, as C# requires of any method taking it as out;
            // whatever it writes reaches the caller.
            if (this.LogLikelihoodT0T1Out != null) {
                return this.LogLikelihoodT0T1Out(input, out decision);
            }
            // Used for the decision and then for the result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihood = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // ValueAtReturn only produces a decision, since there is no entry value, and it must
            // run before returning because decision has to be definitely assigned on every path.
            stubBehaviorLogLikelihood.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.LogLikelihood.decision", out decision);
            // The behavior supplies the single double log-likelihood.
            return stubBehaviorLogLikelihood.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.LogLikelihood");
        }
        
        /// <summary>Stub implementation of MulticlassOutLikelihoodClassifier`2.Probability(T0 input, T1& decision)</summary>
        double global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>.Probability(TInput input, out TClasses decision) {
            // Observer step for single-input Probability with an out decision.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Binds IMulticlassOutLikelihoodClassifier.Probability, distinct from the batch
                // Probability of the base interface.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double>(((IMulticlassOutLikelihoodClassifier<TInput, TClasses>)this).Probability);
                // decision is reported as null because it has no value on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, TClasses>), callback, input, null);
            }
            // ProbabilityT0T1Out returns the probability and assigns the decision in one call.
            if (this.ProbabilityT0T1Out != null) {
                return this.ProbabilityT0T1Out(input, out decision);
            }
            // Behavior reference for the out decision and the double result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbability = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Assigns decision from the behavior, which the out parameter requires before the
            // method returns.
            stubBehaviorProbability.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.Probability.decision", out decision);
            // Returns the behavior's double for this member.
            return stubBehaviorProbability.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutLikelihoodClassifier`2<!0,!1>.Probability");
        }
        
        /// <summary>Stub implementation of MulticlassOutScoreClassifier`2.Score(T0 input, T1& decision)</summary>
        double global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>.Score(TInput input, out TClasses decision) {
            // Observer step for the single-input Score.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The OutFunc callback points at IMulticlassOutScoreClassifier.Score.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double>(((IMulticlassOutScoreClassifier<TInput, TClasses>)this).Score);
                // As with every out overload here, null is reported for decision.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, TClasses>), callback, input, null);
            }
            // ScoreT0T1Out decides both the score and the decision when set.
            if (this.ScoreT0T1Out != null) {
                return this.ScoreT0T1Out(input, out decision);
            }
            // Fallback uses the behavior for the decision and then for the score.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScore = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Writes the out decision; without this step the method could not return.
            stubBehaviorScore.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score.decision", out decision);
            // The score comes from the behavior as a double.
            return stubBehaviorScore.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score");
        }
        
        /// <summary>Stub implementation of MulticlassScoreClassifierBase`2.Score(T0[] input, T1[]& decision)</summary>
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision) {
            // Observer step for the batch Score.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // RefFunc over arrays matches Score(TInput[], ref TClasses[]).
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]>(((IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
                // Records the decision array reference held on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), callback, input, decision);
            }
            // ScoreT0ArrayT1ArrayRef may reassign decision; the ref passes that change back to the
            // caller.
            if (this.ScoreT0ArrayT1ArrayRef != null) {
                return this.ScoreT0ArrayT1ArrayRef(input, ref decision);
            }
            // Behavior fallback, decision first.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScore = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The ".Score.decision" key is shared with the three-argument Score, so both overloads
            // see the same decision value from the behavior.
            stubBehaviorScore.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            // Returns the behavior's double[] of scores.
            return stubBehaviorScore.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }
        
        /// <summary>Stub implementation of MulticlassScoreClassifierBase`2.Score(T0[] input, T1[]& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>.Score(TInput[] input, ref TClasses[] decision, double[] result) {
            // Observer step for batch Score with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 over (TInput[], ref TClasses[], double[]) matches this overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>(((IMulticlassScoreClassifierBase<TInput, TClasses>)this).Score);
                // Reports the result buffer together with the inputs and entry decision.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, TClasses>), callback, input, decision, result);
            }
            // A separate field from the two-argument Score; each overload must be set on its own.
            if (this.ScoreT0ArrayT1ArrayRefDoubleArray != null) {
                return this.ScoreT0ArrayT1ArrayRefDoubleArray(input, ref decision, result);
            }
            // Behavior used for both outputs when no delegate is set.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScore = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Sets decision through the ref before producing the return value.
            stubBehaviorScore.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            // The behavior's double[] is returned regardless of the buffer passed in.
            return stubBehaviorScore.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[][]& decision)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>.Probabilities(TInput[] input, ref TClasses[][] decision) {
            // Observer step for the multilabel Probabilities where each sample's decision is
            // itself an array.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Closes the interface over TClasses[], so decision is TClasses[][]: for 3 input
                // samples it would hold 3 label arrays.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>)this).Probabilities);
                // Reports the jagged decision as it was on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>), callback, input, decision);
            }
            // The field name ends in ArrayArray, marking the TClasses[][] decision; the TClasses[]
            // version further down uses a different field.
            if (this.ProbabilitiesT0ArrayT1ArrayArrayRef != null) {
                return this.ProbabilitiesT0ArrayT1ArrayArrayRef(input, ref decision);
            }
            // Fallback through the behavior, decision then result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key contains "!1[]", so decision values stored for this closed interface are
            // kept apart from the TClasses-closed Probabilities.
            stubBehaviorProbabilities.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.Probabilities.decision", ref decision);
            // The behavior supplies one row of probabilities per sample as double[][].
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[][]& decision, System.Double[][] result)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>.Probabilities(TInput[] input, ref TClasses[][] decision, double[][] result) {
            // Observer step for the jagged-decision Probabilities with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 over (TInput[], ref TClasses[][], double[][]) matches this overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>)this).Probabilities);
                // Reports inputs, the entry decision and the double[][] buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>), callback, input, decision, result);
            }
            // When set, this delegate handles the call and may replace both the outer decision
            // array and the buffer contents.
            if (this.ProbabilitiesT0ArrayT1ArrayArrayRefDoubleArrayArray != null) {
                return this.ProbabilitiesT0ArrayT1ArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Fallback path for decision and result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shares its decision key with the two-argument jagged Probabilities.
            stubBehaviorProbabilities.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.Probabilities.decision", ref decision);
            // Returns the behavior's double[][], not the buffer passed in.
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[][]& decision)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>.LogLikelihoods(TInput[] input, ref TClasses[][] decision) {
            // Observer step for the jagged-decision LogLikelihoods.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Binds LogLikelihoods on the TClasses[]-closed interface.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>)this).LogLikelihoods);
                // Records the entry decision, a TClasses[][].
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>), callback, input, decision);
            }
            // LogLikelihoodsT0ArrayT1ArrayArrayRef covers only this two-argument jagged form.
            if (this.LogLikelihoodsT0ArrayT1ArrayArrayRef != null) {
                return this.LogLikelihoodsT0ArrayT1ArrayArrayRef(input, ref decision);
            }
            // Behavior fallback begins here.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Decision key for the jagged LogLikelihoods, distinct from the TClasses-closed key by
            // its "!1[]" part.
            stubBehaviorLogLikelihoods.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.LogLikelihoods.decision", ref decision);
            // The behavior supplies log-likelihood rows as double[][].
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[][]& decision, System.Double[][] result)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>.LogLikelihoods(TInput[] input, ref TClasses[][] decision, double[][] result) {
            // Observer step for jagged LogLikelihoods with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The Ref1Func4 callback binds the three-argument jagged LogLikelihoods.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>)this).LogLikelihoods);
                // Passes the buffer to the observer together with the other arguments.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses[]>), callback, input, decision, result);
            }
            // The delegate may reassign decision; the change reaches the caller through the ref.
            if (this.LogLikelihoodsT0ArrayT1ArrayArrayRefDoubleArrayArray != null) {
                return this.LogLikelihoodsT0ArrayT1ArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Behavior serves both the decision and the return value here.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shares the decision key with the two-argument jagged LogLikelihoods.
            stubBehaviorLogLikelihoods.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.LogLikelihoods.decision", ref decision);
            // Returns the behavior's double[][], leaving the passed buffer as it was.
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1[]>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[]& decision)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.Probabilities(TInput[] input, ref TClasses[] decision) {
            // Observer step for the multilabel Probabilities closed over TClasses, where decision
            // is a flat TClasses[].
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Closes the interface over TClasses, so each sample gets one decision but a row
                // of probabilities, hence double[][] with a TClasses[] decision.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).Probabilities);
                // Records the flat decision array held on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision);
            }
            // ProbabilitiesT0ArrayT1ArrayRef handles this overload; it is not the same field as
            // the jagged ArrayArray one.
            if (this.ProbabilitiesT0ArrayT1ArrayRef != null) {
                return this.ProbabilitiesT0ArrayT1ArrayRef(input, ref decision);
            }
            // Fallback via the behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The "!1" key, without "[]", keeps this decision separate from the jagged
            // Probabilities.
            stubBehaviorProbabilities.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            // Returns the behavior's double[][] of probabilities.
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, T1[]& decision, System.Double[][] result)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.Probabilities(TInput[] input, ref TClasses[] decision, double[][] result) {
            // Observer step for flat-decision Probabilities with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 over (TInput[], ref TClasses[], double[][]) matches this overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).Probabilities);
                // Reports all three arguments, with decision as of entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision, result);
            }
            // A dedicated field; the two-argument flat Probabilities does not fall through to it.
            if (this.ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray != null) {
                return this.ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Behavior handles decision and result when no delegate is set.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Same decision key as the two-argument flat Probabilities.
            stubBehaviorProbabilities.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);
            // The behavior's double[][] is returned.
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[]& decision)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision) {
            // Observer step for flat-decision LogLikelihoods.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Binds LogLikelihoods on the TClasses-closed multilabel interface.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihoods);
                // Records the entry decision.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision);
            }
            // LogLikelihoodsT0ArrayT1ArrayRef handles the call when set, including any
            // reassignment of decision.
            if (this.LogLikelihoodsT0ArrayT1ArrayRef != null) {
                return this.LogLikelihoodsT0ArrayT1ArrayRef(input, ref decision);
            }
            // Fallback through the behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Key ends in ".LogLikelihoods.decision" under the "!1" interface name, shared with
            // the three-argument form.
            stubBehaviorLogLikelihoods.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // Log-likelihood rows come from the behavior.
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, T1[]& decision, System.Double[][] result)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision, double[][] result) {
            // Observer step for flat-decision LogLikelihoods with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 callback for the three-argument overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, TClasses>)this).LogLikelihoods);
                // Reports inputs, entry decision and the buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, TClasses>), callback, input, decision, result);
            }
            // This field is separate from LogLikelihoodsT0ArrayT1ArrayRef; each must be set for
            // its own overload.
            if (this.LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray != null) {
                return this.LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Behavior covers both outputs here.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Decision settled before the result, under the key shared with the two-argument form.
            stubBehaviorLogLikelihoods.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);
            // Returns the behavior's double[][].
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelOutLikelihoodClassifier`2.Probabilities(T0 input, T1& decision)</summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>.Probabilities(TInput input, out TClasses decision) {
            // Observer step for single-input multilabel Probabilities with an out decision.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // OutFunc returning double[] matches (input, out decision).
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]>(((IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).Probabilities);
                // decision reported as null since an out parameter has no entry value.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), callback, input, null);
            }
            // ProbabilitiesT0T1Out must assign decision; its array of probabilities is returned to
            // the caller.
            if (this.ProbabilitiesT0T1Out != null) {
                return this.ProbabilitiesT0T1Out(input, out decision);
            }
            // Behavior reference for the out decision and the array result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // ValueAtReturn fills decision, which must be assigned before the method returns.
            stubBehaviorProbabilities.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities.decision", out decision);
            // Returns the behavior's double[] of per-class probabilities.
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelOutLikelihoodClassifier`2.Probabilities(T0 input, T1& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>.Probabilities(TInput input, out TClasses decision, double[] result) {
            // Observer step for the out-decision Probabilities with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Out1Func4 fits (input, out decision, result) and returns double[].
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).Probabilities);
                // null for the out decision, followed by the caller's buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), callback, input, null, result);
            }
            // The delegate writes decision and returns the array the caller receives.
            if (this.ProbabilitiesT0T1OutDoubleArray != null) {
                return this.ProbabilitiesT0T1OutDoubleArray(input, out decision, result);
            }
            // Fallback via the behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shares the decision key with the two-argument out Probabilities.
            stubBehaviorProbabilities.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities.decision", out decision);
            // Returns the behavior's double[] instead of the buffer passed in.
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelOutLikelihoodClassifier`2.LogLikelihoods(T0 input, T1& decision)</summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>.LogLikelihoods(TInput input, out TClasses decision) {
            // Observer step for single-input LogLikelihoods with an out decision.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // OutFunc callback bound to IMultilabelOutLikelihoodClassifier.LogLikelihoods.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]>(((IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).LogLikelihoods);
                // Out decision reported as null.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), callback, input, null);
            }
            // LogLikelihoodsT0T1Out produces both the decision and the array.
            if (this.LogLikelihoodsT0T1Out != null) {
                return this.LogLikelihoodsT0T1Out(input, out decision);
            }
            // Behavior fallback begins.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Assigns decision from the behavior, required before the return.
            stubBehaviorLogLikelihoods.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", out decision);
            // Returns log-likelihoods as the behavior's double[].
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelOutLikelihoodClassifier`2.LogLikelihoods(T0 input, T1& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>.LogLikelihoods(TInput input, out TClasses decision, double[] result) {
            // Observer step for out-decision LogLikelihoods with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Out1Func4 matches the three-argument overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((IMultilabelOutLikelihoodClassifier<TInput, TClasses>)this).LogLikelihoods);
                // Reports null for decision and the caller's buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, TClasses>), callback, input, null, result);
            }
            // The delegate must assign decision; its return value reaches the caller.
            if (this.LogLikelihoodsT0T1OutDoubleArray != null) {
                return this.LogLikelihoodsT0T1OutDoubleArray(input, out decision, result);
            }
            // Behavior handles both outputs here.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Same decision key as the two-argument out LogLikelihoods.
            stubBehaviorLogLikelihoods.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods.decision", out decision);
            // Returns the behavior's double[].
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutLikelihoodClassifier`2<!0,!1>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelOutScoreClassifier`2.Scores(T0 input, T1& decision)</summary>
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>.Scores(TInput input, out TClasses decision) {
            // Observer step for single-input multilabel Scores with an out decision.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // OutFunc callback bound to IMultilabelOutScoreClassifier.Scores.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]>(((IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores);
                // null for the out decision, which has no value yet.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), callback, input, null);
            }
            // ScoresT0T1Out returns the score array and sets decision.
            if (this.ScoresT0T1Out != null) {
                return this.ScoresT0T1Out(input, out decision);
            }
            // Fallback through the behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Fills the out decision before the result is produced.
            stubBehaviorScores.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            // Returns per-class scores from the behavior.
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }
        
        /// <summary>Stub implementation of MultilabelOutScoreClassifier`2.Scores(T0 input, T1& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>.Scores(TInput input, out TClasses decision, double[] result) {
            // Observer step for out-decision Scores with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Out1Func4 over (TInput, out TClasses, double[]) matches this overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores);
                // Reports null for decision and the buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, TClasses>), callback, input, null, result);
            }
            // The three-argument delegate, separate from ScoresT0T1Out.
            if (this.ScoresT0T1OutDoubleArray != null) {
                return this.ScoresT0T1OutDoubleArray(input, out decision, result);
            }
            // Behavior used for decision and result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shares the decision key with the two-argument out Scores.
            stubBehaviorScores.ValueAtReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            // Behavior's double[] is returned, not the buffer passed in.
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }
        
        /// <summary>Stub implementation of MultilabelRefScoreClassifier`2.Scores(T0 input, T1[]& decision)</summary>
        double[] global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses[]>.Scores(TInput input, ref TClasses[] decision) {
            // Observer step for single-input Scores where decision is a label array passed by ref.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Closed over TClasses[], so decision is TClasses[] and the callback is a RefFunc
                // returning double[].
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]>(((IMultilabelRefScoreClassifier<TInput, TClasses[]>)this).Scores);
                // Records the label array held on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses[]>), callback, input, decision);
            }
            // ScoresT0T1ArrayRef can replace the caller's label array through the ref.
            if (this.ScoresT0T1ArrayRef != null) {
                return this.ScoresT0T1ArrayRef(input, ref decision);
            }
            // Fallback via the behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The key under the "!1[]" interface name is shared with the three-argument Scores.
            stubBehaviorScores.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores.decision", ref decision);
            // The behavior supplies the scores.
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores");
        }
        
        /// <summary>Stub implementation of MultilabelRefScoreClassifier`2.Scores(T0 input, T1[]& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses[]>.Scores(TInput input, ref TClasses[] decision, double[] result) {
            // Observer step for ref-decision Scores with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 over (TInput, ref TClasses[], double[]) matches this overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, TClasses[]>)this).Scores);
                // Reports input, the entry decision and the buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, TClasses[]>), callback, input, decision, result);
            }
            // A separate field from ScoresT0T1ArrayRef.
            if (this.ScoresT0T1ArrayRefDoubleArray != null) {
                return this.ScoresT0T1ArrayRefDoubleArray(input, ref decision, result);
            }
            // Behavior fallback for both outputs.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Decision is settled first under the shared Scores decision key.
            stubBehaviorScores.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores.decision", ref decision);
            // Returns the behavior's double[].
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores");
        }
        
        /// <summary>Stub implementation of MultilabelRefLikelihoodClassifier`2.Probabilities(T0 input, T1[]& decision)</summary>
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>.Probabilities(TInput input, ref TClasses[] decision) {
            // Observer step for single-input Probabilities with a ref label array.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // RefFunc callback bound to IMultilabelRefLikelihoodClassifier.Probabilities.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]>(((IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>)this).Probabilities);
                // Records the label array as it was on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>), callback, input, decision);
            }
            // ProbabilitiesT0T1ArrayRef decides the probabilities and may reassign decision.
            if (this.ProbabilitiesT0T1ArrayRef != null) {
                return this.ProbabilitiesT0T1ArrayRef(input, ref decision);
            }
            // Behavior fallback.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Shared decision key with the three-argument ref Probabilities.
            stubBehaviorProbabilities.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.Probabilities.decision", ref decision);
            // Returns the behavior's double[].
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelRefLikelihoodClassifier`2.Probabilities(T0 input, T1[]& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>.Probabilities(TInput input, ref TClasses[] decision, double[] result) {
            // Observer step for ref-decision Probabilities with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 callback for the three-argument overload.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]>(((IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>)this).Probabilities);
                // Reports all arguments, decision as of entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>), callback, input, decision, result);
            }
            // Handled by its own field, not by ProbabilitiesT0T1ArrayRef.
            if (this.ProbabilitiesT0T1ArrayRefDoubleArray != null) {
                return this.ProbabilitiesT0T1ArrayRefDoubleArray(input, ref decision, result);
            }
            // Behavior serves decision and result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorProbabilities = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Decision written back through the ref before the result.
            stubBehaviorProbabilities.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.Probabilities.decision", ref decision);
            // Returns the behavior's double[].
            return stubBehaviorProbabilities.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.Probabilities");
        }
        
        /// <summary>Stub implementation of MultilabelRefLikelihoodClassifier`2.LogLikelihoods(T0 input, T1[]& decision)</summary>
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>.LogLikelihoods(TInput input, ref TClasses[] decision) {
            // Observer step for single-input LogLikelihoods with a ref label array.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // RefFunc bound to IMultilabelRefLikelihoodClassifier.LogLikelihoods.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]>(((IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>)this).LogLikelihoods);
                // Records the entry label array.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>), callback, input, decision);
            }
            // LogLikelihoodsT0T1ArrayRef handles the call when set.
            if (this.LogLikelihoodsT0T1ArrayRef != null) {
                return this.LogLikelihoodsT0T1ArrayRef(input, ref decision);
            }
            // Fallback via the behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Decision key shared with the three-argument ref LogLikelihoods.
            stubBehaviorLogLikelihoods.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.LogLikelihoods.decision", ref decision);
            // Returns log-likelihoods from the behavior.
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelRefLikelihoodClassifier`2.LogLikelihoods(T0 input, T1[]& decision, System.Double[] result)</summary>
        double[] global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>.LogLikelihoods(TInput input, ref TClasses[] decision, double[] result) {
            // Observer step for ref-decision LogLikelihoods with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 callback for (TInput, ref TClasses[], double[]).
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]>(((IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>)this).LogLikelihoods);
                // Reports input, entry decision and buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, TClasses[]>), callback, input, decision, result);
            }
            // Own field for this overload; the two-argument field is not consulted.
            if (this.LogLikelihoodsT0T1ArrayRefDoubleArray != null) {
                return this.LogLikelihoodsT0T1ArrayRefDoubleArray(input, ref decision, result);
            }
            // Behavior supplies both outputs.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorLogLikelihoods = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Decision settled first, under the shared key.
            stubBehaviorLogLikelihoods.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.LogLikelihoods.decision", ref decision);
            // Behavior's double[] is returned.
            return stubBehaviorLogLikelihoods.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefLikelihoodClassifier`2<!0,!1[]>.LogLikelihoods");
        }
        
        /// <summary>Stub implementation of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]& decision)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision) {
            // Observer step for batch multilabel Scores closed over TClasses, with a flat decision
            // array.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // RefFunc over (TInput[], ref TClasses[]) returning double[][], one score row per
                // sample.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                // Records the flat decision on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), callback, input, decision);
            }
            // ScoresT0ArrayT1ArrayRef handles the call and can replace decision.
            if (this.ScoresT0ArrayT1ArrayRef != null) {
                return this.ScoresT0ArrayT1ArrayRef(input, ref decision);
            }
            // Behavior fallback.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The "!1" key separates this decision from the jagged Scores further down.
            stubBehaviorScores.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // Returns score rows from the behavior.
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
        
        /// <summary>Stub implementation of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[]& decision, System.Double[][] result)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result) {
            // Observer step for flat-decision batch Scores with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 over (TInput[], ref TClasses[], double[][]).
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                // Reports inputs, entry decision and the double[][] buffer.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses>), callback, input, decision, result);
            }
            // Separate field from the two-argument flat Scores.
            if (this.ScoresT0ArrayT1ArrayRefDoubleArrayArray != null) {
                return this.ScoresT0ArrayT1ArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Behavior handles both outputs.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Same decision key as the two-argument flat Scores.
            stubBehaviorScores.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            // Returns the behavior's double[][].
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }
        
        /// <summary>Stub implementation of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[][]& decision)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses[]>.Scores(TInput[] input, ref TClasses[][] decision) {
            // Observer step for batch Scores closed over TClasses[], where decision is jagged.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // RefFunc over (TInput[], ref TClasses[][]); for 3 samples decision holds 3 label
                // arrays.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses[]>)this).Scores);
                // Records the jagged decision on entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses[]>), callback, input, decision);
            }
            // The ArrayArray field handles this form; the flat Scores field does not.
            if (this.ScoresT0ArrayT1ArrayArrayRef != null) {
                return this.ScoresT0ArrayT1ArrayArrayRef(input, ref decision);
            }
            // Behavior fallback.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // The "!1[]" key keeps this decision apart from the flat Scores.
            stubBehaviorScores.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores.decision", ref decision);
            // Returns the behavior's double[][].
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores");
        }
        
        /// <summary>Stub implementation of MultilabelScoreClassifierBase`2.Scores(T0[] input, T1[][]& decision, System.Double[][] result)</summary>
        double[][] global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses[]>.Scores(TInput[] input, ref TClasses[][] decision, double[][] result) {
            // Observer step for jagged-decision Scores with a buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // Ref1Func4 over (TInput[], ref TClasses[][], double[][]).
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> callback = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses[]>)this).Scores);
                // Reports all arguments, decision as of entry.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, TClasses[]>), callback, input, decision, result);
            }
            // Its own field, separate from the two-argument jagged Scores.
            if (this.ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray != null) {
                return this.ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Behavior covers decision and result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior stubBehaviorScores = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            // Decision written back first, under the shared jagged Scores key.
            stubBehaviorScores.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores.decision", ref decision);
            // Returns the behavior's double[][].
            return stubBehaviorScores.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores");
        }
        
        /// <summary>Stub implementation of Transform`2.Transform(T0[] input, T1[] result)</summary>
        TClasses[] global::Accord.MachineLearning.ITransform<TInput, TClasses>.Transform(TInput[] input, TClasses[] result) {
            // Observer step for ITransform.Transform with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver stubObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if (stubObserver != null) {
                // The cast to ITransform, not ICovariantTransform, binds the two-array Transform
                // of that interface.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> callback = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]>(((ITransform<TInput, TClasses>)this).Transform);
                // Reports the inputs and the caller's result array.
                stubObserver.Enter(typeof(global::Accord.MachineLearning.ITransform<TInput, TClasses>), callback, input, result);
            }
            // TransformT0ArrayT1Array is separate from DecideT0ArrayT1Array, although both take
            // the same argument types.
            if (this.TransformT0ArrayT1Array != null) {
                return this.TransformT0ArrayT1Array(input, result);
            }
            // With no delegate, the behavior's TClasses[] is returned, and the result buffer is
            // not written by the stub.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }
    }
}
