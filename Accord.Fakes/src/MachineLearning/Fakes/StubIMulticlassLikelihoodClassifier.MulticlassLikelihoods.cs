/*
 * Stubs the multiclass likelihood classifier interfaces so a test can script each explicitly
 * implemented member one at a time. Every member here takes the same path: it reports the call to
 * the instance observer when one is attached, runs the matching delegate field if a test has
 * assigned it, and otherwise asks the stub's instance behavior for a value keyed by a member-name
 * string. Members with a ref decision parameter first let that behavior set the decision, then
 * take the return value. The observer, the delegate fields and the behavior are shared state on
 * the stub, so assigning a field changes every later call to that member.
 */
using System;
using Accord.MachineLearning;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Accord.MachineLearning.Fakes
{
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : StubBase<IMulticlassLikelihoodClassifier<TInput>>, IMulticlassLikelihoodClassifier<TInput>, IMulticlassLikelihoodClassifier<TInput, int>, IMulticlassOutLikelihoodClassifier<TInput, int>, IMulticlassOutScoreClassifier<TInput, int>, IMulticlassScoreClassifierBase<TInput, int>, IMultilabelOutScoreClassifier<TInput, int>, IMultilabelScoreClassifierBase<TInput, int>, IMultilabelOutLikelihoodClassifier<TInput, int>, IMultilabelLikelihoodClassifierBase<TInput, int>, IMulticlassLikelihoodClassifierBase<TInput, int>, IMulticlassRefLikelihoodClassifier<TInput, int[]>, IMulticlassRefScoreClassifier<TInput, int[]>, IMultilabelRefScoreClassifier<TInput, int[]>, IMultilabelScoreClassifierBase<TInput, int[]>, IMultilabelRefLikelihoodClassifier<TInput, int[]>, IMultilabelLikelihoodClassifierBase<TInput, int[]>, IMulticlassScoreClassifier<TInput, int>, IClassifier<TInput, int>, IClassifier, ITransform<TInput, int>, ICovariantTransform<TInput, int>, ITransform, IMulticlassLikelihoodClassifier<TInput, double>, IMulticlassOutLikelihoodClassifier<TInput, double>, IMulticlassOutScoreClassifier<TInput, double>, IMulticlassScoreClassifierBase<TInput, double>, IMultilabelOutScoreClassifier<TInput, double>, IMultilabelScoreClassifierBase<TInput, double>, IMultilabelOutLikelihoodClassifier<TInput, double>, IMultilabelLikelihoodClassifierBase<TInput, double>, IMulticlassLikelihoodClassifierBase<TInput, double>, IMulticlassRefLikelihoodClassifier<TInput, double[]>, IMulticlassRefScoreClassifier<TInput, double[]>, IMultilabelRefScoreClassifier<TInput, double[]>, IMultilabelScoreClassifierBase<TInput, double[]>, IMultilabelRefLikelihoodClassifier<TInput, double[]>, IMultilabelLikelihoodClassifierBase<TInput, double[]>, IMulticlassScoreClassifier<TInput, double>, IClassifier<TInput, double>, ITransform<TInput, double>, ICovariantTransform<TInput, double>, IMulticlassRefLikelihoodClassifier<TInput, bool[]>, IMulticlassRefScoreClassifier<TInput, bool[]>, IMultilabelRefScoreClassifier<TInput, bool[]>, IMultilabelScoreClassifierBase<TInput, bool[]>, IMultilabelRefLikelihoodClassifier<TInput, bool[]>, IMultilabelLikelihoodClassifierBase<TInput, bool[]>, IMulticlassScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput>, IMultilabelScoreClassifier<TInput, int>, IMultilabelScoreClassifier<TInput, double>, IMultilabelClassifier<TInput>, IMultilabelClassifier<TInput, int[]>, IClassifier<TInput, int[]>, ITransform<TInput, int[]>, ICovariantTransform<TInput, int[]>, IMultilabelClassifier<TInput, bool[]>, IClassifier<TInput, bool[]>, ITransform<TInput, bool[]>, ICovariantTransform<TInput, bool[]>, IMultilabelClassifier<TInput, double[]>, IClassifier<TInput, double[]>, ITransform<TInput, double[]>, ICovariantTransform<TInput, double[]>, IMulticlassClassifier<TInput>, IMulticlassClassifier<TInput, int>, IMulticlassClassifier<TInput, double>, IMultilabelLikelihoodClassifier<TInput>, IMultilabelLikelihoodClassifier<TInput, int>, IMultilabelLikelihoodClassifier<TInput, double>
    {
        /// <summary>
        /// Implements ICovariantTransform`2.Transform(T input)
        /// </summary>
        int[] ICovariantTransform<TInput, int[]>.Transform(TInput input)
        {
            // The observer is read once into a local, so the null check and the Enter call below
            // act on the same object even if the property changes between them.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                // The delegate is bound to this same explicit member, so the observer gets a
                // handle that tells which interface and which overload was entered.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> inValue = ((ICovariantTransform<TInput, int[]>)this).Transform;
                // Enter runs before any scripted delegate, so the call is recorded whether the
                // delegate or the fallback behavior supplies the result.
                instanceObserver.Enter(typeof(ICovariantTransform<TInput, int[]>), (Delegate)inValue, (object)input);
            }
            // The field is copied to a local once, so clearing it between the check and the call
            // cannot lead to invoking null here.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> behaved = this.TransformT002;
            if ((object)behaved != null)
            {
                // A scripted delegate replaces the fallback completely: its return value reaches
                // the caller unchanged and the instance behavior is never consulted.
                return behaved(input);
            }
            // Without a delegate, the current behavior supplies the value, looked up by this
            // member name; the batch Transform below passes the identical string and differs only
            // in its int[][] type argument.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        /// <summary>
        /// Implements ICovariantTransform`2.Transform(T[] input)
        /// </summary>
        int[][] ICovariantTransform<TInput, int[]>.Transform(TInput[] input)
        {
            // Same flow as the single-input Transform, but for a whole array of inputs at once.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> inValue = ((ICovariantTransform<TInput, int[]>)this).Transform;
                instanceObserver.Enter(typeof(ICovariantTransform<TInput, int[]>), (Delegate)inValue, (object)input);
            }
            // TransformT0Array02 is a separate field from TransformT002, so scripting the
            // single-input Transform leaves this batch overload falling through to the behavior.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> behaved = this.TransformT0Array02;
            if ((object)behaved != null)
            {
                // For an input array of 5 items nothing here checks that the returned jagged array
                // has 5 rows; its shape is whatever the delegate returns.
                return behaved(input);
            }
            // Null or empty input is forwarded as given; this method neither reads the array nor
            // sizes the result.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int[][]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        /// <summary>
        /// Implements IMulticlassClassifier`1.Decide(T[] input)
        /// </summary>
        int[] IMulticlassClassifier<TInput>.Decide(TInput[] input)
        {
            // Handles Decide(T[]) as seen through IMulticlassClassifier, which is a different slot
            // from the Decide(T[]) of IMulticlassLikelihoodClassifier further down.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> inValue = ((IMulticlassClassifier<TInput>)this).Decide;
                // The input array reference is passed to the observer, not copied, so later
                // changes to its elements by the delegate or caller show in what was recorded.
                instanceObserver.Enter(typeof(IMulticlassClassifier<TInput>), (Delegate)inValue, (object)input);
            }
            // DecideT0Array07 serves only this interface; the likelihood-interface Decide(T[])
            // reads DecideT0Array, so the same call made through the two interfaces can be
            // scripted differently.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> behaved = this.DecideT0Array07;
            if ((object)behaved != null)
            {
                return behaved(input);
            }
            // The name passed here is shared with Decide(T) of the same interface; the int[] type
            // argument is what keeps the two lookups apart.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
        }
        /// <summary>
        /// Implements IMulticlassClassifier`1.Decide(T input)
        /// </summary>
        int IMulticlassClassifier<TInput>.Decide(TInput input)
        {
            // Single-input Decide for IMulticlassClassifier, returning one int straight from the
            // delegate or behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> inValue = ((IMulticlassClassifier<TInput>)this).Decide;
                // The argument is boxed to object, so for a value-type TInput the observer keeps a
                // copy that later changes to the caller's variable do not reach.
                instanceObserver.Enter(typeof(IMulticlassClassifier<TInput>), (Delegate)inValue, (object)input);
            }
            // DecideT007 is independent of DecideT0, which backs the likelihood-interface
            // Decide(T) below.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> behaved = this.DecideT007;
            if ((object)behaved != null)
            {
                return behaved(input);
            }
            // Matches the name used by Decide(T[]) above; the int type argument separates this
            // lookup from that one.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
        }
        /// <summary>
        /// Implements IMulticlassClassifier`1.ToMultilabel()
        /// </summary>
        IMultilabelClassifier<TInput> IMulticlassClassifier<TInput>.ToMultilabel()
        {
            // Conversion to a multilabel view, stubbed with the same observer, delegate and
            // behavior steps as the other members.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelClassifier<TInput>> inValue = ((IMulticlassClassifier<TInput>)this).ToMultilabel;
                // Enter receives only the interface type and the delegate because this member
                // takes no arguments.
                instanceObserver.Enter(typeof(IMulticlassClassifier<TInput>), (Delegate)inValue);
            }
            // ToMultilabel02 is a parameterless delegate; when set, the object it returns is
            // handed back exactly as produced.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<IMultilabelClassifier<TInput>> behaved = this.ToMultilabel02;
            if ((object)behaved != null)
            {
                return behaved();
            }
            // The behavior's value is returned as is, so a null from it reaches the caller as
            // null, with no wrapping or conversion.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, IMultilabelClassifier<TInput>>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.ToMultilabel");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.LogLikelihood(T[] input, ref double[] decision)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, double>.LogLikelihood(TInput[] input, ref double[] decision)
        {
            // LogLikelihood for a batch with a ref decision, under the interface instantiated with
            // double as the decision element type.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, double>)this).LogLikelihood;
                // decision is recorded as it was on entry; if the delegate or behavior later
                // assigns a new array to it, the observer still holds the old reference.
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, double>), (Delegate)inValue, (object)input, (object)decision);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> behaved = this.LogLikelihoodT0ArrayDoubleArrayRef;
            if ((object)behaved != null)
            {
                // Passing decision by ref lets the scripted delegate replace the caller's array,
                // for example allocating one when the caller passed null.
                return behaved(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // With no delegate, the behavior first receives decision by ref under the member name
            // plus .decision, so it can set the caller's output argument before the return value
            // is requested.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihood.decision", ref decision);
            // The one-array and three-argument LogLikelihood overloads of this interface pass the
            // same name and the same double[] type argument here, so the fallback cannot tell them
            // apart.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihood");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.LogLikelihood(T[] input, ref double[] decision, double[] result)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, double>.LogLikelihood(TInput[] input, ref double[] decision, double[] result)
        {
            // Three-argument variant that also takes a result buffer alongside input and the ref
            // decision.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, double>)this).LogLikelihood;
                // All three arguments go to the observer; result is recorded as the array
                // reference the caller supplied.
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, double>), (Delegate)inValue, (object)input, (object)decision, (object)result);
            }
            // This delegate uses Ref1Func4 from the AccordDelegates namespace, which carries
            // input, ref decision and result in that order, matching the invocation below.
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> behaved = this.LogLikelihoodT0ArrayDoubleArrayRefDoubleArray;
            if (behaved != null)
            {
                // The delegate receives result and decides itself whether to fill it or return
                // another array.
                return behaved(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The decision key is identical to the two-argument overload's, so a behavior setting
            // decision for that key affects both overloads.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihood.decision", ref decision);
            // The caller's result buffer is not given to the behavior: if a caller passes a
            // 3-element buffer and no delegate is set, the return value is whatever the behavior
            // yields and the buffer is left untouched by this code.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihood");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.Probability(T[] input, ref double[] decision)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, double>.Probability(TInput[] input, ref double[] decision)
        {
            // Probability for a batch with a ref decision, following the same steps as the
            // matching LogLikelihood overload.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, double>)this).Probability;
                // Like LogLikelihood, the entry value of decision is what the observer records,
                // not any array assigned to it afterwards.
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, double>), (Delegate)inValue, (object)input, (object)decision);
            }
            // ProbabilityT0ArrayDoubleArrayRef is its own field, so scripting LogLikelihood does
            // not make Probability return those values.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], double[], double[]> behaved = this.ProbabilityT0ArrayDoubleArrayRef;
            if ((object)behaved != null)
            {
                return behaved(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The key ends in Probability.decision, distinct from the LogLikelihood key, so the
            // behavior receives a different name for each member's output argument.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.Probability.decision", ref decision);
            // Shares its name and double[] type argument with the three-argument Probability
            // below.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.Probability");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.Probability(T[] input, ref double[] decision, double[] result)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, double>.Probability(TInput[] input, ref double[] decision, double[] result)
        {
            // Three-argument Probability, taking a result buffer as well as the ref decision.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, double>)this).Probability;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, double>), (Delegate)inValue, (object)input, (object)decision, (object)result);
            }
            // Backed by ProbabilityT0ArrayDoubleArrayRefDoubleArray, separate from the
            // two-argument Probability field.
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], double[], double[], double[]> behaved = this.ProbabilityT0ArrayDoubleArrayRefDoubleArray;
            if (behaved != null)
            {
                // The delegate's assignment to decision flows back to the caller because it is
                // passed by ref.
                return behaved(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // As with the other ref overloads, decision is settled by the behavior before the
            // return value is requested.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.Probability.decision", ref decision);
            // result is again left out of the fallback, so the returned array need not be the
            // caller's buffer.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Double>.Probability");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.LogLikelihood(T[] input, ref int[] decision)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, int>.LogLikelihood(TInput[] input, ref int[] decision)
        {
            // Same flow as the double-decision LogLikelihood, but through the interface
            // instantiated with int: decision is typed int[] while the return stays double[].
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, int>)this).LogLikelihood;
                // decision is boxed as an int[] reference, so the observer sees the caller's array
                // object, not a copy of its elements.
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, int>), (Delegate)inValue, (object)input, (object)decision);
            }
            // LogLikelihoodT0ArrayInt32ArrayRef is a separate field from the double-decision
            // version, so each instantiation is scripted on its own.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> behaved = this.LogLikelihoodT0ArrayInt32ArrayRef;
            if ((object)behaved != null)
            {
                return behaved(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // System.Int32 in this key separates it from the System.Double variant, so the
            // behavior receives distinct names for the two decision arguments.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihood.decision", ref decision);
            // The result type argument is double[] even though decision is int[]; only the key
            // string differs from the double-decision lookup.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihood");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.LogLikelihood(T[] input, ref int[] decision, double[] result)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, int>.LogLikelihood(TInput[] input, ref int[] decision, double[] result)
        {
            // Three-argument int-decision LogLikelihood with a caller-supplied result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, int>)this).LogLikelihood;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, int>), (Delegate)inValue, (object)input, (object)decision, (object)result);
            }
            // Uses Ref1Func4 with int[] as its ref slot and double[] for result and return.
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> behaved = this.LogLikelihoodT0ArrayInt32ArrayRefDoubleArray;
            if (behaved != null)
            {
                return behaved(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // Shares its decision key with the two-argument int-decision LogLikelihood above.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihood.decision", ref decision);
            // Returns the behavior's double[]; result is not written by this path.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihood");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.Probability(T[] input, ref int[] decision)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, int>.Probability(TInput[] input, ref int[] decision)
        {
            // Probability under the int-decision interface, mirroring the double-decision
            // Probability except for the decision element type.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, int>)this).Probability;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, int>), (Delegate)inValue, (object)input, (object)decision);
            }
            // ProbabilityT0ArrayInt32ArrayRef backs only this overload.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.RefFunc<TInput[], int[], double[]> behaved = this.ProbabilityT0ArrayInt32ArrayRef;
            if ((object)behaved != null)
            {
                return behaved(input, ref decision);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // The key combines System.Int32 with Probability.decision, distinct from each of the
            // other three decision keys in this class.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.Probability.decision", ref decision);
            // Shares name and double[] type argument with the three-argument int-decision
            // Probability below.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.Probability");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifierBase`2.Probability(T[] input, ref int[] decision, double[] result)
        /// </summary>
        double[] IMulticlassLikelihoodClassifierBase<TInput, int>.Probability(TInput[] input, ref int[] decision, double[] result)
        {
            // Three-argument int-decision Probability with a result buffer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> inValue = ((IMulticlassLikelihoodClassifierBase<TInput, int>)this).Probability;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifierBase<TInput, int>), (Delegate)inValue, (object)input, (object)decision, (object)result);
            }
            // Ref1Func4 here takes int[] by ref for decision, with double[] for result and the
            // return.
            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], int[], double[], double[]> behaved = this.ProbabilityT0ArrayInt32ArrayRefDoubleArray;
            if (behaved != null)
            {
                return behaved(input, ref decision, result);
            }
            IStubBehavior behavior = ((IStub)this).InstanceBehavior;
            // decision is set by the behavior before the return value, matching every other ref
            // overload in this class.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.Probability.decision", ref decision);
            // As in the other three-argument forms, the result buffer is not involved in the
            // fallback.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifierBase`2<!0,System.Int32>.Probability");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifier`1.Decide(T input)
        /// </summary>
        int IMulticlassLikelihoodClassifier<TInput>.Decide(TInput input)
        {
            // Decide(T) as seen through IMulticlassLikelihoodClassifier, separate from the
            // IMulticlassClassifier slot above.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> inValue = ((IMulticlassLikelihoodClassifier<TInput>)this).Decide;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifier<TInput>), (Delegate)inValue, (object)input);
            }
            // DecideT0 is independent of DecideT007; a test calling through both interfaces must
            // set both fields to script both.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> behaved = this.DecideT0;
            if ((object)behaved != null)
            {
                return behaved(input);
            }
            // The name carries IMulticlassLikelihoodClassifier, so this lookup differs from the
            // IMulticlassClassifier Decide key even though both return int.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.Decide");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifier`1.Decide(T[] input)
        /// </summary>
        int[] IMulticlassLikelihoodClassifier<TInput>.Decide(TInput[] input)
        {
            // Batch Decide for the likelihood interface, backed by its own delegate field.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> inValue = ((IMulticlassLikelihoodClassifier<TInput>)this).Decide;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifier<TInput>), (Delegate)inValue, (object)input);
            }
            // DecideT0Array is separate from DecideT0Array07, so the two batch Decide slots are
            // scripted independently.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> behaved = this.DecideT0Array;
            if ((object)behaved != null)
            {
                return behaved(input);
            }
            // Shares its name with Decide(T) of this interface; the int[] type argument is the
            // only difference.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.Decide");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifier`1.LogLikelihood(T[] input)
        /// </summary>
        double[] IMulticlassLikelihoodClassifier<TInput>.LogLikelihood(TInput[] input)
        {
            // One-argument batch LogLikelihood, returning one double per input as produced by the
            // delegate or behavior; its length is not checked here.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> inValue = ((IMulticlassLikelihoodClassifier<TInput>)this).LogLikelihood;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifier<TInput>), (Delegate)inValue, (object)input);
            }
            // LogLikelihoodT0Array is distinct from the result-buffer overload's field below.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> behaved = this.LogLikelihoodT0Array;
            if ((object)behaved != null)
            {
                return behaved(input);
            }
            // Same name and double[] type argument as the next overload, so the fallback cannot
            // tell these two apart.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.LogLikelihood");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifier`1.LogLikelihood(T[] input, double[] result)
        /// </summary>
        double[] IMulticlassLikelihoodClassifier<TInput>.LogLikelihood(TInput[] input, double[] result)
        {
            // Batch LogLikelihood with a result buffer but no decision argument, so there is no
            // ref step in the fallback.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> inValue = ((IMulticlassLikelihoodClassifier<TInput>)this).LogLikelihood;
                // Both input and result references are given to the observer.
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifier<TInput>), (Delegate)inValue, (object)input, (object)result);
            }
            // result reaches the delegate but never the fallback behavior.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> behaved = this.LogLikelihoodT0ArrayDoubleArray;
            if ((object)behaved != null)
            {
                return behaved(input, result);
            }
            // The caller's buffer is not passed on; the behavior's array is what is returned.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.LogLikelihood");
        }
        /// <summary>
        /// Implements IMulticlassLikelihoodClassifier`1.LogLikelihood(T input)
        /// </summary>
        double IMulticlassLikelihoodClassifier<TInput>.LogLikelihood(TInput input)
        {
            // Single-input LogLikelihood returning a scalar double.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (instanceObserver != null)
            {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> inValue = ((IMulticlassLikelihoodClassifier<TInput>)this).LogLikelihood;
                instanceObserver.Enter(typeof(IMulticlassLikelihoodClassifier<TInput>), (Delegate)inValue, (object)input);
            }
            // LogLikelihoodT0 backs only this scalar overload.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> behaved = this.LogLikelihoodT0;
            if ((object)behaved != null)
            {
                return behaved(input);
            }
            // Uses the same name as the two array overloads above; the double type argument,
            // rather than double[], separates this lookup from theirs.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>((StubIMulticlassLikelihoodClassifier<TInput>)this, "Accord.MachineLearning.IMulticlassLikelihoodClassifier`1<!0>.LogLikelihood");
        }
    }
}
