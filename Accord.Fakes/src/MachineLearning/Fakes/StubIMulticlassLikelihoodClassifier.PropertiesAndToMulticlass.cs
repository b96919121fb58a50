/*
 * Implements the classifier interface's three integer properties on a test stub, along with two
 * methods that register ToMulticlass stubs. Every property accessor follows one path. First it
 * tries to attach a backing field. If an instance observer is set, it then reports the call to
 * that observer. Next it runs the getter or setter delegate if one is assigned, and otherwise
 * hands the call to the stub's instance behavior. Attaching installs delegates only while both are
 * unset, so delegates supplied by a test take precedence.
 */
using System;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Microsoft.QualityTools.Testing.Fakes;

namespace Accord.MachineLearning.Fakes
{
    public partial class StubIMulticlassLikelihoodClassifier<TInput> : StubBase<IMulticlassLikelihoodClassifier<TInput>>, IMulticlassLikelihoodClassifier<TInput>
    {
        /// <summary>Attaches delegates to emulate StubIMulticlassLikelihoodClassifier`1.NumberOfOutputs as a property with a private field.</summary>
        public void AttachBackingFieldToNumberOfOutputs()
        {
          var instance = ((IStub)this).InstanceBehavior;
          int backingValue;
          // Both delegates must be null, so a getter or setter already assigned by a test is never
          // replaced; the backing field is created only when the instance behavior supplies an
          // initial value for this stub.
          if (this.NumberOfOutputsSetInt32 == null && this.NumberOfOutputsGet == null && instance.TryGetValue(this, out backingValue)) {
            // One holder feeds both delegates, so a value written through the setter is what the
            // getter later returns; for example, after setting 5, reading gives 5.
            var backingField = new StubValueHolder<int>(backingValue);
            this.NumberOfOutputsGet = backingField.GetGetter();
            this.NumberOfOutputsSetInt32 = backingField.GetSetter();
          }
        }

        int IClassifier.NumberOfClasses
        {
            get
            {
                // Runs before the delegate lookup below, so a backing-field getter attached here
                // is already used on this same call.
                this.AttachBackingFieldToNumberOfClasses();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // The bound delegate identifies the accessor being entered so the observer can
                    // record it; the true argument selects the getter.
                    var callee = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(IClassifier), "NumberOfClasses", true, typeof(int));
                    observer.Enter(typeof(IClassifier), callee);
                }
                var getter = this.NumberOfClassesGet;
                if (getter != null)
                {
                    return getter();
                }
                // Reached only when no getter delegate exists; the instance behavior picks the
                // result, keyed by the full accessor name.
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.IClassifier.get_NumberOfClasses");
            }
            set
            {
                this.AttachBackingFieldToNumberOfClasses();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // The false argument binds the setter accessor instead of the getter.
                    var callee = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(IClassifier), "NumberOfClasses", false, typeof(int));
                    // The assigned value is boxed and passed along so the observer can record the
                    // argument as well as the call.
                    observer.Enter(typeof(IClassifier), callee, (object)value);
                }
                var setter = this.NumberOfClassesSetInt32;
                if (setter != null)
                {
                    setter(value);
                    // Returning here skips the instance behavior, so an assigned setter delegate
                    // fully replaces the default handling.
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassLikelihoodClassifier<TInput>>(this, "Accord.MachineLearning.IClassifier.set_NumberOfClasses");
            }
        }

        /// <summary>
        /// Same accessor flow as NumberOfClasses, with its own delegates and backing-field method
        /// for the input count.
        /// </summary>
        int ITransform.NumberOfInputs
        {
            get
            {
                this.AttachBackingFieldToNumberOfInputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var callee = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfInputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), callee);
                }
                var getter = this.NumberOfInputsGet;
                if (getter != null)
                {
                    return getter();
                }
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            set
            {
                this.AttachBackingFieldToNumberOfInputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var callee = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfInputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), callee, (object)value);
                }
                var setter = this.NumberOfInputsSetInt32;
                if (setter != null)
                {
                    setter(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassLikelihoodClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }

        /// <summary>
        /// Same flow again; its attach step is the method defined at the top of this class.
        /// </summary>
        int ITransform.NumberOfOutputs
        {
            get
            {
                this.AttachBackingFieldToNumberOfOutputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var callee = (FakesDelegates.Func<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Func<int>), this, typeof(ITransform), "NumberOfOutputs", true, typeof(int));
                    observer.Enter(typeof(ITransform), callee);
                }
                var getter = this.NumberOfOutputsGet;
                if (getter != null)
                {
                    return getter();
                }
                return ((IStub)this).InstanceBehavior.Result<StubIMulticlassLikelihoodClassifier<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            set
            {
                this.AttachBackingFieldToNumberOfOutputs();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var callee = (FakesDelegates.Action<int>)StubRuntime.BindProperty(typeof(FakesDelegates.Action<int>), this, typeof(ITransform), "NumberOfOutputs", false, typeof(int));
                    observer.Enter(typeof(ITransform), callee, (object)value);
                }
                var setter = this.NumberOfOutputsSetInt32;
                if (setter != null)
                {
                    setter(value);
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubIMulticlassLikelihoodClassifier<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }

        /// <summary>Sets the stub of ToMulticlass&lt;T&gt;() returning a multi-class score classifier</summary>
        public void ToMulticlassOf1<T>(FakesDelegates.Func<IMulticlassScoreClassifier<TInput, T>> stub)
        {
            // Combines the given delegate with those already held in the field through Concat and
            // stores the combined map back.
            this.___toMulticlassOf1s = StubDelegateMap.Concat(this.___toMulticlassOf1s, stub);
        }

        /// <summary>Sets the stub of ToMulticlass&lt;T&gt;() returning a multi-class likelihood classifier</summary>
        public void ToMulticlassOf101<T>(FakesDelegates.Func<IMulticlassLikelihoodClassifier<TInput, T>> stub)
        {
            // Kept in a field separate from the score-classifier map, because this overload
            // returns a likelihood classifier rather than a score classifier.
            this.___toMulticlassOf101s = StubDelegateMap.Concat(this.___toMulticlassOf101s, stub);
        }
    }
}
