namespace Accord.MachineLearning.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.ComponentModel.DataAnnotations;
    
    
    /// <summary>
    /// Stub type of Accord.MachineLearning.IBinaryClassifier
    /// </summary>
    [StubClass(typeof(global::Accord.MachineLearning.IBinaryClassifier))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Stub of IBinaryClassifier")]
    public class StubIBinaryClassifier : StubBase<IBinaryClassifier>, IBinaryClassifier
    {
        #region Stub<int>

        /// <summary>
        /// Sets the stub of IClassifier.get_NumberOfClasses()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;
        /// <summary>
        /// Attaches delegates to emulate ((IClassifier)this).NumberOfClasses as backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfClasses()
        {
            // The behavior is read first, but because of the short-circuit test below it is only
            // asked for a value while neither NumberOfClasses delegate has been assigned.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            int obj;
            // Order of the three tests matters: TryGetValue runs only when both
            // NumberOfClassesSetInt32 and NumberOfClassesGet are null, so a getter or setter the
            // test assigned, or one an earlier attach created, is never replaced. When TryGetValue
            // returns false, both fields stay null and the next get or set tries again.
            if (NumberOfClassesSetInt32 == null && NumberOfClassesGet == null && behavior.TryGetValue((object)this, out obj))
            {
                // The holder starts from the value the behavior supplied; if that value is 2, the
                // first read of NumberOfClasses through IClassifier returns 2 until a set changes
                // it.
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(obj);
                // Getter and setter are taken from the same holder, so after a set of 5 a later
                // get returns 5; assigning only one of the pair would leave the other falling
                // through to the behavior.
                NumberOfClassesGet = holder.GetGetter();
                NumberOfClassesSetInt32 = holder.GetSetter();
            }
        }
        /// <summary>
        /// Sets the stub of IClassifier.set_NumberOfClasses(Int32 value)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;
        /// <summary>
        /// Explicit implementation, so it is reached only through an IClassifier reference. Both
        /// accessors run the same three steps in order: attach a backing field if possible, report
        /// to the observer, then use the test's delegate or else the behavior.
        /// </summary>
        int global::Accord.MachineLearning.IClassifier.NumberOfClasses
        {
            get
            {
                // Attaching before NumberOfClassesGet is read means a holder created on this very
                // call already answers this read instead of the behavior's Result.
                AttachBackingFieldToNumberOfClasses();
                // The observer is read on each access rather than cached, so one set or cleared
                // between calls takes effect on the next read.
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func;
                if (observer != null)
                {
                    // A property accessor cannot be turned into a delegate by a method-group
                    // conversion, so StubRuntime.BindProperty builds a Func<int> from the
                    // interface type, the property name, true to pick the getter, and the int
                    // property type.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> Func_int = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.IClassifier), "NumberOfClasses", true, typeof(int));
                    // Enter gets only the interface type and the getter delegate because get takes
                    // no arguments. It runs before any stub delegate, so the read is reported even
                    // if the test's getter throws.
                    observer.Enter(typeof(global::Accord.MachineLearning.IClassifier), Func_int);
                }
                // Copying the field to a local means the null test and the call below use the same
                // delegate, even if another thread reassigns NumberOfClassesGet in between.
                func = this.NumberOfClassesGet;
                // With no getter assigned and nothing attached, the int comes from
                // InstanceBehavior.Result, which is given this stub and the accessor name
                // get_NumberOfClasses to identify the member.
                if (func != null)
                    return func();
                else
                    return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            // Mirrors the getter, except that the fallback is VoidResult because a setter returns
            // nothing, and the assigned value travels to both the observer and the setter
            // delegate.
            set
            {
                // Attaching here as well lets a first write, before any read, land in a holder
                // built from the behavior's value rather than going to VoidResult.
                AttachBackingFieldToNumberOfClasses();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action;
                if (observer != null)
                {
                    // The false argument selects the set accessor, so the delegate built here is
                    // an Action<int> taking the new value.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> Action_int = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.IClassifier), "NumberOfClasses", false, typeof(int));
                    // The assigned value is passed along, so an observer recording this call sees,
                    // for example, 3 for NumberOfClasses = 3.
                    observer.Enter(typeof(global::Accord.MachineLearning.IClassifier), Action_int, value);
                }
                // Read after the attach step, so a setter taken from the holder replaces
                // VoidResult from the first write onward.
                action = this.NumberOfClassesSetInt32;
                // A test-assigned NumberOfClassesSetInt32 receives the value as-is; nothing here
                // checks it, so 0 or a negative count is forwarded unchanged.
                if (action != null)
                    action(value);
                else
                    ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.MachineLearning.Fakes.StubIBinaryClassifier>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }

        #endregion

        #region Stub<int>

        /// <summary>
        /// Sets the stub of ITransform.get_NumberOfInputs()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        /// <summary>
        /// Attaches delegates to emulate ((ITransform)this).NumberOfInputs as backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs()
        {
            // Same lazy attach as for NumberOfClasses, but it keeps its own pair of delegates, so
            // attaching one of the three properties never attaches another.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            int obj;
            // Short-circuit evaluation keeps TryGetValue from being called once either
            // NumberOfInputs delegate is set, so a test's own getter or setter always wins over
            // the behavior's value.
            if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && behavior.TryGetValue((object)this, out obj))
            {
                // The holder is seeded once, for example with 4; later sets write into it and
                // leave the behavior's value alone.
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(obj);
                // Getter and setter are wired together so NumberOfInputs reads back whatever was
                // last set through ITransform, as a field would.
                NumberOfInputsGet = holder.GetGetter();
                NumberOfInputsSetInt32 = holder.GetSetter();
            }
        }
        /// <summary>
        /// Sets the stub of ITransform.set_NumberOfInputs(Int32 value)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        /// <summary>
        /// Explicit ITransform member; a test reads it through an ITransform reference, and
        /// assigning NumberOfInputsGet directly skips the attach step entirely because the null
        /// test in AttachBackingFieldToNumberOfInputs then fails.
        /// </summary>
        int global::Accord.MachineLearning.ITransform.NumberOfInputs
        {
            get
            {
                // Called on each read; once the holder is attached, NumberOfInputsGet is non-null
                // and the attach method does nothing more.
                AttachBackingFieldToNumberOfInputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func;
                if (observer != null)
                {
                    // BindProperty is needed because NumberOfInputs is a property; true picks the
                    // get accessor and typeof(int) gives the property type so a Func<int> can be
                    // bound.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> Func_int = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int));
                    // Reported before dispatch, so the observer records the read even when the
                    // behavior's Result below ends the call with an exception.
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), Func_int);
                }
                // A single read of the field into a local keeps the check and the invocation
                // consistent if the field is changed concurrently.
                func = this.NumberOfInputsGet;
                // Order of precedence is test getter, then attached holder (both land in this
                // field), then the behavior keyed by get_NumberOfInputs.
                if (func != null)
                    return func();
                else
                    return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            // Like the getter, the setter attaches first, reports the value, then writes through
            // NumberOfInputsSetInt32 or hands the call to VoidResult.
            set
            {
                // A write of, say, 10 before any read still goes into a holder seeded from the
                // behavior, because attaching happens here too.
                AttachBackingFieldToNumberOfInputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action;
                if (observer != null)
                {
                    // false makes BindProperty return the set accessor as an Action<int>, matching
                    // the signature Enter records for a write.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> Action_int = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int));
                    // The observer receives the new input count, for example 10, alongside the
                    // bound setter delegate.
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), Action_int, value);
                }
                // If a test assigned only NumberOfInputsGet, this stays null and writes fall
                // through to VoidResult, since attaching is skipped whenever either delegate is
                // set.
                action = this.NumberOfInputsSetInt32;
                if (action != null)
                    action(value);
                else
                    ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.MachineLearning.Fakes.StubIBinaryClassifier>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }

        #endregion

        #region Stub<int>

        /// <summary>
        /// Sets the stub of ITransform.get_NumberOfOutputs()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        /// <summary>
        /// Attaches delegates to emulate ((ITransform)this).NumberOfOutputs as backing field.
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
            // Third copy of the attach logic, kept per property so NumberOfOutputs gets its own
            // holder and never shares storage with NumberOfInputs.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            int obj;
            // TryGetValue is consulted only while both NumberOfOutputs delegates are unset; after
            // a test assigns NumberOfOutputsGet, later calls never consult the behavior here.
            if (NumberOfOutputsSetInt32 == null && NumberOfOutputsGet == null && behavior.TryGetValue((object)this, out obj))
            {
                // For a binary classifier the behavior might supply 1 here; the holder keeps that
                // value until ITransform.NumberOfOutputs is set.
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(obj);
                // Both delegates come from one holder, so a value stored through the setter is
                // exactly what the getter hands back.
                NumberOfOutputsGet = holder.GetGetter();
                NumberOfOutputsSetInt32 = holder.GetSetter();
            }
        }
        /// <summary>
        /// Sets the stub of ITransform.set_NumberOfOutputs(Int32 value)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        /// <summary>
        /// Explicit ITransform member whose getter and setter follow the same attach, observe and
        /// dispatch order as the other two int properties.
        /// </summary>
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs
        {
            get
            {
                // Attaching before reading NumberOfOutputsGet ensures a behavior-supplied value is
                // returned on the first read rather than only on later ones.
                AttachBackingFieldToNumberOfOutputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> func;
                if (observer != null)
                {
                    // The interface type passed is ITransform, not IBinaryClassifier, because that
                    // is where NumberOfOutputs is declared; true selects the getter.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> Func_int = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int));
                    // Enter receives the bound getter so the observer can tell which accessor ran.
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), Func_int);
                }
                // Local copy keeps the null check and call on one delegate instance.
                func = this.NumberOfOutputsGet;
                // A null getter means neither the test nor the attach step provided one; the value
                // then comes from the behavior under get_NumberOfOutputs.
                if (func != null)
                    return func();
                else
                    return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            // Write path: attach, report the value, then call NumberOfOutputsSetInt32 or fall back
            // to VoidResult under set_NumberOfOutputs.
            set
            {
                // Gives a first write the chance to create the holder, so a set of 2 followed by a
                // get returns 2 when the behavior had a value to seed from.
                AttachBackingFieldToNumberOfOutputs();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> action;
                if (observer != null)
                {
                    // Bound with false for the set accessor so the observer's delegate has the
                    // Action<int> shape of this write.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> Action_int = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int));
                    // The assigned count, for example 2, is reported along with the interface type
                    // that declares the property.
                    observer.Enter(typeof(global::Accord.MachineLearning.ITransform), Action_int, value);
                }
                // Whatever NumberOfOutputsSetInt32 holds at this point, whether the test's action
                // or the holder's setter, gets the value.
                action = this.NumberOfOutputsSetInt32;
                if (action != null)
                    action(value);
                else
                    ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.MachineLearning.Fakes.StubIBinaryClassifier>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }

        #endregion

        #region Stub<IMulticlassClassifier, IMultilabelClassifier>

        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Double[]>.ToMulticlass()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<double[]>> ToMulticlass;
        /// <summary>
        /// Non-generic conversion of the double[] binary classifier; the result is whatever the
        /// test's ToMulticlass delegate builds, or the behavior's answer when that field is null.
        /// The int[] and float[] versions read ToMulticlass02 and ToMulticlass01, so one assignment
        /// does not cover the others.
        /// </summary>
        global::Accord.MachineLearning.IMulticlassClassifier<double[]> global::Accord.MachineLearning.IBinaryClassifier<double[]>.ToMulticlass()
        {
            // Observer is fetched per call; with none attached the method goes straight to the
            // stub field.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<double[]>> func;
            if (observer != null)
            {
                // An ordinary method, so a method-group conversion to
                // Func<IMulticlassClassifier<double[]>> suffices here, unlike the BindProperty
                // call the properties need.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<double[]>> Func_IMulticlassClassifier_double___ = ((global::Accord.MachineLearning.IBinaryClassifier<double[]>)this).ToMulticlass;
                // No arguments follow the delegate because ToMulticlass takes none.
                observer.Enter(typeof(global::Accord.MachineLearning.IBinaryClassifier<double[]>), Func_IMulticlassClassifier_double___);
            }
            // The field is named plain ToMulticlass and serves only IBinaryClassifier<double[]>;
            // the generic ToMulticlass<T> reads a separate map.
            func = this.ToMulticlass;
            // When a delegate is set, its return value, including null, is passed back unchanged.
            if (func != null)
                return func();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMulticlassClassifier<double[]>>(this, "Accord.MachineLearning.IBinaryClassifier`1<System.Double[]>.ToMulticlass");
        }

        #endregion

        #region Stub<IMulticlassClassifier, IMultilabelClassifier>

        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Double[]>.ToMulticlass[T]()
        /// </summary>
        StubDelegateMap ___toMulticlassOf1s;
        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Double[]>.ToMulticlass[T]()
        /// </summary>
        public void ToMulticlassOf1<T>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<double[], T>> stub)
        {
            // Concat combines the new stub with those the map already holds rather than
            // overwriting the field, so delegates for different T, such as int and string, can sit
            // side by side and are told apart when looked up by delegate type.
            this.___toMulticlassOf1s = global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubDelegateMap.Concat(this.___toMulticlassOf1s, stub);
        }
        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Double[]>.ToMulticlass[T]()
        /// </summary>
        global::Accord.MachineLearning.IMulticlassClassifier<double[], T> global::Accord.MachineLearning.IBinaryClassifier<double[]>.ToMulticlass<T>()
        {
            // Same observer step as the non-generic overload, performed before the map lookup.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<double[], T>> stub;
            if (observer != null)
            {
                // Converting the open method to a delegate closes it over the caller's T, so the
                // observer sees the exact instantiation, for example ToMulticlass<int>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<double[], T>> Func_IMulticlassClassifier_double___T = ((global::Accord.MachineLearning.IBinaryClassifier<double[]>)this).ToMulticlass<T>;
                // The observer gets the interface type IBinaryClassifier<double[]>, and no
                // arguments because the method takes none.
                observer.Enter(typeof(global::Accord.MachineLearning.IBinaryClassifier<double[]>), Func_IMulticlassClassifier_double___T);
            }
            // Lookup is by the closed delegate type Func<IMulticlassClassifier<double[], T>>; a
            // stub registered through ToMulticlassOf1<int> answers ToMulticlass<int>() only, and
            // any other T goes to the behavior.
            if (this.___toMulticlassOf1s.TryGetValue<Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<double[], T>>>(out stub))
                return stub();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMulticlassClassifier<double[], T>>(this, "Accord.MachineLearning.IBinaryClassifier`1<System.Double[]>.ToMulticlass");
        }

        #endregion

        #region Stub<IMulticlassClassifier, IMultilabelClassifier>

        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Int32[]>.ToMulticlass()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<int[]>> ToMulticlass02;
        /// <summary>
        /// int[] counterpart of ToMulticlass; it is dispatched through ToMulticlass02, so a test
        /// targeting IBinaryClassifier&lt;int[]&gt; has to assign that field, not ToMulticlass.
        /// </summary>
        global::Accord.MachineLearning.IMulticlassClassifier<int[]> global::Accord.MachineLearning.IBinaryClassifier<int[]>.ToMulticlass()
        {
            // Observer check happens first so the call is recorded even when ToMulticlass02 is
            // null and the behavior decides the outcome.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<int[]>> func;
            if (observer != null)
            {
                // Plain method-group conversion gives the observer a
                // Func<IMulticlassClassifier<int[]>> pointing at this explicit member.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<int[]>> Func_IMulticlassClassifier_int___ = ((global::Accord.MachineLearning.IBinaryClassifier<int[]>)this).ToMulticlass;
                observer.Enter(typeof(global::Accord.MachineLearning.IBinaryClassifier<int[]>), Func_IMulticlassClassifier_int___);
            }
            // Reading ToMulticlass02 once into a local keeps the check and the call on the same
            // delegate.
            func = this.ToMulticlass02;
            // Falls back to the behavior under the
            // IBinaryClassifier`1<System.Int32[]>.ToMulticlass name when the test left the field
            // null.
            if (func != null)
                return func();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMulticlassClassifier<int[]>>(this, "Accord.MachineLearning.IBinaryClassifier`1<System.Int32[]>.ToMulticlass");
        }

        #endregion

        #region Stub<IMulticlassClassifier, IMultilabelClassifier>

        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Int32[]>.ToMulticlass[T]()
        /// </summary>
        StubDelegateMap ___toMulticlassOf102s;
        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Int32[]>.ToMulticlass[T]()
        /// </summary>
        public void ToMulticlassOf102<T>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<int[], T>> stub)
        {
            // Adds a per-T stub for the int[] generic conversion; it goes into
            // ___toMulticlassOf102s, a map separate from the double[] and float[] ones, so
            // registering for double[] inputs does not answer int[] calls.
            this.___toMulticlassOf102s = global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubDelegateMap.Concat(this.___toMulticlassOf102s, stub);
        }
        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Int32[]>.ToMulticlass[T]()
        /// </summary>
        global::Accord.MachineLearning.IMulticlassClassifier<int[], T> global::Accord.MachineLearning.IBinaryClassifier<int[]>.ToMulticlass<T>()
        {
            // Observer notification precedes the map lookup, as in the other generic overloads.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<int[], T>> stub;
            if (observer != null)
            {
                // The delegate handed to the observer is closed over the caller's T for
                // IBinaryClassifier<int[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<int[], T>> Func_IMulticlassClassifier_int___T = ((global::Accord.MachineLearning.IBinaryClassifier<int[]>)this).ToMulticlass<T>;
                // Only the interface type and delegate are reported; there are no parameters to
                // forward.
                observer.Enter(typeof(global::Accord.MachineLearning.IBinaryClassifier<int[]>), Func_IMulticlassClassifier_int___T);
            }
            // A registration for T = bool serves ToMulticlass<bool>() only; a call with any T that
            // was never registered goes to InstanceBehavior.Result.
            if (this.___toMulticlassOf102s.TryGetValue<Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<int[], T>>>(out stub))
                return stub();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMulticlassClassifier<int[], T>>(this, "Accord.MachineLearning.IBinaryClassifier`1<System.Int32[]>.ToMulticlass");
        }

        #endregion

        #region Stub<IMulticlassClassifier, IMultilabelClassifier>

        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Single[]>.ToMulticlass()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<float[]>> ToMulticlass01;
        /// <summary>
        /// float[] version of the non-generic conversion, read from ToMulticlass01; unset, the
        /// result comes from the behavior under the Single[] member name.
        /// </summary>
        global::Accord.MachineLearning.IMulticlassClassifier<float[]> global::Accord.MachineLearning.IBinaryClassifier<float[]>.ToMulticlass()
        {
            // The observer is read each call, so one attached mid-test starts seeing calls from
            // the next one.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<float[]>> func;
            if (observer != null)
            {
                // Method-group conversion over the explicit IBinaryClassifier<float[]> member,
                // used only for reporting.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<float[]>> Func_IMulticlassClassifier_float___ = ((global::Accord.MachineLearning.IBinaryClassifier<float[]>)this).ToMulticlass;
                observer.Enter(typeof(global::Accord.MachineLearning.IBinaryClassifier<float[]>), Func_IMulticlassClassifier_float___);
            }
            // ToMulticlass01 is the only field consulted; ToMulticlass and ToMulticlass02 have no
            // effect on float[] calls.
            func = this.ToMulticlass01;
            // With a delegate set, its value is returned untouched; nothing here checks it for
            // null.
            if (func != null)
                return func();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMulticlassClassifier<float[]>>(this, "Accord.MachineLearning.IBinaryClassifier`1<System.Single[]>.ToMulticlass");
        }

        #endregion

        #region Stub<IMulticlassClassifier, IMultilabelClassifier>

        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Single[]>.ToMulticlass[T]()
        /// </summary>
        StubDelegateMap ___toMulticlassOf101s;
        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Single[]>.ToMulticlass[T]()
        /// </summary>
        public void ToMulticlassOf101<T>(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<float[], T>> stub)
        {
            // Registers a per-T stub for float[] inputs in ___toMulticlassOf101s; each distinct T
            // needs its own call because lookup is by the closed delegate type.
            this.___toMulticlassOf101s = global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubDelegateMap.Concat(this.___toMulticlassOf101s, stub);
        }
        /// <summary>
        /// Sets the stub of IBinaryClassifier`1<Single[]>.ToMulticlass[T]()
        /// </summary>
        global::Accord.MachineLearning.IMulticlassClassifier<float[], T> global::Accord.MachineLearning.IBinaryClassifier<float[]>.ToMulticlass<T>()
        {
            // Same ordering as elsewhere: report to the observer, then look up the stub.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<float[], T>> stub;
            if (observer != null)
            {
                // The closed generic delegate lets the observer distinguish, say,
                // ToMulticlass<int> from ToMulticlass<string> on float[] input.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<float[], T>> Func_IMulticlassClassifier_float___T = ((global::Accord.MachineLearning.IBinaryClassifier<float[]>)this).ToMulticlass<T>;
                observer.Enter(typeof(global::Accord.MachineLearning.IBinaryClassifier<float[]>), Func_IMulticlassClassifier_float___T);
            }
            // TryGetValue succeeds only for a delegate of type Func<IMulticlassClassifier<float[],
            // T>>; otherwise the behavior is asked under the Single[] ToMulticlass name.
            if (this.___toMulticlassOf101s.TryGetValue<Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMulticlassClassifier<float[], T>>>(out stub))
                return stub();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMulticlassClassifier<float[], T>>(this, "Accord.MachineLearning.IBinaryClassifier`1<System.Single[]>.ToMulticlass");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Boolean>.Decide(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[]> DecideDoubleArrayArray06;
        /// <summary>
        /// Batch boolean decision for double[] rows through IClassifier&lt;double[], bool&gt;; the
        /// answer is whatever DecideDoubleArrayArray06 returns. If that stub is rows =&gt; new
        /// bool[rows.Length], two rows give {false, false}; nothing here checks the length against
        /// the input.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<double[], bool>.Decide(double[][] input)
        {
            // The observer is fetched once per call; a null observer simply skips reporting.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[]> func;
            if (observer != null)
            {
                // The cast picks the IClassifier<double[], bool> overload among the many Decide
                // members, so the delegate given to the observer points at this exact member.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[]> Func_double___Boolean__ = ((global::Accord.MachineLearning.IClassifier<double[], bool>)this).Decide;
                // input is forwarded as the single argument, so an observer sees the same jagged
                // array the caller passed, including null.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], bool>), Func_double___Boolean__, input);
            }
            // DecideDoubleArrayArray06 is specific to this interface; the Func<double[][], bool[]>
            // field TransformDoubleArrayArray05 used by ICovariantTransform<double[],
            // bool>.Transform has the same shape but is a separate field.
            func = this.DecideDoubleArrayArray06;
            // A set delegate gets input unchanged; empty or null batches are passed through for
            // the stub to handle.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Boolean>.Decide(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool> DecideDoubleArray06;
        /// <summary>
        /// Single-sample boolean decision on a double[] vector through IClassifier&lt;double[],
        /// bool&gt;; it returns DecideDoubleArray06's answer, so with stub x =&gt; x[0] &gt; 0.5 an
        /// input {0.7} gives true.
        /// </summary>
        bool global::Accord.MachineLearning.IClassifier<double[], bool>.Decide(double[] input)
        {
            // Reporting comes first, so observer logs keep calls in the order they were made,
            // whatever the stub does.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool> func;
            if (observer != null)
            {
                // Cast selects the one-vector Decide of IClassifier<double[], bool>, distinct from
                // the batch and result-array overloads.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool> Func_double___Boolean = ((global::Accord.MachineLearning.IClassifier<double[], bool>)this).Decide;
                // The observer sees the vector itself, so later changes the test makes to that
                // array are visible through the record too.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], bool>), Func_double___Boolean, input);
            }
            // Only DecideDoubleArray06 answers this overload; TransformDoubleArray05, though also
            // a Func<double[], bool>, serves ICovariantTransform<double[], bool>.Transform
            // instead.
            func = this.DecideDoubleArray06;
            // With the field null, the bool comes from the behavior, given this stub and the
            // IClassifier`2 Decide name.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Boolean>.Decide(Double[][] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[], bool[]> DecideDoubleArrayArrayBooleanArray;
        /// <summary>
        /// Batch decision that also receives a caller-supplied bool[] result.
        /// DecideDoubleArrayArrayBooleanArray gets both arrays and its return value is handed back;
        /// nothing in this method writes into result itself.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<double[], bool>.Decide(double[][] input, bool[] result)
        {
            // Observer is read first so the call and both arrays are recorded before any stub code
            // runs.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[], bool[]> func;
            if (observer != null)
            {
                // The cast narrows to the Decide(double[][], bool[]) member of
                // IClassifier<double[], bool>, and the Func shape with three type arguments picks
                // the overload with a result array.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[], bool[]> Func_double___Boolean___Boolean__ = ((global::Accord.MachineLearning.IClassifier<double[], bool>)this).Decide;
                // Both input and result are forwarded, so an observer can compare the result array
                // passed in with the one returned.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], bool>), Func_double___Boolean___Boolean__, input, result);
            }
            // This field is the only stub for the result-array overload; setting
            // DecideDoubleArrayArray06 does not cover it.
            func = this.DecideDoubleArrayArrayBooleanArray;
            // The stub may return result itself or a new array; either is passed back unchanged.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Boolean[]>.Decide(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][]> DecideDoubleArrayArray02;
        /// <summary>
        /// Batch decision where each sample yields a bool[] through IClassifier&lt;double[],
        /// bool[]&gt;, answered by DecideDoubleArrayArray02; three input rows would need a stub
        /// returning three inner arrays, though nothing here enforces that.
        /// </summary>
        bool[][] global::Accord.MachineLearning.IClassifier<double[], bool[]>.Decide(double[][] input)
        {
            // Observer fetched once; null skips straight to dispatch.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][]> func;
            if (observer != null)
            {
                // Method-group conversion to Func<double[][], bool[][]> picks the batch overload
                // of IClassifier<double[], bool[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][]> Func_double___Boolean___ = ((global::Accord.MachineLearning.IClassifier<double[], bool[]>)this).Decide;
                // The jagged input is reported as passed.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], bool[]>), Func_double___Boolean___, input);
            }
            // DecideDoubleArrayArray02 is distinct from TransformDoubleArrayArray01, which has the
            // same Func<double[][], bool[][]> shape but serves ICovariantTransform<double[],
            // bool[]>.
            func = this.DecideDoubleArrayArray02;
            // Fallback goes to the behavior under the
            // IClassifier`2<System.Double[],System.Boolean[]>.Decide name.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Boolean[]>.Decide(Double[][] input, Boolean[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][], bool[][]> DecideDoubleArrayArrayBooleanArrayArray;
        /// <summary>
        /// Batch bool[] decision with a caller-supplied bool[][] result; the stub
        /// DecideDoubleArrayArrayBooleanArrayArray gets both and chooses what to return.
        /// </summary>
        bool[][] global::Accord.MachineLearning.IClassifier<double[], bool[]>.Decide(double[][] input, bool[][] result)
        {
            // Report before dispatch, as in every member here.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][], bool[][]> func;
            if (observer != null)
            {
                // The delegate's three-part signature selects the result-array overload of
                // IClassifier<double[], bool[]>.Decide.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][], bool[][]> Func_double___Boolean___Boolean___ = ((global::Accord.MachineLearning.IClassifier<double[], bool[]>)this).Decide;
                // Input and result are both reported, so the observer holds the caller's result
                // array as it stood on entry.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], bool[]>), Func_double___Boolean___Boolean___, input, result);
            }
            // Only this field serves the overload; none of the other double[][] Decide fields
            // apply to it.
            func = this.DecideDoubleArrayArrayBooleanArrayArray;
            // When unset, the behavior supplies the bool[][] under the shared IClassifier`2 Decide
            // name; that name does not say which overload was called.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Boolean[]>.Decide(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[]> DecideDoubleArray02;
        /// <summary>
        /// One double[] vector mapped to a bool[] through IClassifier&lt;double[], bool[]&gt;,
        /// answered by DecideDoubleArray02; for example, stub x =&gt; new[] { x[0] &gt; 0 } on
        /// {-1.0} yields {false}.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<double[], bool[]>.Decide(double[] input)
        {
            // Observer read each call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[]> func;
            if (observer != null)
            {
                // Picks the single-vector Decide of IClassifier<double[], bool[]> for the reported
                // delegate.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[]> Func_double___Boolean___ = ((global::Accord.MachineLearning.IClassifier<double[], bool[]>)this).Decide;
                // The vector is forwarded as the lone argument.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], bool[]>), Func_double___Boolean___, input);
            }
            // DecideDoubleArray02 and TransformDoubleArray01 share the Func<double[], bool[]>
            // shape but serve different interfaces; assigning one leaves the other null.
            func = this.DecideDoubleArray02;
            // A set stub answers directly; otherwise InstanceBehavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Double>.Decide(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[]> DecideDoubleArrayArray05;
        /// <summary>
        /// Batch double-valued decision for IClassifier&lt;double[], double&gt;, from
        /// DecideDoubleArrayArray05; with stub rows =&gt; rows.Select(r =&gt; r.Sum()).ToArray(),
        /// rows {1,2} and {3} give {3, 3}.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<double[], double>.Decide(double[][] input)
        {
            // Observer obtained through the IStubObservable cast on this.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[]> func;
            if (observer != null)
            {
                // Selects the double[][] overload of IClassifier<double[], double>.Decide.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[]> Func_double___Double__ = ((global::Accord.MachineLearning.IClassifier<double[], double>)this).Decide;
                // The batch is reported before the stub sees it.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], double>), Func_double___Double__, input);
            }
            // DecideDoubleArrayArray05 is separate from TransformDoubleArrayArray04, which has the
            // same Func<double[][], double[]> shape for ICovariantTransform<double[], double>.
            func = this.DecideDoubleArrayArray05;
            // Null field means the behavior's Result produces the double[].
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Double>.Decide(Double[][] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[], double[]> DecideDoubleArrayArrayDoubleArray;
        /// <summary>
        /// Batch double decision with a caller-supplied double[] result. The stub
        /// DecideDoubleArrayArrayDoubleArray receives both arrays; this method neither allocates
        /// nor fills the result.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<double[], double>.Decide(double[][] input, double[] result)
        {
            // Reporting precedes dispatch so the result array is recorded as passed in.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[], double[]> func;
            if (observer != null)
            {
                // The three-argument Func picks the result-array overload on IClassifier<double[],
                // double>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[], double[]> Func_double___Double___Double__ = ((global::Accord.MachineLearning.IClassifier<double[], double>)this).Decide;
                // input then result, matching the parameter order of the interface method.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], double>), Func_double___Double___Double__, input, result);
            }
            // Separate from TransformDoubleArrayArrayDoubleArray, which answers
            // ITransform<double[], double>.Transform with the same parameter types.
            func = this.DecideDoubleArrayArrayDoubleArray;
            // The array the stub returns is passed back, whether or not it is the result array
            // that was passed in.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Double>.Decide(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double> DecideDoubleArray05;
        /// <summary>
        /// Single double[] vector to a double score through IClassifier&lt;double[], double&gt;,
        /// answered by DecideDoubleArray05; stub x =&gt; x.Length on {1, 2, 3} returns 3.
        /// </summary>
        double global::Accord.MachineLearning.IClassifier<double[], double>.Decide(double[] input)
        {
            // Observer read per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double> func;
            if (observer != null)
            {
                // Method group selects the one-vector overload returning double.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double> Func_double___Double = ((global::Accord.MachineLearning.IClassifier<double[], double>)this).Decide;
                // The vector is reported before any stub runs.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], double>), Func_double___Double, input);
            }
            // DecideDoubleArray05 differs from TransformDoubleArray04, the same Func<double[],
            // double> shape for ICovariantTransform<double[], double>.Transform.
            func = this.DecideDoubleArray05;
            // Without a stub, the behavior returns the double for this Decide name.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Double[]>.Decide(Double[][] input, Double[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][], double[][]> DecideDoubleArrayArrayDoubleArrayArray;
        /// <summary>
        /// Batch double[]-per-sample decision with a caller-supplied double[][] result for
        /// IClassifier&lt;double[], double[]&gt;, from DecideDoubleArrayArrayDoubleArrayArray.
        /// </summary>
        double[][] global::Accord.MachineLearning.IClassifier<double[], double[]>.Decide(double[][] input, double[][] result)
        {
            // Observer first, as in all members here.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][], double[][]> func;
            if (observer != null)
            {
                // The Func with three jagged-array types picks the result overload of
                // IClassifier<double[], double[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][], double[][]> Func_double___Double___Double___ = ((global::Accord.MachineLearning.IClassifier<double[], double[]>)this).Decide;
                // input and result both reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], double[]>), Func_double___Double___Double___, input, result);
            }
            // Distinct from TransformDoubleArrayArrayDoubleArrayArray, which serves
            // ITransform<double[], double[]> with the same signature.
            func = this.DecideDoubleArrayArrayDoubleArrayArray;
            // Returned array is whatever the stub gives back.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Double[]>.Decide(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[]> DecideDoubleArray03;
        /// <summary>
        /// Single double[] vector to double[] through IClassifier&lt;double[], double[]&gt;, from
        /// DecideDoubleArray03; stub x =&gt; x.Reverse().ToArray() on {1, 2} returns {2, 1}.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<double[], double[]>.Decide(double[] input)
        {
            // Observer read through the IStubObservable cast.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[]> func;
            if (observer != null)
            {
                // Picks the one-vector overload of IClassifier<double[], double[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[]> Func_double___Double___ = ((global::Accord.MachineLearning.IClassifier<double[], double[]>)this).Decide;
                // The vector is forwarded to the observer.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], double[]>), Func_double___Double___, input);
            }
            // Shares its Func<double[], double[]> shape with TransformDoubleArray02 but answers
            // only this interface.
            func = this.DecideDoubleArray03;
            // Falls to the behavior under IClassifier`2<System.Double[],System.Double[]>.Decide
            // when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Double[]>.Decide(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][]> DecideDoubleArrayArray03;
        /// <summary>
        /// Batch form of the IClassifier&lt;double[], double[]&gt; decision, answered by
        /// DecideDoubleArrayArray03; the inner arrays returned need not match the input rows in
        /// count or length.
        /// </summary>
        double[][] global::Accord.MachineLearning.IClassifier<double[], double[]>.Decide(double[][] input)
        {
            // Observer obtained per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][]> func;
            if (observer != null)
            {
                // Method group picks the double[][] overload returning double[][].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][]> Func_double___Double___ = ((global::Accord.MachineLearning.IClassifier<double[], double[]>)this).Decide;
                // The batch is reported unchanged.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], double[]>), Func_double___Double___, input);
            }
            // Independent of TransformDoubleArrayArray02, which has the same signature for
            // ICovariantTransform<double[], double[]>.
            func = this.DecideDoubleArrayArray03;
            // Unset field sends the call to the behavior.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Int32>.Decide(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> DecideDoubleArrayArray04;
        /// <summary>
        /// Batch integer labels for double[] rows through IClassifier&lt;double[], int&gt;, from
        /// DecideDoubleArrayArray04. IMulticlassClassifier&lt;double[]&gt;.Decide(double[][]) has
        /// the same parameter and return types but reads DecideDoubleArrayArray, so a test must set
        /// the field for the interface it casts to.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<double[], int>.Decide(double[][] input)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> func;
            if (observer != null)
            {
                // The cast to IClassifier<double[], int> separates this member from the
                // same-shaped multiclass Decide.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> Func_double___Int32__ = ((global::Accord.MachineLearning.IClassifier<double[], int>)this).Decide;
                // Input forwarded to the observer with this interface type, so the two same-shaped
                // members are recorded apart.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], int>), Func_double___Int32__, input);
            }
            // Only DecideDoubleArrayArray04 is read; DecideDoubleArrayArray and
            // TransformDoubleArrayArray03 are ignored here.
            func = this.DecideDoubleArrayArray04;
            // When set, its labels, for example {0, 1} for two rows, are returned as-is.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Int32>.Decide(Double[][] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[], int[]> DecideDoubleArrayArrayInt32Array;
        /// <summary>
        /// Batch labels with a caller-supplied int[] result for IClassifier&lt;double[], int&gt;;
        /// DecideDoubleArrayArrayInt32Array receives both arrays and its return value is passed
        /// back.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<double[], int>.Decide(double[][] input, int[] result)
        {
            // Observer read before anything else.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[], int[]> func;
            if (observer != null)
            {
                // The three-part Func picks the result-array overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[], int[]> Func_double___Int32___Int32__ = ((global::Accord.MachineLearning.IClassifier<double[], int>)this).Decide;
                // input and result both recorded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], int>), Func_double___Int32___Int32__, input, result);
            }
            // TransformDoubleArrayArrayInt32Array has the same types but serves
            // ITransform<double[], int>.Transform.
            func = this.DecideDoubleArrayArrayInt32Array;
            // With the field null, the behavior produces the int[].
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Int32>.Decide(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> DecideDoubleArray04;
        /// <summary>
        /// Single double[] vector to an int label through IClassifier&lt;double[], int&gt;, from
        /// DecideDoubleArray04. IMulticlassClassifier&lt;double[]&gt;.Decide(double[]) reads
        /// DecideDoubleArray and ICovariantTransform&lt;double[], int&gt;.Transform(double[]) reads
        /// TransformDoubleArray03, all with the same Func&lt;double[], int&gt; shape.
        /// </summary>
        int global::Accord.MachineLearning.IClassifier<double[], int>.Decide(double[] input)
        {
            // Observer fetched per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> func;
            if (observer != null)
            {
                // Cast selects this interface's overload among three same-shaped members.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> Func_double___Int32 = ((global::Accord.MachineLearning.IClassifier<double[], int>)this).Decide;
                // The vector is reported with IClassifier<double[], int> as the interface type.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], int>), Func_double___Int32, input);
            }
            // Stub x => x[0] > 0 ? 1 : 0 on {2.5} would return 1.
            func = this.DecideDoubleArray04;
            // Unset, the label comes from the behavior under
            // IClassifier`2<System.Double[],System.Int32>.Decide.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Int32[]>.Decide(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[]> DecideDoubleArray01;
        /// <summary>
        /// Single double[] vector to an int[] through IClassifier&lt;double[], int[]&gt;, from
        /// DecideDoubleArray01; TransformDoubleArray has the same shape for
        /// ICovariantTransform&lt;double[], int[]&gt;.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<double[], int[]>.Decide(double[] input)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[]> func;
            if (observer != null)
            {
                // Method group picks the one-vector overload of IClassifier<double[], int[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[]> Func_double___Int32___ = ((global::Accord.MachineLearning.IClassifier<double[], int[]>)this).Decide;
                // The vector is reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], int[]>), Func_double___Int32___, input);
            }
            // Only DecideDoubleArray01 answers; nothing here relates its array length to the input
            // length.
            func = this.DecideDoubleArray01;
            // Unset, the behavior returns the int[].
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Int32[]>.Decide(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][]> DecideDoubleArrayArray01;
        /// <summary>
        /// Batch int[]-per-sample decision for IClassifier&lt;double[], int[]&gt;, from
        /// DecideDoubleArrayArray01; TransformDoubleArrayArray has the same Func&lt;double[][],
        /// int[][]&gt; shape for the covariant transform.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<double[], int[]>.Decide(double[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][]> func;
            if (observer != null)
            {
                // Cast picks the batch overload returning int[][].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][]> Func_double___Int32______ = ((global::Accord.MachineLearning.IClassifier<double[], int[]>)this).Decide;
                // Input batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], int[]>), Func_double___Int32______, input);
            }
            // Separate field from the same-shaped transform stub; setting one does not set the
            // other.
            func = this.DecideDoubleArrayArray01;
            // Returns the stub's jagged array or, with none set, the behavior's.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Double[],Int32[]>.Decide(Double[][] input, Int32[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][], int[][]> DecideDoubleArrayArrayInt32ArrayArray;
        /// <summary>
        /// Batch int[] decisions with a caller-supplied int[][] result for IClassifier&lt;double[],
        /// int[]&gt;, handled by DecideDoubleArrayArrayInt32ArrayArray.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<double[], int[]>.Decide(double[][] input, int[][] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][], int[][]> func;
            if (observer != null)
            {
                // Func with three jagged types selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][], int[][]> Func_double___Int32______Int32______ = ((global::Accord.MachineLearning.IClassifier<double[], int[]>)this).Decide;
                // input and result forwarded in parameter order.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<double[], int[]>), Func_double___Int32______Int32______, input, result);
            }
            // Distinct from TransformDoubleArrayArrayInt32ArrayArray on ITransform<double[],
            // int[]>.
            func = this.DecideDoubleArrayArrayInt32ArrayArray;
            // Whatever the stub returns goes back; result is not filled here.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Double[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Boolean>.Decide(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[]> DecideInt32ArrayArray06;
        /// <summary>
        /// int[] counterpart of the batch boolean decision: IClassifier&lt;int[],
        /// bool&gt;.Decide(int[][]) reads DecideInt32ArrayArray06, so double[] stubs do not answer
        /// calls with int[] input.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<int[], bool>.Decide(int[][] input)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[]> func;
            if (observer != null)
            {
                // Cast selects the int[] input variant of the boolean classifier.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[]> Func_Int32___Boolean__ = ((global::Accord.MachineLearning.IClassifier<int[], bool>)this).Decide;
                // The int[][] batch is forwarded as passed.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], bool>), Func_Int32___Boolean__, input);
            }
            // TransformInt32ArrayArray05 has the same Func<int[][], bool[]> shape but serves
            // ICovariantTransform<int[], bool>.
            func = this.DecideInt32ArrayArray06;
            // Unset, the behavior decides under the Int32[],Boolean Decide name.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Boolean>.Decide(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool> DecideInt32Array06;
        /// <summary>
        /// Single int[] vector to bool through IClassifier&lt;int[], bool&gt;, from
        /// DecideInt32Array06; stub x =&gt; x.Sum() &gt; 10 on {4, 7} returns true.
        /// </summary>
        bool global::Accord.MachineLearning.IClassifier<int[], bool>.Decide(int[] input)
        {
            // Observer fetched per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool> func;
            if (observer != null)
            {
                // Method group picks the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool> Func_Int32___Boolean = ((global::Accord.MachineLearning.IClassifier<int[], bool>)this).Decide;
                // The int[] vector is reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], bool>), Func_Int32___Boolean, input);
            }
            // TransformInt32Array05 is the same-shaped field for ICovariantTransform<int[],
            // bool>.Transform(int[]).
            func = this.DecideInt32Array06;
            // Null field means the behavior returns the bool.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Boolean>.Decide(Int32[][] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[], bool[]> DecideInt32ArrayArrayBooleanArray;
        /// <summary>
        /// Batch boolean decision on int[] rows with a caller-supplied bool[] result;
        /// DecideInt32ArrayArrayBooleanArray receives both and decides the return.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<int[], bool>.Decide(int[][] input, bool[] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[], bool[]> func;
            if (observer != null)
            {
                // Three-part Func selects the result-array overload of IClassifier<int[], bool>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[], bool[]> Func_Int32___Boolean___Boolean__ = ((global::Accord.MachineLearning.IClassifier<int[], bool>)this).Decide;
                // Both arrays reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], bool>), Func_Int32___Boolean___Boolean__, input, result);
            }
            // Same types as TransformInt32ArrayArrayBooleanArray, which belongs to
            // ITransform<int[], bool>.
            func = this.DecideInt32ArrayArrayBooleanArray;
            // The stub's returned array is passed back unchanged.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Boolean[]>.Decide(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][]> DecideInt32ArrayArray02;
        /// <summary>
        /// Batch bool[]-per-sample decision on int[] rows through IClassifier&lt;int[], bool[]&gt;,
        /// from DecideInt32ArrayArray02.
        /// </summary>
        bool[][] global::Accord.MachineLearning.IClassifier<int[], bool[]>.Decide(int[][] input)
        {
            // Observer obtained per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][]> func;
            if (observer != null)
            {
                // Cast picks the batch overload of IClassifier<int[], bool[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][]> Func_Int32___Boolean___ = ((global::Accord.MachineLearning.IClassifier<int[], bool[]>)this).Decide;
                // Input forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], bool[]>), Func_Int32___Boolean___, input);
            }
            // TransformInt32ArrayArray01 shares the shape for ICovariantTransform<int[], bool[]>.
            func = this.DecideInt32ArrayArray02;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Boolean[]>.Decide(Int32[][] input, Boolean[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][], bool[][]> DecideInt32ArrayArrayBooleanArrayArray;
        /// <summary>
        /// Batch bool[] decisions on int[] rows with a bool[][] result, handled by
        /// DecideInt32ArrayArrayBooleanArrayArray.
        /// </summary>
        bool[][] global::Accord.MachineLearning.IClassifier<int[], bool[]>.Decide(int[][] input, bool[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][], bool[][]> func;
            if (observer != null)
            {
                // Func over three jagged types selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][], bool[][]> Func_Int32___Boolean___Boolean___ = ((global::Accord.MachineLearning.IClassifier<int[], bool[]>)this).Decide;
                // input and result reported together.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], bool[]>), Func_Int32___Boolean___Boolean___, input, result);
            }
            // Separate from TransformInt32ArrayArrayBooleanArrayArray on ITransform<int[],
            // bool[]>.
            func = this.DecideInt32ArrayArrayBooleanArrayArray;
            // Result of the stub returned as-is.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Boolean[]>.Decide(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[]> DecideInt32Array02;
        /// <summary>
        /// Single int[] vector to bool[] through IClassifier&lt;int[], bool[]&gt;, from
        /// DecideInt32Array02; stub x =&gt; x.Select(v =&gt; v &gt; 0).ToArray() on {-1, 3} gives
        /// {false, true}.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<int[], bool[]>.Decide(int[] input)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[]> func;
            if (observer != null)
            {
                // Picks the single-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[]> Func_Int32___Boolean___ = ((global::Accord.MachineLearning.IClassifier<int[], bool[]>)this).Decide;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], bool[]>), Func_Int32___Boolean___, input);
            }
            // TransformInt32Array01 is the same-shaped field for the covariant transform.
            func = this.DecideInt32Array02;
            // Unset, the behavior returns the bool[].
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Double>.Decide(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[]> DecideInt32ArrayArray05;
        /// <summary>
        /// Batch double scores on int[] rows through IClassifier&lt;int[], double&gt;, from
        /// DecideInt32ArrayArray05.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<int[], double>.Decide(int[][] input)
        {
            // Observer read per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[]> func;
            if (observer != null)
            {
                // Cast picks the double[]-returning batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[]> Func_Int32___Double__ = ((global::Accord.MachineLearning.IClassifier<int[], double>)this).Decide;
                // The batch is reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], double>), Func_Int32___Double__, input);
            }
            // TransformInt32ArrayArray04 has the same shape for ICovariantTransform<int[],
            // double>.
            func = this.DecideInt32ArrayArray05;
            // Null field defers to the behavior.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Double>.Decide(Int32[][] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[], double[]> DecideInt32ArrayArrayDoubleArray;
        /// <summary>
        /// Batch double scores on int[] rows with a double[] result, handled by
        /// DecideInt32ArrayArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<int[], double>.Decide(int[][] input, double[] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[], double[]> func;
            if (observer != null)
            {
                // Three-part Func picks the result overload of IClassifier<int[], double>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[], double[]> Func_Int32___Double___Double__ = ((global::Accord.MachineLearning.IClassifier<int[], double>)this).Decide;
                // Both arrays reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], double>), Func_Int32___Double___Double__, input, result);
            }
            // Separate from TransformInt32ArrayArrayDoubleArray on ITransform<int[], double>.
            func = this.DecideInt32ArrayArrayDoubleArray;
            // Returns the stub's array unchanged.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Double>.Decide(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double> DecideInt32Array05;
        /// <summary>
        /// Single int[] vector to a double through IClassifier&lt;int[], double&gt;, from
        /// DecideInt32Array05; stub x =&gt; x.Average() on {2, 4} returns 3.0.
        /// </summary>
        double global::Accord.MachineLearning.IClassifier<int[], double>.Decide(int[] input)
        {
            // Observer read per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double> func;
            if (observer != null)
            {
                // Selects the one-vector overload returning double.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double> Func_Int32___Double = ((global::Accord.MachineLearning.IClassifier<int[], double>)this).Decide;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], double>), Func_Int32___Double, input);
            }
            // TransformInt32Array04 is the covariant-transform field of the same shape.
            func = this.DecideInt32Array05;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Double[]>.Decide(Int32[][] input, Double[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][], double[][]> DecideInt32ArrayArrayDoubleArrayArray;
        /// <summary>
        /// Batch double[] outputs on int[] rows with a double[][] result for IClassifier&lt;int[],
        /// double[]&gt;, handled by DecideInt32ArrayArrayDoubleArrayArray.
        /// </summary>
        double[][] global::Accord.MachineLearning.IClassifier<int[], double[]>.Decide(int[][] input, double[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][], double[][]> func;
            if (observer != null)
            {
                // Func with three type arguments picks the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][], double[][]> Func_Int32___Double___Double___ = ((global::Accord.MachineLearning.IClassifier<int[], double[]>)this).Decide;
                // Input and result both forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], double[]>), Func_Int32___Double___Double___, input, result);
            }
            // Not shared with TransformInt32ArrayArrayDoubleArrayArray on ITransform<int[],
            // double[]>.
            func = this.DecideInt32ArrayArrayDoubleArrayArray;
            // Stub result returned as-is.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Double[]>.Decide(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[]> DecideInt32Array03;
        /// <summary>
        /// Single int[] vector to double[] through IClassifier&lt;int[], double[]&gt;, from
        /// DecideInt32Array03; stub x =&gt; x.Select(v =&gt; v / 2.0).ToArray() on {3} gives {1.5}.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<int[], double[]>.Decide(int[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[]> func;
            if (observer != null)
            {
                // Cast picks the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[]> Func_Int32___Double___ = ((global::Accord.MachineLearning.IClassifier<int[], double[]>)this).Decide;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], double[]>), Func_Int32___Double___, input);
            }
            // TransformInt32Array02 is the same-shaped field for the covariant transform.
            func = this.DecideInt32Array03;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Double[]>.Decide(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][]> DecideInt32ArrayArray03;
        /// <summary>
        /// Batch double[] outputs on int[] rows through IClassifier&lt;int[], double[]&gt;, from
        /// DecideInt32ArrayArray03.
        /// </summary>
        double[][] global::Accord.MachineLearning.IClassifier<int[], double[]>.Decide(int[][] input)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][]> func;
            if (observer != null)
            {
                // Selects the batch overload returning double[][].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][]> Func_Int32___Double___ = ((global::Accord.MachineLearning.IClassifier<int[], double[]>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], double[]>), Func_Int32___Double___, input);
            }
            // TransformInt32ArrayArray02 shares the shape but serves the covariant transform.
            func = this.DecideInt32ArrayArray03;
            // Null field means the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Int32>.Decide(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> DecideInt32ArrayArray04;
        /// <summary>
        /// Batch int labels on int[] rows through IClassifier&lt;int[], int&gt;, from
        /// DecideInt32ArrayArray04; IMulticlassClassifier&lt;int[]&gt;.Decide(int[][]) has the same
        /// signature but reads DecideInt32ArrayArray.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<int[], int>.Decide(int[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> func;
            if (observer != null)
            {
                // The cast keeps this member apart from the same-shaped multiclass Decide.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> Func_Int32___Int32__ = ((global::Accord.MachineLearning.IClassifier<int[], int>)this).Decide;
                // Reported with IClassifier<int[], int> as the interface type.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], int>), Func_Int32___Int32__, input);
            }
            // Only DecideInt32ArrayArray04 is read, not DecideInt32ArrayArray or
            // TransformInt32ArrayArray03.
            func = this.DecideInt32ArrayArray04;
            // Falls back to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Int32>.Decide(Int32[][] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[], int[]> DecideInt32ArrayArrayInt32Array;
        /// <summary>
        /// Batch int labels on int[] rows with an int[] result, handled by
        /// DecideInt32ArrayArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<int[], int>.Decide(int[][] input, int[] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[], int[]> func;
            if (observer != null)
            {
                // Three-part Func selects the result overload of IClassifier<int[], int>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[], int[]> Func_Int32___Int32___Int32__ = ((global::Accord.MachineLearning.IClassifier<int[], int>)this).Decide;
                // Input and result both reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], int>), Func_Int32___Int32___Int32__, input, result);
            }
            // Separate from TransformInt32ArrayArrayInt32Array on ITransform<int[], int>.
            func = this.DecideInt32ArrayArrayInt32Array;
            // Stub's returned array passed back unchanged.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Int32>.Decide(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> DecideInt32Array04;
        /// <summary>
        /// Single int[] vector to an int label through IClassifier&lt;int[], int&gt;, from
        /// DecideInt32Array04; IMulticlassClassifier&lt;int[]&gt;.Decide(int[]) reads
        /// DecideInt32Array and ICovariantTransform&lt;int[], int&gt;.Transform reads
        /// TransformInt32Array03.
        /// </summary>
        int global::Accord.MachineLearning.IClassifier<int[], int>.Decide(int[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> func;
            if (observer != null)
            {
                // Cast picks this interface among three same-shaped members.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> Func_Int32___Int32 = ((global::Accord.MachineLearning.IClassifier<int[], int>)this).Decide;
                // Vector reported with this interface type.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], int>), Func_Int32___Int32, input);
            }
            // Stub x => x.Length % 2 on {5, 6, 7} returns 1.
            func = this.DecideInt32Array04;
            // Unset, the behavior supplies the label.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Int32[]>.Decide(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[]> DecideInt32Array01;
        /// <summary>
        /// Single int[] vector to int[] through IClassifier&lt;int[], int[]&gt;, from
        /// DecideInt32Array01; TransformInt32Array has the same shape for
        /// ICovariantTransform&lt;int[], int[]&gt;.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<int[], int[]>.Decide(int[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[]> func;
            if (observer != null)
            {
                // Picks the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[]> Func_Int32___Int32___ = ((global::Accord.MachineLearning.IClassifier<int[], int[]>)this).Decide;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], int[]>), Func_Int32___Int32___, input);
            }
            // A stub x => x returns the caller's own array, so later changes the caller makes to
            // it show up in the result too.
            func = this.DecideInt32Array01;
            // Behavior answers when the field is null.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Int32[]>.Decide(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][]> DecideInt32ArrayArray01;
        /// <summary>
        /// Batch int[] outputs on int[] rows through IClassifier&lt;int[], int[]&gt;, from
        /// DecideInt32ArrayArray01.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<int[], int[]>.Decide(int[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][]> func;
            if (observer != null)
            {
                // Selects the batch overload returning int[][].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][]> Func_Int32______Int32______ = ((global::Accord.MachineLearning.IClassifier<int[], int[]>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], int[]>), Func_Int32______Int32______, input);
            }
            // TransformInt32ArrayArray has the same Func<int[][], int[][]> shape for the covariant
            // transform.
            func = this.DecideInt32ArrayArray01;
            // Unset, the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of IClassifier`2<Int32[],Int32[]>.Decide(Int32[][] input, Int32[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][], int[][]> DecideInt32ArrayArrayInt32ArrayArray;
        /// <summary>
        /// Batch int[] outputs on int[] rows with an int[][] result, handled by
        /// DecideInt32ArrayArrayInt32ArrayArray.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<int[], int[]>.Decide(int[][] input, int[][] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][], int[][]> func;
            if (observer != null)
            {
                // Func over three jagged int types picks the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][], int[][]> Func_Int32______Int32______Int32______ = ((global::Accord.MachineLearning.IClassifier<int[], int[]>)this).Decide;
                // input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<int[], int[]>), Func_Int32______Int32______Int32______, input, result);
            }
            // Distinct from TransformInt32ArrayArrayInt32ArrayArray on ITransform<int[], int[]>.
            func = this.DecideInt32ArrayArrayInt32ArrayArray;
            // Returns whatever the stub produces.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Int32[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Boolean>.Decide(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool> DecideSingleArray06;
        /// <summary>
        /// float[] counterpart of the boolean decision: IClassifier&lt;float[],
        /// bool&gt;.Decide(float[]) reads DecideSingleArray06, so stubs for double[] or int[]
        /// inputs do not apply.
        /// </summary>
        bool global::Accord.MachineLearning.IClassifier<float[], bool>.Decide(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool> func;
            if (observer != null)
            {
                // Cast selects the float[] boolean classifier's single-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool> Func_Single___Boolean = ((global::Accord.MachineLearning.IClassifier<float[], bool>)this).Decide;
                // The float[] vector is forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], bool>), Func_Single___Boolean, input);
            }
            // TransformSingleArray05 has the same Func<float[], bool> shape for
            // ICovariantTransform<float[], bool>.
            func = this.DecideSingleArray06;
            // Stub x => x[0] > 0f on {0.25f} returns true; with no stub, the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Boolean>.Decide(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[]> DecideSingleArrayArray06;
        /// <summary>
        /// Batch boolean decision on float[] rows through IClassifier&lt;float[], bool&gt;, from
        /// DecideSingleArrayArray06.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<float[], bool>.Decide(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[]> func;
            if (observer != null)
            {
                // Picks the float[][] batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[]> Func_Single___Boolean__ = ((global::Accord.MachineLearning.IClassifier<float[], bool>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], bool>), Func_Single___Boolean__, input);
            }
            // TransformSingleArrayArray05 shares the shape for the covariant transform.
            func = this.DecideSingleArrayArray06;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Boolean>.Decide(Single[][] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[], bool[]> DecideSingleArrayArrayBooleanArray;
        /// <summary>
        /// Batch boolean decision on float[] rows with a bool[] result, handled by
        /// DecideSingleArrayArrayBooleanArray.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<float[], bool>.Decide(float[][] input, bool[] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[], bool[]> func;
            if (observer != null)
            {
                // Three-part Func selects the result overload of IClassifier<float[], bool>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[], bool[]> Func_Single___Boolean___Boolean__ = ((global::Accord.MachineLearning.IClassifier<float[], bool>)this).Decide;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], bool>), Func_Single___Boolean___Boolean__, input, result);
            }
            // Separate from TransformSingleArrayArrayBooleanArray on ITransform<float[], bool>.
            func = this.DecideSingleArrayArrayBooleanArray;
            // Stub's return value passed back.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Boolean[]>.Decide(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[]> DecideSingleArray02;
        /// <summary>
        /// Single float[] vector to bool[] through IClassifier&lt;float[], bool[]&gt;, from
        /// DecideSingleArray02.
        /// </summary>
        bool[] global::Accord.MachineLearning.IClassifier<float[], bool[]>.Decide(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[]> func;
            if (observer != null)
            {
                // Selects the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[]> Func_Single___Boolean___ = ((global::Accord.MachineLearning.IClassifier<float[], bool[]>)this).Decide;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], bool[]>), Func_Single___Boolean___, input);
            }
            // TransformSingleArray01 has the same shape for ICovariantTransform<float[], bool[]>.
            func = this.DecideSingleArray02;
            // Unset, the behavior returns the bool[].
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Boolean[]>.Decide(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][]> DecideSingleArrayArray02;
        /// <summary>
        /// Batch bool[] outputs on float[] rows through IClassifier&lt;float[], bool[]&gt;, from
        /// DecideSingleArrayArray02.
        /// </summary>
        bool[][] global::Accord.MachineLearning.IClassifier<float[], bool[]>.Decide(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][]> func;
            if (observer != null)
            {
                // Picks the batch overload returning bool[][].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][]> Func_Single___Boolean___ = ((global::Accord.MachineLearning.IClassifier<float[], bool[]>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], bool[]>), Func_Single___Boolean___, input);
            }
            // TransformSingleArrayArray01 shares this signature for the covariant transform.
            func = this.DecideSingleArrayArray02;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Boolean[]>.Decide(Single[][] input, Boolean[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][], bool[][]> DecideSingleArrayArrayBooleanArrayArray;
        /// <summary>
        /// Batch bool[] outputs on float[] rows with a bool[][] result, handled by
        /// DecideSingleArrayArrayBooleanArrayArray.
        /// </summary>
        bool[][] global::Accord.MachineLearning.IClassifier<float[], bool[]>.Decide(float[][] input, bool[][] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][], bool[][]> func;
            if (observer != null)
            {
                // Func with three jagged types selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][], bool[][]> Func_Single___Boolean___Boolean___ = ((global::Accord.MachineLearning.IClassifier<float[], bool[]>)this).Decide;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], bool[]>), Func_Single___Boolean___Boolean___, input, result);
            }
            // Distinct from TransformSingleArrayArrayBooleanArrayArray on ITransform<float[],
            // bool[]>.
            func = this.DecideSingleArrayArrayBooleanArrayArray;
            // Whatever the stub returns goes back.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Double>.Decide(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double> DecideSingleArray05;
        /// <summary>
        /// Single float[] vector to a double through IClassifier&lt;float[], double&gt;, from
        /// DecideSingleArray05; stub x =&gt; x.Sum() on {0.5f, 1.5f} returns 2.0.
        /// </summary>
        double global::Accord.MachineLearning.IClassifier<float[], double>.Decide(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double> func;
            if (observer != null)
            {
                // Picks the one-vector overload returning double.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double> Func_Single___Double = ((global::Accord.MachineLearning.IClassifier<float[], double>)this).Decide;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], double>), Func_Single___Double, input);
            }
            // TransformSingleArray04 has the same Func<float[], double> shape for the covariant
            // transform.
            func = this.DecideSingleArray05;
            // Behavior decides when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Double>.Decide(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[]> DecideSingleArrayArray05;
        /// <summary>
        /// Batch double scores on float[] rows through IClassifier&lt;float[], double&gt;, from
        /// DecideSingleArrayArray05.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<float[], double>.Decide(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[]> func;
            if (observer != null)
            {
                // Selects the batch overload returning double[].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[]> Func_Single___Double__ = ((global::Accord.MachineLearning.IClassifier<float[], double>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], double>), Func_Single___Double__, input);
            }
            // TransformSingleArrayArray04 shares this shape for ICovariantTransform<float[],
            // double>.
            func = this.DecideSingleArrayArray05;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Double>.Decide(Single[][] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[], double[]> DecideSingleArrayArrayDoubleArray;
        /// <summary>
        /// Batch double scores on float[] rows with a double[] result, handled by
        /// DecideSingleArrayArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<float[], double>.Decide(float[][] input, double[] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[], double[]> func;
            if (observer != null)
            {
                // Three-part Func picks the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[], double[]> Func_Single___Double___Double__ = ((global::Accord.MachineLearning.IClassifier<float[], double>)this).Decide;
                // Both arrays reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], double>), Func_Single___Double___Double__, input, result);
            }
            // Separate from TransformSingleArrayArrayDoubleArray on ITransform<float[], double>.
            func = this.DecideSingleArrayArrayDoubleArray;
            // Stub's array returned unchanged.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Double[]>.Decide(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[]> DecideSingleArray03;
        /// <summary>
        /// Single float[] vector to double[] through IClassifier&lt;float[], double[]&gt;, from
        /// DecideSingleArray03; note that the input is float but the output is double.
        /// </summary>
        double[] global::Accord.MachineLearning.IClassifier<float[], double[]>.Decide(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[]> func;
            if (observer != null)
            {
                // Selects the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[]> Func_Single___Double___ = ((global::Accord.MachineLearning.IClassifier<float[], double[]>)this).Decide;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], double[]>), Func_Single___Double___, input);
            }
            // TransformSingleArray02 is the same-shaped field for the covariant transform.
            func = this.DecideSingleArray03;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Double[]>.Decide(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][]> DecideSingleArrayArray03;
        /// <summary>
        /// Batch double[] outputs on float[] rows through IClassifier&lt;float[], double[]&gt;,
        /// from DecideSingleArrayArray03.
        /// </summary>
        double[][] global::Accord.MachineLearning.IClassifier<float[], double[]>.Decide(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][]> func;
            if (observer != null)
            {
                // Picks the batch overload returning double[][].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][]> Func_Single___Double___ = ((global::Accord.MachineLearning.IClassifier<float[], double[]>)this).Decide;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], double[]>), Func_Single___Double___, input);
            }
            // TransformSingleArrayArray02 shares this signature for ICovariantTransform<float[],
            // double[]>.
            func = this.DecideSingleArrayArray03;
            // Unset, the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Double[]>.Decide(Single[][] input, Double[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][], double[][]> DecideSingleArrayArrayDoubleArrayArray;
        /// <summary>
        /// Batch double[] outputs on float[] rows with a double[][] result, handled by
        /// DecideSingleArrayArrayDoubleArrayArray.
        /// </summary>
        double[][] global::Accord.MachineLearning.IClassifier<float[], double[]>.Decide(float[][] input, double[][] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][], double[][]> func;
            if (observer != null)
            {
                // Func with three jagged types selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][], double[][]> Func_Single___Double___Double___ = ((global::Accord.MachineLearning.IClassifier<float[], double[]>)this).Decide;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], double[]>), Func_Single___Double___Double___, input, result);
            }
            // Distinct from TransformSingleArrayArrayDoubleArrayArray on ITransform<float[],
            // double[]>.
            func = this.DecideSingleArrayArrayDoubleArrayArray;
            // Returns the stub's value as-is.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Int32>.Decide(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> DecideSingleArray04;
        /// <summary>
        /// Single float[] vector to an int label through IClassifier&lt;float[], int&gt;, from
        /// DecideSingleArray04; IMulticlassClassifier&lt;float[]&gt;.Decide(float[]) reads
        /// DecideSingleArray and the covariant transform reads TransformSingleArray03, all with the
        /// same Func&lt;float[], int&gt; shape.
        /// </summary>
        int global::Accord.MachineLearning.IClassifier<float[], int>.Decide(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> func;
            if (observer != null)
            {
                // Cast picks this interface among the same-shaped members.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> Func_Single___Int32 = ((global::Accord.MachineLearning.IClassifier<float[], int>)this).Decide;
                // Vector reported with IClassifier<float[], int> as the interface type.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], int>), Func_Single___Int32, input);
            }
            // Stub x => (int)x[0] on {2.9f} returns 2, since the cast truncates.
            func = this.DecideSingleArray04;
            // Behavior supplies the label when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Int32>.Decide(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> DecideSingleArrayArray04;
        /// <summary>
        /// Batch int labels on float[] rows through IClassifier&lt;float[], int&gt;, from
        /// DecideSingleArrayArray04; IMulticlassClassifier&lt;float[]&gt;.Decide(float[][]) has the
        /// same signature but reads DecideSingleArrayArray.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<float[], int>.Decide(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> func;
            if (observer != null)
            {
                // The cast keeps this member apart from the same-shaped multiclass Decide.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> Func_Single___Int32__ = ((global::Accord.MachineLearning.IClassifier<float[], int>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], int>), Func_Single___Int32__, input);
            }
            // Only DecideSingleArrayArray04 is read here.
            func = this.DecideSingleArrayArray04;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Int32>.Decide(Single[][] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[], int[]> DecideSingleArrayArrayInt32Array;
        /// <summary>
        /// Batch int labels on float[] rows with an int[] result, handled by
        /// DecideSingleArrayArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<float[], int>.Decide(float[][] input, int[] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[], int[]> func;
            if (observer != null)
            {
                // Three-part Func selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[], int[]> Func_Single___Int32___Int32__ = ((global::Accord.MachineLearning.IClassifier<float[], int>)this).Decide;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], int>), Func_Single___Int32___Int32__, input, result);
            }
            // Separate from TransformSingleArrayArrayInt32Array on ITransform<float[], int>.
            func = this.DecideSingleArrayArrayInt32Array;
            // Stub's array passed back.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Int32[]>.Decide(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[]> DecideSingleArray01;
        /// <summary>
        /// Single float[] vector to int[] through IClassifier&lt;float[], int[]&gt;, from
        /// DecideSingleArray01; TransformSingleArray has the same shape for
        /// ICovariantTransform&lt;float[], int[]&gt;.
        /// </summary>
        int[] global::Accord.MachineLearning.IClassifier<float[], int[]>.Decide(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[]> func;
            if (observer != null)
            {
                // Picks the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[]> Func_Single___Int32___ = ((global::Accord.MachineLearning.IClassifier<float[], int[]>)this).Decide;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], int[]>), Func_Single___Int32___, input);
            }
            // Only DecideSingleArray01 is read; TransformSingleArray is ignored here.
            func = this.DecideSingleArray01;
            // Unset, the behavior returns the int[].
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Int32[]>.Decide(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][]> DecideSingleArrayArray01;
        /// <summary>
        /// Batch int[] outputs on float[] rows through IClassifier&lt;float[], int[]&gt;, from
        /// DecideSingleArrayArray01.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<float[], int[]>.Decide(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][]> func;
            if (observer != null)
            {
                // Selects the batch overload returning int[][].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][]> Func_Single___Int32______ = ((global::Accord.MachineLearning.IClassifier<float[], int[]>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], int[]>), Func_Single___Int32______, input);
            }
            // TransformSingleArrayArray shares the Func<float[][], int[][]> shape for the
            // covariant transform.
            func = this.DecideSingleArrayArray01;
            // Behavior decides when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[][], Boolean>

        /// <summary>
        /// Sets the stub of IClassifier`2<Single[],Int32[]>.Decide(Single[][] input, Int32[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][], int[][]> DecideSingleArrayArrayInt32ArrayArray;
        /// <summary>
        /// Batch int[] outputs on float[] rows with an int[][] result, handled by
        /// DecideSingleArrayArrayInt32ArrayArray.
        /// </summary>
        int[][] global::Accord.MachineLearning.IClassifier<float[], int[]>.Decide(float[][] input, int[][] result)
        {
            // Observer read first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][], int[][]> func;
            if (observer != null)
            {
                // Func with three jagged types picks the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][], int[][]> Func_Single___Int32______Int32______ = ((global::Accord.MachineLearning.IClassifier<float[], int[]>)this).Decide;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IClassifier<float[], int[]>), Func_Single___Int32______Int32______, input, result);
            }
            // Distinct from TransformSingleArrayArrayInt32ArrayArray on ITransform<float[],
            // int[]>.
            func = this.DecideSingleArrayArrayInt32ArrayArray;
            // Returns the stub's value unchanged.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.IClassifier`2<System.Single[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Boolean>.Transform(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[]> TransformDoubleArrayArray05;
        /// <summary>
        /// Batch Transform of ICovariantTransform&lt;double[], bool&gt;, answered by
        /// TransformDoubleArrayArray05 rather than any Decide field, so stubbing
        /// IClassifier&lt;double[], bool&gt;.Decide leaves this one to the behavior.
        /// </summary>
        bool[] global::Accord.MachineLearning.ICovariantTransform<double[], bool>.Transform(double[][] input)
        {
            // Observer read per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[]> func;
            if (observer != null)
            {
                // The method group names Transform on the covariant interface, so the observer can
                // tell it apart from Decide calls with identical arguments.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[]> Func_double___Boolean__ = ((global::Accord.MachineLearning.ICovariantTransform<double[], bool>)this).Transform;
                // Reported with ICovariantTransform<double[], bool> as the interface type.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], bool>), Func_double___Boolean__, input);
            }
            // Stub rows => rows.Select(r => r.Length > 1).ToArray() on rows of length 1 and 2
            // gives {false, true}.
            func = this.TransformDoubleArrayArray05;
            // Unset, the behavior answers under the ICovariantTransform`2 Transform name.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Boolean>.Transform(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool> TransformDoubleArray05;
        /// <summary>
        /// Single-vector Transform of ICovariantTransform&lt;double[], bool&gt;, from
        /// TransformDoubleArray05.
        /// </summary>
        bool global::Accord.MachineLearning.ICovariantTransform<double[], bool>.Transform(double[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool> func;
            if (observer != null)
            {
                // Picks the one-vector Transform overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool> Func_double___Boolean = ((global::Accord.MachineLearning.ICovariantTransform<double[], bool>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], bool>), Func_double___Boolean, input);
            }
            // DecideDoubleArray06 has the same shape but answers Decide, not Transform.
            func = this.TransformDoubleArray05;
            // Behavior supplies the bool when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Boolean[]>.Transform(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][]> TransformDoubleArrayArray01;
        /// <summary>
        /// Batch Transform to bool[][] for ICovariantTransform&lt;double[], bool[]&gt;, from
        /// TransformDoubleArrayArray01.
        /// </summary>
        bool[][] global::Accord.MachineLearning.ICovariantTransform<double[], bool[]>.Transform(double[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][]> func;
            if (observer != null)
            {
                // Selects the batch overload of Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][]> Func_double___Boolean___ = ((global::Accord.MachineLearning.ICovariantTransform<double[], bool[]>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], bool[]>), Func_double___Boolean___, input);
            }
            // Independent of DecideDoubleArrayArray02, which has the same types.
            func = this.TransformDoubleArrayArray01;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Boolean[]>.Transform(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[]> TransformDoubleArray01;
        /// <summary>
        /// Single-vector Transform to bool[] for ICovariantTransform&lt;double[], bool[]&gt;, from
        /// TransformDoubleArray01.
        /// </summary>
        bool[] global::Accord.MachineLearning.ICovariantTransform<double[], bool[]>.Transform(double[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[]> func;
            if (observer != null)
            {
                // Picks the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[]> Func_double___Boolean___ = ((global::Accord.MachineLearning.ICovariantTransform<double[], bool[]>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], bool[]>), Func_double___Boolean___, input);
            }
            // Same Func<double[], bool[]> shape as DecideDoubleArray02, but a separate field.
            func = this.TransformDoubleArray01;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Double>.Transform(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[]> TransformDoubleArrayArray04;
        /// <summary>
        /// Batch Transform to double[] for ICovariantTransform&lt;double[], double&gt;, from
        /// TransformDoubleArrayArray04.
        /// </summary>
        double[] global::Accord.MachineLearning.ICovariantTransform<double[], double>.Transform(double[][] input)
        {
            // Observer read per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[]> func;
            if (observer != null)
            {
                // Selects the batch Transform returning double[].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[]> Func_double___Double__ = ((global::Accord.MachineLearning.ICovariantTransform<double[], double>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], double>), Func_double___Double__, input);
            }
            // DecideDoubleArrayArray05 has these types but serves Decide.
            func = this.TransformDoubleArrayArray04;
            // Unset, the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Double>.Transform(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double> TransformDoubleArray04;
        /// <summary>
        /// Single-vector Transform to double for ICovariantTransform&lt;double[], double&gt;, from
        /// TransformDoubleArray04; stub x =&gt; x.Max() on {1, 9, 4} returns 9.
        /// </summary>
        double global::Accord.MachineLearning.ICovariantTransform<double[], double>.Transform(double[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double> func;
            if (observer != null)
            {
                // Picks the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double> Func_double___Double = ((global::Accord.MachineLearning.ICovariantTransform<double[], double>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], double>), Func_double___Double, input);
            }
            // Separate from DecideDoubleArray05 despite the identical signature.
            func = this.TransformDoubleArray04;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Double[]>.Transform(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][]> TransformDoubleArrayArray02;
        /// <summary>
        /// Batch Transform to double[][] for ICovariantTransform&lt;double[], double[]&gt;, from
        /// TransformDoubleArrayArray02.
        /// </summary>
        double[][] global::Accord.MachineLearning.ICovariantTransform<double[], double[]>.Transform(double[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][]> func;
            if (observer != null)
            {
                // Selects the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][]> Func_double___Double___ = ((global::Accord.MachineLearning.ICovariantTransform<double[], double[]>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], double[]>), Func_double___Double___, input);
            }
            // DecideDoubleArrayArray03 shares the types but not the field.
            func = this.TransformDoubleArrayArray02;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Double[]>.Transform(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[]> TransformDoubleArray02;
        /// <summary>
        /// Single-vector Transform to double[] for ICovariantTransform&lt;double[], double[]&gt;,
        /// from TransformDoubleArray02.
        /// </summary>
        double[] global::Accord.MachineLearning.ICovariantTransform<double[], double[]>.Transform(double[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[]> func;
            if (observer != null)
            {
                // Picks the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[]> Func_double___Double___ = ((global::Accord.MachineLearning.ICovariantTransform<double[], double[]>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], double[]>), Func_double___Double___, input);
            }
            // Independent of DecideDoubleArray03.
            func = this.TransformDoubleArray02;
            // Unset, the behavior returns the double[].
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Int32>.Transform(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> TransformDoubleArray03;
        /// <summary>
        /// Single-vector Transform to int for ICovariantTransform&lt;double[], int&gt;, from
        /// TransformDoubleArray03; three fields share this Func&lt;double[], int&gt; shape, and
        /// this one serves only Transform.
        /// </summary>
        int global::Accord.MachineLearning.ICovariantTransform<double[], int>.Transform(double[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> func;
            if (observer != null)
            {
                // Method group selects the covariant Transform overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> Func_double___Int32 = ((global::Accord.MachineLearning.ICovariantTransform<double[], int>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], int>), Func_double___Int32, input);
            }
            // Neither DecideDoubleArray04 nor DecideDoubleArray is consulted here.
            func = this.TransformDoubleArray03;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Int32>.Transform(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> TransformDoubleArrayArray03;
        /// <summary>
        /// Batch Transform to int[] for ICovariantTransform&lt;double[], int&gt;, from
        /// TransformDoubleArrayArray03.
        /// </summary>
        int[] global::Accord.MachineLearning.ICovariantTransform<double[], int>.Transform(double[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> func;
            if (observer != null)
            {
                // Selects the batch Transform returning int[].
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> Func_double___Int32__ = ((global::Accord.MachineLearning.ICovariantTransform<double[], int>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], int>), Func_double___Int32__, input);
            }
            // Same types as DecideDoubleArrayArray04 and DecideDoubleArrayArray, but a separate
            // field.
            func = this.TransformDoubleArrayArray03;
            // Behavior decides when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Int32[]>.Transform(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][]> TransformDoubleArrayArray;
        /// <summary>
        /// Batch Transform to int[][] for ICovariantTransform&lt;double[], int[]&gt;, from
        /// TransformDoubleArrayArray, the field without a numeric suffix.
        /// </summary>
        int[][] global::Accord.MachineLearning.ICovariantTransform<double[], int[]>.Transform(double[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][]> func;
            if (observer != null)
            {
                // Picks the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][]> Func_double___Int32______ = ((global::Accord.MachineLearning.ICovariantTransform<double[], int[]>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], int[]>), Func_double___Int32______, input);
            }
            // Separate from DecideDoubleArrayArray01 despite the same signature.
            func = this.TransformDoubleArrayArray;
            // Unset, the behavior answers.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Double[],Int32[]>.Transform(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[]> TransformDoubleArray;
        /// <summary>
        /// Single-vector Transform to int[] for ICovariantTransform&lt;double[], int[]&gt;, from
        /// TransformDoubleArray.
        /// </summary>
        int[] global::Accord.MachineLearning.ICovariantTransform<double[], int[]>.Transform(double[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[]> func;
            if (observer != null)
            {
                // Selects the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[]> Func_double___Int32___ = ((global::Accord.MachineLearning.ICovariantTransform<double[], int[]>)this).Transform;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<double[], int[]>), Func_double___Int32___, input);
            }
            // TransformDoubleArray differs from DecideDoubleArray01, though both are
            // Func<double[], int[]>.
            func = this.TransformDoubleArray;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Double[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Boolean>.Transform(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool> TransformInt32Array05;
        /// <summary>
        /// Single-vector Transform to bool for ICovariantTransform&lt;int[], bool&gt;, from
        /// TransformInt32Array05.
        /// </summary>
        bool global::Accord.MachineLearning.ICovariantTransform<int[], bool>.Transform(int[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool> func;
            if (observer != null)
            {
                // Picks the int[] one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool> Func_Int32___Boolean = ((global::Accord.MachineLearning.ICovariantTransform<int[], bool>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], bool>), Func_Int32___Boolean, input);
            }
            // Separate from DecideInt32Array06 with the same types.
            func = this.TransformInt32Array05;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Boolean>.Transform(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[]> TransformInt32ArrayArray05;
        /// <summary>
        /// Batch Transform to bool[] for ICovariantTransform&lt;int[], bool&gt;, from
        /// TransformInt32ArrayArray05.
        /// </summary>
        bool[] global::Accord.MachineLearning.ICovariantTransform<int[], bool>.Transform(int[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[]> func;
            if (observer != null)
            {
                // Selects the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[]> Func_Int32___Boolean__ = ((global::Accord.MachineLearning.ICovariantTransform<int[], bool>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], bool>), Func_Int32___Boolean__, input);
            }
            // Independent of DecideInt32ArrayArray06.
            func = this.TransformInt32ArrayArray05;
            // Behavior decides when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Boolean[]>.Transform(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][]> TransformInt32ArrayArray01;
        /// <summary>
        /// Batch Transform to bool[][] for ICovariantTransform&lt;int[], bool[]&gt;, from
        /// TransformInt32ArrayArray01.
        /// </summary>
        bool[][] global::Accord.MachineLearning.ICovariantTransform<int[], bool[]>.Transform(int[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][]> func;
            if (observer != null)
            {
                // Picks the batch Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][]> Func_Int32___Boolean___ = ((global::Accord.MachineLearning.ICovariantTransform<int[], bool[]>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], bool[]>), Func_Int32___Boolean___, input);
            }
            // Shares types with DecideInt32ArrayArray02 but not the field.
            func = this.TransformInt32ArrayArray01;
            // Unset, the behavior answers.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Boolean[]>.Transform(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[]> TransformInt32Array01;
        /// <summary>
        /// Single-vector Transform to bool[] for ICovariantTransform&lt;int[], bool[]&gt;, from
        /// TransformInt32Array01.
        /// </summary>
        bool[] global::Accord.MachineLearning.ICovariantTransform<int[], bool[]>.Transform(int[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[]> func;
            if (observer != null)
            {
                // Selects the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[]> Func_Int32___Boolean___ = ((global::Accord.MachineLearning.ICovariantTransform<int[], bool[]>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], bool[]>), Func_Int32___Boolean___, input);
            }
            // Separate from DecideInt32Array02.
            func = this.TransformInt32Array01;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Double>.Transform(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double> TransformInt32Array04;
        /// <summary>
        /// Single-vector Transform to double for ICovariantTransform&lt;int[], double&gt;, from
        /// TransformInt32Array04; stub x =&gt; x.Length on an empty array returns 0.0.
        /// </summary>
        double global::Accord.MachineLearning.ICovariantTransform<int[], double>.Transform(int[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double> func;
            if (observer != null)
            {
                // Picks the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double> Func_Int32___Double = ((global::Accord.MachineLearning.ICovariantTransform<int[], double>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], double>), Func_Int32___Double, input);
            }
            // Independent of DecideInt32Array05.
            func = this.TransformInt32Array04;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Double>.Transform(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[]> TransformInt32ArrayArray04;
        /// <summary>
        /// Batch Transform to double[] for ICovariantTransform&lt;int[], double&gt;, from
        /// TransformInt32ArrayArray04.
        /// </summary>
        double[] global::Accord.MachineLearning.ICovariantTransform<int[], double>.Transform(int[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[]> func;
            if (observer != null)
            {
                // Selects the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[]> Func_Int32___Double__ = ((global::Accord.MachineLearning.ICovariantTransform<int[], double>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], double>), Func_Int32___Double__, input);
            }
            // Same types as DecideInt32ArrayArray05, but a separate field.
            func = this.TransformInt32ArrayArray04;
            // Unset, the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Double[]>.Transform(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[]> TransformInt32Array02;
        /// <summary>
        /// Single-vector Transform to double[] for ICovariantTransform&lt;int[], double[]&gt;, from
        /// TransformInt32Array02.
        /// </summary>
        double[] global::Accord.MachineLearning.ICovariantTransform<int[], double[]>.Transform(int[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[]> func;
            if (observer != null)
            {
                // Picks the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[]> Func_Int32___Double___ = ((global::Accord.MachineLearning.ICovariantTransform<int[], double[]>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], double[]>), Func_Int32___Double___, input);
            }
            // Separate from DecideInt32Array03.
            func = this.TransformInt32Array02;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Double[]>.Transform(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][]> TransformInt32ArrayArray02;
        /// <summary>
        /// Batch Transform to double[][] for ICovariantTransform&lt;int[], double[]&gt;, from
        /// TransformInt32ArrayArray02.
        /// </summary>
        double[][] global::Accord.MachineLearning.ICovariantTransform<int[], double[]>.Transform(int[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][]> func;
            if (observer != null)
            {
                // Selects the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][]> Func_Int32___Double___ = ((global::Accord.MachineLearning.ICovariantTransform<int[], double[]>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], double[]>), Func_Int32___Double___, input);
            }
            // Independent of DecideInt32ArrayArray03.
            func = this.TransformInt32ArrayArray02;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Int32>.Transform(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> TransformInt32Array03;
        /// <summary>
        /// Single-vector Transform to int for ICovariantTransform&lt;int[], int&gt;, from
        /// TransformInt32Array03; DecideInt32Array04 and DecideInt32Array share this Func&lt;int[],
        /// int&gt; shape for other interfaces.
        /// </summary>
        int global::Accord.MachineLearning.ICovariantTransform<int[], int>.Transform(int[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> func;
            if (observer != null)
            {
                // Picks the covariant Transform overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> Func_Int32___Int32 = ((global::Accord.MachineLearning.ICovariantTransform<int[], int>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], int>), Func_Int32___Int32, input);
            }
            // Stub x => x[0] on {8, 2} returns 8.
            func = this.TransformInt32Array03;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Int32>.Transform(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> TransformInt32ArrayArray03;
        /// <summary>
        /// Batch Transform to int[] for ICovariantTransform&lt;int[], int&gt;, from
        /// TransformInt32ArrayArray03.
        /// </summary>
        int[] global::Accord.MachineLearning.ICovariantTransform<int[], int>.Transform(int[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> func;
            if (observer != null)
            {
                // Selects the batch Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> Func_Int32___Int32__ = ((global::Accord.MachineLearning.ICovariantTransform<int[], int>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], int>), Func_Int32___Int32__, input);
            }
            // Same types as DecideInt32ArrayArray04 and DecideInt32ArrayArray, but each is its own
            // field.
            func = this.TransformInt32ArrayArray03;
            // Behavior decides when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Int32[]>.Transform(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][]> TransformInt32ArrayArray;
        /// <summary>
        /// Batch Transform to int[][] for ICovariantTransform&lt;int[], int[]&gt;, from
        /// TransformInt32ArrayArray.
        /// </summary>
        int[][] global::Accord.MachineLearning.ICovariantTransform<int[], int[]>.Transform(int[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][]> func;
            if (observer != null)
            {
                // Picks the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][]> Func_Int32______Int32______ = ((global::Accord.MachineLearning.ICovariantTransform<int[], int[]>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], int[]>), Func_Int32______Int32______, input);
            }
            // Separate from DecideInt32ArrayArray01.
            func = this.TransformInt32ArrayArray;
            // Unset, the behavior answers.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Boolean[][], Double[], Double[][], Int32, Int32[], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Int32[],Int32[]>.Transform(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[]> TransformInt32Array;
        /// <summary>
        /// Single-vector Transform to int[] for ICovariantTransform&lt;int[], int[]&gt;, from
        /// TransformInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.ICovariantTransform<int[], int[]>.Transform(int[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[]> func;
            if (observer != null)
            {
                // Selects the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[]> Func_Int32___Int32___ = ((global::Accord.MachineLearning.ICovariantTransform<int[], int[]>)this).Transform;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<int[], int[]>), Func_Int32___Int32___, input);
            }
            // Independent of DecideInt32Array01.
            func = this.TransformInt32Array;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Int32[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Boolean>.Transform(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool> TransformSingleArray05;
        /// <summary>
        /// Single-vector Transform to bool for ICovariantTransform&lt;float[], bool&gt;, from
        /// TransformSingleArray05.
        /// </summary>
        bool global::Accord.MachineLearning.ICovariantTransform<float[], bool>.Transform(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool> func;
            if (observer != null)
            {
                // Picks the float[] one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool> Func_Single___Boolean = ((global::Accord.MachineLearning.ICovariantTransform<float[], bool>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], bool>), Func_Single___Boolean, input);
            }
            // Separate from DecideSingleArray06 with the same types.
            func = this.TransformSingleArray05;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Boolean>.Transform(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[]> TransformSingleArrayArray05;
        /// <summary>
        /// Batch Transform to bool[] for ICovariantTransform&lt;float[], bool&gt;, from
        /// TransformSingleArrayArray05.
        /// </summary>
        bool[] global::Accord.MachineLearning.ICovariantTransform<float[], bool>.Transform(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[]> func;
            if (observer != null)
            {
                // Selects the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[]> Func_Single___Boolean__ = ((global::Accord.MachineLearning.ICovariantTransform<float[], bool>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], bool>), Func_Single___Boolean__, input);
            }
            // Independent of DecideSingleArrayArray06.
            func = this.TransformSingleArrayArray05;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Boolean[]>.Transform(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][]> TransformSingleArrayArray01;
        /// <summary>
        /// Batch Transform to bool[][] for ICovariantTransform&lt;float[], bool[]&gt;, from
        /// TransformSingleArrayArray01.
        /// </summary>
        bool[][] global::Accord.MachineLearning.ICovariantTransform<float[], bool[]>.Transform(float[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][]> func;
            if (observer != null)
            {
                // Picks the batch Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][]> Func_Single___Boolean___ = ((global::Accord.MachineLearning.ICovariantTransform<float[], bool[]>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], bool[]>), Func_Single___Boolean___, input);
            }
            // Shares types with DecideSingleArrayArray02 but not the field.
            func = this.TransformSingleArrayArray01;
            // Unset, the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Boolean[]>.Transform(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[]> TransformSingleArray01;
        /// <summary>
        /// Single-vector Transform to bool[] for ICovariantTransform&lt;float[], bool[]&gt;, from
        /// TransformSingleArray01.
        /// </summary>
        bool[] global::Accord.MachineLearning.ICovariantTransform<float[], bool[]>.Transform(float[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[]> func;
            if (observer != null)
            {
                // Selects the one-vector overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[]> Func_Single___Boolean___ = ((global::Accord.MachineLearning.ICovariantTransform<float[], bool[]>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], bool[]>), Func_Single___Boolean___, input);
            }
            // Separate from DecideSingleArray02.
            func = this.TransformSingleArray01;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Double>.Transform(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double> TransformSingleArray04;
        /// <summary>
        /// Single-vector Transform to double for ICovariantTransform&lt;float[], double&gt;, from
        /// TransformSingleArray04; stub x =&gt; x.Length * 0.5 on {1f, 2f} returns 1.0.
        /// </summary>
        double global::Accord.MachineLearning.ICovariantTransform<float[], double>.Transform(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double> func;
            if (observer != null)
            {
                // Picks the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double> Func_Single___Double = ((global::Accord.MachineLearning.ICovariantTransform<float[], double>)this).Transform;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], double>), Func_Single___Double, input);
            }
            // Independent of DecideSingleArray05.
            func = this.TransformSingleArray04;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Double>.Transform(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[]> TransformSingleArrayArray04;
        /// <summary>
        /// Batch Transform to double[] for ICovariantTransform&lt;float[], double&gt;, from
        /// TransformSingleArrayArray04.
        /// </summary>
        double[] global::Accord.MachineLearning.ICovariantTransform<float[], double>.Transform(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[]> func;
            if (observer != null)
            {
                // Selects the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[]> Func_Single___Double__ = ((global::Accord.MachineLearning.ICovariantTransform<float[], double>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], double>), Func_Single___Double__, input);
            }
            // Same types as DecideSingleArrayArray05, but a separate field.
            func = this.TransformSingleArrayArray04;
            // Behavior decides when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Double[]>.Transform(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][]> TransformSingleArrayArray02;
        /// <summary>
        /// Batch Transform to double[][] for ICovariantTransform&lt;float[], double[]&gt;, from
        /// TransformSingleArrayArray02.
        /// </summary>
        double[][] global::Accord.MachineLearning.ICovariantTransform<float[], double[]>.Transform(float[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][]> func;
            if (observer != null)
            {
                // Picks the batch Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][]> Func_Single___Double___ = ((global::Accord.MachineLearning.ICovariantTransform<float[], double[]>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], double[]>), Func_Single___Double___, input);
            }
            // Separate from DecideSingleArrayArray03.
            func = this.TransformSingleArrayArray02;
            // Unset, the behavior answers.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Double[]>.Transform(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[]> TransformSingleArray02;
        /// <summary>
        /// Single-vector Transform to double[] for ICovariantTransform&lt;float[], double[]&gt;,
        /// from TransformSingleArray02.
        /// </summary>
        double[] global::Accord.MachineLearning.ICovariantTransform<float[], double[]>.Transform(float[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[]> func;
            if (observer != null)
            {
                // Selects the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[]> Func_Single___Double___ = ((global::Accord.MachineLearning.ICovariantTransform<float[], double[]>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], double[]>), Func_Single___Double___, input);
            }
            // Independent of DecideSingleArray03.
            func = this.TransformSingleArray02;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Int32>.Transform(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> TransformSingleArray03;
        /// <summary>
        /// Single-vector Transform to int for ICovariantTransform&lt;float[], int&gt;, from
        /// TransformSingleArray03; DecideSingleArray04 and DecideSingleArray share this shape for
        /// other interfaces.
        /// </summary>
        int global::Accord.MachineLearning.ICovariantTransform<float[], int>.Transform(float[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> func;
            if (observer != null)
            {
                // Picks the covariant Transform overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> Func_Single___Int32 = ((global::Accord.MachineLearning.ICovariantTransform<float[], int>)this).Transform;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], int>), Func_Single___Int32, input);
            }
            // Only TransformSingleArray03 is read here.
            func = this.TransformSingleArray03;
            // Behavior supplies the int when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Int32>.Transform(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> TransformSingleArrayArray03;
        /// <summary>
        /// Batch Transform to int[] for ICovariantTransform&lt;float[], int&gt;, from
        /// TransformSingleArrayArray03.
        /// </summary>
        int[] global::Accord.MachineLearning.ICovariantTransform<float[], int>.Transform(float[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> func;
            if (observer != null)
            {
                // Selects the batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> Func_Single___Int32__ = ((global::Accord.MachineLearning.ICovariantTransform<float[], int>)this).Transform;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], int>), Func_Single___Int32__, input);
            }
            // Separate from DecideSingleArrayArray04 and DecideSingleArrayArray despite the same
            // types.
            func = this.TransformSingleArrayArray03;
            // Unset, the behavior decides.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Int32[]>.Transform(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][]> TransformSingleArrayArray;
        /// <summary>
        /// Batch Transform to int[][] for ICovariantTransform&lt;float[], int[]&gt;, from
        /// TransformSingleArrayArray.
        /// </summary>
        int[][] global::Accord.MachineLearning.ICovariantTransform<float[], int[]>.Transform(float[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][]> func;
            if (observer != null)
            {
                // Picks the batch Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][]> Func_Single___Int32______ = ((global::Accord.MachineLearning.ICovariantTransform<float[], int[]>)this).Transform;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], int[]>), Func_Single___Int32______, input);
            }
            // Independent of DecideSingleArrayArray01.
            func = this.TransformSingleArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ICovariantTransform`2<Single[],Int32[]>.Transform(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[]> TransformSingleArray;
        /// <summary>
        /// Single-vector Transform to int[] for ICovariantTransform&lt;float[], int[]&gt;, from
        /// TransformSingleArray.
        /// </summary>
        int[] global::Accord.MachineLearning.ICovariantTransform<float[], int[]>.Transform(float[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[]> func;
            if (observer != null)
            {
                // Selects the one-vector Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[]> Func_Single___Int32___ = ((global::Accord.MachineLearning.ICovariantTransform<float[], int[]>)this).Transform;
                // Vector forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ICovariantTransform<float[], int[]>), Func_Single___Int32___, input);
            }
            // Separate from DecideSingleArray01.
            func = this.TransformSingleArray;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ICovariantTransform`2<System.Single[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Double[]>.Decide(Double[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> DecideDoubleArray;
        /// <summary>
        /// Multiclass single-vector Decide on double[] through
        /// IMulticlassClassifier&lt;double[]&gt;, answered by DecideDoubleArray.
        /// IClassifier&lt;double[], int&gt;.Decide(double[]) has the same signature but reads
        /// DecideDoubleArray04, so a test casting to the multiclass interface must set this field.
        /// </summary>
        int global::Accord.MachineLearning.IMulticlassClassifier<double[]>.Decide(double[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> func;
            if (observer != null)
            {
                // The cast to IMulticlassClassifier<double[]> tells this member apart from the
                // IClassifier one with the same signature.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int> Func_double___Int32 = ((global::Accord.MachineLearning.IMulticlassClassifier<double[]>)this).Decide;
                // Reported with the multiclass interface type, so the observer records the two
                // same-shaped members separately.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<double[]>), Func_double___Int32, input);
            }
            // Stub x => x[0] < 0 ? 0 : 2 on {3.0} returns class 2; nothing here checks it against
            // NumberOfClasses.
            func = this.DecideDoubleArray;
            // Unset, the behavior answers under the IMulticlassClassifier`1 Decide name.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Double[]>.Decide(Double[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> DecideDoubleArrayArray;
        /// <summary>
        /// Multiclass batch Decide on double[] rows, from DecideDoubleArrayArray;
        /// DecideDoubleArrayArray04 has the same types for IClassifier&lt;double[], int&gt;.
        /// </summary>
        int[] global::Accord.MachineLearning.IMulticlassClassifier<double[]>.Decide(double[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> func;
            if (observer != null)
            {
                // Selects the batch overload of the multiclass interface.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[]> Func_double______Int32__ = ((global::Accord.MachineLearning.IMulticlassClassifier<double[]>)this).Decide;
                // Batch reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<double[]>), Func_double______Int32__, input);
            }
            // Only DecideDoubleArrayArray is read here.
            func = this.DecideDoubleArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Double[]>.ToMultilabel()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<double[]>> ToMultilabel;
        /// <summary>
        /// Converts the double[] multiclass view into a multilabel one; returns the ToMultilabel
        /// delegate's value or, when it is null, the behavior's. The int[] and float[] versions
        /// read ToMultilabel02 and ToMultilabel01.
        /// </summary>
        global::Accord.MachineLearning.IMultilabelClassifier<double[]> global::Accord.MachineLearning.IMulticlassClassifier<double[]>.ToMultilabel()
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<double[]>> func;
            if (observer != null)
            {
                // Method-group conversion over the explicit ToMultilabel member, used only for
                // reporting.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<double[]>> Func_IMultilabelClassifier_double___ = ((global::Accord.MachineLearning.IMulticlassClassifier<double[]>)this).ToMultilabel;
                // No arguments are forwarded because ToMultilabel takes none.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<double[]>), Func_IMultilabelClassifier_double___);
            }
            // The field name matches the interface method name, but only the double[] version
            // reads it.
            func = this.ToMultilabel;
            // A set delegate's value, null included, is returned unchanged.
            if (func != null)
                return func();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMultilabelClassifier<double[]>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Double[]>.ToMultilabel");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Int32[]>.Decide(Int32[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> DecideInt32ArrayArray;
        /// <summary>
        /// Multiclass batch Decide on int[] rows, from DecideInt32ArrayArray; IClassifier&lt;int[],
        /// int&gt;.Decide(int[][]) has the same types but reads DecideInt32ArrayArray04.
        /// </summary>
        int[] global::Accord.MachineLearning.IMulticlassClassifier<int[]>.Decide(int[][] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> func;
            if (observer != null)
            {
                // Cast selects the multiclass interface's batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[]> Func_Int32______Int32__ = ((global::Accord.MachineLearning.IMulticlassClassifier<int[]>)this).Decide;
                // Batch reported with IMulticlassClassifier<int[]>.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<int[]>), Func_Int32______Int32__, input);
            }
            // Stub rows => new int[rows.Length] on three rows returns {0, 0, 0}.
            func = this.DecideInt32ArrayArray;
            // Behavior decides when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Int32[]>.Decide(Int32[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> DecideInt32Array;
        /// <summary>
        /// Multiclass single-vector Decide on int[], from DecideInt32Array; shares its signature
        /// with DecideInt32Array04 and TransformInt32Array03.
        /// </summary>
        int global::Accord.MachineLearning.IMulticlassClassifier<int[]>.Decide(int[] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> func;
            if (observer != null)
            {
                // Picks the one-vector overload of IMulticlassClassifier<int[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int> Func_Int32___Int32 = ((global::Accord.MachineLearning.IMulticlassClassifier<int[]>)this).Decide;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<int[]>), Func_Int32___Int32, input);
            }
            // Only DecideInt32Array answers here.
            func = this.DecideInt32Array;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Int32[]>.ToMultilabel()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<int[]>> ToMultilabel02;
        /// <summary>
        /// int[] version of ToMultilabel, read from ToMultilabel02.
        /// </summary>
        global::Accord.MachineLearning.IMultilabelClassifier<int[]> global::Accord.MachineLearning.IMulticlassClassifier<int[]>.ToMultilabel()
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<int[]>> func;
            if (observer != null)
            {
                // Method-group delegate for reporting.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<int[]>> Func_IMultilabelClassifier_int___ = ((global::Accord.MachineLearning.IMulticlassClassifier<int[]>)this).ToMultilabel;
                // No arguments to forward.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<int[]>), Func_IMultilabelClassifier_int___);
            }
            // ToMultilabel and ToMultilabel01 have no effect on int[] calls.
            func = this.ToMultilabel02;
            // Behavior answers when unset.
            if (func != null)
                return func();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMultilabelClassifier<int[]>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Int32[]>.ToMultilabel");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Single[]>.Decide(Single[][] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> DecideSingleArrayArray;
        /// <summary>
        /// Multiclass batch Decide on float[] rows, from DecideSingleArrayArray;
        /// DecideSingleArrayArray04 has the same types for IClassifier&lt;float[], int&gt;.
        /// </summary>
        int[] global::Accord.MachineLearning.IMulticlassClassifier<float[]>.Decide(float[][] input)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> func;
            if (observer != null)
            {
                // Selects the multiclass batch overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[]> Func_Single______Int32__ = ((global::Accord.MachineLearning.IMulticlassClassifier<float[]>)this).Decide;
                // Batch forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<float[]>), Func_Single______Int32__, input);
            }
            // Only DecideSingleArrayArray is consulted.
            func = this.DecideSingleArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Single[]>.Decide");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Single[]>.Decide(Single[] input)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> DecideSingleArray;
        /// <summary>
        /// Multiclass single-vector Decide on float[], from DecideSingleArray; the same shape as
        /// DecideSingleArray04 and TransformSingleArray03.
        /// </summary>
        int global::Accord.MachineLearning.IMulticlassClassifier<float[]>.Decide(float[] input)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> func;
            if (observer != null)
            {
                // Picks the one-vector overload of IMulticlassClassifier<float[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int> Func_Single___Int32 = ((global::Accord.MachineLearning.IMulticlassClassifier<float[]>)this).Decide;
                // Vector reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<float[]>), Func_Single___Int32, input);
            }
            // Stub x => x.Length - 1 on {1f, 2f, 3f} returns 2.
            func = this.DecideSingleArray;
            // Behavior answers when unset.
            if (func != null)
                return func(input);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Single[]>.Decide");
        }

        #endregion

        #region Stub<Boolean, Double[], Int32>

        /// <summary>
        /// Sets the stub of IMulticlassClassifier`1<Single[]>.ToMultilabel()
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<float[]>> ToMultilabel01;
        /// <summary>
        /// float[] version of ToMultilabel, read from ToMultilabel01.
        /// </summary>
        global::Accord.MachineLearning.IMultilabelClassifier<float[]> global::Accord.MachineLearning.IMulticlassClassifier<float[]>.ToMultilabel()
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<float[]>> func;
            if (observer != null)
            {
                // Method-group delegate for the observer.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.MachineLearning.IMultilabelClassifier<float[]>> Func_IMultilabelClassifier_float___ = ((global::Accord.MachineLearning.IMulticlassClassifier<float[]>)this).ToMultilabel;
                // No arguments forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IMulticlassClassifier<float[]>), Func_IMultilabelClassifier_float___);
            }
            // Only ToMultilabel01 is read for float[] calls.
            func = this.ToMultilabel01;
            // Fallback to the behavior when unset.
            if (func != null)
                return func();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, global::Accord.MachineLearning.IMultilabelClassifier<float[]>>(this, "Accord.MachineLearning.IMulticlassClassifier`1<System.Single[]>.ToMultilabel");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Double[],Boolean[]>.Decide(Double[] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[], bool[]> DecideDoubleArrayBooleanArray;
        /// <summary>
        /// Multilabel Decide on one double[] vector with a caller-supplied bool[] result for
        /// IMultilabelClassifier&lt;double[], bool[]&gt;; DecideDoubleArrayBooleanArray gets both
        /// and its return is passed back without being checked.
        /// </summary>
        bool[] global::Accord.MachineLearning.IMultilabelClassifier<double[], bool[]>.Decide(double[] input, bool[] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[], bool[]> func;
            if (observer != null)
            {
                // Cast selects the multilabel interface's result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], bool[], bool[]> Func_double___Boolean___Boolean__ = ((global::Accord.MachineLearning.IMultilabelClassifier<double[], bool[]>)this).Decide;
                // Input and result both reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<double[], bool[]>), Func_double___Boolean___Boolean__, input, result);
            }
            // A stub (x, r) => { r[0] = x[0] > 0; return r; } with {1.0} and a one-element result
            // fills and returns {true}.
            func = this.DecideDoubleArrayBooleanArray;
            // Unset, the behavior answers under the IMultilabelClassifier`2 Decide name.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Double[],Double[]>.Decide(Double[] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[], double[]> DecideDoubleArrayDoubleArray;
        /// <summary>
        /// Multilabel Decide on double[] with a double[] result, from DecideDoubleArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelClassifier<double[], double[]>.Decide(double[] input, double[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[], double[]> func;
            if (observer != null)
            {
                // Picks the double[]-result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], double[], double[]> Func_double___Double___Double__ = ((global::Accord.MachineLearning.IMultilabelClassifier<double[], double[]>)this).Decide;
                // Both arrays reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<double[], double[]>), Func_double___Double___Double__, input, result);
            }
            // Only this field answers the overload.
            func = this.DecideDoubleArrayDoubleArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Double[],Int32[]>.Decide(Double[] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[], int[]> DecideDoubleArrayInt32Array;
        /// <summary>
        /// Multilabel Decide on double[] with an int[] result, from DecideDoubleArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.IMultilabelClassifier<double[], int[]>.Decide(double[] input, int[] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[], int[]> func;
            if (observer != null)
            {
                // Selects the int[]-result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[], int[], int[]> Func_double___Int32___Int32__ = ((global::Accord.MachineLearning.IMultilabelClassifier<double[], int[]>)this).Decide;
                // Input and result forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<double[], int[]>), Func_double___Int32___Int32__, input, result);
            }
            // Stub's returned array is passed back as-is.
            func = this.DecideDoubleArrayInt32Array;
            // Behavior answers when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Double[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Int32[],Boolean[]>.Decide(Int32[] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[], bool[]> DecideInt32ArrayBooleanArray;
        /// <summary>
        /// int[]-input multilabel Decide with a bool[] result, from DecideInt32ArrayBooleanArray.
        /// </summary>
        bool[] global::Accord.MachineLearning.IMultilabelClassifier<int[], bool[]>.Decide(int[] input, bool[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[], bool[]> func;
            if (observer != null)
            {
                // Picks the IMultilabelClassifier<int[], bool[]> overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], bool[], bool[]> Func_Int32___Boolean___Boolean__ = ((global::Accord.MachineLearning.IMultilabelClassifier<int[], bool[]>)this).Decide;
                // Both arrays reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<int[], bool[]>), Func_Int32___Boolean___Boolean__, input, result);
            }
            // Separate from the double[] and float[] input versions.
            func = this.DecideInt32ArrayBooleanArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Int32[],Double[]>.Decide(Int32[] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[], double[]> DecideInt32ArrayDoubleArray;
        /// <summary>
        /// int[]-input multilabel Decide with a double[] result, from DecideInt32ArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelClassifier<int[], double[]>.Decide(int[] input, double[] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[], double[]> func;
            if (observer != null)
            {
                // Selects this interface's result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], double[], double[]> Func_Int32___Double___Double__ = ((global::Accord.MachineLearning.IMultilabelClassifier<int[], double[]>)this).Decide;
                // Input and result forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<int[], double[]>), Func_Int32___Double___Double__, input, result);
            }
            // Only DecideInt32ArrayDoubleArray is read.
            func = this.DecideInt32ArrayDoubleArray;
            // Behavior decides when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Int32[],Int32[]>.Decide(Int32[] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[], int[]> DecideInt32ArrayInt32Array;
        /// <summary>
        /// int[]-input multilabel Decide with an int[] result, from DecideInt32ArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.IMultilabelClassifier<int[], int[]>.Decide(int[] input, int[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[], int[]> func;
            if (observer != null)
            {
                // Picks the IMultilabelClassifier<int[], int[]> overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[], int[], int[]> Func_Int32___Int32___Int32__ = ((global::Accord.MachineLearning.IMultilabelClassifier<int[], int[]>)this).Decide;
                // Both arrays reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<int[], int[]>), Func_Int32___Int32___Int32__, input, result);
            }
            // A stub (x, r) => x returns the input instead of the result array; this method does
            // not check which one comes back.
            func = this.DecideInt32ArrayInt32Array;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Int32[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Single[],Boolean[]>.Decide(Single[] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[], bool[]> DecideSingleArrayBooleanArray;
        /// <summary>
        /// float[]-input multilabel Decide with a bool[] result, from
        /// DecideSingleArrayBooleanArray.
        /// </summary>
        bool[] global::Accord.MachineLearning.IMultilabelClassifier<float[], bool[]>.Decide(float[] input, bool[] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[], bool[]> func;
            if (observer != null)
            {
                // Selects the float[] multilabel overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], bool[], bool[]> Func_Single___Boolean___Boolean__ = ((global::Accord.MachineLearning.IMultilabelClassifier<float[], bool[]>)this).Decide;
                // Input and result forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<float[], bool[]>), Func_Single___Boolean___Boolean__, input, result);
            }
            // Separate from DecideDoubleArrayBooleanArray and DecideInt32ArrayBooleanArray.
            func = this.DecideSingleArrayBooleanArray;
            // Behavior answers when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Boolean[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Single[],Double[]>.Decide(Single[] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[], double[]> DecideSingleArrayDoubleArray;
        /// <summary>
        /// float[]-input multilabel Decide with a double[] result, from
        /// DecideSingleArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.IMultilabelClassifier<float[], double[]>.Decide(float[] input, double[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[], double[]> func;
            if (observer != null)
            {
                // Picks the double[]-result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], double[], double[]> Func_Single___Double___Double__ = ((global::Accord.MachineLearning.IMultilabelClassifier<float[], double[]>)this).Decide;
                // Both arrays reported.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<float[], double[]>), Func_Single___Double___Double__, input, result);
            }
            // Only this field is read.
            func = this.DecideSingleArrayDoubleArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Double[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Double[], Int32>

        /// <summary>
        /// Sets the stub of IMultilabelClassifier`2<Single[],Int32[]>.Decide(Single[] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[], int[]> DecideSingleArrayInt32Array;
        /// <summary>
        /// float[]-input multilabel Decide with an int[] result, from DecideSingleArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.IMultilabelClassifier<float[], int[]>.Decide(float[] input, int[] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[], int[]> func;
            if (observer != null)
            {
                // Selects the int[]-result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[], int[], int[]> Func_Single___Int32___Int32__ = ((global::Accord.MachineLearning.IMultilabelClassifier<float[], int[]>)this).Decide;
                // Input and result forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.IMultilabelClassifier<float[], int[]>), Func_Single___Int32___Int32__, input, result);
            }
            // The stub's return is passed back whether or not it is result.
            func = this.DecideSingleArrayInt32Array;
            // Behavior decides when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.IMultilabelClassifier`2<System.Single[],System.Int32[]>.Decide");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Double[],Boolean>.Transform(Double[][] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[], bool[]> TransformDoubleArrayArrayBooleanArray;
        /// <summary>
        /// Two-argument Transform of ITransform&lt;double[], bool&gt;, from
        /// TransformDoubleArrayArrayBooleanArray; the one-argument Transform overloads belong to
        /// ICovariantTransform and use other fields.
        /// </summary>
        bool[] global::Accord.MachineLearning.ITransform<double[], bool>.Transform(double[][] input, bool[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[], bool[]> func;
            if (observer != null)
            {
                // Cast to ITransform<double[], bool> picks the result-array Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[], bool[]> Func_double___Boolean___Boolean__ = ((global::Accord.MachineLearning.ITransform<double[], bool>)this).Transform;
                // Input and result reported with ITransform as the interface type.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<double[], bool>), Func_double___Boolean___Boolean__, input, result);
            }
            // Same types as DecideDoubleArrayArrayBooleanArray, but a separate field.
            func = this.TransformDoubleArrayArrayBooleanArray;
            // Unset, the behavior answers under the ITransform`2 Transform name.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Double[],Boolean[]>.Transform(Double[][] input, Boolean[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][], bool[][]> TransformDoubleArrayArrayBooleanArrayArray;
        /// <summary>
        /// ITransform&lt;double[], bool[]&gt; Transform with a bool[][] result, from
        /// TransformDoubleArrayArrayBooleanArrayArray.
        /// </summary>
        bool[][] global::Accord.MachineLearning.ITransform<double[], bool[]>.Transform(double[][] input, bool[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][], bool[][]> func;
            if (observer != null)
            {
                // Selects the result-array Transform overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], bool[][], bool[][]> Func_double___Boolean___Boolean___ = ((global::Accord.MachineLearning.ITransform<double[], bool[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<double[], bool[]>), Func_double___Boolean___Boolean___, input, result);
            }
            // Independent of DecideDoubleArrayArrayBooleanArrayArray.
            func = this.TransformDoubleArrayArrayBooleanArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Double[],Double>.Transform(Double[][] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[], double[]> TransformDoubleArrayArrayDoubleArray;
        /// <summary>
        /// ITransform&lt;double[], double&gt; Transform with a double[] result, from
        /// TransformDoubleArrayArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.ITransform<double[], double>.Transform(double[][] input, double[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[], double[]> func;
            if (observer != null)
            {
                // Picks the result-array Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[], double[]> Func_double___Double___Double__ = ((global::Accord.MachineLearning.ITransform<double[], double>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<double[], double>), Func_double___Double___Double__, input, result);
            }
            // Separate from DecideDoubleArrayArrayDoubleArray.
            func = this.TransformDoubleArrayArrayDoubleArray;
            // Behavior answers when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Double[],Double[]>.Transform(Double[][] input, Double[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][], double[][]> TransformDoubleArrayArrayDoubleArrayArray;
        /// <summary>
        /// ITransform&lt;double[], double[]&gt; Transform with a double[][] result, from
        /// TransformDoubleArrayArrayDoubleArrayArray.
        /// </summary>
        double[][] global::Accord.MachineLearning.ITransform<double[], double[]>.Transform(double[][] input, double[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][], double[][]> func;
            if (observer != null)
            {
                // Selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], double[][], double[][]> Func_double___Double___Double___ = ((global::Accord.MachineLearning.ITransform<double[], double[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<double[], double[]>), Func_double___Double___Double___, input, result);
            }
            // Only this field answers it.
            func = this.TransformDoubleArrayArrayDoubleArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Double[],Int32>.Transform(Double[][] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[], int[]> TransformDoubleArrayArrayInt32Array;
        /// <summary>
        /// ITransform&lt;double[], int&gt; Transform with an int[] result, from
        /// TransformDoubleArrayArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.ITransform<double[], int>.Transform(double[][] input, int[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[], int[]> func;
            if (observer != null)
            {
                // Picks the result-array Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[], int[]> Func_double___Int32___Int32__ = ((global::Accord.MachineLearning.ITransform<double[], int>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<double[], int>), Func_double___Int32___Int32__, input, result);
            }
            // Separate from DecideDoubleArrayArrayInt32Array.
            func = this.TransformDoubleArrayArrayInt32Array;
            // Behavior decides when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Double[],Int32[]>.Transform(Double[][] input, Int32[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][], int[][]> TransformDoubleArrayArrayInt32ArrayArray;
        /// <summary>
        /// ITransform&lt;double[], int[]&gt; Transform with an int[][] result, from
        /// TransformDoubleArrayArrayInt32ArrayArray.
        /// </summary>
        int[][] global::Accord.MachineLearning.ITransform<double[], int[]>.Transform(double[][] input, int[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][], int[][]> func;
            if (observer != null)
            {
                // Selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<double[][], int[][], int[][]> Func_double___Int32______Int32______ = ((global::Accord.MachineLearning.ITransform<double[], int[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<double[], int[]>), Func_double___Int32______Int32______, input, result);
            }
            // Independent of DecideDoubleArrayArrayInt32ArrayArray.
            func = this.TransformDoubleArrayArrayInt32ArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.ITransform`2<System.Double[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Int32[],Boolean>.Transform(Int32[][] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[], bool[]> TransformInt32ArrayArrayBooleanArray;
        /// <summary>
        /// int[]-input ITransform Transform to bool with a bool[] result, from
        /// TransformInt32ArrayArrayBooleanArray.
        /// </summary>
        bool[] global::Accord.MachineLearning.ITransform<int[], bool>.Transform(int[][] input, bool[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[], bool[]> func;
            if (observer != null)
            {
                // Picks the ITransform<int[], bool> overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[], bool[]> Func_Int32___Boolean___Boolean__ = ((global::Accord.MachineLearning.ITransform<int[], bool>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<int[], bool>), Func_Int32___Boolean___Boolean__, input, result);
            }
            // Separate from DecideInt32ArrayArrayBooleanArray.
            func = this.TransformInt32ArrayArrayBooleanArray;
            // Behavior answers when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Int32[],Boolean[]>.Transform(Int32[][] input, Boolean[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][], bool[][]> TransformInt32ArrayArrayBooleanArrayArray;
        /// <summary>
        /// ITransform&lt;int[], bool[]&gt; Transform with a bool[][] result, from
        /// TransformInt32ArrayArrayBooleanArrayArray.
        /// </summary>
        bool[][] global::Accord.MachineLearning.ITransform<int[], bool[]>.Transform(int[][] input, bool[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][], bool[][]> func;
            if (observer != null)
            {
                // Selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], bool[][], bool[][]> Func_Int32___Boolean___Boolean___ = ((global::Accord.MachineLearning.ITransform<int[], bool[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<int[], bool[]>), Func_Int32___Boolean___Boolean___, input, result);
            }
            // Only this field answers it.
            func = this.TransformInt32ArrayArrayBooleanArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Int32[],Double>.Transform(Int32[][] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[], double[]> TransformInt32ArrayArrayDoubleArray;
        /// <summary>
        /// ITransform&lt;int[], double&gt; Transform with a double[] result, from
        /// TransformInt32ArrayArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.ITransform<int[], double>.Transform(int[][] input, double[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[], double[]> func;
            if (observer != null)
            {
                // Picks the result-array Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[], double[]> Func_Int32___Double___Double__ = ((global::Accord.MachineLearning.ITransform<int[], double>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<int[], double>), Func_Int32___Double___Double__, input, result);
            }
            // Independent of DecideInt32ArrayArrayDoubleArray.
            func = this.TransformInt32ArrayArrayDoubleArray;
            // Behavior decides when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Int32[],Double[]>.Transform(Int32[][] input, Double[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][], double[][]> TransformInt32ArrayArrayDoubleArrayArray;
        /// <summary>
        /// ITransform&lt;int[], double[]&gt; Transform with a double[][] result, from
        /// TransformInt32ArrayArrayDoubleArrayArray.
        /// </summary>
        double[][] global::Accord.MachineLearning.ITransform<int[], double[]>.Transform(int[][] input, double[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][], double[][]> func;
            if (observer != null)
            {
                // Selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], double[][], double[][]> Func_Int32___Double___Double___ = ((global::Accord.MachineLearning.ITransform<int[], double[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<int[], double[]>), Func_Int32___Double___Double___, input, result);
            }
            // Separate from DecideInt32ArrayArrayDoubleArrayArray.
            func = this.TransformInt32ArrayArrayDoubleArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Int32[],Int32>.Transform(Int32[][] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[], int[]> TransformInt32ArrayArrayInt32Array;
        /// <summary>
        /// ITransform&lt;int[], int&gt; Transform with an int[] result, from
        /// TransformInt32ArrayArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.ITransform<int[], int>.Transform(int[][] input, int[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[], int[]> func;
            if (observer != null)
            {
                // Picks the result-array Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[], int[]> Func_Int32___Int32___Int32__ = ((global::Accord.MachineLearning.ITransform<int[], int>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<int[], int>), Func_Int32___Int32___Int32__, input, result);
            }
            // Only this field is read.
            func = this.TransformInt32ArrayArrayInt32Array;
            // Behavior answers when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Int32[],Int32[]>.Transform(Int32[][] input, Int32[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][], int[][]> TransformInt32ArrayArrayInt32ArrayArray;
        /// <summary>
        /// ITransform&lt;int[], int[]&gt; Transform with an int[][] result, from
        /// TransformInt32ArrayArrayInt32ArrayArray.
        /// </summary>
        int[][] global::Accord.MachineLearning.ITransform<int[], int[]>.Transform(int[][] input, int[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][], int[][]> func;
            if (observer != null)
            {
                // Selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int[][], int[][], int[][]> Func_Int32______Int32______Int32______ = ((global::Accord.MachineLearning.ITransform<int[], int[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<int[], int[]>), Func_Int32______Int32______Int32______, input, result);
            }
            // Independent of DecideInt32ArrayArrayInt32ArrayArray.
            func = this.TransformInt32ArrayArrayInt32ArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.ITransform`2<System.Int32[],System.Int32[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Single[],Boolean>.Transform(Single[][] input, Boolean[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[], bool[]> TransformSingleArrayArrayBooleanArray;
        /// <summary>
        /// float[]-input ITransform Transform to bool with a bool[] result, from
        /// TransformSingleArrayArrayBooleanArray.
        /// </summary>
        bool[] global::Accord.MachineLearning.ITransform<float[], bool>.Transform(float[][] input, bool[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[], bool[]> func;
            if (observer != null)
            {
                // Picks the ITransform<float[], bool> overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[], bool[]> Func_Single___Boolean___Boolean__ = ((global::Accord.MachineLearning.ITransform<float[], bool>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<float[], bool>), Func_Single___Boolean___Boolean__, input, result);
            }
            // Separate from DecideSingleArrayArrayBooleanArray.
            func = this.TransformSingleArrayArrayBooleanArray;
            // Behavior decides when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Boolean>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Single[],Boolean[]>.Transform(Single[][] input, Boolean[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][], bool[][]> TransformSingleArrayArrayBooleanArrayArray;
        /// <summary>
        /// ITransform&lt;float[], bool[]&gt; Transform with a bool[][] result, from
        /// TransformSingleArrayArrayBooleanArrayArray.
        /// </summary>
        bool[][] global::Accord.MachineLearning.ITransform<float[], bool[]>.Transform(float[][] input, bool[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][], bool[][]> func;
            if (observer != null)
            {
                // Selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], bool[][], bool[][]> Func_Single___Boolean___Boolean___ = ((global::Accord.MachineLearning.ITransform<float[], bool[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<float[], bool[]>), Func_Single___Boolean___Boolean___, input, result);
            }
            // Only this field answers it.
            func = this.TransformSingleArrayArrayBooleanArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, bool[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Boolean[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Single[],Double>.Transform(Single[][] input, Double[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[], double[]> TransformSingleArrayArrayDoubleArray;
        /// <summary>
        /// ITransform&lt;float[], double&gt; Transform with a double[] result, from
        /// TransformSingleArrayArrayDoubleArray.
        /// </summary>
        double[] global::Accord.MachineLearning.ITransform<float[], double>.Transform(float[][] input, double[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[], double[]> func;
            if (observer != null)
            {
                // Picks the result-array Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[], double[]> Func_Single___Double___Double__ = ((global::Accord.MachineLearning.ITransform<float[], double>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<float[], double>), Func_Single___Double___Double__, input, result);
            }
            // Independent of DecideSingleArrayArrayDoubleArray.
            func = this.TransformSingleArrayArrayDoubleArray;
            // Behavior answers when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Double>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Single[],Double[]>.Transform(Single[][] input, Double[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][], double[][]> TransformSingleArrayArrayDoubleArrayArray;
        /// <summary>
        /// ITransform&lt;float[], double[]&gt; Transform with a double[][] result, from
        /// TransformSingleArrayArrayDoubleArrayArray.
        /// </summary>
        double[][] global::Accord.MachineLearning.ITransform<float[], double[]>.Transform(float[][] input, double[][] result)
        {
            // Observer first.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][], double[][]> func;
            if (observer != null)
            {
                // Selects the result overload.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], double[][], double[][]> Func_Single___Double___Double___ = ((global::Accord.MachineLearning.ITransform<float[], double[]>)this).Transform;
                // Both arrays forwarded.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<float[], double[]>), Func_Single___Double___Double___, input, result);
            }
            // Separate from DecideSingleArrayArrayDoubleArrayArray.
            func = this.TransformSingleArrayArrayDoubleArrayArray;
            // Fallback to the behavior when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, double[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Double[]>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Single[],Int32>.Transform(Single[][] input, Int32[] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[], int[]> TransformSingleArrayArrayInt32Array;
        /// <summary>
        /// ITransform&lt;float[], int&gt; Transform with an int[] result, from
        /// TransformSingleArrayArrayInt32Array.
        /// </summary>
        int[] global::Accord.MachineLearning.ITransform<float[], int>.Transform(float[][] input, int[] result)
        {
            // Observer per call.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[], int[]> func;
            if (observer != null)
            {
                // Picks the result-array Transform.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[], int[]> Func_Single___Int32___Int32__ = ((global::Accord.MachineLearning.ITransform<float[], int>)this).Transform;
                // Input and result reported.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<float[], int>), Func_Single___Int32___Int32__, input, result);
            }
            // Only this field is read.
            func = this.TransformSingleArrayArrayInt32Array;
            // Behavior decides when unset.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Int32>.Transform");
        }

        #endregion

        #region Stub<Boolean[], Boolean[][], Double[][], Int32[][]>

        /// <summary>
        /// Sets the stub of ITransform`2<Single[],Int32[]>.Transform(Single[][] input, Int32[][] result)
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][], int[][]> TransformSingleArrayArrayInt32ArrayArray;
        /// <summary>
        /// ITransform&lt;float[], int[]&gt; Transform with an int[][] result, from
        /// TransformSingleArrayArrayInt32ArrayArray, the last member that dispatches to a delegate
        /// field.
        /// </summary>
        int[][] global::Accord.MachineLearning.ITransform<float[], int[]>.Transform(float[][] input, int[][] result)
        {
            // Observer first, as in every member above.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][], int[][]> func;
            if (observer != null)
            {
                // Selects the result overload of ITransform<float[], int[]>.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<float[][], int[][], int[][]> Func_Single___Int32______Int32______ = ((global::Accord.MachineLearning.ITransform<float[], int[]>)this).Transform;
                // Both arrays forwarded to the observer.
                observer.Enter(typeof(global::Accord.MachineLearning.ITransform<float[], int[]>), Func_Single___Int32______Int32______, input, result);
            }
            // Separate from DecideSingleArrayArrayInt32ArrayArray despite the same types.
            func = this.TransformSingleArrayArrayInt32ArrayArray;
            // With a stub set its value is returned; otherwise the behavior answers under the
            // ITransform`2 Transform name.
            if (func != null)
                return func(input, result);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIBinaryClassifier, int[][]>(this, "Accord.MachineLearning.ITransform`2<System.Single[],System.Int32[]>.Transform");
        }

        #endregion
    }
}
