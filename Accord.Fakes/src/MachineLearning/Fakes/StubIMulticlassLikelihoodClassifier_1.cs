/*
 * A test double stands in for a generic multiclass likelihood classifier, and every interface
 * method it implements explicitly uses the same three-step dispatch. First, an attached instance
 * observer, if there is one, is told about the call, with the interface type, a delegate to the
 * method and the arguments. Next, a delegate field the test may have set for that exact overload
 * is read once, and when it is non-null its result is returned. Otherwise the stub's
 * InstanceBehavior decides the outcome, keyed by the method's full name string. For overloads with
 * a ref decision argument, the behavior first supplies that argument and then the return value.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using FakesDelegates = Microsoft.QualityTools.Testing.Fakes.FakesDelegates;
    using AccordDelegates = Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates;
    
    
    /// <summary>Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifier`1 </summary>
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>>, IMulticlassLikelihoodClassifier<TInput> {
        /// <summary>Sets the stub of IMulticlassScoreClassifier`1.ToMultilabel()</summary>
        Accord.MachineLearning.IMultilabelScoreClassifier<TInput> Accord.MachineLearning.IMulticlassScoreClassifier<TInput>.ToMultilabel() {
            // The observer comes from the IStubObservable view of this stub; when it is null, no
            // one is recording calls and the notice is skipped.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                 // Enter runs before the test's delegate, so the call is recorded even if that
                 // delegate later throws. The cast to IMulticlassScoreClassifier<TInput> is needed
                 // because ToMultilabel is implemented explicitly and can only be named through
                 // the interface; the cast builds a delegate to this very method and does not call
                 // it.
                 instanceObserver.Enter(typeof(IMulticlassScoreClassifier<TInput>), (FakesDelegates.Func<IMultilabelScoreClassifier<TInput>>)((IMulticlassScoreClassifier<TInput>)this).ToMultilabel);
            }
            // Copying the field into a local means the null test and the call use the same
            // delegate, even if the field is reassigned from another thread in between.
            var hasToMultilabel01 = (FakesDelegates.Func<Accord.MachineLearning.IMultilabelScoreClassifier<TInput>>)this.ToMultilabel01;
            if ((object)hasToMultilabel01 != null) {
                // Whatever the test's delegate returns is passed back unchanged, null included.
                return hasToMultilabel01();
            }
            // With no delegate set, the configured InstanceBehavior produces the result; the
            // string names the interface method, with !0 standing for TInput, so a behavior can
            // tell members apart.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, Accord.MachineLearning.IMultilabelScoreClassifier<TInput>>(this, "Accord.MachineLearning.IMulticlassScoreClassifier`1<!0>.ToMultilabel");
        }
        
        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(T0 input, Boolean[] result)</summary>
        bool[] Accord.MachineLearning.IMultilabelClassifier<TInput,System.Boolean[]>.Decide(TInput input, bool[] result) {
            // Decide has three explicit implementations here that differ only in the result array
            // type (bool[], double[], int[]). Each has its own observer call, its own delegate
            // field and its own name string, so setting one hook never affects the other two.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                 // Both input and result are handed to the observer as they arrive, so a recorded
                 // call holds the caller's buffer reference, not whatever a hook later writes into
                 // it.
                 instanceObserver.Enter(typeof(IMultilabelClassifier<TInput, System.Boolean[]>), (FakesDelegates.Func<TInput, bool[], bool[]>)((IMultilabelClassifier<TInput, System.Boolean[]>)this).Decide, input, result);
            }
            // The field's suffix spells out the parameter types (T0, Boolean[]), which keeps it
            // apart from the double[] and int[] hooks of the same method name.
            var hasDecideT0BooleanArray = (FakesDelegates.Func<TInput, bool[], bool[]>)this.DecideT0BooleanArray;
            if ((object)hasDecideT0BooleanArray != null) {
                // The hook gets the caller's result array and may fill it or return a different
                // one. For example, the hook (x, r) => { r[0] = true; return r; } makes
                // Decide(input, new bool[2]) return that same array holding [true, false].
                return hasDecideT0BooleanArray(input, result);
            }
            // There is no ref argument here, so the fallback skips ValueAtEnterAndReturn and only
            // asks the behavior for a bool[] result.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Boolean[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(T0 input, Double[] result)</summary>
        double[] Accord.MachineLearning.IMultilabelClassifier<TInput,System.Double[]>.Decide(TInput input, double[] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                 // The cast to Func<TInput, double[], double[]> picks the double[] overload out of
                 // the three Decide method groups on the interface; without it the method group
                 // would be ambiguous.
                 instanceObserver.Enter(typeof(IMultilabelClassifier<TInput, System.Double[]>), (FakesDelegates.Func<TInput, double[], double[]>)((IMultilabelClassifier<TInput, System.Double[]>)this).Decide, input, result);
            }
            // This is the hook for the double[] overload only; a call through this overload with
            // just DecideT0BooleanArray set still falls through to InstanceBehavior.
            var hasDecideT0DoubleArray = (FakesDelegates.Func<TInput, double[], double[]>)this.DecideT0DoubleArray;
            if ((object)hasDecideT0DoubleArray != null) {
                return hasDecideT0DoubleArray(input, result);
            }
            // The key differs from the bool[] overload's key only in System.Double[], so a
            // behavior can return a different value per overload.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>Sets the stub of IMultilabelClassifier`2.Decide(T0 input, Int32[] result)</summary>
        int[] Accord.MachineLearning.IMultilabelClassifier<TInput,System.Int32[]>.Decide(TInput input, int[] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                 // As with the other Decide overloads, the Func type argument list selects the
                 // int[] variant for the delegate passed to Enter.
                 instanceObserver.Enter(typeof(IMultilabelClassifier<TInput, System.Int32[]>), (FakesDelegates.Func<TInput, int[], int[]>)((IMultilabelClassifier<TInput, System.Int32[]>)this).Decide, input, result);
            }
            var hasDecideT0Int32Array = (FakesDelegates.Func<TInput, int[], int[]>)this.DecideT0Int32Array;
            if ((object)hasDecideT0Int32Array != null) {
                // A hook such as (x, r) => r simply echoes the caller's int[] buffer back, so
                // Decide(input, new int[3]) returns that same three-element array of zeros.
                return hasDecideT0Int32Array(input, result);
            }
            // Falls back to the behavior keyed with System.Int32[].
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, System.Int32[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, Boolean[][] decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Boolean[]>.LogLikelihoods(TInput[] input, ref bool[][] decision) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // decision is a ref parameter, but Enter takes plain arguments, so the observer
                // receives only the array reference decision holds on entry, not any value a hook
                // assigns later.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>), (FakesDelegates.RefFunc<TInput[], bool[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>)this).LogLikelihoods, input, decision);
            }
            // FakesDelegates.RefFunc matches the shape (TInput[], ref bool[][]) returning
            // double[][], so a hook can both compute likelihoods and replace the caller's decision
            // variable.
            var hasLogLikelihoodsT0ArrayBooleanArrayArrayRef = (FakesDelegates.RefFunc<TInput[], bool[][], double[][]>)this.LogLikelihoodsT0ArrayBooleanArrayArrayRef;
            if ((object)hasLogLikelihoodsT0ArrayBooleanArrayArrayRef != null) {
                // Passing ref decision on means an assignment inside the hook reaches the caller.
                // For example, a hook that sets decision = new bool[input.Length][] with three
                // inputs leaves the caller holding a three-row array.
                return hasLogLikelihoodsT0ArrayBooleanArrayArrayRef(input, ref decision);
            }
            // The behavior is read into a local because it is used twice below, once for the ref
            // argument and once for the return value.
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The behavior is given the ref decision under the method key with ".decision"
            // appended, and this happens before the return value is looked up, so the caller's
            // variable is settled when the method returns.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.LogLikelihoods.decision", ref decision);
            // The return value is looked up under the bare method key, so a behavior can supply
            // decisions and likelihoods separately.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.LogLikelihoods");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, Boolean[][] decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Boolean[]>.LogLikelihoods(TInput[] input, ref bool[][] decision, double[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // This three-argument ref overload is typed with AccordDelegates.Ref1Func4,
                // matching input, ref decision and result with a double[][] return, because it has
                // one more parameter than the RefFunc shape used by the two-argument overload.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>), (AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>)this).LogLikelihoods, input, decision, result);
            }
            var hasLogLikelihoodsT0ArrayBooleanArrayArrayRefDoubleArrayArray = (AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]>)this.LogLikelihoodsT0ArrayBooleanArrayArrayRefDoubleArrayArray;
            if ((object)hasLogLikelihoodsT0ArrayBooleanArrayArrayRefDoubleArrayArray != null) {
                // result is passed by value; the hook alone decides whether to fill it, return it
                // or return a new array, and decision is still passed by ref.
                return hasLogLikelihoodsT0ArrayBooleanArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // In the fallback, result is not used at all. Both the decision key and the method key
            // equal those of the two-argument LogLikelihoods overload, so a behavior sees both
            // overloads as the same member.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.LogLikelihoods");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, Boolean[][] decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Boolean[]>.Probabilities(TInput[] input, ref bool[][] decision) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // The Probabilities overloads mirror the LogLikelihoods ones, but their observer
                // call names Probabilities, so recorded calls can be told apart.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>), (FakesDelegates.RefFunc<TInput[], bool[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>)this).Probabilities, input, decision);
            }
            // This is the hook for the two-argument Probabilities overload with bool[][]
            // decisions; it is separate from the LogLikelihoods hook with the same parameter list.
            var hasProbabilitiesT0ArrayBooleanArrayArrayRef = (FakesDelegates.RefFunc<TInput[], bool[][], double[][]>)this.ProbabilitiesT0ArrayBooleanArrayArrayRef;
            if ((object)hasProbabilitiesT0ArrayBooleanArrayArrayRef != null) {
                return hasProbabilitiesT0ArrayBooleanArrayArrayRef(input, ref decision);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The decision key ends in ".Probabilities.decision", which is distinct from the
            // LogLikelihoods keys, so a behavior can serve probabilities and log-likelihoods
            // differently for the same inputs.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.Probabilities");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, Boolean[][] decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Boolean[]>.Probabilities(TInput[] input, ref bool[][] decision, double[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // The observer gets input, the entry value of decision and the caller's result
                // buffer.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>), (AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Boolean[]>)this).Probabilities, input, decision, result);
            }
            var hasProbabilitiesT0ArrayBooleanArrayArrayRefDoubleArrayArray = (AccordDelegates.Ref1Func4<TInput[], bool[][], double[][], double[][]>)this.ProbabilitiesT0ArrayBooleanArrayArrayRefDoubleArrayArray;
            if ((object)hasProbabilitiesT0ArrayBooleanArrayArrayRefDoubleArrayArray != null) {
                // The ref on decision lets the hook's assignment reach the caller, while result
                // goes through as the same reference the caller passed.
                return hasProbabilitiesT0ArrayBooleanArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The fallback uses the same keys as the two-argument Probabilities overload, and
            // result does not take part in it.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Boolean[]>.Probabilities");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, Double[] decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double>.LogLikelihoods(TInput[] input, ref double[] decision) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // For IMultilabelLikelihoodClassifierBase<TInput, double>, decision is a flat
                // double[] rather than an array of arrays, while the return type is still
                // double[][].
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double>), (FakesDelegates.RefFunc<TInput[], double[], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double>)this).LogLikelihoods, input, decision);
            }
            // RefFunc<TInput[], double[], double[][]> gives the hook a ref double[] so it can
            // replace the caller's decision array.
            var hasLogLikelihoodsT0ArrayDoubleArrayRef = (FakesDelegates.RefFunc<TInput[], double[], double[][]>)this.LogLikelihoodsT0ArrayDoubleArrayRef;
            if ((object)hasLogLikelihoodsT0ArrayDoubleArrayRef != null) {
                // For example, a hook setting decision = new double[input.Length] with two inputs
                // leaves the caller holding a two-element array of zeros.
                return hasLogLikelihoodsT0ArrayDoubleArrayRef(input, ref decision);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The ref step is typed double[] here to match this overload's decision parameter; the
            // key carries System.Double, which separates it from the bool[] and double[] variants.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihoods");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, Double[] decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double>.LogLikelihoods(TInput[] input, ref double[] decision, double[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // This is the three-argument form for double decisions; Ref1Func4 carries the ref
                // on decision alongside the by-value result buffer.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double>), (AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double>)this).LogLikelihoods, input, decision, result);
            }
            var hasLogLikelihoodsT0ArrayDoubleArrayRefDoubleArrayArray = (AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]>)this.LogLikelihoodsT0ArrayDoubleArrayRefDoubleArrayArray;
            if ((object)hasLogLikelihoodsT0ArrayDoubleArrayRefDoubleArrayArray != null) {
                // The hook receives result as passed and may fill and return it.
                return hasLogLikelihoodsT0ArrayDoubleArrayRefDoubleArrayArray(input, ref decision, result);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // These keys match the two-argument double overload, so the fallback treats both the
            // same and never touches result.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.LogLikelihoods");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, Double[] decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double>.Probabilities(TInput[] input, ref double[] decision) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // The observer sees the Probabilities member of the System.Double variant with
                // input and the entry value of decision.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double>), (FakesDelegates.RefFunc<TInput[], double[], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double>)this).Probabilities, input, decision);
            }
            var hasProbabilitiesT0ArrayDoubleArrayRef = (FakesDelegates.RefFunc<TInput[], double[], double[][]>)this.ProbabilitiesT0ArrayDoubleArrayRef;
            if ((object)hasProbabilitiesT0ArrayDoubleArrayRef != null) {
                // A set hook fully replaces the fallback, including any assignment to decision.
                return hasProbabilitiesT0ArrayDoubleArrayRef(input, ref decision);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // decision is set by the behavior under ".Probabilities.decision" before the
            // double[][] return is requested.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.Probabilities");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, Double[] decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double>.Probabilities(TInput[] input, ref double[] decision, double[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // The observer gets three arguments, with result being the caller's own buffer.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double>), (AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double>)this).Probabilities, input, decision, result);
            }
            var hasProbabilitiesT0ArrayDoubleArrayRefDoubleArrayArray = (AccordDelegates.Ref1Func4<TInput[], double[], double[][], double[][]>)this.ProbabilitiesT0ArrayDoubleArrayRefDoubleArrayArray;
            if ((object)hasProbabilitiesT0ArrayDoubleArrayRefDoubleArrayArray != null) {
                // The ref passthrough lets the hook change the caller's decision array.
                return hasProbabilitiesT0ArrayDoubleArrayRefDoubleArrayArray(input, ref decision, result);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The fallback shares both keys with the two-argument Probabilities overload of this
            // variant.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double>.Probabilities");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, Double[][] decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double[]>.LogLikelihoods(TInput[] input, ref double[][] decision) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // For the System.Double[] variant, decision is double[][], one row per input, and
                // the ref lets a hook swap the whole jagged array.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>), (FakesDelegates.RefFunc<TInput[], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>)this).LogLikelihoods, input, decision);
            }
            var hasLogLikelihoodsT0ArrayDoubleArrayArrayRef = (FakesDelegates.RefFunc<TInput[], double[][], double[][]>)this.LogLikelihoodsT0ArrayDoubleArrayArrayRef;
            if ((object)hasLogLikelihoodsT0ArrayDoubleArrayArrayRef != null) {
                // The hook's return value and any new decision array both reach the caller.
                return hasLogLikelihoodsT0ArrayDoubleArrayArrayRef(input, ref decision);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The ref step is typed double[][] and keyed with System.Double[] in the name, which
            // keeps it apart from the flat double variant.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.LogLikelihoods");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.LogLikelihoods(T0[] input, Double[][] decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double[]>.LogLikelihoods(TInput[] input, ref double[][] decision, double[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // Ref1Func4<TInput[], double[][], double[][], double[][]> fits this overload,
                // where decision, result and the return value are all jagged double arrays.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>), (AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>)this).LogLikelihoods, input, decision, result);
            }
            var hasLogLikelihoodsT0ArrayDoubleArrayArrayRefDoubleArrayArray = (AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]>)this.LogLikelihoodsT0ArrayDoubleArrayArrayRefDoubleArrayArray;
            if ((object)hasLogLikelihoodsT0ArrayDoubleArrayArrayRefDoubleArrayArray != null) {
                // Because decision and result share a type here, the order of the hook's
                // parameters, input then ref decision then result, is what tells them apart.
                return hasLogLikelihoodsT0ArrayDoubleArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // Same keys as the two-argument overload of this variant; result is ignored by the
            // fallback.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.LogLikelihoods");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, Double[][] decision)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double[]>.Probabilities(TInput[] input, ref double[][] decision) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // This is the observer entry for the two-argument Probabilities overload with
                // jagged double decisions.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>), (FakesDelegates.RefFunc<TInput[], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>)this).Probabilities, input, decision);
            }
            var hasProbabilitiesT0ArrayDoubleArrayArrayRef = (FakesDelegates.RefFunc<TInput[], double[][], double[][]>)this.ProbabilitiesT0ArrayDoubleArrayArrayRef;
            if ((object)hasProbabilitiesT0ArrayDoubleArrayArrayRef != null) {
                // The hook returns the probabilities and may reassign decision by ref.
                return hasProbabilitiesT0ArrayDoubleArrayArrayRef(input, ref decision);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The behavior fills decision under the Probabilities key with ".decision" appended,
            // before the return lookup.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.Probabilities");
        }
        
        /// <summary>Sets the stub of IMultilabelLikelihoodClassifierBase`2.Probabilities(T0[] input, Double[][] decision, Double[][] result)</summary>
        double[][] Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput,System.Double[]>.Probabilities(TInput[] input, ref double[][] decision, double[][] result) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver instanceObserver = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)instanceObserver != null) {
                // The observer receives input, the entry decision and the result buffer.
                instanceObserver.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>), (AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]>)((IMultilabelLikelihoodClassifierBase<TInput, System.Double[]>)this).Probabilities, input, decision, result);
            }
            var hasProbabilitiesT0ArrayDoubleArrayArrayRefDoubleArrayArray = (AccordDelegates.Ref1Func4<TInput[], double[][], double[][], double[][]>)this.ProbabilitiesT0ArrayDoubleArrayArrayRefDoubleArrayArray;
            if ((object)hasProbabilitiesT0ArrayDoubleArrayArrayRefDoubleArrayArray != null) {
                // The hook gets the caller's result reference and may return it or a new array.
                return hasProbabilitiesT0ArrayDoubleArrayArrayRefDoubleArrayArray(input, ref decision, result);
            }
            var behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            // The fallback uses the same keys as the two-argument overload of this variant, so for
            // the behavior both overloads look alike.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Double[]>.Probabilities");
        }
    }
}
