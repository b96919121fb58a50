/*
 * Lets a test stand in for a generic classifier from TInput to TClasses, covering its three Decide
 * overloads, its three Transform overloads and the NumberOfClasses, NumberOfInputs and
 * NumberOfOutputs properties. Every member follows one path. It reports the call and its arguments
 * to an attached observer, runs the delegate field for that exact overload or accessor, and falls
 * back to the StubBase instance behavior when that field is null. Each overload has its own field,
 * so stubbing one Decide leaves the other Decide overloads, and every Transform, on the behavior.
 * Each property accessor first calls its AttachBackingField method, which may link that property's
 * getter and setter delegates to one shared stored value.
 */
using System;
using System.Diagnostics;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Accord.MachineLearning.Fakes {
    /// <summary>
    /// Stub type of Accord.MachineLearning.IClassifier`2
    /// </summary>
    [StubClass(typeof(Accord.MachineLearning.IClassifier<,>))]
    [DebuggerDisplay("Stub of IClassifier`2")]
    [DebuggerNonUserCode]
    public class StubIClassifier<TInput, TClasses> : StubBase<Accord.MachineLearning.IClassifier<TInput, TClasses>>, Accord.MachineLearning.IClassifier<TInput, TClasses> {

        /// <summary>
        /// Sets the stub of IClassifier.NumberOfClasses()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;

        /// <summary>
        /// Sets the stub of IClassifier.NumberOfClasses()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;

        /// <summary>
        /// Sets the stub of ITransform.NumberOfInputs()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;

        /// <summary>
        /// Sets the stub of ITransform.NumberOfInputs()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;

        /// <summary>
        /// Sets the stub of ITransform.NumberOfOutputs()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;

        /// <summary>
        /// Sets the stub of ITransform.NumberOfOutputs()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;

        /// <summary>
        /// Sets the stub of IClassifier`2.Decide(TInput input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> DecideT0;

        /// <summary>
        /// Sets the stub of IClassifier`2.Decide(TInput[] input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> DecideT0Array;

        /// <summary>
        /// Sets the stub of IClassifier`2.Decide(TInput[] input, TClasses[] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> DecideT0ArrayT1Array;

        /// <summary>
        /// Sets the stub of ITransform`2.Transform(TInput input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses> TransformT0;

        /// <summary>
        /// Sets the stub of ITransform`2.Transform(TInput[] input)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]> TransformT0Array;

        /// <summary>
        /// Sets the stub of ITransform`2.Transform(TInput[] input, TClasses[] result)
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]> TransformT0ArrayT1Array;

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubIClassifier()  {
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="Accord.MachineLearning.IClassifier.NumberOfClasses" /> as backing field
        /// </summary>
        public void AttachBackingFieldToNumberOfClasses() {
            var behavior = InstanceBehavior;
            int instanceValue;
            // The same rule holds for all three properties: a store is attached only while both
            // delegates for the property are null and the behavior yields a starting value. This
            // happens once per property unless a test clears both fields again.
            if (NumberOfClassesSetInt32 == null && NumberOfClassesGet == null && behavior.TryGetValue(this, out instanceValue)) {
                // The getter and setter share this holder. With a starting value of 0, setting
                // NumberOfClasses to 5 makes the next get return 5.
                var holder = new StubValueHolder<int>(instanceValue);
                this.NumberOfClassesGet = holder.GetGetter();
                this.NumberOfClassesSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="Accord.MachineLearning.ITransform.NumberOfInputs" /> as backing field
        /// </summary>
        public void AttachBackingFieldToNumberOfInputs() {
            var behavior = InstanceBehavior;
            int instanceValue;
            // Works on NumberOfInputs alone and does not touch the NumberOfClasses or
            // NumberOfOutputs delegates, so each property keeps its own store.
            if (NumberOfInputsSetInt32 == null && NumberOfInputsGet == null && behavior.TryGetValue(this, out instanceValue)) {
                var holder = new StubValueHolder<int>(instanceValue);
                this.NumberOfInputsGet = holder.GetGetter();
                this.NumberOfInputsSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Attaches delegates to emulate <see cref="Accord.MachineLearning.ITransform.NumberOfOutputs" /> as backing field
        /// </summary>
        public void AttachBackingFieldToNumberOfOutputs() {
            var behavior = InstanceBehavior;
            int instanceValue;
            // If a test assigns only NumberOfOutputsGet, that alone blocks the attach, and the
            // NumberOfOutputs setter then falls to the behavior.
            if (NumberOfOutputsSetInt32 == null && NumberOfOutputsGet == null && behavior.TryGetValue(this, out instanceValue)) {
                var holder = new StubValueHolder<int>(instanceValue);
                this.NumberOfOutputsGet = holder.GetGetter();
                this.NumberOfOutputsSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Sets the stub of IClassifier`2.Decide(TInput input)
        /// </summary>
        TClasses Accord.MachineLearning.IClassifier<TInput, TClasses>.Decide(TInput input) {
            var observer = InstanceObserver;
            // The hook is a delegate to this explicit interface method. It is reached through a
            // cast because explicit members cannot be called on the class itself, and it is built
            // only when an observer exists.
            var hook = observer == null
                ? null
                : new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses>(((Accord.MachineLearning.IClassifier<TInput, TClasses>)this).Decide);
            // The observer sees the call and its input before the stub delegate runs, so the call
            // is recorded even if that delegate throws.
            if (observer != null)
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, TClasses>), hook, input);
            // Only DecideT0 serves this single-input overload; the array overloads never fall back
            // to it element by element.
            var func = DecideT0;
            if (func != null)
                return func(input);
            // With no delegate, the behavior receives this member name and decides the outcome.
            return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>
        /// Sets the stub of IClassifier`2.Decide(TInput[] input)
        /// </summary>
        TClasses[] Accord.MachineLearning.IClassifier<TInput, TClasses>.Decide(TInput[] input) {
            // Same pattern as the single-input Decide. The hook's delegate type, TInput[] to
            // TClasses[], picks this overload out of the three Decide methods.
            var observer = InstanceObserver;
            var hook = observer == null
                ? null
                : new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]>(((Accord.MachineLearning.IClassifier<TInput, TClasses>)this).Decide);
            if (observer != null)
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, TClasses>), hook, input);
            // DecideT0Array gets the whole array, and its return value is passed back unchanged.
            // The stub neither checks its length against the input nor calls DecideT0.
            var func = DecideT0Array;
            if (func != null)
                return func(input);
            // This name string is the same for all three Decide overloads, so the behavior sees
            // one name for them; only the return type argument differs.
            return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>
        /// Sets the stub of IClassifier`2.Decide(TInput[] input, TClasses[] result)
        /// </summary>
        TClasses[] Accord.MachineLearning.IClassifier<TInput, TClasses>.Decide(TInput[] input, TClasses[] result) {
            // The two-array hook type selects the overload that takes a caller-supplied result
            // array.
            var observer = InstanceObserver;
            var hook = observer == null
                ? null
                : new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]>(((Accord.MachineLearning.IClassifier<TInput, TClasses>)this).Decide);
            // Both the input and the result array go to the observer, in that order.
            if (observer != null)
                observer.Enter(typeof(Accord.MachineLearning.IClassifier<TInput, TClasses>), hook, input, result);
            // The delegate receives the caller's result array, and whatever it returns is
            // returned. Whether that same array gets filled and returned is up to the test's
            // delegate.
            var func = DecideT0ArrayT1Array;
            if (func != null)
                return func(input, result);
            return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.IClassifier`2<!0,!1>.Decide");
        }

        /// <summary>
        /// Sets the stub of ITransform`2.Transform(TInput[] input)
        /// </summary>
        TClasses[] Accord.MachineLearning.ICovariantTransform<TInput, TClasses>.Transform(TInput[] input) {
            // This Transform is reported under ICovariantTransform rather than IClassifier, so an
            // observer sees a different interface type than for Decide even though the signatures
            // match.
            var observer = InstanceObserver;
            var hook = observer == null
                ? null
                : new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[]>(((Accord.MachineLearning.ICovariantTransform<TInput, TClasses>)this).Transform);
            if (observer != null)
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, TClasses>), hook, input);
            // TransformT0Array is separate from DecideT0Array; stubbing Decide does not make
            // Transform return the same classes.
            var func = TransformT0Array;
            if (func != null)
                return func(input);
            return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }

        /// <summary>
        /// Sets the stub of ITransform`2.Transform(TInput input)
        /// </summary>
        TClasses Accord.MachineLearning.ICovariantTransform<TInput, TClasses>.Transform(TInput input) {
            // The single-input Transform is also bound through ICovariantTransform, both for its
            // hook and for its fallback name.
            var observer = InstanceObserver;
            var hook = observer == null
                ? null
                : new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TClasses>(((Accord.MachineLearning.ICovariantTransform<TInput, TClasses>)this).Transform);
            if (observer != null)
                observer.Enter(typeof(Accord.MachineLearning.ICovariantTransform<TInput, TClasses>), hook, input);
            var func = TransformT0;
            if (func != null)
                return func(input);
            return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, TClasses>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }

        /// <summary>
        /// Sets the stub of ITransform.Transform(TInput[] input, TClasses[] result)
        /// </summary>
        TClasses[] Accord.MachineLearning.ITransform<TInput, TClasses>.Transform(TInput[] input, TClasses[] result) {
            // Unlike the other two Transform overloads, this one is implemented and reported under
            // ITransform, and its fallback uses the ITransform member name.
            var observer = InstanceObserver;
            var hook = observer == null
                ? null
                : new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TClasses[], TClasses[]>(((Accord.MachineLearning.ITransform<TInput, TClasses>)this).Transform);
            if (observer != null)
                observer.Enter(typeof(Accord.MachineLearning.ITransform<TInput, TClasses>), hook, input, result);
            // As with the matching Decide overload, the result array is passed to the delegate
            // untouched.
            var func = TransformT0ArrayT1Array;
            if (func != null)
                return func(input, result);
            return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, TClasses[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }

        /// <summary>
        /// Sets the stub of IClassifier.NumberOfClasses()
        /// </summary>
        int Accord.MachineLearning.IClassifier.NumberOfClasses {
            get {
                // Attaching first lets the very first access, get or set, go through the shared
                // store before the delegate field is read.
                AttachBackingFieldToNumberOfClasses();
                var observer = InstanceObserver;
                // BindProperty with true binds the NumberOfClasses getter on IClassifier as the
                // hook; the setter below passes false.
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", true, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.IClassifier), hook);
                // After attaching, this is either the holder's getter or a delegate the test
                // assigned. Only when both are absent does the behavior answer.
                var func = NumberOfClassesGet;
                if (func != null)
                    return func();
                return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set {
                // Setting also attaches first, so a set made before any get still lands in the
                // store and is seen by later gets.
                AttachBackingFieldToNumberOfClasses();
                var observer = InstanceObserver;
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", false, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.IClassifier), hook, value);
                var func = NumberOfClassesSetInt32;
                // With no setter delegate, the value is kept nowhere in the stub, and the behavior
                // alone decides what the assignment does.
                if (func != null)
                    func(value);
                else
                    this.InstanceBehavior.VoidResult<StubIClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }

        /// <summary>
        /// Sets the stub of ITransform.NumberOfInputs()
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfInputs {
            get {
                // NumberOfInputs and NumberOfOutputs belong to the non-generic ITransform, so
                // their hooks, observer reports and fallback names all refer to that interface.
                AttachBackingFieldToNumberOfInputs();
                var observer = InstanceObserver;
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), hook);
                var func = NumberOfInputsGet;
                if (func != null)
                    return func();
                return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set {
                // Same order as the getter: attach, report the new value to the observer, then run
                // the delegate or fall back to the behavior.
                AttachBackingFieldToNumberOfInputs();
                var observer = InstanceObserver;
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), hook, value);
                var func = NumberOfInputsSetInt32;
                if (func != null)
                    func(value);
                else
                    this.InstanceBehavior.VoidResult<StubIClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }

        /// <summary>
        /// Sets the stub of ITransform.NumberOfOutputs()
        /// </summary>
        int Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                // NumberOfOutputs is handled apart from NumberOfInputs. Its store and delegates
                // are separate, so setting one never changes the other.
                AttachBackingFieldToNumberOfOutputs();
                var observer = InstanceObserver;
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), hook);
                var func = NumberOfOutputsGet;
                if (func != null)
                    return func();
                return this.InstanceBehavior.Result<StubIClassifier<TInput, TClasses>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set {
                AttachBackingFieldToNumberOfOutputs();
                var observer = InstanceObserver;
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.ITransform), hook, value);
                var func = NumberOfOutputsSetInt32;
                // A set with no delegate falls back to the behavior under the ITransform setter
                // name.
                if (func != null)
                    func(value);
                else
                    this.InstanceBehavior.VoidResult<StubIClassifier<TInput, TClasses>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
    }
}
