/*
 * Provides a test double for a multilabel likelihood classifier. Each of its six methods follows
 * the same path: it reports the call to an instance observer if one is attached, then runs the
 * delegate in the matching public field if that field is set, and otherwise lets the instance
 * behavior supply both the ref decision array and the returned double[][]. The delegate fields,
 * InstanceObserver and InstanceBehavior are the only state involved, and tests set them before
 * calling through the interfaces. Each pair of overloads shares one behavior key for its result
 * and one for decision, so the behavior cannot tell the two-argument and three-argument forms
 * apart. Every member is implemented explicitly, so callers reach these methods only through the
 * interface types.
 */
namespace Accord.MachineLearning.Fakes
{
    using Accord.MachineLearning;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;


    /// <summary>
    /// Stub type of Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2
    /// </summary>
    [StubClass(typeof(IMultilabelLikelihoodClassifierBase<,>))]
    [DebuggerDisplay("Stub of IMultilabelLikelihoodClassifierBase`2")]
    [DebuggerNonUserCode]
    public class StubIMultilabelLikelihoodClassifierBase<TInput, TClasses> : StubBase<IMultilabelLikelihoodClassifierBase<TInput, TClasses>>, IMultilabelLikelihoodClassifierBase<TInput, TClasses>, IMultilabelScoreClassifierBase<TInput, TClasses>
    {




        /// <summary>
        /// Sets the stub of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, ref TClasses[] decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> LogLikelihoodsT0ArrayT1ArrayRef;


        /// <summary>
        /// Sets the stub of MultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, ref TClasses[] decision, Double[][] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;




        /// <summary>
        /// Sets the stub of MultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, ref TClasses[] decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ProbabilitiesT0ArrayT1ArrayRef;


        /// <summary>
        /// Sets the stub of MultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, ref TClasses[] decision, Double[][] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;




        /// <summary>
        /// Sets the stub of MultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> ScoresT0ArrayT1ArrayRef;


        /// <summary>
        /// Sets the stub of MultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision, Double[][] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> ScoresT0ArrayT1ArrayRefDoubleArrayArray;



        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubIMultilabelLikelihoodClassifierBase()
        {

        }






        /// <summary>
        /// Implements MultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, ref TClasses[] decision)
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision)
        {
            // Typing this as the interface lets the method group below bind to the explicitly
            // implemented member, which is not reachable by name through the class type.
            IMultilabelLikelihoodClassifierBase<TInput, TClasses> fake = this;

            // When no observer is attached, the method skips recording and goes straight to the
            // handler check.
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The compiler picks the two-argument LogLikelihoods overload because it is the
                // one that matches the RefFunc signature, so the observer gets a delegate that
                // identifies exactly this member.
                FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> hh
                    = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(fake.LogLikelihoods);
                // Recording happens before the handler runs, so the call is logged even if the
                // handler throws, and decision is reported as its value at entry, not the value
                // the handler assigns later.
                observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, TClasses>), hh, input, decision);
            }

            // Copying the field into a local means a single read decides both the null test and
            // the call, even if the field is reassigned in between.
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> hh0
                = LogLikelihoodsT0ArrayT1ArrayRef;

            // A set handler takes over completely. Because decision is passed by ref, an
            // assignment such as d = new TClasses[3] inside the handler reaches the caller. Its
            // return value, say a 3-row double[][] for 3 inputs, is passed back unchanged, and the
            // behavior is never consulted. The object cast makes this a plain reference
            // comparison, which gives the same null test as the delegate operator.
            if ((object)hh0 != null)
                return hh0(input, ref decision);
            // This line is reached only when no handler is set, and from here the behavior
            // configured on the instance decides both outputs.
            IStubBehavior stub = ((IStub)this).InstanceBehavior;

            // Passing decision by ref, under a key that names the parameter, lets the behavior
            // replace the caller's array before the result is produced.
            stub.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);


            // The return value comes from the behavior under the method's key, and the
            // three-argument overload uses the same key.
            double[][] result = stub.Result<StubIMultilabelLikelihoodClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");


            return result;
        }



        /// <summary>
        /// Implements MultilabelLikelihoodClassifierBase`2.LogLikelihoods(TInput[] input, ref TClasses[] decision, Double[][] result)
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, TClasses>.LogLikelihoods(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            // The flow matches the two-argument overload, except that the extra result array is
            // forwarded to the observer and the handler but not to the behavior.
            IMultilabelLikelihoodClassifierBase<TInput, TClasses> fake = this;

            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Ref1Func4 matches this overload's shape of three parameters with the second one
                // by ref, so fake.LogLikelihoods resolves to the three-argument member.
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> hh
                    = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(fake.LogLikelihoods);
                observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, TClasses>), hh, input, decision, result);
            }

            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> hh0
                = LogLikelihoodsT0ArrayT1ArrayRefDoubleArrayArray;

            // The handler receives the caller's result buffer, and it may fill that buffer or
            // return a different array.
            if (hh0 != null)
                return hh0(input, ref decision, result);
            IStubBehavior stub = ((IStub)this).InstanceBehavior;

            // This uses the same decision key as the two-argument overload, so one behavior
            // setting covers both overloads.
            stub.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods.decision", ref decision);


            // The name result0 avoids clashing with the result parameter. On this path the
            // returned array is whatever the behavior supplies, and the caller's buffer is left
            // untouched.
            double[][] result0 = stub.Result<StubIMultilabelLikelihoodClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.LogLikelihoods");


            return result0;
        }



        /// <summary>
        /// Implements MultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, ref TClasses[] decision)
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, TClasses>.Probabilities(TInput[] input, ref TClasses[] decision)
        {
            // Probabilities repeats the LogLikelihoods flow step for step, but with its own
            // handler field and behavior keys.
            IMultilabelLikelihoodClassifierBase<TInput, TClasses> fake = this;

            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> hh
                    = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(fake.Probabilities);
                observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, TClasses>), hh, input, decision);
            }

            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> hh0
                = ProbabilitiesT0ArrayT1ArrayRef;

            // With a handler set, both decision and the return value come only from that handler.
            if ((object)hh0 != null)
                return hh0(input, ref decision);
            IStubBehavior stub = ((IStub)this).InstanceBehavior;

            // The Probabilities.decision key is separate from the LogLikelihoods one, so settings
            // for the two methods stay independent.
            stub.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);


            double[][] result = stub.Result<StubIMultilabelLikelihoodClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");


            return result;
        }



        /// <summary>
        /// Implements MultilabelLikelihoodClassifierBase`2.Probabilities(TInput[] input, ref TClasses[] decision, Double[][] result)
        /// </summary>
        double[][] IMultilabelLikelihoodClassifierBase<TInput, TClasses>.Probabilities(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            // In the three-argument Probabilities, the result buffer is passed only to the
            // observer and the handler.
            IMultilabelLikelihoodClassifierBase<TInput, TClasses> fake = this;

            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> hh
                    = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(fake.Probabilities);
                observer.Enter(typeof(IMultilabelLikelihoodClassifierBase<TInput, TClasses>), hh, input, decision, result);
            }

            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> hh0
                = ProbabilitiesT0ArrayT1ArrayRefDoubleArrayArray;

            // Without a handler, the method never reads the passed result array.
            if (hh0 != null)
                return hh0(input, ref decision, result);
            IStubBehavior stub = ((IStub)this).InstanceBehavior;

            stub.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities.decision", ref decision);


            // This shares its Probabilities key with the two-argument overload.
            double[][] result0 = stub.Result<StubIMultilabelLikelihoodClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelLikelihoodClassifierBase`2<!0,!1>.Probabilities");


            return result0;
        }



        /// <summary>
        /// Implements MultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision)
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision)
        {
            // Scores belongs to IMultilabelScoreClassifierBase, so both this local and the type
            // reported to the observer use that interface rather than the likelihood one.
            IMultilabelScoreClassifierBase<TInput, TClasses> fake = this;
            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> hh
                    = new FakesDelegates.RefFunc<TInput[], TClasses[], double[][]>(fake.Scores);

                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), hh, input, decision);
            }

            // This holds the handler for two-argument Scores, and when it is unset the method
            // falls through to the behavior path below.
            FakesDelegates.RefFunc<TInput[], TClasses[], double[][]> hh0
                = ScoresT0ArrayT1ArrayRef;

            if ((object)hh0 != null)
                return hh0(input, ref decision);
            IStubBehavior stub = ((IStub)this).InstanceBehavior;

            stub.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);


            // The first type argument is still this stub class, while the key names the Scores
            // member of the score interface.
            double[][] result = stub.Result<StubIMultilabelLikelihoodClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");


            return result;
        }



        /// <summary>
        /// Implements MultilabelScoreClassifierBase`2.Scores(TInput[] input, ref TClasses[] decision, Double[][] result)
        /// </summary>
        double[][] IMultilabelScoreClassifierBase<TInput, TClasses>.Scores(TInput[] input, ref TClasses[] decision, double[][] result)
        {
            // Three-argument Scores keeps the same order as the other methods: observer first,
            // then handler, then behavior.
            IMultilabelScoreClassifierBase<TInput, TClasses> fake = this;

            IStubObserver observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> hh
                    = new Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]>(fake.Scores);
                // The observer receives all three arguments, including result, as they were at
                // entry.
                observer.Enter(typeof(IMultilabelScoreClassifierBase<TInput, TClasses>), hh, input, decision, result);
            }

            Microsoft.QualityTools.Testing.Fakes.Delegates.AccordDelegates.Ref1Func4<TInput[], TClasses[], double[][], double[][]> hh0
                = ScoresT0ArrayT1ArrayRefDoubleArrayArray;

            if (hh0 != null)
                return hh0(input, ref decision, result);
            IStubBehavior stub = ((IStub)this).InstanceBehavior;

            // This uses the same decision key as two-argument Scores, so both overloads share any
            // decision value the behavior provides.
            stub.ValueAtEnterAndReturn(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores.decision", ref decision);


            // As in the other three-argument methods, the caller's result buffer is bypassed here
            // and the behavior's array is returned instead.
            double[][] result0 = stub.Result<StubIMultilabelLikelihoodClassifierBase<TInput, TClasses>, double[][]>(this, "Accord.MachineLearning.IMultilabelScoreClassifierBase`2<!0,!1>.Scores");


            return result0;
        }
    }
}
