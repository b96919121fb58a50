/*
 * Provides a configurable test double for the multilabel score classifier interfaces. Every
 * interface member is implemented explicitly and follows the same path. First, when an instance
 * observer is attached, the call reports itself with a delegate bound back to the same member and
 * its arguments. Next, it invokes the matching public delegate field if a test assigned one.
 * Otherwise it asks the instance behavior for a result keyed by the member's name string. The
 * three integer properties also try to attach a value-holder backing field before each access.
 * Each member reads only its own delegate field, so overloads and look-alike members must be
 * configured separately.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMultilabelScoreClassifier`2</summary>
    [StubClass(typeof(IMultilabelScoreClassifier<,>))]
    [DebuggerDisplay("Stub of IMultilabelScoreClassifier`2")]
    [DebuggerNonUserCode]
    public class StubIMultilabelScoreClassifier<TInput, TClasses> : StubBase<IMultilabelScoreClassifier<TInput, TClasses>>, IMultilabelScoreClassifier<TInput, TClasses>
    {
        #region Stub of IMultilabelScoreClassifier`2
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        public FakesDelegates.Func<TInput, TClasses> DecideT0;
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], TClasses[]> DecideT0Array;
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, TClasses[] result)</summary>
        public FakesDelegates.Func<TInput[], TClasses[], TClasses[]> DecideT0ArrayT1Array;
        /// <summary>Sets the stub of IClassifier.get_NumberOfClasses()</summary>
        public FakesDelegates.Func<int> NumberOfClassesGet;
        /// <summary>Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)</summary>
        public FakesDelegates.Action<int> NumberOfClassesSetInt32;
        /// <summary>Sets the stub of ITransform.get_NumberOfInputs()</summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfInputs(Int32 value)</summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        /// <summary>Sets the stub of ITransform.get_NumberOfOutputs()</summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        /// <summary>Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)</summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        public FakesDelegates.Func<TInput, TClasses> TransformT0;
        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        public FakesDelegates.Func<TInput[], TClasses[]> TransformT0Array;
        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, TClasses&amp; decision)</summary>
        public FakesDelegates.OutFunc<TInput, TClasses, double[]> ScoresT0T1Out;
        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, TClasses&amp; decision, Double[] result)</summary>
        public AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> ScoresT0T1OutDoubleArray;
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses[]&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput, TClasses[], double[]> ScoresT0T1ArrayRef;
        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses[]&amp; decision, Double[] result)</summary>
        public AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> ScoresT0T1ArrayRefDoubleArray;
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        public AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[][]&amp; decision)</summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> ScoresT0ArrayT1ArrayArrayRef;
        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[][]&amp; decision, Double[][] result)</summary>
        public AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray;
        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, TClasses[] result)</summary>
        public FakesDelegates.Func<TInput[], TClasses[], TClasses[]> TransformT0ArrayT1Array;
        
        /// <summary>Initializes a new instance</summary>
        public StubIMultilabelScoreClassifier()
        {
        }
        
        /// <summary>Sets the stub of IClassifier.get_NumberOfClasses()</summary>
        int IClassifier.NumberOfClasses
        {
            // A read goes through four steps in order: the attach step, the observer, the
            // NumberOfClassesGet delegate, and finally the behavior. Attaching comes first so that
            // a holder created during this very call already supplies the value returned below.
            get
            {
                // This runs on every get and every set. It has an effect only while neither
                // NumberOfClasses delegate is assigned, so after the first successful attach it
                // does nothing.
                this.AttachBackingFieldToNumberOfClasses();
                // The observer is read once into a local; when it is null, recording is skipped
                // entirely and the call proceeds straight to the hook.
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if ((stubObserver != null))
                {
                    // The observer's delegate is built through the runtime's property binding
                    // rather than a method group, because C# cannot name a property accessor
                    // directly as a delegate target. The boolean argument is true here for the
                    // getter and false in the setter below.
                    FakesDelegates.Func<int> runtimeDelegate = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
                    stubObserver.Enter(typeof(IClassifier), runtimeDelegate);
                }
                // The field is copied into a local before the null test, so the check and the
                // invocation use the same delegate even if the field is reassigned in between.
                FakesDelegates.Func<int> hook = this.NumberOfClassesGet;
                if ((hook != null))
                    return hook();
                // With no getter delegate assigned, the value comes from the instance behavior,
                // identified by the accessor's fully qualified name. What that yields depends on
                // whichever behavior is installed on the stub.
                return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            // A write follows the same order as a read. The attach call matters here too: if the
            // first access is a set, it should land in the holder so that a later get returns it.
            set
            {
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if ((stubObserver != null))
                {
                    FakesDelegates.Action<int> runtimeDelegate = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
                    // The assigned value is forwarded to the observer, so the recorded call
                    // carries its argument.
                    stubObserver.Enter(typeof(IClassifier), runtimeDelegate, value);
                }
                FakesDelegates.Action<int> hook = this.NumberOfClassesSetInt32;
                if ((hook != null))
                {
                    // When a setter delegate exists, it consumes the value and the method returns
                    // at once. The behavior's VoidResult is reached only when
                    // NumberOfClassesSetInt32 is null. A stub given only a getter delegate
                    // therefore sends its sets to the behavior, and that getter ignores them.
                    hook(value);
                    return;
                }
                else
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMultilabelScoreClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }

        /// <summary>Attaches delegates to emulate StubIMultilabelScoreClassifier`2.NumberOfClasses as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
            // This method can rebind both NumberOfClasses delegates to one fresh value holder. It
            // does so only when neither delegate is assigned and the behavior reports a stored
            // value for this stub. Calling it directly does the same thing as the implicit call
            // made by the property accessors.
            IStubBehavior backingValues = ((IStub)this).InstanceBehavior;
            int backingValue;
            // Both fields must be null, so a test that assigned either one keeps full control.
            // Once the holder is attached, both fields are non-null, later calls skip this block,
            // and the same holder stays in place. If TryGetValue fails, nothing changes and the
            // accessors fall through to the behavior.
            if (((NumberOfClassesSetInt32 == null) 
                        && (NumberOfClassesGet == null))
                        && backingValues.TryGetValue(this, out backingValue))
            {
                // The holder is seeded with the value the behavior supplied. For example, if
                // TryGetValue yields 3, the holder starts at 3.
                StubValueHolder<int> holder = new StubValueHolder<int>(backingValue);
                // The getter and setter delegates are taken from the same holder instance. After
                // this point, the property accessors reach the holder through the ordinary hook
                // path and no longer consult the behavior.
                NumberOfClassesGet = holder.GetGetter();
                NumberOfClassesSetInt32 = holder.GetSetter();
            }
        }
        
        /// <summary>Sets the stub of IClassifier`2.Decide(TInput input)</summary>
        TClasses IClassifier<TInput, TClasses>.Decide(TInput input)
        {
            // Single-item decision: report to the observer, then use DecideT0 if it is assigned,
            // otherwise fall back to the behavior.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                // The delegate is created from the explicit interface member through a cast,
                // because explicit implementations are reachable only through the interface type.
                // Invoking it would call this same method on this stub.
                FakesDelegates.Func<TInput, TClasses> runtimeDelegate = new FakesDelegates.Func<TInput, TClasses>(((IClassifier<TInput, TClasses>)this).Decide);
                stubObserver.Enter(typeof(IClassifier<TInput, TClasses>), runtimeDelegate, input);
            }
            // Only DecideT0 is consulted here. TransformT0 has the same delegate type but is never
            // read by Decide.
            FakesDelegates.Func<TInput, TClasses> hook = this.DecideT0;
            if ((hook != null))
                return hook(input);
            // All three Decide overloads use the same fallback name string. Only the generic
            // result type, TClasses here and TClasses[] in the batch overloads, differs in the
            // request to the behavior.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input)</summary>
        TClasses[] IClassifier<TInput, TClasses>.Decide(TInput[] input)
        {
            // Batch decision without a caller buffer. Whatever array comes back is returned
            // unchanged; this stub does not compare its length with input.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.Func<TInput[], TClasses[]> runtimeDelegate = new FakesDelegates.Func<TInput[], TClasses[]>(((IClassifier<TInput, TClasses>)this).Decide);
                stubObserver.Enter(typeof(IClassifier<TInput, TClasses>), runtimeDelegate, input);
            }
            // Only DecideT0Array is consulted, never DecideT0 item by item, so assigning the
            // single-item hook does not change this result.
            FakesDelegates.Func<TInput[], TClasses[]> hook = this.DecideT0Array;
            if ((hook != null))
                return hook(input);
            // This request is identical in name and result type to the one in the buffered
            // overload below, so the behavior cannot tell these two overloads apart.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>Sets the stub of IClassifier`2.Decide(TInput[] input, TClasses[] result)</summary>
        TClasses[] IClassifier<TInput, TClasses>.Decide(TInput[] input, TClasses[] result)
        {
            // Batch decision with a caller-supplied result array.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.Func<TInput[], TClasses[], TClasses[]> runtimeDelegate = new FakesDelegates.Func<TInput[], TClasses[], TClasses[]>(((IClassifier<TInput, TClasses>)this).Decide);
                // Both the inputs and the result buffer are passed to the observer, in parameter
                // order.
                stubObserver.Enter(typeof(IClassifier<TInput, TClasses>), runtimeDelegate, input, result);
            }
            // The hook receives result as passed, and its return value is returned directly. The
            // stub itself neither fills result nor checks its length, so any such contract is up
            // to the assigned delegate.
            FakesDelegates.Func<TInput[], TClasses[], TClasses[]> hook = this.DecideT0ArrayT1Array;
            if ((hook != null))
                return hook(input, result);
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput input)</summary>
        TClasses ICovariantTransform<TInput, TClasses>.Transform(TInput input)
        {
            // Transform has the same signature as the single-item Decide but reads TransformT0, a
            // separate field. A test that needs both to agree must assign both fields.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.Func<TInput, TClasses> runtimeDelegate = new FakesDelegates.Func<TInput, TClasses>(((ICovariantTransform<TInput, TClasses>)this).Transform);
                stubObserver.Enter(typeof(ICovariantTransform<TInput, TClasses>), runtimeDelegate, input);
            }
            // TransformT0 is the only hook consulted; it is never routed to DecideT0.
            FakesDelegates.Func<TInput, TClasses> hook = this.TransformT0;
            if ((hook != null))
                return hook(input);
            // The fallback key names the covariant transform interface, so a behavior that stores
            // values per member keeps these results apart from those of Decide.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }

        /// <summary>Sets the stub of ICovariantTransform`2.Transform(TInput[] input)</summary>
        TClasses[] ICovariantTransform<TInput, TClasses>.Transform(TInput[] input)
        {
            // Batch transform without a buffer. It is configured through TransformT0Array, which
            // is independent of DecideT0Array and of TransformT0ArrayT1Array.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.Func<TInput[], TClasses[]> runtimeDelegate = new FakesDelegates.Func<TInput[], TClasses[]>(((ICovariantTransform<TInput, TClasses>)this).Transform);
                stubObserver.Enter(typeof(ICovariantTransform<TInput, TClasses>), runtimeDelegate, input);
            }
            // As in the other batch members, any returned array passes through without a check
            // against input.
            FakesDelegates.Func<TInput[], TClasses[]> hook = this.TransformT0Array;
            if ((hook != null))
                return hook(input);
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }

        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, TClasses&amp; decision)</summary>
        double[] IMultilabelOutScoreClassifier<TInput, TClasses>.Scores(TInput input, out TClasses decision)
        {
            // Scoring with a single decision label returned through an out parameter.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.OutFunc<TInput, TClasses, double[]> runtimeDelegate = new FakesDelegates.OutFunc<TInput, TClasses, double[]>(((IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores);
                // The out argument is passed to the observer as null, because C# does not let an
                // out parameter be read before it is assigned.
                stubObserver.Enter(typeof(IMultilabelOutScoreClassifier<TInput, TClasses>), runtimeDelegate, input, null);
            }
            FakesDelegates.OutFunc<TInput, TClasses, double[]> hook = this.ScoresT0T1Out;
            // Calling the hook with out decision guarantees decision is assigned on this path,
            // since a delegate with an out parameter must assign it. That value flows straight
            // back to the caller.
            if ((hook != null))
                return hook(input, out decision);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // Without a hook, the behavior supplies decision first, under the method name plus
            // ".decision". This step is required because the out parameter must be assigned before
            // the method can return.
            behavior.ValueAtReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            // The scores come second, under the bare method name. Both out overloads use these
            // same two keys.
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }

        /// <summary>Sets the stub of IMultilabelOutScoreClassifier`2.Scores(TInput input, TClasses&amp; decision, Double[] result)</summary>
        double[] IMultilabelOutScoreClassifier<TInput, TClasses>.Scores(TInput input, out TClasses decision, double[] result)
        {
            // Same as the overload above, with an extra caller-supplied score buffer.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> runtimeDelegate = new AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]>(((IMultilabelOutScoreClassifier<TInput, TClasses>)this).Scores);
                // The argument list is input, null for the unassigned out decision, then result,
                // matching the parameter order.
                stubObserver.Enter(typeof(IMultilabelOutScoreClassifier<TInput, TClasses>), runtimeDelegate, input, null, result);
            }
            AccordDelegates.Out1Func4<TInput, TClasses, double[], double[]> hook = this.ScoresT0T1OutDoubleArray;
            // The buffer goes to the hook unchanged. If no hook is assigned, result is not used at
            // all; the scores come only from the behavior.
            if ((hook != null))
                return hook(input, out decision, result);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The decision key matches the two-parameter overload exactly, so a value stored for
            // one overload also answers the other.
            behavior.ValueAtReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores.decision", out decision);
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelOutScoreClassifier`2<!0,!1>.Scores");
        }

        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses[]&amp; decision)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, TClasses[]>.Scores(TInput input, ref TClasses[] decision)
        {
            // The ref overloads implement the interface with TClasses[] as the second type
            // argument. Here decision is a label array that the caller passes in and may receive
            // back replaced.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.RefFunc<TInput, TClasses[], double[]> runtimeDelegate = new FakesDelegates.RefFunc<TInput, TClasses[], double[]>(((IMultilabelRefScoreClassifier<TInput, TClasses[]>)this).Scores);
                // Unlike the out overloads, decision's current value, possibly null, is given to
                // the observer, because a ref argument is always assigned on entry.
                stubObserver.Enter(typeof(IMultilabelRefScoreClassifier<TInput, TClasses[]>), runtimeDelegate, input, decision);
            }
            FakesDelegates.RefFunc<TInput, TClasses[], double[]> hook = this.ScoresT0T1ArrayRef;
            // The hook may keep, modify or replace the caller's array; whatever decision holds
            // after the call is what the caller sees.
            if ((hook != null))
                return hook(input, ref decision);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // ValueAtEnterAndReturn is used here instead of ValueAtReturn because a ref parameter
            // has a value both on entry and on return. The key ends in ".decision" as in the out
            // overloads.
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores.decision", ref decision);
            // The score key carries "!1[]", which matches the TClasses[] type argument of the
            // interface this member implements.
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores");
        }

        /// <summary>Sets the stub of IMultilabelRefScoreClassifier`2.Scores(TInput input, TClasses[]&amp; decision, Double[] result)</summary>
        double[] IMultilabelRefScoreClassifier<TInput, TClasses[]>.Scores(TInput input, ref TClasses[] decision, double[] result)
        {
            // Ref scoring with an extra caller-supplied score buffer.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> runtimeDelegate = new AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]>(((IMultilabelRefScoreClassifier<TInput, TClasses[]>)this).Scores);
                // Here decision's incoming value and the result buffer both reach the observer.
                stubObserver.Enter(typeof(IMultilabelRefScoreClassifier<TInput, TClasses[]>), runtimeDelegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput, TClasses[], double[], double[]> hook = this.ScoresT0T1ArrayRefDoubleArray;
            // The hook receives decision by reference and result unchanged. Without a hook, result
            // is not used.
            if ((hook != null))
                return hook(input, ref decision, result);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // This overload uses the same decision and score keys as the overload above, so the
            // behavior serves both alike.
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[]>(this, "Accord.MachineLearning.IMultilabelRefScoreClassifier`2<!0,!1[]>.Scores");
        }

        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision)
        {
            // Batch scoring with decision as a TClasses[] passed by reference. The scores come
            // back as a jagged double array.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> runtimeDelegate = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                // The incoming decision array, possibly null, is forwarded to the observer with
                // the inputs.
                stubObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), runtimeDelegate, input, decision);
            }
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> hook = this.ScoresT0ArrayT1ArrayRef;
            // ScoresT0ArrayT1ArrayRef is the only hook read here. The single-input Scores hooks
            // are never called per item.
            if ((hook != null))
                return hook(input, ref decision);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // With no hook, the behavior sees decision both on entry and on return, under the
            // method name plus ".decision".
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }

        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[]&amp; decision, Double[][] result)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            // Batch ref scoring with a caller-supplied jagged score buffer.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> runtimeDelegate = new AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses>)this).Scores);
                // The observer receives inputs, the current decision array and the buffer, in that
                // order.
                stubObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), runtimeDelegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> hook = this.ScoresT0ArrayT1ArrayRefDoubleArrayArray;
            // The buffer is passed through to the hook. The stub does not check its shape against
            // input.
            if ((hook != null))
                return hook(input, ref decision, result);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The keys match the unbuffered batch overload above, so both are answered alike by
            // the behavior.
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");
        }

        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[][]&amp; decision)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses[]>.Scores(TInput[] input, ref TClasses[][] decision)
        {
            // This overload comes from implementing the base interface a second time with
            // TClasses[], which makes decision a jagged label array. Its behavior keys carry
            // "!1[]", which keeps them apart from the TClasses[] overloads above.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> runtimeDelegate = new FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses[]>)this).Scores);
                // Only the reference to the incoming jagged decision array is passed to the
                // observer; no copy is taken here.
                stubObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses[]>), runtimeDelegate, input, decision);
            }
            FakesDelegates.RefFunc<TInput[], TClasses[][], double[][]> hook = this.ScoresT0ArrayT1ArrayArrayRef;
            // ScoresT0ArrayT1ArrayArrayRef is configured separately from ScoresT0ArrayT1ArrayRef,
            // even though both take a batch of inputs.
            if ((hook != null))
                return hook(input, ref decision);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // Without a hook, the behavior manages decision on entry and on return, then supplies
            // the scores.
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores");
        }

        /// <summary>Sets the stub of IMultilabelScoreClassifierBase`2.Scores(TInput[] input, TClasses[][]&amp; decision, Double[][] result)</summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses[]>.Scores(TInput[] input, ref TClasses[][] decision, double[][] result)
        {
            // Jagged-label batch scoring with a caller-supplied jagged score buffer.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> runtimeDelegate = new AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]>(((IMultilabelScoreClassifierBase<TInput, TClasses[]>)this).Scores);
                stubObserver.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses[]>), runtimeDelegate, input, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], TClasses[][], double[][], double[][]> hook = this.ScoresT0ArrayT1ArrayArrayRefDoubleArrayArray;
            // The hook receives decision by reference and the buffer unchanged. Whatever it
            // returns is returned to the caller.
            if ((hook != null))
                return hook(input, ref decision, result);
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The ".decision" key with "!1[]" is shared with the unbuffered jagged overload, so a
            // stored value applies to both.
            behavior.ValueAtEnterAndReturn<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores.decision", ref decision);
            return behavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1[]>.Scores");
        }

        /// <summary>Sets the stub of ITransform`2.Transform(TInput[] input, TClasses[] result)</summary>
        TClasses[] ITransform<TInput, TClasses>.Transform(TInput[] input, TClasses[] result)
        {
            // A buffered transform belongs to the non-covariant transform interface and is
            // configured through TransformT0ArrayT1Array. DecideT0ArrayT1Array has the same
            // delegate type but is not consulted here.
            IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
            if ((stubObserver != null))
            {
                FakesDelegates.Func<TInput[], TClasses[], TClasses[]> runtimeDelegate = new FakesDelegates.Func<TInput[], TClasses[], TClasses[]>(((ITransform<TInput, TClasses>)this).Transform);
                stubObserver.Enter(typeof(ITransform<TInput, TClasses>), runtimeDelegate, input, result);
            }
            FakesDelegates.Func<TInput[], TClasses[], TClasses[]> hook = this.TransformT0ArrayT1Array;
            // The hook receives result as passed. The stub neither fills the buffer nor compares
            // its length with input.
            if ((hook != null))
                return hook(input, result);
            // The fallback key names the non-covariant transform interface, distinct from the
            // covariant Transform keys.
            return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }
        #endregion
        
        #region Stub of ITransform
        /// <summary>Sets the stub of ITransform.get_NumberOfInputs()</summary>
        int ITransform.NumberOfInputs
        {
            // NumberOfInputs follows the same get path as NumberOfClasses: attach, observer,
            // NumberOfInputsGet, then the behavior.
            get
            {
                // Attaching first means a holder created now serves this very read through
                // NumberOfInputsGet.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if ((stubObserver != null))
                {
                    // The property binding names NumberOfInputs on the transform interface; true
                    // selects the getter.
                    FakesDelegates.Func<int> runtimeDelegate = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    stubObserver.Enter(typeof(ITransform), runtimeDelegate);
                }
                FakesDelegates.Func<int> hook = this.NumberOfInputsGet;
                if ((hook != null))
                    return hook();
                // With no getter delegate, the behavior answers under the getter's fully qualified
                // name.
                return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            // The set path mirrors NumberOfClasses. Attaching before the hook lookup lets a first
            // write land in the holder.
            set
            {
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if ((stubObserver != null))
                {
                    // Here false selects the setter for the observer's bound delegate.
                    FakesDelegates.Action<int> runtimeDelegate = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    stubObserver.Enter(typeof(ITransform), runtimeDelegate, value);
                }
                FakesDelegates.Action<int> hook = this.NumberOfInputsSetInt32;
                if ((hook != null))
                {
                    // With a setter delegate assigned, the value goes only to that delegate and
                    // the behavior is skipped.
                    hook(value);
                    return;
                }
                else
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMultilabelScoreClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>Sets the stub of ITransform.get_NumberOfOutputs()</summary>
        int ITransform.NumberOfOutputs
        {
            // NumberOfOutputs repeats the NumberOfInputs pattern with its own pair of delegate
            // fields, so configuring inputs never affects outputs.
            get
            {
                // This attach runs on every read but takes effect only while both NumberOfOutputs
                // delegates are null.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if ((stubObserver != null))
                {
                    FakesDelegates.Func<int> runtimeDelegate = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    stubObserver.Enter(typeof(ITransform), runtimeDelegate);
                }
                FakesDelegates.Func<int> hook = this.NumberOfOutputsGet;
                if ((hook != null))
                    return hook();
                // With no getter delegate, the behavior answers under the getter's fully qualified
                // name.
                return ((IStub)this).InstanceBehavior.Result<StubIMultilabelScoreClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            // A write attaches the holder first, then reports to the observer, then uses
            // NumberOfOutputsSetInt32 or the behavior.
            set
            {
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver stubObserver = ((IStubObservable)this).InstanceObserver;
                if ((stubObserver != null))
                {
                    FakesDelegates.Action<int> runtimeDelegate = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    stubObserver.Enter(typeof(ITransform), runtimeDelegate, value);
                }
                // If only NumberOfOutputsGet was assigned, this setter delegate is null and the
                // write goes to the behavior's VoidResult. The getter delegate does not see the
                // written value.
                FakesDelegates.Action<int> hook = this.NumberOfOutputsSetInt32;
                if ((hook != null))
                {
                    hook(value);
                    return;
                }
                else
                    ((IStub)this).InstanceBehavior.VoidResult<StubIMultilabelScoreClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }

        /// <summary>Attaches delegates to emulate StubIMultilabelScoreClassifier`2.NumberOfInputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // This method can attach a holder behind the NumberOfInputs delegates, following the
            // same rule as the NumberOfClasses version.
            IStubBehavior backingValues = ((IStub)this).InstanceBehavior;
            int backingValue;
            // Both delegates must be unassigned, and the behavior must report a stored value for
            // this stub; otherwise nothing changes.
            if (((NumberOfInputsSetInt32 == null) 
                        && (NumberOfInputsGet == null))
                        && backingValues.TryGetValue(this, out backingValue))
            {
                // The holder starts from the behavior's value. For example, a reported 4 makes the
                // first unassigned get return 4 through the new getter delegate.
                StubValueHolder<int> holder = new StubValueHolder<int>(backingValue);
                // Both delegates come from this one holder instance. Once they are assigned, the
                // condition above fails on every later call, so the holder is never replaced
                // unless a test clears both fields.
                NumberOfInputsGet = holder.GetGetter();
                NumberOfInputsSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>Attaches delegates to emulate StubIMultilabelScoreClassifier`2.NumberOfOutputs as a property with a backing field.</summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // This method can attach a holder behind the NumberOfOutputs delegates; it is
            // independent of the inputs holder.
            IStubBehavior backingValues = ((IStub)this).InstanceBehavior;
            int backingValue;
            // The same guard applies: neither delegate may be assigned, and the behavior must
            // supply a value.
            if (((NumberOfOutputsSetInt32 == null) 
                        && (NumberOfOutputsGet == null))
                        && backingValues.TryGetValue(this, out backingValue))
            {
                // The holder is seeded with the behavior's value. Its getter and setter replace
                // the two null delegate fields together.
                StubValueHolder<int> holder = new StubValueHolder<int>(backingValue);
                NumberOfOutputsGet = holder.GetGetter();
                NumberOfOutputsSetInt32 = holder.GetSetter();
            }
        }
        #endregion
    }
}
