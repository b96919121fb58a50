/*
 * Lets a test stand in for an IClassifier whose NumberOfClasses property is served by two delegate
 * fields the test can assign. Each accessor first tries to give the property a shared stored
 * value, then reports the call to an attached observer, then runs its delegate. When that delegate
 * is null, it hands the call to the StubBase instance behavior. The getter and setter delegates
 * are tied together only through that stored value, so assigning just one of them by hand leaves
 * the other accessor to the behavior.
 */
using System;
using System.Diagnostics;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Accord.MachineLearning.Fakes {
    /// <summary>
    /// Stub type of Accord.MachineLearning.IClassifier
    /// </summary>
    [StubClass(typeof(Accord.MachineLearning.IClassifier))]
    [DebuggerDisplay("Stub of IClassifier")]
    [DebuggerNonUserCode]
    public class StubIClassifier : StubBase<Accord.MachineLearning.IClassifier>, Accord.MachineLearning.IClassifier {

        /// <summary>
        /// Sets the stub of IClassifier.NumberOfClasses()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfClassesGet;

        /// <summary>
        /// Sets the stub of IClassifier.NumberOfClasses()
        /// </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfClassesSetInt32;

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
            // A store is attached only while neither delegate is assigned and the behavior yields
            // a starting value. After that both fields are set, so later calls skip this block.
            if (NumberOfClassesSetInt32 == null && NumberOfClassesGet == null && behavior.TryGetValue(this, out instanceValue)) {
                // One holder feeds both delegates, so a set value is what later gets return: if
                // the behavior yields 0 and a test sets NumberOfClasses to 3, the next get returns
                // 3.
                var holder = new StubValueHolder<int>(instanceValue);
                this.NumberOfClassesGet = holder.GetGetter();
                this.NumberOfClassesSetInt32 = holder.GetSetter();
            }
        }

        /// <summary>
        /// Sets the stub of IClassifier.NumberOfClasses
        /// </summary>
        int Accord.MachineLearning.IClassifier.NumberOfClasses {
            get {
                // Runs before the delegate field is read, so even the very first access can go
                // through the new store rather than the behavior.
                AttachBackingFieldToNumberOfClasses();
                var observer = InstanceObserver;
                // The hook is built only when an observer exists, and the true flag binds the
                // getter. The observer is told of the call before the delegate runs, so the call
                // is recorded even if the delegate throws.
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", true, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.IClassifier), hook);
                var func = NumberOfClassesGet;
                if (func != null)
                    return func();
                return this.InstanceBehavior.Result<StubIClassifier, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set {
                AttachBackingFieldToNumberOfClasses();
                var observer = InstanceObserver;
                var hook = observer == null
                    ? null
                    : (Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(Accord.MachineLearning.IClassifier), "NumberOfClasses", false, typeof(int));
                if (observer != null)
                    observer.Enter(typeof(Accord.MachineLearning.IClassifier), hook, value);
                var func = NumberOfClassesSetInt32;
                if (func != null)
                    func(value);
                else
                    this.InstanceBehavior.VoidResult<StubIClassifier>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }
    }
}
