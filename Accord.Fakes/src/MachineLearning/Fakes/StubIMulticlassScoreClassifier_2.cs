/*
 * Stands in for an Accord.MachineLearning multiclass score classifier in tests. Every classifier,
 * transform and scoring member is implemented explicitly and routed to a public delegate field
 * that a test assigns. Each call first tells the instance observer, if one is set, and then runs
 * the matching delegate. When that delegate is null, the call goes to the instance behavior under
 * a member-name key, and the behavior supplies the return value and any out or ref decision. The
 * three integer properties work the same way, but each accessor first tries to attach a shared
 * value holder seeded from the behavior, so a set followed by a get keeps its state.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;

    /// <summary>
    /// Stub type of Accord.MachineLearning.IMulticlassScoreClassifier&lt;!0, !1&gt;
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of IMulticlassScoreClassifier`2")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.IMulticlassScoreClassifier<,>))]
    public class StubIMulticlassScoreClassifier<TInput, TClasses> : StubBase<IMulticlassScoreClassifier<TInput, TClasses>>, IMulticlassScoreClassifier<TInput, TClasses>
    {
        
        /// <summary>
        /// Sets the stub of IClassifier.Decide(TInput[] input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> DecideT0Array;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform.Transform(TInput[] input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> TransformT0Array;
        
        /// <summary>
        /// Sets the stub of IClassifier.Decide(TInput[] input, TClasses[] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> DecideT0ArrayT1Array;
        
        /// <summary>
        /// Sets the stub of IClassifier.Decide(TInput input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> DecideT0;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform.Transform(TInput input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> TransformT0;
        
        /// <summary>
        /// Sets the stub of IMulticlassOutScoreClassifier.Score(TInput input, out TClasses decision)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double> ScoreT0T1Out;
        
        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase.Score(TInput[] input, ref TClasses[] decision)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[]> ScoreT0ArrayT1ArrayRef;
        
        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase.Score(TInput[] input, ref TClasses[] decision, double[] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]> ScoreT0ArrayT1ArrayRefDoubleArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelOutScoreClassifier.Scores(TInput input, out TClasses decision)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.OutFunc<TInput, TClasses, double[]> ScoresT0T1Out;
        
        /// <summary>
        /// Sets the stub of IMultilabelOutScoreClassifier.Scores(TInput input, out TClasses decision, double[] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ScoresT0T1OutDoubleArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefScoreClassifier&lt;TInput, TClasses[]&gt;.Scores(TInput input, ref TClasses[] decision)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput, TClasses[], double[]> ScoresT0T1ArrayRef;
        
        /// <summary>
        /// Sets the stub of IMultilabelRefScoreClassifier&lt;TInput, TClasses[]&gt;.Scores(TInput input, ref TClasses[] decision, double[] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> ScoresT0T1ArrayRefDoubleArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase.Scores(TInput[] input, ref TClasses[] decision)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        
        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase&lt;TInput, TClasses[]&gt;.Scores(TInput[] input, ref TClasses[][] decision)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> ScoresT0ArrayT1ArrayArrayRef;
        
        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase&lt;TInput, TClasses[]&gt;.Scores(TInput[] input, ref TClasses[][] decision, double[][] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray;
        
        /// <summary>
        /// Sets the stub of ITransform&lt;TInput, TClasses&gt;.Transform(TInput[] input, TClasses[] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> TransformT0ArrayT1Array;

        /// <summary>
        /// Sets the stub of IClassifier.get_NumberOfClasses()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;

        /// <summary>
        /// Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;

        /// <summary>
        /// Sets the stub of ITransform.get_NumberOfInputs()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;

        /// <summary>
        /// Sets the stub of ITransform.set_NumberOfInputs(Int32 value)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;

        /// <summary>
        /// Sets the stub of ITransform.get_NumberOfOutputs()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;

        /// <summary>
        /// Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubIMulticlassScoreClassifier()
        {
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.IClassifier.NumberOfClasses" />
        /// with a simple backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
            // The behavior is read on every call rather than cached, so a behavior replaced on the
            // instance later is the one consulted here.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int value;
            // A holder is attached only when both NumberOfClasses delegates are null and the
            // behavior yields an int for this instance. If a test assigned either delegate, even
            // just the getter, nothing is attached and the unassigned accessor keeps falling back
            // to the behavior. A successful attach fills both fields, so later calls find them
            // non-null and skip the lookup.
            if (NumberOfClassesSetInt32 == null && NumberOfClassesGet == null && 
                behavior.TryGetValue(this, out value)) 
            {
                // Seeds the holder with the behavior's value, for example 3, so the first get
                // returns 3. Both delegates below come from this one holder, so a later set of 5
                // makes the next get return 5.
                var holder = new StubValueHolder<int>(value);
                this.NumberOfClassesGet = holder.GetGetter();
                this.NumberOfClassesSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Sets the stub of IClassifier.Decide(TInput[] input)
        /// </summary>
        TClasses[] Accord.MachineLearning.IClassifier<TInput,TClasses>.Decide(TInput[] input)
        {
            // The batch form does not loop over the elements itself. Whatever array comes back is
            // produced entirely by the delegate or the behavior.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            // The observer is told before the delegate runs, so it records the call even when the
            // delegate or the fallback throws. The bound delegate is reached through an interface
            // cast because an explicit implementation is only reachable through its interface, and
            // it lets the observer tell which overload was entered.
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IClassifier<TInput, TClasses>), new FakesDelegates.Func<TInput[], TClasses[]>((this as Accord.MachineLearning.IClassifier<TInput,TClasses>).Decide), input); }
            if ((this.DecideT0Array != null))
            {
                // A test-assigned delegate fully replaces the behavior for this overload, and its
                // return value, null included, is passed back unchanged.
                return this.DecideT0Array(input);
            }
            // In the key, !0 and !1 name TInput and TClasses. The key names the member but not the
            // overload, so all three Decide overloads reach the behavior under the same string and
            // differ only in the return type requested.
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>
        /// Sets the stub of IClassifier.Decide(TInput input)
        /// </summary>
        TClasses Accord.MachineLearning.IClassifier<TInput,TClasses>.Decide(TInput input)
        {
            // The single-input Decide uses DecideT0 and never DecideT0Array. A test that stubs
            // only the batch form therefore still falls through to the behavior here.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IClassifier<TInput, TClasses>), new FakesDelegates.Func<TInput, TClasses>((this as Accord.MachineLearning.IClassifier<TInput,TClasses>).Decide), input); }
            if ((this.DecideT0 != null))
            {
                return this.DecideT0(input);
            }
            // Asks the behavior for a single TClasses under the shared Decide key; for TClasses
            // int it requests an int rather than an int array.
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>
        /// Sets the stub of IClassifier.Decide(TInput[] input, TClasses[] result)
        /// </summary>
        TClasses[] Accord.MachineLearning.IClassifier<TInput,TClasses>.Decide(TInput[] input, TClasses[] result)
        {
            // The caller's result array is handed to the delegate and the observer, but the stub
            // never writes into it. Whether the returned array is that same buffer depends on the
            // delegate or the behavior.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IClassifier<TInput, TClasses>), new FakesDelegates.Func<TInput[], TClasses[], TClasses[]>((this as Accord.MachineLearning.IClassifier<TInput,TClasses>).Decide), input, result); }
            if ((this.DecideT0ArrayT1Array != null))
            {
                return this.DecideT0ArrayT1Array(input, result);
            }
            // Without a delegate, the caller's result buffer is ignored and the behavior's array
            // is returned instead.
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>
        /// Sets the stub of ICovariantTransform.Transform(TInput[] input)
        /// </summary>
        TClasses[] Accord.MachineLearning.ICovariantTransform<TInput,TClasses>.Transform(TInput[] input)
        {
            // Transform has the same shape as Decide but is wired to its own fields. Stubbing
            // DecideT0Array does not make Transform(TInput[]) return the same array, so a test
            // that needs both must set both.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(ICovariantTransform<TInput, TClasses>), new FakesDelegates.Func<TInput[], TClasses[]>((this as Accord.MachineLearning.ICovariantTransform<TInput,TClasses>).Transform), input); }
            if ((this.TransformT0Array != null))
            {
                return this.TransformT0Array(input);
            }
            // Keyed under the covariant transform interface, which keeps it separate from the
            // ITransform key used by the two-argument Transform further down.
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }

        /// <summary>
        /// Sets the stub of ICovariantTransform.Transform(TInput input)
        /// </summary>
        TClasses Accord.MachineLearning.ICovariantTransform<TInput,TClasses>.Transform(TInput input)
        {
            // The single-input Transform consults only TransformT0, independent of DecideT0 even
            // though both map one TInput to one TClasses.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(ICovariantTransform<TInput, TClasses>), new FakesDelegates.Func<TInput, TClasses>((this as Accord.MachineLearning.ICovariantTransform<TInput,TClasses>).Transform), input); }
            if ((this.TransformT0 != null))
            {
                return this.TransformT0(input);
            }
            // Falls back under the same key as the array form of Transform, asking the behavior
            // for a single TClasses.
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }

        /// <summary>
        /// Sets the stub of IMulticlassOutScoreClassifier&lt;TInput, TClasses&gt;.Score(TInput input, out TClasses decision)
        /// </summary>
        double Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput,TClasses>.Score(TInput input, out TClasses decision)
        {
            // When ScoreT0T1Out is set, both the score and the decision come from that one
            // delegate call.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            // Null is reported in the decision slot because an out parameter has no value on
            // entry, so the observer sees only the input.
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMulticlassOutScoreClassifier<TInput, TClasses>), new FakesDelegates.OutFunc<TInput, TClasses, double>((this as Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput,TClasses>).Score), input, null); }
            if ((this.ScoreT0T1Out != null))
            {
                // The delegate must assign decision itself, as C# requires for any out argument
                // passed on.
                return this.ScoreT0T1Out(input, out decision);
            }
            // Without a delegate, the behavior assigns decision before the score is requested.
            // This meets the rule that an out parameter is set on every normal return. The score
            // then comes from a separate Result call under a key without the .decision suffix.
            behavior.ValueAtReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score.decision", out decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double>(this, "Accord.MachineLearning.IMulticlassOutScoreClassifier`2<!0,!1>.Score");
        }

        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase&lt;TInput&gt;.Score(TInput[] input, ref TClasses[] decision)
        /// </summary>
        double[] Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput,TClasses>.Score(TInput[] input, ref TClasses[] decision)
        {
            // In the batch Score, decision is passed by ref, so the caller may pass an existing
            // array that the delegate can fill or replace.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            // Unlike the out overloads, this reports the current decision array, which may be
            // null, because a ref argument already holds a value on entry.
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMulticlassScoreClassifierBase<TInput, TClasses>), new FakesDelegates.RefFunc<TInput[], TClasses[], double[]>((this as Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput,TClasses>).Score), input, decision); }
            if ((this.ScoreT0ArrayT1ArrayRef != null))
            {
                // The delegate receives decision by reference, so an array it assigns becomes the
                // caller's decision after return.
                return this.ScoreT0ArrayT1ArrayRef(input, ref decision);
            }
            // ValueAtEnterAndReturn takes decision by reference, which lets the behavior see the
            // caller's array on entry and replace it before return. The score array is then
            // requested separately.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }

        /// <summary>
        /// Sets the stub of IMulticlassScoreClassifierBase&lt;TInput&gt;.Score(TInput[] input, ref TClasses[] decision, double[] result)
        /// </summary>
        double[] Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput,TClasses>.Score(TInput[] input, ref TClasses[] decision, double[] result)
        {
            // Works like the two-argument batch Score, plus a caller-supplied score buffer that
            // only the delegate and the observer receive.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            // Ref1Func4 matches this three-parameter signature with decision by ref. It is the
            // same delegate type as the ScoreT0ArrayT1ArrayRefDoubleArray field.
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMulticlassScoreClassifierBase<TInput, TClasses>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[], double[]>((this as Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput,TClasses>).Score), input, decision, result); }
            if ((this.ScoreT0ArrayT1ArrayRefDoubleArray != null))
            {
                return this.ScoreT0ArrayT1ArrayRefDoubleArray(input, ref decision, result);
            }
            // The fallback ignores result, as in the two-argument form, and uses the same decision
            // and score keys. Without delegates, both batch Score overloads therefore reach the
            // behavior identically.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMulticlassScoreClassifierBase`2<!0,!1>.Score");
        }

        /// <summary>
        /// Sets the stub of IMultilabelOutScoreClassifier&lt;TInput, TClasses&gt;.Scores(TInput input, out TClasses decision)
        /// </summary>
        double[] Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(TInput input, out TClasses decision)
        {
            // Scores with an out decision returns a score array for one input together with one
            // decision.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            // As in Score, null is reported for the out decision because nothing has been assigned
            // to it yet.
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelOutScoreClassifier<TInput, TClasses>), new FakesDelegates.OutFunc<TInput, TClasses, double[]>((this as Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>).Scores), input, null); }
            if ((this.ScoresT0T1Out != null))
            {
                return this.ScoresT0T1Out(input, out decision);
            }
            // The decision key ends in .Scores.decision, so Scores reaches the behavior under
            // different names from Score above.
            behavior.ValueAtReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Sets the stub of IMultilabelOutScoreClassifier&lt;TInput, TClasses&gt;.Scores(TInput input, out TClasses decision, double[] result)
        /// </summary>
        double[] Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>.Scores(TInput input, out TClasses decision, double[] result)
        {
            // In the three-argument out form, null is again reported for decision, while result is
            // reported as the caller passed it.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelOutScoreClassifier<TInput, TClasses>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>((this as Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput,TClasses>).Scores), input, null, result); }
            if ((this.ScoresT0T1OutDoubleArray != null))
            {
                return this.ScoresT0T1OutDoubleArray(input, out decision, result);
            }
            // Uses the same keys as the two-argument out form of Scores, so without delegates the
            // two overloads reach the behavior under identical names and the result buffer goes
            // unused.
            behavior.ValueAtReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Sets the stub of IMultilabelRefScoreClassifier&lt;TInput, TClasses[]&gt;.Scores(TInput input, ref TClasses[] decision)
        /// </summary>
        double[] Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput,TClasses[]>.Scores(TInput input, ref TClasses[] decision)
        {
            // Here the class type is TClasses[], so decision is an array of labels for one input,
            // passed by ref. This is separate from the batch forms below, where the decision array
            // holds one entry per input.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            // The observer gets the caller's current label array, which may be null, because ref
            // arguments carry a value on entry.
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelRefScoreClassifier<TInput, TClasses[]>), new FakesDelegates.RefFunc<TInput, TClasses[], double[]>((this as Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput,TClasses[]>).Scores), input, decision); }
            if ((this.ScoresT0T1ArrayRef != null))
            {
                return this.ScoresT0T1ArrayRef(input, ref decision);
            }
            // The key uses !1[] to mark the array class type, which keeps it apart from the
            // IMultilabelScoreClassifierBase keys.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores");
        }

        /// <summary>
        /// Sets the stub of IMultilabelRefScoreClassifier&lt;TInput, TClasses[]&gt;.Scores(TInput input, ref TClasses[] decision, double[] result)
        /// </summary>
        double[] Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput,TClasses[]>.Scores(TInput input, ref TClasses[] decision, double[] result)
        {
            // Adds a caller-supplied score buffer to the ref form above; only the delegate and the
            // observer receive the buffer.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelRefScoreClassifier<TInput, TClasses[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]>((this as Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput,TClasses[]>).Scores), input, decision, result); }
            if ((this.ScoresT0T1ArrayRefDoubleArray != null))
            {
                return this.ScoresT0T1ArrayRefDoubleArray(input, ref decision, result);
            }
            // Without a delegate, the behavior may replace the label array by reference, and the
            // buffer is dropped in favour of the behavior's scores.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores");
        }

        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase&lt;TInput&gt;.Scores(TInput[] input, ref TClasses[] decision)
        /// </summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision)
        {
            // The batch Scores returns a jagged score matrix and one decision per input. The stub
            // enforces no link between input length and row count, so a delegate that returns 2
            // rows for 4 inputs passes through unchanged.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>((this as Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>).Scores), input, decision); }
            if ((this.ScoresT0ArrayT1ArrayRef != null))
            {
                return this.ScoresT0ArrayT1ArrayRef(input, ref decision);
            }
            // The behavior may read and replace the caller's decision array, keyed under the
            // non-array class form !1.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase&lt;TInput&gt;.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        /// </summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            // Same path as the two-argument batch Scores, with a caller-supplied jagged buffer
            // handed only to the delegate and the observer.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>((this as Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses>).Scores), input, decision, result); }
            if ((this.ScoresT0ArrayT1ArrayRefDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayT1ArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Without a delegate, the buffer is ignored and the behavior's matrix is returned,
            // under the same keys as the two-argument form.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }

        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase&lt;TInput, TClasses[]&gt;.Scores(TInput[] input, ref TClasses[][] decision)
        /// </summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses[]>.Scores(TInput[] input, ref TClasses[][] decision)
        {
            // In this multilabel batch form, decision is jagged, with one TClasses array per
            // input, passed by ref so it can be filled or replaced.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses[]>), new FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]>((this as Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses[]>).Scores), input, decision); }
            if ((this.ScoresT0ArrayT1ArrayArrayRef != null))
            {
                return this.ScoresT0ArrayT1ArrayArrayRef(input, ref decision);
            }
            // The behavior is asked for TClasses[][] under the !1[] key, so this overload's
            // decisions are kept apart from the flat TClasses[] decisions above.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores");
        }

        /// <summary>
        /// Sets the stub of IMultilabelScoreClassifierBase&lt;TInput, TClasses[]&gt;.Scores(TInput[] input, ref TClasses[][] decision, double[][] result)
        /// </summary>
        double[][] Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses[]>.Scores(TInput[] input, ref TClasses[][] decision, double[][] result)
        {
            // Adds a caller-supplied score matrix to the jagged-decision form; the stub itself
            // never writes into it.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses[]>), new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]>((this as Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput,TClasses[]>).Scores), input, decision, result); }
            if ((this.ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray != null))
            {
                return this.ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            // Without a delegate, the behavior may replace the jagged decision by reference, and
            // the returned matrix comes from Result rather than from the buffer.
            behavior.ValueAtEnterAndReturn<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores.decision", ref decision);
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores");
        }

        /// <summary>
        /// Sets the stub of ITransform&lt;TInput, TClasses&gt;.Transform(TInput[] input, TClasses[] result)
        /// </summary>
        TClasses[] Accord.MachineLearning.ITransform<TInput,TClasses>.Transform(TInput[] input, TClasses[] result)
        {
            // The two-argument Transform belongs to ITransform, not ICovariantTransform. It is
            // wired to TransformT0ArrayT1Array and so is independent of both Decide with a buffer
            // and the one-argument Transform.
            var behavior = ((IStub)this).InstanceBehavior as IStubBehavior;
            if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(ITransform<TInput, TClasses>), new FakesDelegates.Func<TInput[], TClasses[], TClasses[]>((this as Accord.MachineLearning.ITransform<TInput,TClasses>).Transform), input, result); }
            if ((this.TransformT0ArrayT1Array != null))
            {
                return this.TransformT0ArrayT1Array(input, result);
            }
            // The key names ITransform, so this is the only Transform overload that reaches the
            // behavior under that name.
            return behavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }

        /// <summary>
        /// Gets the number of classes in the classification problem
        /// </summary>
        int Accord.MachineLearning.IClassifier.NumberOfClasses
        {
            get
            {
                // Attaching first means even the very first get can be served by a holder seeded
                // from the behavior instead of by Result.
                this.AttachBackingFieldToNumberOfClasses();
                // StubRuntime.BindProperty builds a delegate for this accessor to report to the
                // observer. The true argument marks the getter, and the setter below passes false.
                if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(Accord.MachineLearning.IClassifier), StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int))); }
                if ((this.NumberOfClassesGet != null))
                {
                    // Once a holder is attached, this returns the last value set, or the seed
                    // value if nothing has been set.
                    return this.NumberOfClassesGet();
                }
                // Reached only when no getter exists after attaching, for example when a test set
                // only NumberOfClassesSetInt32.
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set
            {
                // The setter attaches too, so a set before any get still lands in the holder that
                // the getter later reads.
                this.AttachBackingFieldToNumberOfClasses();
                // The assigned value is reported before it is stored, so the observer sees it even
                // if the store then throws.
                if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(Accord.MachineLearning.IClassifier), StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int)), value); }
                if ((this.NumberOfClassesSetInt32 != null))
                {
                    // With a holder attached, this stores the value for later gets; with a
                    // test-assigned delegate, it does whatever the test wrote.
                    this.NumberOfClassesSetInt32(value);
                }
                else
                {
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassScoreClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
                }
            }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.ITransform.NumberOfInputs" />
        /// with a simple backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // Follows the same rule as NumberOfClasses: both NumberOfInputs delegates must be null
            // and the behavior must supply an int.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int value;
            if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && 
                behavior.TryGetValue(this, out value)) 
            {
                // The holder's getter and setter share one value, so after setting NumberOfInputs
                // to 10 through the interface, get returns 10.
                var holder = new StubValueHolder<int>(value);
                this.NumberOfInputsGet = holder.GetGetter();
                this.NumberOfInputsSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Gets the number of inputs handled by the model.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs
        {
            get
            {
                // Attaches before reporting and dispatching, as NumberOfClasses does, so the first
                // access may already use the holder.
                this.AttachBackingFieldToNumberOfInputs();
                if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(Accord.MachineLearning.ITransform), StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int))); }
                if ((this.NumberOfInputsGet != null))
                {
                    return this.NumberOfInputsGet();
                }
                // Reached when no getter delegate exists after attaching, and the behavior then
                // supplies the input count.
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                // A set before any get also attaches, so the getter later reads the value stored
                // here.
                this.AttachBackingFieldToNumberOfInputs();
                if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(Accord.MachineLearning.ITransform), StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int)), value); }
                if ((this.NumberOfInputsSetInt32 != null))
                {
                    // Stores into the attached holder, or runs the test's own setter delegate if
                    // one was assigned.
                    this.NumberOfInputsSetInt32(value);
                }
                else
                {
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassScoreClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
                }
            }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="P:Accord.MachineLearning.ITransform.NumberOfOutputs" />
        /// with a simple backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // NumberOfOutputs repeats the attach pattern independently, so attaching one property
            // leaves the other two untouched.
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            int value;
            // Attaches only if neither NumberOfOutputs delegate is set and the behavior yields an
            // int, so a test that assigned only the getter keeps the setter on the behavior.
            if (NumberOfOutputsSetInt32 == null && NumberOfOutputsGet == null && 
                behavior.TryGetValue(this, out value)) 
            {
                // A single holder backs both accessors, so a set of 2 followed by a get returns 2.
                var holder = new StubValueHolder<int>(value);
                this.NumberOfOutputsGet = holder.GetGetter();
                this.NumberOfOutputsSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Gets the number of outputs generated by the model.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs
        {
            get
            {
                // Attaches before the observer is told, so the first get can already read the
                // seeded holder value.
                this.AttachBackingFieldToNumberOfOutputs();
                if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(Accord.MachineLearning.ITransform), StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int))); }
                if ((this.NumberOfOutputsGet != null))
                {
                    return this.NumberOfOutputsGet();
                }
                // Fallback when no getter exists after attaching: the behavior supplies the output
                // count under its get_ key.
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassScoreClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                // Setting first also attaches, so the seed is replaced by the assigned value
                // before any read.
                this.AttachBackingFieldToNumberOfOutputs();
                if (((IStubObservable)this).InstanceObserver != null) { ((IStubObservable)this).InstanceObserver.Enter(typeof(Accord.MachineLearning.ITransform), StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int)), value); }
                if ((this.NumberOfOutputsSetInt32 != null))
                {
                    // Runs the holder's setter or the test's delegate; without either, the else
                    // branch leaves the outcome to the behavior's VoidResult.
                    this.NumberOfOutputsSetInt32(value);
                }
                else
                {
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassScoreClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
                }
            }
        }
    }
}
