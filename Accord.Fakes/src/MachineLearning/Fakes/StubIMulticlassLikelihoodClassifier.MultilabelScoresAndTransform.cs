/*
 * Implements part of a stub for a multiclass likelihood classifier with TInput inputs: the
 * multilabel Scores and Score overloads, both ToMulticlass forms, Transform for several output
 * types, and two helpers that give NumberOfClasses and NumberOfInputs a stored value. Each
 * interface member takes the same route: it tells an attached observer about the call, then runs
 * the delegate a test assigned to that overload, and only if none is set asks the instance
 * behavior for a result under the member's name. The delegate members, observer and behavior are
 * declared elsewhere in the partial class or in StubBase and are only read here. The two attach
 * helpers are the only methods that assign delegates.
 */
namespace Accord.MachineLearning.Fakes {
    using System;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;



    /// <summary>Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifier`1 </summary>
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : StubBase<IMulticlassLikelihoodClassifier<TInput>>, IMulticlassLikelihoodClassifier<TInput>, IMulticlassLikelihoodClassifier<TInput, System.Int32>, IMulticlassOutLikelihoodClassifier<TInput, System.Int32>, IMulticlassOutScoreClassifier<TInput, System.Int32>, IMulticlassScoreClassifierBase<TInput, System.Int32>, IMultilabelOutScoreClassifier<TInput, System.Int32>, IMultilabelScoreClassifierBase<TInput, System.Int32>, IMultilabelOutLikelihoodClassifier<TInput, System.Int32>, IMultilabelLikelihoodClassifierBase<TInput, System.Int32>, IMulticlassLikelihoodClassifierBase<TInput, System.Int32>, IMulticlassRefLikelihoodClassifier<TInput, System.Int32[]>, IMulticlassRefScoreClassifier<TInput, System.Int32[]>, IMultilabelRefScoreClassifier<TInput, System.Int32[]>, IMultilabelScoreClassifierBase<TInput, System.Int32[]>, IMultilabelRefLikelihoodClassifier<TInput, System.Int32[]>, IMultilabelLikelihoodClassifierBase<TInput, System.Int32[]>, IMulticlassScoreClassifier<TInput, System.Int32>, IClassifier<TInput, System.Int32>, IClassifier, ITransform<TInput, System.Int32>, ICovariantTransform<TInput, System.Int32>, ITransform, IMulticlassLikelihoodClassifier<TInput, System.Double>, IMulticlassOutLikelihoodClassifier<TInput, System.Double>, IMulticlassOutScoreClassifier<TInput, System.Double>, IMulticlassScoreClassifierBase<TInput, System.Double>, IMultilabelOutScoreClassifier<TInput, System.Double>, IMultilabelScoreClassifierBase<TInput, System.Double>, IMultilabelOutLikelihoodClassifier<TInput, System.Double>, IMultilabelLikelihoodClassifierBase<TInput, System.Double>, IMulticlassLikelihoodClassifierBase<TInput, System.Double>, IMulticlassRefLikelihoodClassifier<TInput, System.Double[]>, IMulticlassRefScoreClassifier<TInput, System.Double[]>, IMultilabelRefScoreClassifier<TInput, System.Double[]>, IMultilabelScoreClassifierBase<TInput, System.Double[]>, IMultilabelRefLikelihoodClassifier<TInput, System.Double[]>, IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>, IMulticlassScoreClassifier<TInput, System.Double>, IClassifier<TInput, System.Double>, ITransform<TInput, System.Double>, ICovariantTransform<TInput, System.Double>, IMulticlassRefLikelihoodClassifier<TInput, System.Boolean[]>, IMulticlassRefScoreClassifier<TInput, System.Boolean[]>, IMultilabelRefScoreClassifier<TInput, System.Boolean[]>, IMultilabelScoreClassifierBase<TInput, System.Boolean[]>, IMultilabelRefLikelihoodClassifier<TInput, System.Boolean[]>, IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>, IMulticlassScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput, System.Int32>, IMultilabelScoreClassifier<TInput, System.Double>, IMultilabelClassifier<TInput>, IMultilabelClassifier<TInput, System.Int32[]>, IClassifier<TInput, System.Int32[]>, ITransform<TInput, System.Int32[]>, ICovariantTransform<TInput, System.Int32[]>, IMultilabelClassifier<TInput, System.Boolean[]>, IClassifier<TInput, System.Boolean[]>, ITransform<TInput, System.Boolean[]>, ICovariantTransform<TInput, System.Boolean[]>, IMultilabelClassifier<TInput, System.Double[]>, IClassifier<TInput, System.Double[]>, ITransform<TInput, System.Double[]>, ICovariantTransform<TInput, System.Double[]>, IMulticlassClassifier<TInput>, IMulticlassClassifier<TInput, System.Int32>, IMulticlassClassifier<TInput, System.Double>, IMultilabelLikelihoodClassifier<TInput>, IMultilabelLikelihoodClassifier<TInput, System.Int32>, IMultilabelLikelihoodClassifier<TInput, System.Double> {
        
        /// <summary>Stub of IMultilabelScoreClassifierBase&lt;!0,System.Int32&gt;.Scores</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, System.Int32>.Scores(TInput[] input, ref System.Int32[] decision, double[][] result) {
            // The observer is read again on every call, so one attached or removed between calls
            // takes effect at once. When it is null, no call is recorded.
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The cast to the interface is required because Scores is an explicit interface
                 // implementation, and such a method can only be named through its interface type.
                 // The delegate it builds points at this exact overload, which tells the observer
                 // which of the many Scores overloads was entered.
                 AccordDelegates.Ref1Func4<TInput[], System.Int32[], double[][], double[][]> behaviorAccessor = new AccordDelegates.Ref1Func4<TInput[], System.Int32[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, System.Int32>)this).Scores);
                // Enter runs before the delegate or the behavior, so the call and its arguments
                // are recorded even if a later step throws. decision goes in by value here, so the
                // observer sees the array the caller passed in, not any replacement made later.
                stubObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, System.Int32>), behaviorAccessor, input, decision, result);
            }
            // The field is copied to a local before the null test, so a reset of the field between
            // the test and the call cannot lead to invoking null.
            var instanceDelegate = ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
            // decision is forwarded by ref, so an array the delegate assigns replaces the caller's
            // variable. The delegate's return value goes straight back without the behavior being
            // consulted.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, ref decision, result);
            
            // Reached only when no delegate was set for this overload. The behavior then settles
            // both the outgoing value of decision and the return value.
            IStubBehavior stubBehavior = ((IStub) this).InstanceBehavior;
            // The key ends with the parameter name decision, so a behavior can supply the ref
            // argument separately from the return value. This has to happen before the return
            // below, which ends the method.
            stubBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores.decision", ref decision);
            // The return value is requested under the member name alone. The type arguments tell
            // the behavior which stub is asking and that a double[][] is expected.
            return stubBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32>.Scores");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifierBase&lt;!0,System.Int32[]&gt;.Scores</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, System.Int32[]>.Scores(TInput[] input, ref System.Int32[][] decision) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // This overload has only input and a ref decision, so it uses the two-argument
                 // ref delegate. The overloads that also take a result buffer use the four-type
                 // Ref1Func4 instead.
                 FakesDelegates.RefFunc<TInput[], System.Int32[][], double[][]> behaviorAccessor = new FakesDelegates.RefFunc<TInput[], System.Int32[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, System.Int32[]>)this).Scores);
                stubObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, System.Int32[]>), behaviorAccessor, input, decision);
            }
            var instanceDelegate = ScoresT0ArrayInt32ArrayArrayRef;
            // The delegate receives decision by ref, so it can assign a jagged array of decisions
            // that the caller then sees.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, ref decision);
            
            IStubBehavior stubBehavior = ((IStub) this).InstanceBehavior;
            // This decision key and the return key on the next line are the same ones used by the
            // Int32[] overload that also takes a result buffer. A behavior keyed on these names
            // therefore answers both overloads alike.
            stubBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores.decision", ref decision);
            return stubBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifierBase&lt;!0,System.Int32[]&gt;.Scores</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, System.Int32[]>.Scores(TInput[] input, ref System.Int32[][] decision, double[][] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // Besides input and decision, the accessor carries the result buffer, so the
                 // observer sees all three arguments.
                 AccordDelegates.Ref1Func4<TInput[], System.Int32[][], double[][], double[][]> behaviorAccessor = new AccordDelegates.Ref1Func4<TInput[], System.Int32[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, System.Int32[]>)this).Scores);
                stubObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, System.Int32[]>), behaviorAccessor, input, decision, result);
            }
            var instanceDelegate = ScoresT0ArrayInt32ArrayArrayRefDoubleArrayArray;
            // The result buffer is handed to the delegate unchanged. Whether it is filled or
            // returned depends only on that delegate.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, ref decision, result);
            
            IStubBehavior stubBehavior = ((IStub) this).InstanceBehavior;
            stubBehavior.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores.decision", ref decision);
            // On the behavior path the result buffer is neither filled nor returned; whatever the
            // behavior supplies comes back instead.
            return stubBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,System.Int32[]>.Scores");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Score</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, System.Int32 classIndex) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // This overload takes many inputs and a single classIndex and returns one double
                 // per input. The accessor is bound to it so the observer can tell it apart from
                 // the other Score overloads.
                 FakesDelegates.Func<TInput[], System.Int32, double[]> behaviorAccessor = new FakesDelegates.Func<TInput[], System.Int32, double[]>(((IMultilabelScoreClassifier<TInput>)this).Score);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input, classIndex);
            }
            // Each Score overload reads its own delegate member, so setting one does not change
            // how the others behave.
            var instanceDelegate = ScoreT0ArrayInt32;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, classIndex);
            
            // All five Score overloads ask the behavior under this same name. Only the requested
            // result type differs: double[] here and double for the single-input overload.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Score</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, System.Int32[] classIndex) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // Here classIndex is an array, unlike the overload above, and it is passed to the
                 // observer as a single argument.
                 FakesDelegates.Func<TInput[], System.Int32[], double[]> behaviorAccessor = new FakesDelegates.Func<TInput[], System.Int32[], double[]>(((IMultilabelScoreClassifier<TInput>)this).Score);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input, classIndex);
            }
            var instanceDelegate = ScoreT0ArrayInt32Array;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, classIndex);
            
            // The name key matches the single-index overload, so a behavior keyed on names answers
            // both the same way.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Score</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, System.Int32 classIndex, double[] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 FakesDelegates.Func<TInput[], System.Int32, double[], double[]> behaviorAccessor = new FakesDelegates.Func<TInput[], System.Int32, double[], double[]>(((IMultilabelScoreClassifier<TInput>)this).Score);
                // The result buffer is part of what the observer records, even though the behavior
                // path below never uses it.
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input, classIndex, result);
            }
            var instanceDelegate = ScoreT0ArrayInt32DoubleArray;
            // The delegate receives the caller's buffer and decides whether to fill it, return it
            // or return another array.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, classIndex, result);
            
            // The behavior is not given the buffer, so a caller that relies on its buffer being
            // filled gets that only from a delegate.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Score</summary>
        double[] IMultilabelScoreClassifier<TInput>.Score(TInput[] input, System.Int32[] classIndex, double[] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 FakesDelegates.Func<TInput[], System.Int32[], double[], double[]> behaviorAccessor = new FakesDelegates.Func<TInput[], System.Int32[], double[], double[]>(((IMultilabelScoreClassifier<TInput>)this).Score);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input, classIndex, result);
            }
            var instanceDelegate = ScoreT0ArrayInt32ArrayDoubleArray;
            // If no delegate is set for this index-array and buffer overload, control falls
            // through to the shared Score key below.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, classIndex, result);
            
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Score</summary>
        double IMultilabelScoreClassifier<TInput>.Score(TInput input, System.Int32 classIndex) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // This is the single-input form. Its accessor returns a plain double, unlike the
                 // array-returning Score overloads.
                 FakesDelegates.Func<TInput, System.Int32, double> behaviorAccessor = new FakesDelegates.Func<TInput, System.Int32, double>(((IMultilabelScoreClassifier<TInput>)this).Score);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input, classIndex);
            }
            var instanceDelegate = ScoreT0Int32;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, classIndex);
            
            // The result type requested is System.Double, so under the same name the behavior
            // supplies a scalar rather than an array.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Score");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Scores</summary>
        double[] IMultilabelScoreClassifier<TInput>.Scores(TInput input, double[] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The accessor points at Scores for one input with a caller buffer. This overload
                 // shares its name with three other IMultilabelScoreClassifier Scores overloads.
                 FakesDelegates.Func<TInput, double[], double[]> behaviorAccessor = new FakesDelegates.Func<TInput, double[], double[]>(((IMultilabelScoreClassifier<TInput>)this).Scores);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input, result);
            }
            var instanceDelegate = ScoresT0DoubleArray;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, result);
            
            // These Scores overloads use a different key from the IMultilabelScoreClassifierBase
            // Scores overloads above, so a behavior can tell those two groups apart. It cannot
            // tell apart the overloads within this group.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Scores</summary>
        double[][] IMultilabelScoreClassifier<TInput>.Scores(TInput[] input) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 FakesDelegates.Func<TInput[], double[][]> behaviorAccessor = new FakesDelegates.Func<TInput[], double[][]>(((IMultilabelScoreClassifier<TInput>)this).Scores);
                // With only one argument the observer receives just input. The accessor still
                // identifies the overload as the TInput[]-to-double[][] one.
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input);
            }
            var instanceDelegate = ScoresT0Array;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input);
            
            // Requested as double[][], one row per input, under the shared Scores key.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Scores</summary>
        double[][] IMultilabelScoreClassifier<TInput>.Scores(TInput[] input, double[][] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 FakesDelegates.Func<TInput[], double[][], double[][]> behaviorAccessor = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IMultilabelScoreClassifier<TInput>)this).Scores);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input, result);
            }
            var instanceDelegate = ScoresT0ArrayDoubleArrayArray;
            // As with the other buffer overloads, only the delegate sees result. The behavior
            // fallback below ignores it.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, result);
            
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.Scores</summary>
        double[] IMultilabelScoreClassifier<TInput>.Scores(TInput input) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The single-input form without a buffer, returning double[]. It is observed
                 // separately from the buffered single-input overload.
                 FakesDelegates.Func<TInput, double[]> behaviorAccessor = new FakesDelegates.Func<TInput, double[]>(((IMultilabelScoreClassifier<TInput>)this).Scores);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor, input);
            }
            var instanceDelegate = ScoresT0;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input);
            
            // Same key as the buffered single-input form, with the same double[] result type. A
            // behavior keyed on name and type cannot distinguish the two.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.Scores");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.ToMulticlass</summary>
        Accord.MachineLearning.IMulticlassScoreClassifier<TInput> IMultilabelScoreClassifier<TInput>.ToMulticlass() {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // ToMulticlass has no parameters, so Enter gets only the interface type and the
                 // accessor.
                 FakesDelegates.Func<Accord.MachineLearning.IMulticlassScoreClassifier<TInput>> behaviorAccessor = new FakesDelegates.Func<Accord.MachineLearning.IMulticlassScoreClassifier<TInput>>(((IMultilabelScoreClassifier<TInput>)this).ToMulticlass);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor);
            }
            // The simple name ToMulticlass here resolves to the class's delegate member, not to
            // this method: an explicit interface implementation is not in scope by its simple
            // name.
            var instanceDelegate = ToMulticlass;
            if (instanceDelegate != null) return instanceDelegate.Invoke();
            
            // Without a delegate, the behavior must supply the IMulticlassScoreClassifier<TInput>
            // that the caller receives.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, Accord.MachineLearning.IMulticlassScoreClassifier<TInput>>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.ToMulticlass");
        }
        
        /// <summary>Stub of IMultilabelScoreClassifier&lt;!0&gt;.ToMulticlass</summary>
        Accord.MachineLearning.IMulticlassScoreClassifier<TInput, T> IMultilabelScoreClassifier<TInput>.ToMulticlass<T>() {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The accessor is bound to the closed ToMulticlass<T> for the caller's T, so the
                 // observer sees which type argument was used.
                 FakesDelegates.Func<Accord.MachineLearning.IMulticlassScoreClassifier<TInput, T>> behaviorAccessor = new FakesDelegates.Func<Accord.MachineLearning.IMulticlassScoreClassifier<TInput, T>>(((IMultilabelScoreClassifier<TInput>)this).ToMulticlass<T>);
                stubObserver.Enter(typeof(IMultilabelScoreClassifier<TInput>), behaviorAccessor);
            }
            // A single field cannot hold a delegate for every T. The out variable's type, which
            // contains T, selects which stored delegate the lookup on the next line should
            // produce.
            FakesDelegates.Func<Accord.MachineLearning.IMulticlassScoreClassifier<TInput, T>> instanceDelegate;
            // TryGetValue succeeds only when a delegate matching this T has been stored. Otherwise
            // control falls through to the behavior, so a delegate set for one T does not answer
            // calls for another T.
            if (___toMulticlassOf1s.TryGetValue(out instanceDelegate)) return instanceDelegate.Invoke();
            
            // This is the same name key as the non-generic ToMulticlass, but the requested result
            // type contains T. A behavior keyed on name and type can therefore answer each T
            // separately.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, Accord.MachineLearning.IMulticlassScoreClassifier<TInput, T>>(this, "Accord.MachineLearning.IMultilabelScoreClassifier`1<!0>.ToMulticlass");
        }
        
        /// <summary>Stub of ITransform&lt;!0,System.Boolean[]&gt;.Transform</summary>
        bool[][] ITransform<TInput, System.Boolean[]>.Transform(TInput[] input, bool[][] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The Boolean[] Transform maps each input to a bool array. It is observed with
                 // both input and the caller's buffer.
                 FakesDelegates.Func<TInput[], bool[][], bool[][]> behaviorAccessor = new FakesDelegates.Func<TInput[], bool[][], bool[][]>(((ITransform<TInput, System.Boolean[]>)this).Transform);
                stubObserver.Enter(typeof(ITransform<TInput, System.Boolean[]>), behaviorAccessor, input, result);
            }
            var instanceDelegate = TransformT0ArrayBooleanArrayArray;
            // The delegate alone decides whether result is filled. On the fallback path below, the
            // buffer is dropped.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, result);
            
            // Unlike the Score keys, each Transform key includes the output type argument, so the
            // four Transform overloads in this file can be configured independently by name.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Boolean[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>Stub of ITransform&lt;!0,System.Double&gt;.Transform</summary>
        double[] ITransform<TInput, System.Double>.Transform(TInput[] input, double[] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The Double form yields one double per input, so the result is double[] rather
                 // than double[][].
                 FakesDelegates.Func<TInput[], double[], double[]> behaviorAccessor = new FakesDelegates.Func<TInput[], double[], double[]>(((ITransform<TInput, System.Double>)this).Transform);
                stubObserver.Enter(typeof(ITransform<TInput, System.Double>), behaviorAccessor, input, result);
            }
            var instanceDelegate = TransformT0ArrayDoubleArray;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, result);
            
            // Asked for as double[], keyed by the ITransform interface with System.Double as
            // output.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>Stub of ITransform&lt;!0,System.Double[]&gt;.Transform</summary>
        double[][] ITransform<TInput, System.Double[]>.Transform(TInput[] input, double[][] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The Double[] form yields one double row per input, hence double[][].
                 FakesDelegates.Func<TInput[], double[][], double[][]> behaviorAccessor = new FakesDelegates.Func<TInput[], double[][], double[][]>(((ITransform<TInput, System.Double[]>)this).Transform);
                stubObserver.Enter(typeof(ITransform<TInput, System.Double[]>), behaviorAccessor, input, result);
            }
            var instanceDelegate = TransformT0ArrayDoubleArrayArray;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, result);
            
            // This double[][] result is kept apart from the Scores results by its ITransform-based
            // key, even though the element type is the same.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>Stub of ITransform&lt;!0,System.Int32&gt;.Transform</summary>
        System.Int32[] ITransform<TInput, System.Int32>.Transform(TInput[] input, System.Int32[] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The Int32 form yields one int per input, so the result and the buffer are
                 // int[].
                 FakesDelegates.Func<TInput[], System.Int32[], System.Int32[]> behaviorAccessor = new FakesDelegates.Func<TInput[], System.Int32[], System.Int32[]>(((ITransform<TInput, System.Int32>)this).Transform);
                stubObserver.Enter(typeof(ITransform<TInput, System.Int32>), behaviorAccessor, input, result);
            }
            var instanceDelegate = TransformT0ArrayInt32Array;
            // The caller's int[] buffer passes to the delegate unchanged.
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, result);
            
            // Without a delegate, the behavior supplies the int[] under the ITransform Int32 key.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Int32[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32>.Transform");
        }
        
        /// <summary>Stub of ITransform&lt;!0,System.Int32[]&gt;.Transform</summary>
        System.Int32[][] ITransform<TInput, System.Int32[]>.Transform(TInput[] input, System.Int32[][] result) {
            IStubObserver stubObserver = ((IStubObservable) this).InstanceObserver;
            if (stubObserver != null)  {
                 // The Int32[] form yields one int array per input, hence int[][].
                 FakesDelegates.Func<TInput[], System.Int32[][], System.Int32[][]> behaviorAccessor = new FakesDelegates.Func<TInput[], System.Int32[][], System.Int32[][]>(((ITransform<TInput, System.Int32[]>)this).Transform);
                stubObserver.Enter(typeof(ITransform<TInput, System.Int32[]>), behaviorAccessor, input, result);
            }
            var instanceDelegate = TransformT0ArrayInt32ArrayArray;
            if (instanceDelegate != null) return instanceDelegate.Invoke(input, result);
            
            // Keyed separately from the Int32 Transform by its Int32[] type argument.
            return ((IStub) this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Int32[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>Attaches a backing field to model the behavior of property NumberOfClasses</summary>
        public void AttachBackingFieldToNumberOfClasses() {
            // The behavior supplies the starting value for the property, if it has one.
            IStubBehavior stubBehavior = ((IStub) this).InstanceBehavior;
            System.Int32 value;
            // Nothing changes if a test already assigned either the getter or the setter delegate,
            // so a delegate already set is never overwritten.
            if (NumberOfClassesSetInt32 == null && NumberOfClassesGet == null) {
            // The backing field is attached only when the behavior yields a value. If it yields
            // none, both delegates stay null.
            if (stubBehavior.TryGetValue(this, out value)) {
            // The getter and setter come from this one holder, so they share its stored value. For
            // example, if the behavior yields 3, NumberOfClasses reads 3 until it is set to 5, and
            // then reads 5.
            StubValueHolder<System.Int32> stubValueHolder = new StubValueHolder<System.Int32>(value);
            NumberOfClassesGet = stubValueHolder.GetGetter();
            NumberOfClassesSetInt32 = stubValueHolder.GetSetter();
            }}
        }
        
        /// <summary>Attaches a backing field to model the behavior of property NumberOfInputs</summary>
        public void AttachBackingFieldToNumberOfInputs() {
            IStubBehavior stubBehavior = ((IStub) this).InstanceBehavior;
            System.Int32 value;
            // The same guard as for NumberOfClasses applies: an existing getter or setter leaves
            // the property alone.
            if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null) {
            if (stubBehavior.TryGetValue(this, out value)) {
            // The holder starts from the behavior's value, and the getter and setter taken from it
            // read and write that single stored int.
            StubValueHolder<System.Int32> stubValueHolder = new StubValueHolder<System.Int32>(value);
            NumberOfInputsGet = stubValueHolder.GetGetter();
            NumberOfInputsSetInt32 = stubValueHolder.GetSetter();
            }}
        }
    }
}
