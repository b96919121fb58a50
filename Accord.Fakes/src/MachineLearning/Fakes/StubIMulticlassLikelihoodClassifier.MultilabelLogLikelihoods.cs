/*
 * Implements the multilabel likelihood and probability members of the classifier interfaces as
 * Microsoft Fakes stub methods, so tests can replace each overload with a delegate or fall back to
 * a shared stub behavior. Every method follows the same three steps in a fixed order: report the
 * call to the instance observer if one is attached, call the matching per-overload delegate field
 * if it has been assigned, and otherwise ask the instance behavior for the return value. Overloads
 * with a ref decision parameter also let the behavior supply the value written back through that
 * parameter before the result is produced. The observer, the delegate fields and the behavior are
 * per-instance state shared by all these methods.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;

    /// <summary>Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifier`1</summary>
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : StubBase<IMulticlassLikelihoodClassifier<TInput>>
    {
        #region Stub LogLikelihoods and Probabilities with Int32 decisions

        /// <summary>
        /// Int32-decision overload without a result buffer, reachable only through the interface
        /// because it is an explicit implementation. The caller's decision array can be replaced by
        /// the delegate or by the behavior, and the replacement is visible to the caller.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int>.LogLikelihoods(TInput[] input, ref int[] decision)
        {
            // The observer is notified before any delegate or behavior runs, so it records every
            // call, including calls a test has redirected. It receives the decision reference as
            // it was on entry, not whatever the stub later writes back. The delegate handed to it
            // is built by casting this to the interface, since explicit members cannot be named
            // directly.
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int>), new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int>)this).LogLikelihoods), input, decision); }
            // Reading the field into a local means the null check and the invocation use the same
            // delegate even if another thread clears the field in between. Decision is passed with
            // ref, so whatever array the delegate assigns reaches the caller, and the behavior is
            // skipped entirely.
            var call = LogLikelihoodsT0ArrayInt32ArrayRef; if (call != null) return call(input, ref decision);
            // Reached only when no delegate is set for this overload; the behavior decides both
            // the ref value and the result.
            var behavior = ((IStub)this).InstanceBehavior;
            // The key string names the interface, the Int32 decision type, the member and the
            // parameter. This overload and the one taking a result buffer use the same key, so a
            // behavior that answers per key treats both alike.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihoods.decision", ref decision);
            // Requested after the ref parameter has been set, matching the order a real call would
            // have: outputs first, then the return value.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihoods");
        }

        /// <summary>
        /// Same flow as the buffered form of LogLikelihoods, with the extra result array forwarded
        /// unchanged to the delegate. The stub never writes into result itself, so without a
        /// delegate the returned array comes from the behavior and need not be the caller's buffer.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int>.LogLikelihoods(TInput[] input, ref int[] decision, double[][] result)
        {
            // The observer gets a three-argument delegate with one ref position, matching this
            // signature; input, decision and result are recorded in that order.
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int>), new AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int>)this).LogLikelihoods), input, decision, result); }
            var call = LogLikelihoodsT0ArrayInt32ArrayRefDoubleArrayArray; if (call != null) return call(input, ref decision, result);
            var behavior = ((IStub)this).InstanceBehavior;
            // Same decision key as the unbuffered overload.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.LogLikelihoods");
        }

        /// <summary>
        /// Probabilities counterpart of the Int32-decision LogLikelihoods; the stub performs no
        /// conversion between the two, so a test that wants consistent values must configure each
        /// member separately.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int>.Probabilities(TInput[] input, ref int[] decision)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int>), new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int>)this).Probabilities), input, decision); }
            // Assigning only the LogLikelihoods delegates leaves this member on the behavior path.
            var call = ProbabilitiesT0ArrayInt32ArrayRef; if (call != null) return call(input, ref decision);
            var behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.Probabilities");
        }

        /// <summary>
        /// Buffered Probabilities with Int32 decisions; result reaches the delegate untouched and
        /// is otherwise ignored.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int>.Probabilities(TInput[] input, ref int[] decision, double[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int>), new AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int>)this).Probabilities), input, decision, result); }
            var call = ProbabilitiesT0ArrayInt32ArrayRefDoubleArrayArray; if (call != null) return call(input, ref decision, result);
            var behavior = ((IStub)this).InstanceBehavior;
            // Shares its decision key with the unbuffered Probabilities overload.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32>.Probabilities");
        }

        #endregion

        #region Stub LogLikelihoods and Probabilities with Int32[] decisions

        /// <summary>
        /// Version for the Int32[] decision form of the same generic interface, where decision is a
        /// jagged array with one int array per input. It has its own delegate field and keys,
        /// distinct from the Int32 version, because the two closed interfaces are separate members.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int[]>.LogLikelihoods(TInput[] input, ref int[][] decision)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int[]>), new FakesDelegates.RefFunc<TInput[], int[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int[]>)this).LogLikelihoods), input, decision); }
            // A delegate can replace the outer array, for example giving back new int[2][] for two
            // inputs, and the caller receives that new array.
            var call = LogLikelihoodsT0ArrayInt32ArrayArrayRef; if (call != null) return call(input, ref decision);
            var behavior = ((IStub)this).InstanceBehavior;
            // Key differs from the Int32 version only in the System.Int32[] type argument, which
            // keeps the two decision forms apart in the behavior.
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.LogLikelihoods");
        }

        /// <summary>
        /// Buffered LogLikelihoods for Int32[] decisions; the flow matches the Int32 form.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int[]>.LogLikelihoods(TInput[] input, ref int[][] decision, double[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int[]>), new AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int[]>)this).LogLikelihoods), input, decision, result); }
            var call = LogLikelihoodsT0ArrayInt32ArrayArrayRefDoubleArrayArray; if (call != null) return call(input, ref decision, result);
            var behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.LogLikelihoods.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.LogLikelihoods");
        }

        /// <summary>
        /// Probabilities with jagged Int32[] decisions and no buffer.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int[]>.Probabilities(TInput[] input, ref int[][] decision)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int[]>), new FakesDelegates.RefFunc<TInput[], int[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int[]>)this).Probabilities), input, decision); }
            var call = ProbabilitiesT0ArrayInt32ArrayArrayRef; if (call != null) return call(input, ref decision);
            var behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.Probabilities.decision", ref decision);
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.Probabilities");
        }

        /// <summary>
        /// Buffered Probabilities with jagged Int32[] decisions; the last of the ref-decision
        /// overloads.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, int[]>.Probabilities(TInput[] input, ref int[][] decision, double[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, int[]>), new AccordDelegates.Ref1Func4<TInput[], int[][], double[][], double[][]>(((IMultilabelLikelihoodClassifierBase<TInput, int[]>)this).Probabilities), input, decision, result); }
            var call = ProbabilitiesT0ArrayInt32ArrayArrayRefDoubleArrayArray; if (call != null) return call(input, ref decision, result);
            var behavior = ((IStub)this).InstanceBehavior;
            behavior.ValueAtEnterAndReturn<StubIMulticlassLikelihoodClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.Probabilities.decision", ref decision);
            // Result key is shared with the unbuffered Int32[] Probabilities overload.
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,System.Int32[]>.Probabilities");
        }

        #endregion

        #region Stub LogLikelihood and LogLikelihoods

        /// <summary>
        /// Per-class log-likelihood over a batch of inputs. With no ref parameter there is no
        /// value-at-enter step: the behavior is asked only for the returned array.
        /// </summary>
        double[] IMultilabelLikelihoodClassifier<TInput>.LogLikelihood(TInput[] input, int classIndex)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput[], int, double[]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihood), input, classIndex); }
            // ClassIndex is passed as given; the stub applies no range check, so any integer,
            // negative included, reaches the delegate.
            var call = LogLikelihoodT0ArrayInt32; if (call != null) return call(input, classIndex);
            var behavior = ((IStub)this).InstanceBehavior;
            // All LogLikelihood overloads in this region use one result key, while their return
            // types differ between double and double[].
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihood");
        }

        /// <summary>
        /// Buffered form of the batch per-class log-likelihood; result is only forwarded to the
        /// delegate.
        /// </summary>
        double[] IMultilabelLikelihoodClassifier<TInput>.LogLikelihood(TInput[] input, int classIndex, double[] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput[], int, double[], double[]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihood), input, classIndex, result); }
            var call = LogLikelihoodT0ArrayInt32DoubleArray; if (call != null) return call(input, classIndex, result);
            var behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihood");
        }

        /// <summary>
        /// One class index per input, paired by position with input; the stub does not check that
        /// the two arrays have equal length.
        /// </summary>
        double[] IMultilabelLikelihoodClassifier<TInput>.LogLikelihood(TInput[] input, int[] classIndex, double[] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput[], int[], double[], double[]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihood), input, classIndex, result); }
            var call = LogLikelihoodT0ArrayInt32ArrayDoubleArray; if (call != null) return call(input, classIndex, result);
            var behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihood");
        }

        /// <summary>
        /// Single-input, single-class overload returning a scalar.
        /// </summary>
        double IMultilabelLikelihoodClassifier<TInput>.LogLikelihood(TInput input, int classIndex)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput, int, double>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihood), input, classIndex); }
            // Without a delegate the behavior must produce a double for this key.
            var call = LogLikelihoodT0Int32; if (call != null) return call(input, classIndex);
            var behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihood");
        }

        /// <summary>
        /// Unbuffered form of the per-input class index overload.
        /// </summary>
        double[] IMultilabelLikelihoodClassifier<TInput>.LogLikelihood(TInput[] input, int[] classIndex)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput[], int[], double[]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihood), input, classIndex); }
            var call = LogLikelihoodT0ArrayInt32Array; if (call != null) return call(input, classIndex);
            var behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihood");
        }

        /// <summary>
        /// Log-likelihoods for every input with no decisions or class selection involved.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifier<TInput>.LogLikelihoods(TInput[] input)
        {
            // Input is cast to object so that Enter, which takes a params object array, records it
            // as a single argument. When TInput is a reference type such as string, a string[] of
            // length 3 would otherwise convert to object[] and be taken as three separate
            // arguments.
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput[], double[][]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihoods), (object)input); }
            var call = LogLikelihoodsT0Array; if (call != null) return call(input);
            var behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihoods");
        }

        /// <summary>
        /// Single-input overload returning one array of values.
        /// </summary>
        double[] IMultilabelLikelihoodClassifier<TInput>.LogLikelihoods(TInput input)
        {
            // The cast has the same reason: TInput may itself be a reference-element array type,
            // and without it the observer could record its elements as separate arguments.
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput, double[]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihoods), (object)input); }
            var call = LogLikelihoodsT0; if (call != null) return call(input);
            var behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihoods");
        }

        /// <summary>
        /// Buffered batch form; with two non-array arguments there is no params ambiguity, so no
        /// cast is needed.
        /// </summary>
        double[][] IMultilabelLikelihoodClassifier<TInput>.LogLikelihoods(TInput[] input, double[][] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput[], double[][], double[][]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihoods), input, result); }
            var call = LogLikelihoodsT0ArrayDoubleArrayArray; if (call != null) return call(input, result);
            var behavior = ((IStub)this).InstanceBehavior;
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihoods");
        }

        /// <summary>
        /// Single-input buffered form, the last overload; result is forwarded only to the delegate.
        /// </summary>
        double[] IMultilabelLikelihoodClassifier<TInput>.LogLikelihoods(TInput input, double[] result)
        {
            var observer = ((IStubObservable)this).InstanceObserver; if (observer != null) { observer.Enter(typeof(IMultilabelLikelihoodClassifier<TInput>), new FakesDelegates.Func<TInput, double[], double[]>(((IMultilabelLikelihoodClassifier<TInput>)this).LogLikelihoods), input, result); }
            var call = LogLikelihoodsT0DoubleArray; if (call != null) return call(input, result);
            var behavior = ((IStub)this).InstanceBehavior;
            // Shares the LogLikelihoods key with the other three overloads in this region, whether
            // they return double[] or double[][].
            return behavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifier`1<!0>.LogLikelihoods");
        }

        #endregion
    }
}
