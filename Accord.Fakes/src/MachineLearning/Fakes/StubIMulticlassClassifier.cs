/*
 * A test double for Accord's multiclass classifier interface, in which tests decide what each
 * member returns by assigning public delegate fields. Every explicit interface member runs the
 * same steps. First, if an instance observer is set, it is given a delegate to that member plus
 * the call's arguments. Next, the matching delegate field runs if it is non-null. Otherwise the
 * instance behavior inherited from StubBase produces the result. The three int properties also
 * try, on each get or set, to install a getter and setter pair seeded from the behavior, but only
 * while both of that property's delegates are null. Overloads with matching signatures on
 * different interfaces are backed by separate fields, so stubbing one never changes what another
 * returns.
 */
namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Stub type of Accord.MachineLearning.IMulticlassClassifier`1
    /// </summary>
    [StubClass(typeof(Accord.MachineLearning.IMulticlassClassifier<>))]
    [DebuggerDisplay("Stub of IMulticlassClassifier`1")]
    [DebuggerNonUserCode()]
    public class StubIMulticlassClassifier<TInput> : StubBase<Accord.MachineLearning.IMulticlassClassifier<TInput>>, Accord.MachineLearning.IMulticlassClassifier<TInput>, Accord.MachineLearning.IMultilabelClassifier<TInput>, Accord.MachineLearning.IMultilabelClassifier<TInput,int[]>, Accord.MachineLearning.IClassifier<TInput,int[]>, Accord.MachineLearning.IClassifier, Accord.MachineLearning.ITransform<TInput,int[]>, Accord.MachineLearning.ICovariantTransform<TInput,int[]>, Accord.MachineLearning.ITransform, Accord.MachineLearning.IMultilabelClassifier<TInput,bool[]>, Accord.MachineLearning.IClassifier<TInput,bool[]>, Accord.MachineLearning.ITransform<TInput,bool[]>, Accord.MachineLearning.ICovariantTransform<TInput,bool[]>, Accord.MachineLearning.IMultilabelClassifier<TInput,double[]>, Accord.MachineLearning.IClassifier<TInput,double[]>, Accord.MachineLearning.ITransform<TInput,double[]>, Accord.MachineLearning.ICovariantTransform<TInput,double[]>, Accord.MachineLearning.IMulticlassClassifier<TInput,int>, Accord.MachineLearning.IClassifier<TInput,int>, Accord.MachineLearning.ITransform<TInput,int>, Accord.MachineLearning.ICovariantTransform<TInput,int>, Accord.MachineLearning.IMulticlassClassifier<TInput,double>, Accord.MachineLearning.IClassifier<TInput,double>, Accord.MachineLearning.ITransform<TInput,double>, Accord.MachineLearning.ICovariantTransform<TInput,double> {
        
        /// <summary>
        /// Attaches delegates to emulate IClassifier.NumberOfClasses as a property with a backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfClasses() {
            // The behavior is read up front because it is the only source of a starting value when
            // the test has wired neither NumberOfClasses delegate.
            IStubBehavior @__stub = ((IStub)this).InstanceBehavior;
            int @__value;
            // Attaching happens only when both delegates are null. If a test set just
            // NumberOfClassesGet, nothing is replaced, and writes through the interface still
            // reach VoidResult instead of a holder.
            if (((NumberOfClassesSetInt32 == null) 
                        && (NumberOfClassesGet == null))) {
                // When the behavior cannot supply an int for this instance, both fields stay null,
                // so every later get uses Result and every set uses VoidResult.
                if (@__stub.TryGetValue<int>(this, out @__value)) {
                    // A single holder is created per attach, and both delegates below are taken
                    // from it, so the getter and the setter share one stored value.
                    StubValueHolder<int> @__value_holder = new StubValueHolder<int>(@__value);
                    // Worked case: the behavior supplies 4, so a read returns 4. Writing 9 through
                    // the interface setter stores 9 in the same holder, so the next read returns
                    // 9.
                    NumberOfClassesGet = @__value_holder.GetGetter();
                    // Once this field is non-null, the check above fails on every later call. The
                    // attach therefore runs at most once per instance unless a test sets both
                    // fields back to null.
                    NumberOfClassesSetInt32 = @__value_holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Sets the stub of IClassifier.get_NumberOfClasses()
        /// </summary>
        public FakesDelegates.Func<int> NumberOfClassesGet;
        
        /// <summary>
        /// Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)
        /// </summary>
        public FakesDelegates.Action<int> NumberOfClassesSetInt32;
        
        /// <summary>
        /// Sets the stub of IClassifier.NumberOfClasses
        /// </summary>
        int Accord.MachineLearning.IClassifier.NumberOfClasses {
            // The getter runs four steps in order: the lazy attach, observer notification, the
            // test's delegate, then the behavior fallback.
            get {
                // Attaching before the delegate check matters. On the first read, a value from the
                // behavior becomes a getter, so the check below already finds a delegate instead
                // of falling through to Result.
                this.AttachBackingFieldToNumberOfClasses();
                // The observer is optional. When it is null, no delegate is bound and the call
                // proceeds straight to the stubbed logic.
                IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
                if ((@__stub != null)) {
                    // BindProperty builds a delegate for the interface property's accessor. The
                    // true argument asks for the getter and typeof(int) gives the property type,
                    // so Enter can record exactly which member was read.
                    FakesDelegates.Func<int> @__this = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", true, typeof(int));
                    @__stub.Enter(typeof(Accord.MachineLearning.IClassifier), @__this);
                }
                // A getter assigned by the test, or installed by the attach above, takes
                // precedence. Its value is returned as is, with no range check against class
                // counts.
                if ((this.NumberOfClassesGet != null)) {
                    return this.NumberOfClassesGet();
                }
                // This line is reached only when no getter exists. The member name string is what
                // the behavior receives to decide the value.
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            // The setter mirrors the getter: attach, notify, delegate, then fallback.
            set {
                // Calling the attach on a write too means a first assignment can land in the
                // holder, so a later read sees it even if no read happened earlier.
                this.AttachBackingFieldToNumberOfClasses();
                IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
                if ((@__stub != null)) {
                    // Passing false to BindProperty selects the setter. The assigned value is then
                    // forwarded to Enter with the bound delegate.
                    FakesDelegates.Action<int> @__this = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", false, typeof(int));
                    @__stub.Enter(typeof(Accord.MachineLearning.IClassifier), @__this, value);
                }
                // The return right after the delegate call keeps VoidResult from also running, so
                // a stubbed write is handled exactly once.
                if ((this.NumberOfClassesSetInt32 != null)) {
                    this.NumberOfClassesSetInt32(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassClassifier<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }
        
        /// <summary>
        /// Attaches delegates to emulate ITransform.NumberOfInputs as a property with a backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs() {
            // NumberOfInputs repeats the NumberOfClasses scheme with its own pair of fields and
            // its own holder. Values never flow between NumberOfInputs, NumberOfOutputs and
            // NumberOfClasses.
            IStubBehavior @__stub = ((IStub)this).InstanceBehavior;
            int @__value;
            // Either field being non-null counts as explicit wiring by the test and blocks the
            // attach entirely.
            if (((NumberOfInputsSetInt32 == null) 
                        && (NumberOfInputsGet == null))) {
                // A failed TryGetValue leaves both NumberOfInputs fields null, so the property
                // keeps deferring to the behavior on every access.
                if (@__stub.TryGetValue<int>(this, out @__value)) {
                    StubValueHolder<int> @__value_holder = new StubValueHolder<int>(@__value);
                    // Getter and setter come from the same holder, so a value written through
                    // ITransform is read back unchanged.
                    NumberOfInputsGet = @__value_holder.GetGetter();
                    NumberOfInputsSetInt32 = @__value_holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Sets the stub of ITransform.get_NumberOfInputs()
        /// </summary>
        public FakesDelegates.Func<int> NumberOfInputsGet;
        
        /// <summary>
        /// Sets the stub of ITransform.set_NumberOfInputs(Int32 value)
        /// </summary>
        public FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>
        /// Sets the stub of ITransform.NumberOfInputs
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs {
            // The property is an explicit ITransform member, so it is reachable only through an
            // ITransform-typed reference. For example, with NumberOfInputsGet = () => 3,
            // ((ITransform)stub).NumberOfInputs yields 3.
            get {
                // The attach runs before the getter check, so a behavior-supplied value is in
                // place before this first read is answered.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
                if ((@__stub != null)) {
                    // The accessor is bound against ITransform rather than the classifier
                    // interface, which is how the observer tells it apart from NumberOfClasses.
                    FakesDelegates.Func<int> @__this = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int));
                    @__stub.Enter(typeof(Accord.MachineLearning.ITransform), @__this);
                }
                // A getter supplied by the test, or the holder's getter, wins over the behavior.
                if ((this.NumberOfInputsGet != null)) {
                    return this.NumberOfInputsGet();
                }
                // This fallback is used only while NumberOfInputsGet is still null after the
                // attach attempt.
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set {
                // The setter attempts the same lazy attach, so a first write can go into a fresh
                // holder.
                this.AttachBackingFieldToNumberOfInputs();
                IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
                if ((@__stub != null)) {
                    FakesDelegates.Action<int> @__this = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int));
                    // The observer gets the written value alongside the setter delegate.
                    @__stub.Enter(typeof(Accord.MachineLearning.ITransform), @__this, value);
                }
                // A non-null setter delegate handles the write and the method returns immediately,
                // skipping VoidResult.
                if ((this.NumberOfInputsSetInt32 != null)) {
                    this.NumberOfInputsSetInt32(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>
        /// Attaches delegates to emulate ITransform.NumberOfOutputs as a property with a backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs() {
            // NumberOfOutputs has its own fields and holder, independent of NumberOfInputs even
            // though both belong to ITransform.
            IStubBehavior @__stub = ((IStub)this).InstanceBehavior;
            int @__value;
            // As with the other properties, assigning just one of the two delegates turns the
            // automatic holder off for this property.
            if (((NumberOfOutputsSetInt32 == null) 
                        && (NumberOfOutputsGet == null))) {
                // Only a successful TryGetValue creates the holder. On failure, reads and writes
                // keep going to Result and VoidResult.
                if (@__stub.TryGetValue<int>(this, out @__value)) {
                    StubValueHolder<int> @__value_holder = new StubValueHolder<int>(@__value);
                    // Both accessors share this holder. For example, after a write of 2 through
                    // the setter, a read returns 2.
                    NumberOfOutputsGet = @__value_holder.GetGetter();
                    NumberOfOutputsSetInt32 = @__value_holder.GetSetter();
                }
            }
        }
        
        /// <summary>
        /// Sets the stub of ITransform.get_NumberOfOutputs()
        /// </summary>
        public FakesDelegates.Func<int> NumberOfOutputsGet;
        
        /// <summary>
        /// Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)
        /// </summary>
        public FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Sets the stub of ITransform.NumberOfOutputs
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                // The first access, whether a read or a write, is where the holder may be
                // installed.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
                if ((@__stub != null)) {
                    // The binding names ITransform and NumberOfOutputs, so the observer records
                    // reads of this property separately from NumberOfInputs.
                    FakesDelegates.Func<int> @__this = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int));
                    @__stub.Enter(typeof(Accord.MachineLearning.ITransform), @__this);
                }
                // A non-null getter always decides the result. The behavior is asked only when it
                // is null.
                if ((this.NumberOfOutputsGet != null)) {
                    return this.NumberOfOutputsGet();
                }
                // The behavior fallback is keyed by this member name string.
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set {
                // The setter also attaches first, so an early write is not lost to VoidResult when
                // the behavior could have supplied a starting value.
                this.AttachBackingFieldToNumberOfOutputs();
                IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
                if ((@__stub != null)) {
                    FakesDelegates.Action<int> @__this = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int));
                    @__stub.Enter(typeof(Accord.MachineLearning.ITransform), @__this, value);
                }
                // A stubbed write returns here and never reaches VoidResult.
                if ((this.NumberOfOutputsSetInt32 != null)) {
                    this.NumberOfOutputsSetInt32(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Boolean[][] Decide(T[] input)
        /// </summary>
        bool[][] Accord.MachineLearning.IClassifier<TInput,bool[]>.Decide(TInput[] input)
        {
            // The Decide and Transform members from here on use only the observer, delegate and
            // fallback steps. None of them attach holders or touch the int properties.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                // Casting this to the bool[] classifier interface, together with the
                // Func<TInput[], bool[][]> delegate type, picks this exact Decide overload among
                // the many the class implements.
                FakesDelegates.Func<TInput[], bool[][]> @__this = new FakesDelegates.Func<TInput[], bool[][]>(((Accord.MachineLearning.IClassifier<TInput,bool[]>)(this)).Decide);
                // The observer receives the input array as is. The stub itself never inspects or
                // copies it.
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,bool[]>), @__this, input);
            }
            // Only DecideT0Array02 backs this overload. Its return value is passed back unchecked,
            // so a null or wrongly sized jagged array reaches the caller untouched.
            if ((this.DecideT0Array02 != null)) {
                return this.DecideT0Array02(input);
            }
            // In the member name, !0 refers to the first generic parameter, TInput. This string is
            // the only thing the behavior receives to identify the member.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Boolean[][] Decide(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], bool[][]> DecideT0Array02;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Boolean[][] Decide(T[] input, Boolean[][] result)
        /// </summary>
        bool[][] Accord.MachineLearning.IClassifier<TInput,bool[]>.Decide(TInput[] input, bool[][] result)
        {
            // This overload takes a caller-provided result buffer. The stub does not fill it; the
            // buffer is only handed to the delegate.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], bool[][], bool[][]> @__this = new FakesDelegates.Func<TInput[], bool[][], bool[][]>(((Accord.MachineLearning.IClassifier<TInput,bool[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,bool[]>), @__this, input, result);
            }
            // Whatever DecideT0ArrayBooleanArrayArray returns is the answer, even if it is not the
            // result array that was passed in.
            if ((this.DecideT0ArrayBooleanArrayArray != null)) {
                return this.DecideT0ArrayBooleanArrayArray(input, result);
            }
            // The behavior gets the same name string as for the one-argument overload, so the
            // string alone does not distinguish the two.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Boolean[][] Decide(T[] input, Boolean[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], bool[][], bool[][]> DecideT0ArrayBooleanArrayArray;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Boolean[] Decide(T input)
        /// </summary>
        bool[] Accord.MachineLearning.IClassifier<TInput,bool[]>.Decide(TInput input)
        {
            // This single-input bool[] overload is backed by DecideT002 and is independent of the
            // array overloads above.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, bool[]> @__this = new FakesDelegates.Func<TInput, bool[]>(((Accord.MachineLearning.IClassifier<TInput,bool[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,bool[]>), @__this, input);
            }
            // With DecideT002 = x => new bool[2], every single-input call through this interface
            // returns a fresh two-element array.
            if ((this.DecideT002 != null)) {
                return this.DecideT002(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Boolean[] Decide(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, bool[]> DecideT002;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[] Decide(T[] input)
        /// </summary>
        double[] Accord.MachineLearning.IClassifier<TInput,double>.Decide(TInput[] input)
        {
            // This overload and the double[] Decide(TInput) further down both return double[], but
            // they take different parameters and use separate fields: DecideT0Array05 here and
            // DecideT003 there.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[]> @__this = new FakesDelegates.Func<TInput[], double[]>(((Accord.MachineLearning.IClassifier<TInput,double>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,double>), @__this, input);
            }
            // For example, DecideT0Array05 = xs => new double[xs.Length] makes a three-element
            // input return three zeros. The stub imposes no such length rule itself.
            if ((this.DecideT0Array05 != null)) {
                return this.DecideT0Array05(input);
            }
            // The fallback name contains System.Double, not System.Double[], which is how the
            // behavior tells this interface apart from the double[] classifier.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[] Decide(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[]> DecideT0Array05;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[] Decide(T[] input, Double[] result)
        /// </summary>
        double[] Accord.MachineLearning.IClassifier<TInput,double>.Decide(TInput[] input, double[] result)
        {
            // The result buffer is handed on unchanged. Filling it, or returning it, is entirely
            // up to DecideT0ArrayDoubleArray.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[], double[]> @__this = new FakesDelegates.Func<TInput[], double[], double[]>(((Accord.MachineLearning.IClassifier<TInput,double>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,double>), @__this, input, result);
            }
            // If the delegate is null, the call falls through to the behavior, and the passed
            // buffer is ignored.
            if ((this.DecideT0ArrayDoubleArray != null)) {
                return this.DecideT0ArrayDoubleArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[] Decide(T[] input, Double[] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[], double[]> DecideT0ArrayDoubleArray;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double Decide(T input)
        /// </summary>
        double Accord.MachineLearning.IClassifier<TInput,double>.Decide(TInput input)
        {
            // This single-input double overload is backed by DecideT005, separate from the array
            // form's DecideT0Array05.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, double> @__this = new FakesDelegates.Func<TInput, double>(((Accord.MachineLearning.IClassifier<TInput,double>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,double>), @__this, input);
            }
            // A non-null DecideT005 decides the double. Without it, the behavior's result for this
            // member is used.
            if ((this.DecideT005 != null)) {
                return this.DecideT005(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double Decide(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, double> DecideT005;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[] Decide(T input)
        /// </summary>
        double[] Accord.MachineLearning.IClassifier<TInput,double[]>.Decide(TInput input)
        {
            // DecideT003 backs this overload. Setting DecideT0Array05, which shares the double[]
            // return type, leaves this one on the behavior fallback.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, double[]> @__this = new FakesDelegates.Func<TInput, double[]>(((Accord.MachineLearning.IClassifier<TInput,double[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,double[]>), @__this, input);
            }
            // The delegate's array is returned by reference as is. The stub does not copy it.
            if ((this.DecideT003 != null)) {
                return this.DecideT003(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[] Decide(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, double[]> DecideT003;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[][] Decide(T[] input)
        /// </summary>
        double[][] Accord.MachineLearning.IClassifier<TInput,double[]>.Decide(TInput[] input)
        {
            // This jagged overload of the double[] interface is backed by DecideT0Array03.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[][]> @__this = new FakesDelegates.Func<TInput[], double[][]>(((Accord.MachineLearning.IClassifier<TInput,double[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,double[]>), @__this, input);
            }
            // A null DecideT0Array03 means the behavior decides the double[][] result.
            if ((this.DecideT0Array03 != null)) {
                return this.DecideT0Array03(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[][] Decide(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][]> DecideT0Array03;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[][] Decide(T[] input, Double[][] result)
        /// </summary>
        double[][] Accord.MachineLearning.IClassifier<TInput,double[]>.Decide(TInput[] input, double[][] result)
        {
            // Both the input array and the result buffer go to the observer, so a recorded call
            // includes the buffer the caller supplied.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[][], double[][]> @__this = new FakesDelegates.Func<TInput[], double[][], double[][]>(((Accord.MachineLearning.IClassifier<TInput,double[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,double[]>), @__this, input, result);
            }
            // Only DecideT0ArrayDoubleArrayArray serves this two-argument form. The one-argument
            // form's field is never consulted here.
            if ((this.DecideT0ArrayDoubleArrayArray != null)) {
                return this.DecideT0ArrayDoubleArrayArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Double[][] Decide(T[] input, Double[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> DecideT0ArrayDoubleArrayArray;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[] Decide(T[] input)
        /// </summary>
        int[] Accord.MachineLearning.IClassifier<TInput,int>.Decide(TInput[] input)
        {
            // The same Decide(TInput[]) returning int[] also exists on the multiclass interface,
            // backed by DecideT0Array. Setting DecideT0Array04 here does not change what that one
            // returns.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[]> @__this = new FakesDelegates.Func<TInput[], int[]>(((Accord.MachineLearning.IClassifier<TInput,int>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,int>), @__this, input);
            }
            // For example, DecideT0Array04 = xs => new[] { 1, 0 } answers every call through the
            // int classifier interface with that same array instance.
            if ((this.DecideT0Array04 != null)) {
                return this.DecideT0Array04(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[] Decide(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[]> DecideT0Array04;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[] Decide(T[] input, Int32[] result)
        /// </summary>
        int[] Accord.MachineLearning.IClassifier<TInput,int>.Decide(TInput[] input, int[] result)
        {
            // The int result buffer is passed along but never written by the stub itself.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[], int[]> @__this = new FakesDelegates.Func<TInput[], int[], int[]>(((Accord.MachineLearning.IClassifier<TInput,int>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,int>), @__this, input, result);
            }
            // Whatever DecideT0ArrayInt32Array returns is passed back, and the buffer may be left
            // as it was.
            if ((this.DecideT0ArrayInt32Array != null)) {
                return this.DecideT0ArrayInt32Array(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[] Decide(T[] input, Int32[] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[], int[]> DecideT0ArrayInt32Array;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32 Decide(T input)
        /// </summary>
        int Accord.MachineLearning.IClassifier<TInput,int>.Decide(TInput input)
        {
            // This member is backed by DecideT004, while the identical-looking multiclass
            // Decide(TInput) uses DecideT0. A test must set the field for whichever interface the
            // code under test calls through.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, int> @__this = new FakesDelegates.Func<TInput, int>(((Accord.MachineLearning.IClassifier<TInput,int>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,int>), @__this, input);
            }
            // With DecideT004 = x => 2, only calls through the int classifier interface return 2.
            // Calls through the multiclass interface still fall back unless DecideT0 is also set.
            if ((this.DecideT004 != null)) {
                return this.DecideT004(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32 Decide(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, int> DecideT004;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[] Decide(T input)
        /// </summary>
        int[] Accord.MachineLearning.IClassifier<TInput,int[]>.Decide(TInput input)
        {
            // This member returns one int[] per input and is backed by DecideT001, distinct from
            // the int[] returned by the batch overloads of the int classifier.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, int[]> @__this = new FakesDelegates.Func<TInput, int[]>(((Accord.MachineLearning.IClassifier<TInput,int[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,int[]>), @__this, input);
            }
            // A null DecideT001 sends the call to the behavior, keyed by the System.Int32[] name.
            if ((this.DecideT001 != null)) {
                return this.DecideT001(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[] Decide(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, int[]> DecideT001;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[][] Decide(T[] input)
        /// </summary>
        int[][] Accord.MachineLearning.IClassifier<TInput,int[]>.Decide(TInput[] input)
        {
            // This batch overload of the int[] interface uses DecideT0Array01.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[][]> @__this = new FakesDelegates.Func<TInput[], int[][]>(((Accord.MachineLearning.IClassifier<TInput,int[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,int[]>), @__this, input);
            }
            // The returned jagged array comes straight from the delegate. The stub does not check
            // that its length matches the input length.
            if ((this.DecideT0Array01 != null)) {
                return this.DecideT0Array01(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[][] Decide(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[][]> DecideT0Array01;
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[][] Decide(T[] input, Int32[][] result)
        /// </summary>
        int[][] Accord.MachineLearning.IClassifier<TInput,int[]>.Decide(TInput[] input, int[][] result)
        {
            // With both the input and the buffer forwarded, the observer can see exactly what the
            // caller provided.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[][], int[][]> @__this = new FakesDelegates.Func<TInput[], int[][], int[][]>(((Accord.MachineLearning.IClassifier<TInput,int[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IClassifier<TInput,int[]>), @__this, input, result);
            }
            // DecideT0ArrayInt32ArrayArray alone serves this overload.
            if ((this.DecideT0ArrayInt32ArrayArray != null)) {
                return this.DecideT0ArrayInt32ArrayArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.IClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IClassifier`2.Int32[][] Decide(T[] input, Int32[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[][], int[][]> DecideT0ArrayInt32ArrayArray;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Boolean[][] Transform(T[] input)
        /// </summary>
        bool[][] Accord.MachineLearning.ICovariantTransform<TInput,bool[]>.Transform(TInput[] input)
        {
            // Transform is stubbed apart from Decide on the same output type. DecideT0Array02 and
            // TransformT0Array01 share a signature, yet stubbing only Decide leaves Transform on
            // the behavior.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                // The cast selects the covariant-transform Transform, which takes no result
                // buffer, rather than the ITransform overload that takes one.
                FakesDelegates.Func<TInput[], bool[][]> @__this = new FakesDelegates.Func<TInput[], bool[][]>(((Accord.MachineLearning.ICovariantTransform<TInput,bool[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,bool[]>), @__this, input);
            }
            // TransformT0Array01's return value is passed back unchanged.
            if ((this.TransformT0Array01 != null)) {
                return this.TransformT0Array01(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Boolean[][] Transform(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], bool[][]> TransformT0Array01;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Boolean[] Transform(T input)
        /// </summary>
        bool[] Accord.MachineLearning.ICovariantTransform<TInput,bool[]>.Transform(TInput input)
        {
            // This single-input bool[] transform is backed by TransformT001.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, bool[]> @__this = new FakesDelegates.Func<TInput, bool[]>(((Accord.MachineLearning.ICovariantTransform<TInput,bool[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,bool[]>), @__this, input);
            }
            // When TransformT001 is null, the behavior receives the covariant-transform member
            // name.
            if ((this.TransformT001 != null)) {
                return this.TransformT001(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Boolean[] Transform(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, bool[]> TransformT001;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double[] Transform(T[] input)
        /// </summary>
        double[] Accord.MachineLearning.ICovariantTransform<TInput,double>.Transform(TInput[] input)
        {
            // This overload is backed by TransformT0Array04, separate from the double classifier's
            // DecideT0Array05 even though the two have the same signature.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[]> @__this = new FakesDelegates.Func<TInput[], double[]>(((Accord.MachineLearning.ICovariantTransform<TInput,double>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,double>), @__this, input);
            }
            // For example, TransformT0Array04 = xs => new double[xs.Length] returns one double per
            // input. A call through Decide is unaffected by this.
            if ((this.TransformT0Array04 != null)) {
                return this.TransformT0Array04(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double[] Transform(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[]> TransformT0Array04;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double Transform(T input)
        /// </summary>
        double Accord.MachineLearning.ICovariantTransform<TInput,double>.Transform(TInput input)
        {
            // TransformT004 backs this single-input double transform.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, double> @__this = new FakesDelegates.Func<TInput, double>(((Accord.MachineLearning.ICovariantTransform<TInput,double>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,double>), @__this, input);
            }
            // A non-null TransformT004 decides the double. Otherwise the behavior does.
            if ((this.TransformT004 != null)) {
                return this.TransformT004(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double Transform(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, double> TransformT004;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double[] Transform(T input)
        /// </summary>
        double[] Accord.MachineLearning.ICovariantTransform<TInput,double[]>.Transform(TInput input)
        {
            // TransformT002 serves this overload, independent of DecideT003, which has the same
            // delegate type.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, double[]> @__this = new FakesDelegates.Func<TInput, double[]>(((Accord.MachineLearning.ICovariantTransform<TInput,double[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,double[]>), @__this, input);
            }
            // The delegate's array is returned as is.
            if ((this.TransformT002 != null)) {
                return this.TransformT002(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double[] Transform(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, double[]> TransformT002;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double[][] Transform(T[] input)
        /// </summary>
        double[][] Accord.MachineLearning.ICovariantTransform<TInput,double[]>.Transform(TInput[] input)
        {
            // This batch double[] transform is backed by TransformT0Array02.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[][]> @__this = new FakesDelegates.Func<TInput[], double[][]>(((Accord.MachineLearning.ICovariantTransform<TInput,double[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,double[]>), @__this, input);
            }
            // A null TransformT0Array02 defers the whole jagged result to the behavior.
            if ((this.TransformT0Array02 != null)) {
                return this.TransformT0Array02(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Double[][] Transform(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][]> TransformT0Array02;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32[] Transform(T[] input)
        /// </summary>
        int[] Accord.MachineLearning.ICovariantTransform<TInput,int>.Transform(TInput[] input)
        {
            // TransformT0Array03 backs this int transform. The int classifier's Decide uses
            // DecideT0Array04 and the multiclass Decide uses DecideT0Array, so three fields of the
            // same type serve three separate members.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[]> @__this = new FakesDelegates.Func<TInput[], int[]>(((Accord.MachineLearning.ICovariantTransform<TInput,int>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,int>), @__this, input);
            }
            // Only TransformT0Array03 is consulted here. Neither of the Decide fields is read.
            if ((this.TransformT0Array03 != null)) {
                return this.TransformT0Array03(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32[] Transform(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[]> TransformT0Array03;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32 Transform(T input)
        /// </summary>
        int Accord.MachineLearning.ICovariantTransform<TInput,int>.Transform(TInput input)
        {
            // TransformT003 backs this single-input int transform.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, int> @__this = new FakesDelegates.Func<TInput, int>(((Accord.MachineLearning.ICovariantTransform<TInput,int>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,int>), @__this, input);
            }
            // With TransformT003 = x => 5, calls through the covariant int transform return 5,
            // while both int Decide members keep their own wiring.
            if ((this.TransformT003 != null)) {
                return this.TransformT003(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32 Transform(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, int> TransformT003;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32[] Transform(T input)
        /// </summary>
        int[] Accord.MachineLearning.ICovariantTransform<TInput,int[]>.Transform(TInput input)
        {
            // The field name TransformT0 carries no numeric suffix, but it still serves only this
            // single-input int[] transform.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, int[]> @__this = new FakesDelegates.Func<TInput, int[]>(((Accord.MachineLearning.ICovariantTransform<TInput,int[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,int[]>), @__this, input);
            }
            // When TransformT0 is null, the behavior is asked using the System.Int32[] transform
            // name.
            if ((this.TransformT0 != null)) {
                return this.TransformT0(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32[] Transform(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, int[]> TransformT0;
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32[][] Transform(T[] input)
        /// </summary>
        int[][] Accord.MachineLearning.ICovariantTransform<TInput,int[]>.Transform(TInput[] input)
        {
            // TransformT0Array backs this batch int[] transform and is unrelated to the similarly
            // named DecideT0Array.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[][]> @__this = new FakesDelegates.Func<TInput[], int[][]>(((Accord.MachineLearning.ICovariantTransform<TInput,int[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput,int[]>), @__this, input);
            }
            // The returned int[][] is passed back without any check against the input's length.
            if ((this.TransformT0Array != null)) {
                return this.TransformT0Array(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ICovariantTransform`2.Int32[][] Transform(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[][]> TransformT0Array;
        
        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1.Int32[] Decide(T[] input)
        /// </summary>
        int[] Accord.MachineLearning.IMulticlassClassifier<TInput>.Decide(TInput[] input)
        {
            // The multiclass interface's batch Decide is backed by DecideT0Array. This is the
            // field to set when code under test holds the stub as the multiclass interface.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[]> @__this = new FakesDelegates.Func<TInput[], int[]>(((Accord.MachineLearning.IMulticlassClassifier<TInput>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IMulticlassClassifier<TInput>), @__this, input);
            }
            // For example, DecideT0Array = xs => new int[xs.Length] returns all-zero labels, one
            // per input. The stub enforces nothing about the label values.
            if ((this.DecideT0Array != null)) {
                return this.DecideT0Array(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1.Int32[] Decide(T[] input)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[]> DecideT0Array;
        
        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1.Int32 Decide(T input)
        /// </summary>
        int Accord.MachineLearning.IMulticlassClassifier<TInput>.Decide(TInput input)
        {
            // DecideT0 serves the multiclass single-input Decide, independent of DecideT004 on the
            // int classifier interface.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, int> @__this = new FakesDelegates.Func<TInput, int>(((Accord.MachineLearning.IMulticlassClassifier<TInput>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IMulticlassClassifier<TInput>), @__this, input);
            }
            // A non-null DecideT0 supplies the int label. Otherwise the behavior does.
            if ((this.DecideT0 != null)) {
                return this.DecideT0(input);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1.Int32 Decide(T input)
        /// </summary>
        public FakesDelegates.Func<TInput, int> DecideT0;
        
        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1.IMultilabelClassifier`1&lt;T&gt; ToMultilabel()
        /// </summary>
        Accord.MachineLearning.IMultilabelClassifier<TInput> Accord.MachineLearning.IMulticlassClassifier<TInput>.ToMultilabel()
        {
            // The public field ToMultilabel shares its name with this method, which compiles
            // because the method is an explicit interface implementation.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                // The cast to the multiclass interface is what reaches the method here. Without
                // it, the name would resolve to the field.
                FakesDelegates.Func<Accord.MachineLearning.IMultilabelClassifier<TInput>> @__this = new FakesDelegates.Func<Accord.MachineLearning.IMultilabelClassifier<TInput>>(((Accord.MachineLearning.IMulticlassClassifier<TInput>)(this)).ToMultilabel);
                @__stub.Enter(typeof(Accord.MachineLearning.IMulticlassClassifier<TInput>), @__this);
            }
            // This call goes to the field's delegate, not to this method, so it does not recurse.
            // The returned multilabel classifier comes back as the delegate supplied it.
            if ((this.ToMultilabel != null)) {
                return this.ToMultilabel();
            }
            // Without a ToMultilabel delegate, the behavior produces the multilabel classifier.
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, Accord.MachineLearning.IMultilabelClassifier<TInput>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<!0>.ToMultilabel");
        }
        
        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1.IMultilabelClassifier`1&lt;T&gt; ToMultilabel()
        /// </summary>
        public FakesDelegates.Func<Accord.MachineLearning.IMultilabelClassifier<TInput>> ToMultilabel;
        
        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2.Boolean[] Decide(T input, Boolean[] result)
        /// </summary>
        bool[] Accord.MachineLearning.IMultilabelClassifier<TInput,bool[]>.Decide(TInput input, bool[] result)
        {
            // This single-input overload with a bool[] result buffer is backed by
            // DecideT0BooleanArray. The stub passes the buffer along without writing to it.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, bool[], bool[]> @__this = new FakesDelegates.Func<TInput, bool[], bool[]>(((Accord.MachineLearning.IMultilabelClassifier<TInput,bool[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IMultilabelClassifier<TInput,bool[]>), @__this, input, result);
            }
            // Whatever DecideT0BooleanArray returns is passed back, whether or not it is the
            // buffer that was passed in.
            if ((this.DecideT0BooleanArray != null)) {
                return this.DecideT0BooleanArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Boolean[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2.Boolean[] Decide(T input, Boolean[] result)
        /// </summary>
        public FakesDelegates.Func<TInput, bool[], bool[]> DecideT0BooleanArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2.Double[] Decide(T input, Double[] result)
        /// </summary>
        double[] Accord.MachineLearning.IMultilabelClassifier<TInput,double[]>.Decide(TInput input, double[] result)
        {
            // The double[] form with a result buffer uses DecideT0DoubleArray, independent of
            // DecideT003, which takes no buffer.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, double[], double[]> @__this = new FakesDelegates.Func<TInput, double[], double[]>(((Accord.MachineLearning.IMultilabelClassifier<TInput,double[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IMultilabelClassifier<TInput,double[]>), @__this, input, result);
            }
            // A null DecideT0DoubleArray leaves both the result and the buffer to the behavior
            // fallback.
            if ((this.DecideT0DoubleArray != null)) {
                return this.DecideT0DoubleArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Double[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2.Double[] Decide(T input, Double[] result)
        /// </summary>
        public FakesDelegates.Func<TInput, double[], double[]> DecideT0DoubleArray;
        
        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2.Int32[] Decide(T input, Int32[] result)
        /// </summary>
        int[] Accord.MachineLearning.IMultilabelClassifier<TInput,int[]>.Decide(TInput input, int[] result)
        {
            // The int[] form with a buffer is backed by DecideT0Int32Array.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput, int[], int[]> @__this = new FakesDelegates.Func<TInput, int[], int[]>(((Accord.MachineLearning.IMultilabelClassifier<TInput,int[]>)(this)).Decide);
                @__stub.Enter(typeof(Accord.MachineLearning.IMultilabelClassifier<TInput,int[]>), @__this, input, result);
            }
            // The delegate's return value, not the buffer, is what the caller receives.
            if ((this.DecideT0Int32Array != null)) {
                return this.DecideT0Int32Array(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<!0,System.Int32[]>.Decide");
        }
        
        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2.Int32[] Decide(T input, Int32[] result)
        /// </summary>
        public FakesDelegates.Func<TInput, int[], int[]> DecideT0Int32Array;
        
        /// <summary>
        /// Sets the stub of ITransform`2.Boolean[][] Transform(T[] input, Boolean[][] result)
        /// </summary>
        bool[][] Accord.MachineLearning.ITransform<TInput,bool[]>.Transform(TInput[] input, bool[][] result)
        {
            // These ITransform members are the buffer-taking Transform overloads. The buffer-free
            // overloads are the covariant-transform ones above, and each set has its own fields.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], bool[][], bool[][]> @__this = new FakesDelegates.Func<TInput[], bool[][], bool[][]>(((Accord.MachineLearning.ITransform<TInput,bool[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ITransform<TInput,bool[]>), @__this, input, result);
            }
            // TransformT0ArrayBooleanArrayArray alone serves this overload, and its return value
            // is passed back as is.
            if ((this.TransformT0ArrayBooleanArrayArray != null)) {
                return this.TransformT0ArrayBooleanArrayArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, bool[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Boolean[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ITransform`2.Boolean[][] Transform(T[] input, Boolean[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], bool[][], bool[][]> TransformT0ArrayBooleanArrayArray;
        
        /// <summary>
        /// Sets the stub of ITransform`2.Double[] Transform(T[] input, Double[] result)
        /// </summary>
        double[] Accord.MachineLearning.ITransform<TInput,double>.Transform(TInput[] input, double[] result)
        {
            // The double transform with a buffer is backed by TransformT0ArrayDoubleArray,
            // separate from DecideT0ArrayDoubleArray, which has the same signature.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[], double[]> @__this = new FakesDelegates.Func<TInput[], double[], double[]>(((Accord.MachineLearning.ITransform<TInput,double>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ITransform<TInput,double>), @__this, input, result);
            }
            // When this delegate is set, the stub never touches the buffer. When it is null, the
            // behavior answers.
            if ((this.TransformT0ArrayDoubleArray != null)) {
                return this.TransformT0ArrayDoubleArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ITransform`2.Double[] Transform(T[] input, Double[] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[], double[]> TransformT0ArrayDoubleArray;
        
        /// <summary>
        /// Sets the stub of ITransform`2.Double[][] Transform(T[] input, Double[][] result)
        /// </summary>
        double[][] Accord.MachineLearning.ITransform<TInput,double[]>.Transform(TInput[] input, double[][] result)
        {
            // TransformT0ArrayDoubleArrayArray backs the jagged double[] transform that takes a
            // buffer.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], double[][], double[][]> @__this = new FakesDelegates.Func<TInput[], double[][], double[][]>(((Accord.MachineLearning.ITransform<TInput,double[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ITransform<TInput,double[]>), @__this, input, result);
            }
            // The jagged array from the delegate goes back to the caller unchanged.
            if ((this.TransformT0ArrayDoubleArrayArray != null)) {
                return this.TransformT0ArrayDoubleArrayArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ITransform`2.Double[][] Transform(T[] input, Double[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], double[][], double[][]> TransformT0ArrayDoubleArrayArray;
        
        /// <summary>
        /// Sets the stub of ITransform`2.Int32[] Transform(T[] input, Int32[] result)
        /// </summary>
        int[] Accord.MachineLearning.ITransform<TInput,int>.Transform(TInput[] input, int[] result)
        {
            // The int transform with a buffer uses TransformT0ArrayInt32Array, independent of
            // DecideT0ArrayInt32Array.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[], int[]> @__this = new FakesDelegates.Func<TInput[], int[], int[]>(((Accord.MachineLearning.ITransform<TInput,int>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ITransform<TInput,int>), @__this, input, result);
            }
            // For example, TransformT0ArrayInt32Array = (xs, r) => r returns the caller's own
            // buffer untouched. Any filling of the buffer must happen inside the delegate.
            if ((this.TransformT0ArrayInt32Array != null)) {
                return this.TransformT0ArrayInt32Array(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ITransform`2.Int32[] Transform(T[] input, Int32[] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[], int[]> TransformT0ArrayInt32Array;
        
        /// <summary>
        /// Sets the stub of ITransform`2.Int32[][] Transform(T[] input, Int32[][] result)
        /// </summary>
        int[][] Accord.MachineLearning.ITransform<TInput,int[]>.Transform(TInput[] input, int[][] result)
        {
            // The last ITransform overload, for int[] outputs with a jagged buffer, is backed by
            // TransformT0ArrayInt32ArrayArray.
            IStubObserver @__stub = ((IStubObservable)this).InstanceObserver;
            if ((@__stub != null)) {
                FakesDelegates.Func<TInput[], int[][], int[][]> @__this = new FakesDelegates.Func<TInput[], int[][], int[][]>(((Accord.MachineLearning.ITransform<TInput,int[]>)(this)).Transform);
                @__stub.Enter(typeof(Accord.MachineLearning.ITransform<TInput,int[]>), @__this, input, result);
            }
            // If this delegate is null, the behavior produces the int[][] using the System.Int32[]
            // transform name.
            if ((this.TransformT0ArrayInt32ArrayArray != null)) {
                return this.TransformT0ArrayInt32ArrayArray(input, result);
            }
            return ((IStub)this).InstanceBehavior.Result<StubIMulticlassClassifier<TInput>, int[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Int32[]>.Transform");
        }
        
        /// <summary>
        /// Sets the stub of ITransform`2.Int32[][] Transform(T[] input, Int32[][] result)
        /// </summary>
        public FakesDelegates.Func<TInput[], int[][], int[][]> TransformT0ArrayInt32ArrayArray;
    }
}
