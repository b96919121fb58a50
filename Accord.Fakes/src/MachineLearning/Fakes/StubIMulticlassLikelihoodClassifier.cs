/*
 * Serves as a test double for a classifier with a generic input type. Every Decide and Transform
 * member below is an explicit interface implementation that follows the same three steps. First it
 * reports the call to an observer, if one is attached. Then it runs the matching caller-supplied
 * delegate, if that delegate is set. Otherwise it asks the instance behavior for a result. The
 * observer and the behavior come from the Microsoft Fakes IStubObservable and IStub plumbing
 * inherited through StubBase, so tests configure them on the instance before making calls. Each
 * member reads its own delegate field, so setting one overload's delegate leaves every other
 * overload on the fallback behavior.
 */
namespace Accord.MachineLearning.Fakes
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Linq.Expressions;
    using global::Microsoft.QualityTools.Testing.Fakes;
    using global::Microsoft.QualityTools.Testing.Fakes.Instances;
    using global::Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>
    ///Stub type of Accord.MachineLearning.IMulticlassLikelihoodClassifier`1 
    ///</summary>
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBase<Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>>, Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput>, Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, int>, Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, int>, Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, int>, Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, int>, Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, int>, Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, int>, Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, int>, Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, int>, Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, int>, Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, int[]>, Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, int[]>, Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, int[]>, Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, int[]>, Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, int[]>, Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, int[]>, Accord.MachineLearning.IMulticlassScoreClassifier<TInput, int>, Accord.MachineLearning.IClassifier<TInput, int>, Accord.MachineLearning.IClassifier, Accord.MachineLearning.ITransform<TInput, int>, Accord.MachineLearning.ICovariantTransform<TInput, int>, Accord.MachineLearning.ITransform, Accord.MachineLearning.IMulticlassLikelihoodClassifier<TInput, double>, Accord.MachineLearning.IMulticlassOutLikelihoodClassifier<TInput, double>, Accord.MachineLearning.IMulticlassOutScoreClassifier<TInput, double>, Accord.MachineLearning.IMulticlassScoreClassifierBase<TInput, double>, Accord.MachineLearning.IMultilabelOutScoreClassifier<TInput, double>, Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, double>, Accord.MachineLearning.IMultilabelOutLikelihoodClassifier<TInput, double>, Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, double>, Accord.MachineLearning.IMulticlassLikelihoodClassifierBase<TInput, double>, Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, double[]>, Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, double[]>, Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, double[]>, Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, double[]>, Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, double[]>, Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, double[]>, Accord.MachineLearning.IMulticlassScoreClassifier<TInput, double>, Accord.MachineLearning.IClassifier<TInput, double>, Accord.MachineLearning.ITransform<TInput, double>, Accord.MachineLearning.ICovariantTransform<TInput, double>, Accord.MachineLearning.IMulticlassRefLikelihoodClassifier<TInput, bool[]>, Accord.MachineLearning.IMulticlassRefScoreClassifier<TInput, bool[]>, Accord.MachineLearning.IMultilabelRefScoreClassifier<TInput, bool[]>, Accord.MachineLearning.IMultilabelScoreClassifierBase<TInput, bool[]>, Accord.MachineLearning.IMultilabelRefLikelihoodClassifier<TInput, bool[]>, Accord.MachineLearning.IMultilabelLikelihoodClassifierBase<TInput, bool[]>, Accord.MachineLearning.IMulticlassScoreClassifier<TInput>, Accord.MachineLearning.IMultilabelScoreClassifier<TInput>, Accord.MachineLearning.IMultilabelScoreClassifier<TInput, int>, Accord.MachineLearning.IMultilabelScoreClassifier<TInput, double>, Accord.MachineLearning.IMultilabelClassifier<TInput>, Accord.MachineLearning.IMultilabelClassifier<TInput, int[]>, Accord.MachineLearning.IClassifier<TInput, int[]>, Accord.MachineLearning.ITransform<TInput, int[]>, Accord.MachineLearning.ICovariantTransform<TInput, int[]>, Accord.MachineLearning.IMultilabelClassifier<TInput, bool[]>, Accord.MachineLearning.IClassifier<TInput, bool[]>, Accord.MachineLearning.ITransform<TInput, bool[]>, Accord.MachineLearning.ICovariantTransform<TInput, bool[]>, Accord.MachineLearning.IMultilabelClassifier<TInput, double[]>, Accord.MachineLearning.IClassifier<TInput, double[]>, Accord.MachineLearning.ITransform<TInput, double[]>, Accord.MachineLearning.ICovariantTransform<TInput, double[]>, Accord.MachineLearning.IMulticlassClassifier<TInput>, Accord.MachineLearning.IMulticlassClassifier<TInput, int>, Accord.MachineLearning.IMulticlassClassifier<TInput, double>, Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput>, Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput, int>, Accord.MachineLearning.IMultilabelLikelihoodClassifier<TInput, double>
    {
        
        // Batch bool[] decision for IClassifier<TInput,bool[]>. It has to be an explicit
        // implementation because the class also exposes Decide(TInput[]) returning int[],
        // double[], int[][] and double[][]. C# cannot overload on return type alone, so this body
        // is reached only through a reference typed as this interface.
        bool[][] Accord.MachineLearning.IClassifier<TInput,bool[]>.Decide(TInput[] input)
        {
            // The observer is read once into a local. That way the null check and the Enter call
            // act on the same instance even if InstanceObserver is reassigned between the two.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                // The cast to the interface is needed to name the explicit member. The
                // Func<TInput[], bool[][]> delegate type picks the Decide(TInput[]) overload out
                // of the three bool[] overloads, so the observer gets a delegate bound to this
                // very method.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]>(((Accord.MachineLearning.IClassifier<TInput,bool[]>)(this)).Decide);
                // Enter receives the interface type, the delegate and the argument. It runs before
                // the handler, so the call is reported even if the handler or the behavior throws
                // afterwards.
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, bool[]>), callHandler, input);
            }
            // DecideT0Array05 is copied into a local so that the null test and the invocation see
            // the same delegate. Reading the field twice could invoke null if another thread
            // cleared it between the two reads.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> handler = this.DecideT0Array05;
            if ((handler != null))
            {
                // The handler's return value goes back unchanged, including null. For example, for
                // an input of three items, a handler that returns a two-element array gives the
                // caller two elements, because nothing here checks the length.
                return handler(input);
            }
            // With no handler set, the instance behavior supplies the bool[][] result. The name
            // string identifies the interface member in CLR notation, where !0 stands for the
            // class's first type parameter. The same string is passed by the two other bool[]
            // Decide overloads, so a behavior keyed only on the name cannot tell them apart.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        // Single-input bool[] decision. It follows the same observe, handler, fallback order as
        // the batch form but uses DecideT005 as its handler, so setting only DecideT0Array05 does
        // not change what this overload returns.
        bool[] Accord.MachineLearning.IClassifier<TInput,bool[]>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                // The Func<TInput, bool[]> delegate type selects the single-input overload, so the
                // observer gets a delegate for this method and not for the batch form above.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]>(((Accord.MachineLearning.IClassifier<TInput,bool[]>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, bool[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> handler = this.DecideT005;
            if ((handler != null))
            {
                return handler(input);
            }
            // The behavior is asked for a single bool[] under the same member name as the batch
            // overloads, and the requested type is the only thing that differs.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        // Overload that takes a caller-supplied result array. The stub neither fills nor validates
        // result. It passes result, together with input, to the observer and to
        // DecideT0ArrayBooleanArrayArray, then returns whatever that handler returns, which need
        // not be the same array object.
        bool[][] Accord.MachineLearning.IClassifier<TInput,bool[]>.Decide(TInput[] input, bool[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]>(((Accord.MachineLearning.IClassifier<TInput,bool[]>)(this)).Decide);
                // Both arguments are reported, so the observer sees the result array as the caller
                // passed it, before any handler has had a chance to write into it.
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, bool[]>), callHandler, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][], bool[][]> handler = this.DecideT0ArrayBooleanArrayArray;
            if ((handler != null))
            {
                return handler(input, result);
            }
            // The behavior gets only the stub and the member name, not result. So when no handler
            // is set, the caller's result array is left exactly as it was passed in.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        // Scalar double decision through IClassifier<TInput,double>. It shares the Decide(TInput)
        // signature with the int, bool[], double[] and int[] versions, which differ only in return
        // type. For example, with DecideT002 set to x => 1.0, a call through this interface
        // returns 1.0, while the int version still uses its own handler or the behavior.
        double Accord.MachineLearning.IClassifier<TInput,double>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double>(((Accord.MachineLearning.IClassifier<TInput,double>)(this)).Decide);
                // The type passed to Enter is IClassifier<TInput,double>, which lets an observer
                // separate this call from the same-signature int, bool[], double[] and int[]
                // Decide calls.
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, double>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> handler = this.DecideT002;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        // Batch double decision. DecideT0Array02 maps the whole input array in one call, so the
        // number of outputs is entirely up to that delegate. An empty input array reaches the
        // handler like any other.
        double[] Accord.MachineLearning.IClassifier<TInput,double>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]>(((Accord.MachineLearning.IClassifier<TInput,double>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, double>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> handler = this.DecideT0Array02;
            if ((handler != null))
            {
                return handler(input);
            }
            // The behavior is asked for a double[] under the same member name as the scalar double
            // overload, so only the requested type separates the two.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        // Result-array double overload. As with the bool[] form, result is only forwarded, and the
        // caller receives whatever DecideT0ArrayDoubleArray returns, whether that is result
        // itself, a new array or null.
        double[] Accord.MachineLearning.IClassifier<TInput,double>.Decide(TInput[] input, double[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]>(((Accord.MachineLearning.IClassifier<TInput,double>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, double>), callHandler, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[], double[]> handler = this.DecideT0ArrayDoubleArray;
            if ((handler != null))
            {
                return handler(input, result);
            }
            // If no handler is set, result is not touched, because only the stub and the member
            // name reach the behavior.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        // Per-input double[] decision for IClassifier<TInput,double[]>. Its handler is DecideT006,
        // separate from DecideT002 used by the scalar double overload, so a test that calls
        // through both interfaces must set both delegates.
        double[] Accord.MachineLearning.IClassifier<TInput,double[]>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]>(((Accord.MachineLearning.IClassifier<TInput,double[]>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, double[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> handler = this.DecideT006;
            if ((handler != null))
            {
                return handler(input);
            }
            // This name ends in System.Double[] rather than System.Double, and that difference is
            // what lets a behavior tell this interface from IClassifier<TInput,double>.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        // Batch form returning a jagged double[][]. Each inner array is whatever DecideT0Array06
        // produces, and nothing here checks that the inner lengths agree with one another or with
        // the input count.
        double[][] Accord.MachineLearning.IClassifier<TInput,double[]>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]>(((Accord.MachineLearning.IClassifier<TInput,double[]>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, double[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> handler = this.DecideT0Array06;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        // Overload with a caller-provided double[][] result. Input and result are forwarded
        // unchanged to the observer and then to DecideT0ArrayDoubleArrayArray, in that order.
        double[][] Accord.MachineLearning.IClassifier<TInput,double[]>.Decide(TInput[] input, double[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]>(((Accord.MachineLearning.IClassifier<TInput,double[]>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, double[]>), callHandler, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> handler = this.DecideT0ArrayDoubleArrayArray;
            if ((handler != null))
            {
                return handler(input, result);
            }
            // The fallback does not see result, so a behavior cannot return the caller's array
            // unless it holds its own reference to it.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        // Batch int decision through IClassifier<TInput,int>. When DecideT0Array01 is null and no
        // observer is attached, the only work this method does is the behavior lookup.
        int[] Accord.MachineLearning.IClassifier<TInput,int>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>(((Accord.MachineLearning.IClassifier<TInput,int>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, int>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> handler = this.DecideT0Array01;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        // int[] result overload. For example, with DecideT0ArrayInt32Array set to (x, r) => r, a
        // call with result = new int[2] returns that same two-element array untouched, because the
        // stub writes nothing into it.
        int[] Accord.MachineLearning.IClassifier<TInput,int>.Decide(TInput[] input, int[] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]>(((Accord.MachineLearning.IClassifier<TInput,int>)(this)).Decide);
                // The observer receives input and result as separate arguments in declaration
                // order, matching the delegate built just above.
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, int>), callHandler, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[], int[]> handler = this.DecideT0ArrayInt32Array;
            if ((handler != null))
            {
                return handler(input, result);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        // Single-input int decision with DecideT001 as its handler. The delegate built for the
        // observer points back at this method, so if an observer invokes it, this body runs again
        // and notifies the observer a second time.
        int Accord.MachineLearning.IClassifier<TInput,int>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int>(((Accord.MachineLearning.IClassifier<TInput,int>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, int>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> handler = this.DecideT001;
            if ((handler != null))
            {
                return handler(input);
            }
            // Reached only when DecideT001 is null. The int comes from the instance behavior for
            // this member name, which is shared with the two batch int overloads above.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        // Batch int[][] decision for IClassifier<TInput,int[]>. The shape of the jagged result,
        // including how many rows it has and how long each row is, is decided entirely by
        // DecideT0Array04.
        int[][] Accord.MachineLearning.IClassifier<TInput,int[]>.Decide(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]>(((Accord.MachineLearning.IClassifier<TInput,int[]>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, int[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][]> handler = this.DecideT0Array04;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        // Result-array version of the int[][] batch. Input and result go to the observer and then
        // to DecideT0ArrayInt32ArrayArray, and that handler's return value is passed straight
        // back.
        int[][] Accord.MachineLearning.IClassifier<TInput,int[]>.Decide(TInput[] input, int[][] result)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]>(((Accord.MachineLearning.IClassifier<TInput,int[]>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, int[]>), callHandler, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[][], int[][]> handler = this.DecideT0ArrayInt32ArrayArray;
            if ((handler != null))
            {
                return handler(input, result);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        // Per-input int[] decision, handled by DecideT004. It is distinct from the batch int
        // overload above, which also returns int[] but takes TInput[] and is reached through
        // IClassifier<TInput,int>.
        int[] Accord.MachineLearning.IClassifier<TInput,int[]>.Decide(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]>(((Accord.MachineLearning.IClassifier<TInput,int[]>)(this)).Decide);
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, int[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int[]> handler = this.DecideT004;
            if ((handler != null))
            {
                return handler(input);
            }
            // The behavior is keyed by the System.Int32[] member name, so a result configured for
            // the int interface does not apply here.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        // Transform for ICovariantTransform<TInput,bool[]>. It follows the same observe, handler,
        // fallback order as Decide but uses its own delegates. TransformT003 is never consulted by
        // any Decide overload, so setting a Decide handler does not make Transform return the same
        // value.
        bool[] Accord.MachineLearning.ICovariantTransform<TInput,bool[]>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]>(((Accord.MachineLearning.ICovariantTransform<TInput,bool[]>)(this)).Transform);
                // The type reported to the observer is ICovariantTransform rather than
                // IClassifier, so an observer can tell Transform calls from Decide calls that have
                // the same signature.
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, bool[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, bool[]> handler = this.TransformT003;
            if ((handler != null))
            {
                return handler(input);
            }
            // The member name given to the behavior names ICovariantTransform and Transform, so
            // behaviors treat Transform and Decide as different members even when their output
            // type is the same.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        // Batch bool[][] transform through TransformT0Array03. This mirrors the single-input form
        // above, with a separate handler and its own Func<TInput[], bool[][]> delegate for the
        // observer.
        bool[][] Accord.MachineLearning.ICovariantTransform<TInput,bool[]>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]>(((Accord.MachineLearning.ICovariantTransform<TInput,bool[]>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, bool[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], bool[][]> handler = this.TransformT0Array03;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        // Batch double transform with handler TransformT0Array01. The numeric suffixes on the
        // Transform handlers do not match those on the Decide handlers for the same output type.
        // The batch double Decide uses DecideT0Array02, so pairing fields by suffix would pick a
        // different delegate.
        double[] Accord.MachineLearning.ICovariantTransform<TInput,double>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]>(((Accord.MachineLearning.ICovariantTransform<TInput,double>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, double>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[]> handler = this.TransformT0Array01;
            if ((handler != null))
            {
                return handler(input);
            }
            // This name is shared with the scalar double Transform below, so a behavior keyed only
            // on the name sees the two as one member.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        // Scalar double transform through TransformT001. Without that handler it falls back to the
        // behavior under the System.Double Transform name.
        double Accord.MachineLearning.ICovariantTransform<TInput,double>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double>(((Accord.MachineLearning.ICovariantTransform<TInput,double>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, double>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double> handler = this.TransformT001;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        // Batch double[][] transform with handler TransformT0Array04. The jagged result is
        // returned exactly as the handler builds it.
        double[][] Accord.MachineLearning.ICovariantTransform<TInput,double[]>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]>(((Accord.MachineLearning.ICovariantTransform<TInput,double[]>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, double[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> handler = this.TransformT0Array04;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        // Per-input double[] transform with handler TransformT004. Its interface type differs from
        // the scalar double transform only in the System.Double[] type argument.
        double[] Accord.MachineLearning.ICovariantTransform<TInput,double[]>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]>(((Accord.MachineLearning.ICovariantTransform<TInput,double[]>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, double[]>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> handler = this.TransformT004;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        // Batch int transform with handler TransformT0Array. The observer gets a Func<TInput[],
        // int[]> bound to this overload, which is selected over the scalar int Transform by the
        // delegate type.
        int[] Accord.MachineLearning.ICovariantTransform<TInput,int>.Transform(TInput[] input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]>(((Accord.MachineLearning.ICovariantTransform<TInput,int>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, int>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], int[]> handler = this.TransformT0Array;
            if ((handler != null))
            {
                return handler(input);
            }
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }
        
        // Scalar int transform. For example, with TransformT0 set to x => 7 and an observer
        // attached, Enter runs first with ICovariantTransform<TInput,int> as the type, and then
        // the call returns 7 without consulting the behavior.
        int Accord.MachineLearning.ICovariantTransform<TInput,int>.Transform(TInput input)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> callHandler = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int>(((Accord.MachineLearning.ICovariantTransform<TInput,int>)(this)).Transform);
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, int>), callHandler, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, int> handler = this.TransformT0;
            if ((handler != null))
            {
                return handler(input);
            }
            // Reached only when TransformT0 is null. The int that comes back is whatever the
            // instance behavior yields for this member name.
            return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<global::Accord.MachineLearning.Fakes.StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }
    }
}
