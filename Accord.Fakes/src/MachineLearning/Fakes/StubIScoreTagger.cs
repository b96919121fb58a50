/*
 * Provides a test double for the score-tagging interface in which every interface member can be
 * replaced by assigning a public delegate field. Each member follows one path: it first reports
 * the call to the instance observer, if one is attached. It then invokes the matching delegate
 * field if that is set, and otherwise asks the instance behavior for a result under a string key
 * naming the member. Members that take a decision array by ref also pass that array by ref to the
 * behavior before the result is requested. The three integer count properties can be given a
 * lazily attached backing value, so that a set followed by a get returns the same value when the
 * behavior supplies a starting value and no delegates were assigned.
 */
namespace Accord.MachineLearning.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Delegates;
    using Microsoft.QualityTools.Testing.Fakes.Exceptions;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    
    
    /// <summary>
    ///Stub type of Accord.MachineLearning.IScoreTagger`1 
    ///</summary>
    [DebuggerDisplay("Stub of IScoreTagger`1")]
    [DebuggerNonUserCode]
    [SuppressMessage("Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames")]
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification="Test methods do not need to follow this convention.")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Politeness", "CA1801:ReviewUnusedParameters", Justification="Unused arguments present.")]
    [StubClass(typeof(IScoreTagger<>))]
    public class StubIScoreTagger<TInput> : StubBase<IScoreTagger<TInput>>, IScoreTagger<TInput>
    {
        #region DecideT0Array
        /// <summary>
        /// Sets the stub of Classifier`2.Decide(TInput[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[]> DecideT0Array;
        
        /// <summary>
        /// Explicit implementation of the single-input Decide. Callers reach it only through the
        /// interface type, and a test controls it by assigning the DecideT0Array field.
        /// </summary>
        [DebuggerHidden]
        int[] Accord.MachineLearning.IClassifier<TInput[], int[]>.Decide(TInput[] input)
        {
            // The observer is read once into a local. When it is null, no call is recorded and the
            // method goes straight to the delegate step.
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                // The cast to the interface is required because an explicit implementation cannot
                // be named through this. The delegate type selects the one-argument Decide
                // overload, so the observer receives a delegate to this very member.
                FakesDelegates.Func<TInput[], int[]> cb = new FakesDelegates.Func<TInput[], int[]>(((IClassifier<TInput[], int[]>)this).Decide);
                // Enter receives the interface type, the bound delegate and the argument before
                // any other stub logic runs, so the call is already recorded if the delegate later
                // throws.
                cbh.Enter(typeof(IClassifier<TInput[], int[]>), cb, input);
            }
            // The field is copied to a local so that a reassignment to null between the check and
            // the call cannot cause a NullReferenceException.
            FakesDelegates.Func<TInput[], int[]> callback = this.DecideT0Array;
            if ((callback != null))
            {
                // A set delegate fully replaces the member: its return value goes back unchanged
                // and the behavior is not consulted.
                return callback(input);
            }
            // With no delegate, the behavior decides the outcome. The key names the interface
            // method rather than the overload, so the other IClassifier Decide overloads use the
            // same key, and the requested result type, int[] here, is what separates them.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int[]>(this, @"Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }
        #endregion
        
        #region DecideT0ArrayArray
        /// <summary>
        /// Sets the stub of Classifier`2.Decide(TInput[][] input)
        /// </summary>
        public FakesDelegates.Func<TInput[][], int[][]> DecideT0ArrayArray;
        
        /// <summary>
        /// Batch counterpart taking jagged input. The observer, delegate and behavior steps run in
        /// the same order as in the single-input Decide.
        /// </summary>
        [DebuggerHidden]
        int[][] Accord.MachineLearning.IClassifier<TInput[], int[]>.Decide(TInput[][] input)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                // During the method group conversion, the delegate type selects the jagged-array
                // Decide overload.
                FakesDelegates.Func<TInput[][], int[][]> cb = new FakesDelegates.Func<TInput[][], int[][]>(((IClassifier<TInput[], int[]>)this).Decide);
                cbh.Enter(typeof(IClassifier<TInput[], int[]>), cb, input);
            }
            FakesDelegates.Func<TInput[][], int[][]> callback = this.DecideT0ArrayArray;
            if ((callback != null))
            {
                return callback(input);
            }
            // Uses the same key as the other IClassifier Decide overloads. The requested type
            // int[][] also matches the three-argument overload below.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int[][]>(this, @"Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }
        #endregion
        
        #region DecideT0ArrayArrayInt32ArrayArray
        /// <summary>
        /// Sets the stub of Classifier`2.Decide(TInput[][] input, TOutput[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[][], int[][], int[][]> DecideT0ArrayArrayInt32ArrayArray;
        
        /// <summary>
        /// Overload that also takes a result array. The stub itself never writes into result; it
        /// only forwards it to the observer and the delegate.
        /// </summary>
        [DebuggerHidden]
        int[][] Accord.MachineLearning.IClassifier<TInput[], int[]>.Decide(TInput[][] input, int[][] result)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.Func<TInput[][], int[][], int[][]> cb = new FakesDelegates.Func<TInput[][], int[][], int[][]>(((IClassifier<TInput[], int[]>)this).Decide);
                // Both arguments are reported in parameter order.
                cbh.Enter(typeof(IClassifier<TInput[], int[]>), cb, input, result);
            }
            FakesDelegates.Func<TInput[][], int[][], int[][]> callback = this.DecideT0ArrayArrayInt32ArrayArray;
            if ((callback != null))
            {
                // Whether result is filled or a new array is returned is left entirely to the
                // assigned delegate.
                return callback(input, result);
            }
            // Same key and requested type as the batch Decide above, so the behavior receives
            // identical requests for these two overloads.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int[][]>(this, @"Accord.MachineLearning.IClassifier`2<!0[],System.Int32[]>.Decide");
        }
        #endregion
        
        #region TransformT0Array
        /// <summary>
        /// Sets the stub of CovariantTransform`2.Transform(TInput[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[]> TransformT0Array;
        
        /// <summary>
        /// Explicit covariant-transform Transform, controlled by TransformT0Array. Its path mirrors
        /// Decide, but the observer is given the covariant transform interface type.
        /// </summary>
        [DebuggerHidden]
        int[] Accord.MachineLearning.ICovariantTransform<TInput[], int[]>.Transform(TInput[] input)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                // The cast reaches the explicit covariant implementation, and the one-argument
                // delegate type picks the single-input overload.
                FakesDelegates.Func<TInput[], int[]> cb = new FakesDelegates.Func<TInput[], int[]>(((ICovariantTransform<TInput[], int[]>)this).Transform);
                cbh.Enter(typeof(ICovariantTransform<TInput[], int[]>), cb, input);
            }
            FakesDelegates.Func<TInput[], int[]> callback = this.TransformT0Array;
            if ((callback != null))
            {
                return callback(input);
            }
            // The key names the covariant transform interface, which keeps it distinct from the
            // ITransform key used by the two-argument Transform further down.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int[]>(this, @"Accord.MachineLearning.ICovariantTransform`2<!0[],System.Int32[]>.Transform");
        }
        #endregion
        
        #region TransformT0ArrayArray
        /// <summary>
        /// Sets the stub of CovariantTransform`2.Transform(TInput[][] input)
        /// </summary>
        public FakesDelegates.Func<TInput[][], int[][]> TransformT0ArrayArray;
        
        /// <summary>
        /// Jagged-array Transform from the same covariant interface.
        /// </summary>
        [DebuggerHidden]
        int[][] Accord.MachineLearning.ICovariantTransform<TInput[], int[]>.Transform(TInput[][] input)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                // The jagged delegate type picks this overload rather than the single-input one.
                FakesDelegates.Func<TInput[][], int[][]> cb = new FakesDelegates.Func<TInput[][], int[][]>(((ICovariantTransform<TInput[], int[]>)this).Transform);
                cbh.Enter(typeof(ICovariantTransform<TInput[], int[]>), cb, input);
            }
            FakesDelegates.Func<TInput[][], int[][]> callback = this.TransformT0ArrayArray;
            if ((callback != null))
            {
                return callback(input);
            }
            // Shares its key with the single-input Transform; the requested type, int[][] rather
            // than int[], separates them.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int[][]>(this, @"Accord.MachineLearning.ICovariantTransform`2<!0[],System.Int32[]>.Transform");
        }
        #endregion
        
        #region DecideT0ArrayInt32Array
        /// <summary>
        /// Sets the stub of MultilabelClassifier`2.Decide(TInput[] input, TOutput[] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[], int[]> DecideT0ArrayInt32Array;
        
        /// <summary>
        /// Multilabel Decide taking a caller-supplied result array. It belongs to a different
        /// interface from the IClassifier overloads, so its observer type and behavior key differ
        /// from theirs.
        /// </summary>
        [DebuggerHidden]
        int[] Accord.MachineLearning.IMultilabelClassifier<TInput[], int[]>.Decide(TInput[] input, int[] result)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.Func<TInput[], int[], int[]> cb = new FakesDelegates.Func<TInput[], int[], int[]>(((IMultilabelClassifier<TInput[], int[]>)this).Decide);
                // Input and result are reported together.
                cbh.Enter(typeof(IMultilabelClassifier<TInput[], int[]>), cb, input, result);
            }
            FakesDelegates.Func<TInput[], int[], int[]> callback = this.DecideT0ArrayInt32Array;
            if ((callback != null))
            {
                return callback(input, result);
            }
            // This key is used by no other member, unlike the shared IClassifier Decide key.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int[]>(this, @"Accord.MachineLearning.IMultilabelClassifier`2<!0[],System.Int32[]>.Decide");
        }
        #endregion
        
        #region ScoresT0ArrayArrayInt32ArrayArrayRef
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[][] sequences, ref Int32[][] decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> ScoresT0ArrayArrayInt32ArrayArrayRef;
        
        /// <summary>
        /// Batch Scores with a decision array passed by ref. The delegate receives the same ref, so
        /// a test can replace the caller's decision array.
        /// </summary>
        [DebuggerHidden]
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences, ref int[][] decision)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> cb = new FakesDelegates.RefFunc<TInput[][], int[][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                // The observer gets decision as it stands on entry. A later reassignment by the
                // delegate or behavior does not change what was reported.
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequences, decision);
            }
            FakesDelegates.RefFunc<TInput[][], int[][], double[][][]> callback = this.ScoresT0ArrayArrayInt32ArrayArrayRef;
            if ((callback != null))
            {
                // Because decision is passed through by ref, an assignment to it inside the
                // delegate lands in the caller's variable.
                return callback(sequences, ref decision);
            }
            // The behavior is read into a local because it is used twice below.
            var ibh = this.InstanceBehavior;
            // Before the return value is requested, decision is passed by ref to the behavior
            // under a key ending in .decision. This step runs before Result, so it has already
            // happened if Result throws.
            ibh.ValueAtEnterAndReturn<StubIScoreTagger<TInput>, int[][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            // Every Scores overload shares this key. Only the result type, double[][][] here
            // versus double[][] for the single-sequence forms, tells them apart.
            return ibh.Result<StubIScoreTagger<TInput>, double[][][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region ScoresT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[][] sequences, ref Int32[][] decision, TOutput[][][] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> ScoresT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
        
        /// <summary>
        /// Variant with both a ref decision and a result buffer. As the call below shows, its
        /// delegate takes decision by ref.
        /// </summary>
        [DebuggerHidden]
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences, ref int[][] decision, double[][][] result)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> cb = new AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                // All three arguments are reported. The stub passes result along but never
                // inspects it.
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequences, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[][], int[][], double[][][], double[][][]> callback = this.ScoresT0ArrayArrayInt32ArrayArrayRefDoubleArrayArrayArray;
            if ((callback != null))
            {
                // Decision is again passed by ref, so the delegate can replace the caller's array
                // while also returning a value.
                return callback(sequences, ref decision, result);
            }
            var ibh = this.InstanceBehavior;
            // As in the two-argument form, the ref decision goes to the behavior first. Result is
            // never given to the behavior.
            ibh.ValueAtEnterAndReturn<StubIScoreTagger<TInput>, int[][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            // This is the same key and result type as the other batch Scores overloads.
            return ibh.Result<StubIScoreTagger<TInput>, double[][][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region ScoresT0Array
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[] sequence)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][]> ScoresT0Array;
        
        /// <summary>
        /// Single-sequence Scores returning double[][]. It has no decision or result parameter, so
        /// the fallback is a single Result call.
        /// </summary>
        [DebuggerHidden]
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                // The one-argument delegate type selects this overload from the several Scores
                // members.
                FakesDelegates.Func<TInput[], double[][]> cb = new FakesDelegates.Func<TInput[], double[][]>(((IScoreTagger<TInput>)this).Scores);
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequence);
            }
            FakesDelegates.Func<TInput[], double[][]> callback = this.ScoresT0Array;
            if ((callback != null))
            {
                return callback(sequence);
            }
            // This key is shared with every other Scores overload.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, double[][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region ScoresT0ArrayArrayDoubleArrayArrayArray
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[][] sequences, TOutput[][][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[][], double[][][], double[][][]> ScoresT0ArrayArrayDoubleArrayArrayArray;
        
        /// <summary>
        /// Batch Scores with a result buffer but no decision. Without a delegate, the result
        /// argument is ignored and the behavior's value is returned.
        /// </summary>
        [DebuggerHidden]
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences, double[][][] result)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.Func<TInput[][], double[][][], double[][][]> cb = new FakesDelegates.Func<TInput[][], double[][][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                // Sequences and result are reported in parameter order.
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequences, result);
            }
            FakesDelegates.Func<TInput[][], double[][][], double[][][]> callback = this.ScoresT0ArrayArrayDoubleArrayArrayArray;
            if ((callback != null))
            {
                return callback(sequences, result);
            }
            // This request is identical to the one made by the one-argument batch Scores.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, double[][][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region ScoresT0ArrayInt32ArrayRef
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[] sequence, ref Int32[] decision)
        /// </summary>
        public FakesDelegates.RefFunc<TInput[], int[], double[][]> ScoresT0ArrayInt32ArrayRef;
        
        /// <summary>
        /// Single-sequence counterpart of the ref-decision Scores, with decision typed int[] rather
        /// than int[][].
        /// </summary>
        [DebuggerHidden]
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence, ref int[] decision)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.RefFunc<TInput[], int[], double[][]> cb = new FakesDelegates.RefFunc<TInput[], int[], double[][]>(((IScoreTagger<TInput>)this).Scores);
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequence, decision);
            }
            FakesDelegates.RefFunc<TInput[], int[], double[][]> callback = this.ScoresT0ArrayInt32ArrayRef;
            if ((callback != null))
            {
                // The delegate can assign a new int[] to decision, which the caller then sees.
                return callback(sequence, ref decision);
            }
            var ibh = this.InstanceBehavior;
            // The key is the same as the batch form's, while the type argument here is int[].
            ibh.ValueAtEnterAndReturn<StubIScoreTagger<TInput>, int[]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            // The behavior supplies a double[][] here, matching the single-sequence return type.
            return ibh.Result<StubIScoreTagger<TInput>, double[][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region ScoresT0ArrayInt32ArrayRefDoubleArrayArray
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[] sequence, ref Int32[] decision, TOutput[][] result)
        /// </summary>
        public AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
        
        /// <summary>
        /// Single-sequence form with both a ref decision and a result buffer.
        /// </summary>
        [DebuggerHidden]
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence, ref int[] decision, double[][] result)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> cb = new AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]>(((IScoreTagger<TInput>)this).Scores);
                // Decision is reported by value at entry, together with sequence and result.
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequence, decision, result);
            }
            AccordDelegates.Ref1Func4<TInput[], int[], double[][], double[][]> callback = this.ScoresT0ArrayInt32ArrayRefDoubleArrayArray;
            if ((callback != null))
            {
                return callback(sequence, ref decision, result);
            }
            var ibh = this.InstanceBehavior;
            // Only decision is passed to the behavior; the result buffer is not.
            ibh.ValueAtEnterAndReturn<StubIScoreTagger<TInput>, int[]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores.decision", ref decision);
            return ibh.Result<StubIScoreTagger<TInput>, double[][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region ScoresT0ArrayDoubleArrayArray
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[] sequence, TOutput[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> ScoresT0ArrayDoubleArrayArray;
        
        /// <summary>
        /// Single-sequence form with a result buffer and no decision, so no ref step is needed.
        /// </summary>
        [DebuggerHidden]
        double[][] IScoreTagger<TInput>.Scores(TInput[] sequence, double[][] result)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.Func<TInput[], double[][], double[][]> cb = new FakesDelegates.Func<TInput[], double[][], double[][]>(((IScoreTagger<TInput>)this).Scores);
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequence, result);
            }
            FakesDelegates.Func<TInput[], double[][], double[][]> callback = this.ScoresT0ArrayDoubleArrayArray;
            if ((callback != null))
            {
                // The delegate alone decides whether the supplied buffer is used.
                return callback(sequence, result);
            }
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, double[][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region ScoresT0ArrayArray
        /// <summary>
        /// Sets the stub of ScoreTagger`1.Scores(TInput[][] sequences)
        /// </summary>
        public FakesDelegates.Func<TInput[][], double[][][]> ScoresT0ArrayArray;
        
        /// <summary>
        /// Batch Scores with no buffer or decision.
        /// </summary>
        [DebuggerHidden]
        double[][][] IScoreTagger<TInput>.Scores(TInput[][] sequences)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.Func<TInput[][], double[][][]> cb = new FakesDelegates.Func<TInput[][], double[][][]>(((IScoreTagger<TInput>)this).Scores);
                cbh.Enter(typeof(IScoreTagger<TInput>), cb, sequences);
            }
            FakesDelegates.Func<TInput[][], double[][][]> callback = this.ScoresT0ArrayArray;
            if ((callback != null))
            {
                return callback(sequences);
            }
            // This is the same key and requested type as the batch form that takes a result
            // buffer.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, double[][][]>(this, @"Accord.MachineLearning.IScoreTagger`1<!0>.Scores");
        }
        #endregion
        
        #region TransformT0ArrayArrayInt32ArrayArray
        /// <summary>
        /// Sets the stub of Transform`2.Transform(TInput[][] input, TOutput[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[][], int[][], int[][]> TransformT0ArrayArrayInt32ArrayArray;
        
        /// <summary>
        /// Two-argument Transform from the ITransform interface. It is separate from the covariant
        /// Transform overloads and has its own observer type and key.
        /// </summary>
        [DebuggerHidden]
        int[][] Accord.MachineLearning.ITransform<TInput[], int[]>.Transform(TInput[][] input, int[][] result)
        {
            var cbh = this.InstanceObserver;
            if ((cbh != null))
            {
                FakesDelegates.Func<TInput[][], int[][], int[][]> cb = new FakesDelegates.Func<TInput[][], int[][], int[][]>(((ITransform<TInput[], int[]>)this).Transform);
                // Input and result are reported together.
                cbh.Enter(typeof(ITransform<TInput[], int[]>), cb, input, result);
            }
            FakesDelegates.Func<TInput[][], int[][], int[][]> callback = this.TransformT0ArrayArrayInt32ArrayArray;
            if ((callback != null))
            {
                return callback(input, result);
            }
            // This is the only member that uses the ITransform Transform key.
            return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int[][]>(this, @"Accord.MachineLearning.ITransform`2<!0[],System.Int32[]>.Transform");
        }
        #endregion
        
        #region BackingField for NumberOfClasses
        /// <summary>
        /// Attaches delegates to emulate <see cref="Accord.MachineLearning.Fakes.StubIScoreTagger`1.NumberOfClasses"/> with a backing field.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="Value is assigned to a separate variable.")]
        [DebuggerHidden]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="If there is an instance behavior, the stub is already attached.")]
        public void AttachBackingFieldToNumberOfClasses()
        {
            // If neither delegate is assigned, the behavior is asked for a starting value. If it
            // supplies none, nothing is attached and each access falls back to the behavior again.
            IStubBehavior ibh = this.InstanceBehavior;
            int value;
            // Both delegates must be null, so an accessor supplied by the test is never
            // overwritten or paired with a holder. The && short-circuits, so TryGetValue is asked
            // only in that case. After an attachment the delegates are no longer null, so later
            // calls do nothing.
            if ((this.NumberOfClassesSetInt32 == null) 
                        && (this.NumberOfClassesGet == null) 
                        && ibh.TryGetValue(this, out value))
            {
                // Getter and setter come from one holder seeded with the behavior's value, so a
                // value written through one is what the other reads. For example, starting from 3
                // a get yields 3, and after setting 5 a get yields 5.
                StubValueHolder<int> privateBFNumberOfClasses = new StubValueHolder<int>(value);
                this.NumberOfClassesGet = privateBFNumberOfClasses.GetGetter();
                this.NumberOfClassesSetInt32 = privateBFNumberOfClasses.GetSetter();
            }
        }
        #endregion
        
        #region BackingField for NumberOfInputs
        /// <summary>
        /// Attaches delegates to emulate <see cref="Accord.MachineLearning.Fakes.StubIScoreTagger`1.NumberOfInputs"/> with a backing field.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="Value is assigned to a separate variable.")]
        [DebuggerHidden]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="If there is an instance behavior, the stub is already attached.")]
        public void AttachBackingFieldToNumberOfInputs()
        {
            // Same lazy attachment as for the class count, applied to the NumberOfInputs
            // delegates.
            IStubBehavior ibh = this.InstanceBehavior;
            int value;
            // An assigned getter or setter blocks the attachment, so a test can override just one
            // accessor without it being replaced.
            if ((this.NumberOfInputsSetInt32 == null) 
                        && (this.NumberOfInputsGet == null) 
                        && ibh.TryGetValue(this, out value))
            {
                // The shared holder makes a later set visible to later gets.
                StubValueHolder<int> privateBFNumberOfInputs = new StubValueHolder<int>(value);
                this.NumberOfInputsGet = privateBFNumberOfInputs.GetGetter();
                this.NumberOfInputsSetInt32 = privateBFNumberOfInputs.GetSetter();
            }
        }
        #endregion
        
        #region BackingField for NumberOfOutputs
        /// <summary>
        /// Attaches delegates to emulate <see cref="Accord.MachineLearning.Fakes.StubIScoreTagger`1.NumberOfOutputs"/> with a backing field.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="Value is assigned to a separate variable.")]
        [DebuggerHidden]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification="If there is an instance behavior, the stub is already attached.")]
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // Same lazy attachment for the NumberOfOutputs delegates.
            IStubBehavior ibh = this.InstanceBehavior;
            int value;
            // The checks run in order, and the behavior is queried only after both null tests
            // pass.
            if ((this.NumberOfOutputsSetInt32 == null) 
                        && (this.NumberOfOutputsGet == null) 
                        && ibh.TryGetValue(this, out value))
            {
                // Both accessors are bound to this one holder, so they read and write a single
                // value.
                StubValueHolder<int> privateBFNumberOfOutputs = new StubValueHolder<int>(value);
                this.NumberOfOutputsGet = privateBFNumberOfOutputs.GetGetter();
                this.NumberOfOutputsSetInt32 = privateBFNumberOfOutputs.GetSetter();
            }
        }
        #endregion
        
        #region Class for NumberOfClasses
        /// <summary>
        /// Sets the stub of Classifier.get_NumberOfClasses().
        /// </summary>
        public FakesDelegates.Func<int> NumberOfClassesGet;
        
        /// <summary>
        /// Sets the stub of Classifier.set_NumberOfClasses(Int32 value).
        /// </summary>
        public FakesDelegates.Action<int> NumberOfClassesSetInt32;
        
        /// <summary>
        /// Gets or sets the stub.
        /// </summary>
        int Accord.MachineLearning.IClassifier.NumberOfClasses
        {
            // The getter first tries to attach the backing value, so even the first read can go
            // through the holder.
            [DebuggerHidden]
            get
            {
                // This runs on every get. Once either delegate is set it does nothing beyond the
                // null checks.
                this.AttachBackingFieldToNumberOfClasses();
                var cbh = this.InstanceObserver;
                if ((cbh != null))
                {
                    // The true argument with Func<int> distinguishes this binding from the
                    // setter's, which passes false with Action<int>.
                    FakesDelegates.Func<int> cb = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", true, typeof(int));
                    // No value follows the delegate, since a getter has no arguments.
                    cbh.Enter(typeof(Accord.MachineLearning.IClassifier), cb);
                }
                FakesDelegates.Func<int> callback = this.NumberOfClassesGet;
                if ((callback != null))
                {
                    // This may be a delegate assigned by the test or the holder's getter attached
                    // just above.
                    return callback();
                }
                // Without a getter delegate, the returned int comes from the behavior under the
                // get_ accessor key.
                return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int>(this, @"Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            // The setter runs the same attach step before recording, so a first write can land in
            // the holder.
            [DebuggerHidden]
            set
            {
                this.AttachBackingFieldToNumberOfClasses();
                var cbh = this.InstanceObserver;
                if ((cbh != null))
                {
                    FakesDelegates.Action<int> cb = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", false, typeof(int));
                    // The new value is reported to the observer.
                    cbh.Enter(typeof(Accord.MachineLearning.IClassifier), cb, value);
                }
                FakesDelegates.Action<int> callback = this.NumberOfClassesSetInt32;
                if ((callback != null))
                {
                    // When a delegate is set, including the holder's setter, the value is passed
                    // to it and the behavior is not called.
                    callback(value);
                }
                else
                {
                    // VoidResult is used because a setter returns nothing. The assigned value is
                    // not passed to the behavior.
                    this.InstanceBehavior.VoidResult<StubIScoreTagger<TInput>>(this, @"Accord.MachineLearning.IClassifier.set_NumberOfClasses");
                }
            }
        }
        #endregion
        
        #region Class for NumberOfInputs
        /// <summary>
        /// Sets the stub of Transform.get_NumberOfInputs().
        /// </summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        
        /// <summary>
        /// Sets the stub of Transform.set_NumberOfInputs(Int32 value).
        /// </summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>
        /// Gets or sets the stub.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs
        {
            // The NumberOfInputs getter follows the same attach, observe, delegate, behavior order
            // as the class count.
            [DebuggerHidden]
            get
            {
                // Attaching before the delegate check lets a holder created here serve this same
                // read.
                this.AttachBackingFieldToNumberOfInputs();
                var cbh = this.InstanceObserver;
                if ((cbh != null))
                {
                    // The binding names the ITransform interface, because NumberOfInputs is
                    // declared there rather than on the classifier interface.
                    FakesDelegates.Func<int> cb = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int));
                    cbh.Enter(typeof(Accord.MachineLearning.ITransform), cb);
                }
                FakesDelegates.Func<int> callback = this.NumberOfInputsGet;
                if ((callback != null))
                {
                    return callback();
                }
                // Fallback for NumberOfInputs when no getter delegate exists, keyed by its get_
                // accessor.
                return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int>(this, @"Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            // The setter mirrors the getter's first steps.
            [DebuggerHidden]
            set
            {
                this.AttachBackingFieldToNumberOfInputs();
                var cbh = this.InstanceObserver;
                if ((cbh != null))
                {
                    FakesDelegates.Action<int> cb = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int));
                    // The value being assigned is included in the observed call.
                    cbh.Enter(typeof(Accord.MachineLearning.ITransform), cb, value);
                }
                FakesDelegates.Action<int> callback = this.NumberOfInputsSetInt32;
                if ((callback != null))
                {
                    // The value is handed to the delegate or holder unchanged.
                    callback(value);
                }
                else
                {
                    // With no setter delegate, the write is reported to the behavior without the
                    // value.
                    this.InstanceBehavior.VoidResult<StubIScoreTagger<TInput>>(this, @"Accord.MachineLearning.ITransform.set_NumberOfInputs");
                }
            }
        }
        #endregion
        
        #region Class for NumberOfOutputs
        /// <summary>
        /// Sets the stub of Transform.get_NumberOfOutputs().
        /// </summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        
        /// <summary>
        /// Sets the stub of Transform.set_NumberOfOutputs(Int32 value).
        /// </summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Gets or sets the stub.
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs
        {
            // The NumberOfOutputs getter, also declared on ITransform, follows the same path.
            [DebuggerHidden]
            get
            {
                // Lazy attachment again precedes both observation and the delegate lookup.
                this.AttachBackingFieldToNumberOfOutputs();
                var cbh = this.InstanceObserver;
                if ((cbh != null))
                {
                    // The getter binding is selected with true, paired with Func<int>.
                    FakesDelegates.Func<int> cb = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int));
                    cbh.Enter(typeof(Accord.MachineLearning.ITransform), cb);
                }
                FakesDelegates.Func<int> callback = this.NumberOfOutputsGet;
                if ((callback != null))
                {
                    return callback();
                }
                // Fallback for NumberOfOutputs under its own get_ key.
                return this.InstanceBehavior.Result<StubIScoreTagger<TInput>, int>(this, @"Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            // The setter has the same structure as the two other count setters.
            [DebuggerHidden]
            set
            {
                this.AttachBackingFieldToNumberOfOutputs();
                var cbh = this.InstanceObserver;
                if ((cbh != null))
                {
                    FakesDelegates.Action<int> cb = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int));
                    // The observer sees the assigned value.
                    cbh.Enter(typeof(Accord.MachineLearning.ITransform), cb, value);
                }
                FakesDelegates.Action<int> callback = this.NumberOfOutputsSetInt32;
                if ((callback != null))
                {
                    // With a delegate in place, the behavior is skipped for the write.
                    callback(value);
                }
                else
                {
                    // VoidResult is called only when no setter delegate exists, and it receives no
                    // value.
                    this.InstanceBehavior.VoidResult<StubIScoreTagger<TInput>>(this, @"Accord.MachineLearning.ITransform.set_NumberOfOutputs");
                }
            }
        }
        #endregion
    }
}
