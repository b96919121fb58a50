/*
 * Provides test doubles for the ITransform interface family in three shapes: non-generic, generic
 * over the input with double[] outputs, and generic over both input and output. Each interface
 * member is implemented explicitly and routes a call the same way. It reports the call to the
 * instance observer if one is attached, runs the matching public delegate field if a test has
 * assigned one, and otherwise hands the call to the stub's instance behavior by member name. The
 * NumberOfInputs and NumberOfOutputs accessors first call an attach method, which may wire both
 * hooks for that property to one value holder seeded by the behavior.
 */
using System;
using System.Diagnostics;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Stubs;

namespace Accord.MachineLearning.Fakes {
    /// <summary>Stub type of Accord.MachineLearning.ITransform</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.ITransform))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of ITransform")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubITransform : StubBase<global::Accord.MachineLearning.ITransform>, global::Accord.MachineLearning.ITransform {
        
        /// <summary>
        /// Getter hook for NumberOfInputs. When it is null the getter falls back to the instance
        /// behavior, and the attach method may fill it together with the setter hook.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        
        /// <summary>
        /// Setter hook for NumberOfInputs, which receives the assigned value. Its null state,
        /// together with the getter hook's, decides whether a backing value holder can be attached.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        /// <summary>
        /// Getter hook for NumberOfOutputs. It is handled like the NumberOfInputs hooks but filled
        /// by its own attach method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        
        /// <summary>
        /// Setter hook for NumberOfOutputs. Assigning only this hook leaves the getter to the
        /// instance behavior, because attaching needs both hooks to be null.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Leaves all hooks null, so until a test assigns delegates, calls go to the instance
        /// behavior or to a value holder attached on the first property access.
        /// </summary>
        public StubITransform() {
        }
        
        /// <summary>
        /// This is an explicit implementation, so the property is reachable only through an
        /// ITransform reference. Tests control it through the two NumberOfInputs hook fields rather
        /// than by calling it on the stub type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        int global::Accord.MachineLearning.ITransform.NumberOfInputs {
            get {
                // This must run before the hook is read below, because on a first access it may
                // fill both hooks from the behavior. Once it has filled them, both are non-null
                // and its check never passes again.
                this.AttachBackingFieldToNumberOfInputs();
              // The observer is read on every call, so an observer attached after the stub is
              // configured still sees later accesses.
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                // BindProperty gets the interface, the property name and true to bind a getter
                // delegate for this stub. The observer receives that delegate to identify the
                // call; the value returned below never comes from it.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int))));
                // The call is reported before the hook runs, so it is recorded even if the hook
                // then throws.
                observer.Enter(typeof(ITransform), callback);
              }
              // Copying the field into a local means the null test and the invocation use the same
              // delegate, even if the public field is reassigned in between.
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback1 = this.NumberOfInputsGet;
              if ((callback1 != null)) {
                return callback1();
              }
              // With no hook and no attached holder, the result comes from the instance behavior.
              // The behavior is identified only by the stub type, the int result type and this
              // accessor name string.
              return ((IStub)(this)).InstanceBehavior.Result<StubITransform, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // The setter also attaches first. When the behavior supplies a seed value, the
                // written value goes through the holder's setter hook, from the same holder the
                // getter hook reads.
                this.AttachBackingFieldToNumberOfInputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                // This is the same binding as in the getter, but false selects the setter
                // accessor, and the observer is also given the value being assigned.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int))));
                observer.Enter(typeof(ITransform), callback, value);
              }
              // Without a setter hook, the assignment goes to the instance behavior's void-result
              // path and the stub itself stores nothing.
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback1 = this.NumberOfInputsSetInt32;
              if ((callback1 != null)) {
                callback1(value);
                // Returning here stops the behavior fallback from also running after a hook has
                // handled the assignment.
                return;
              }
              ((IStub)(this)).InstanceBehavior.VoidResult<StubITransform>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>
        /// NumberOfOutputs repeats the NumberOfInputs accessors step for step, with its own hooks,
        /// attach method, BindProperty name and behavior name string. A change to one property's
        /// routing has to be mirrored here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                // Only the NumberOfOutputs hooks are attached here; the NumberOfInputs hooks stay
                // as they were, so each property is backed independently.
                this.AttachBackingFieldToNumberOfOutputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int))));
                observer.Enter(typeof(ITransform), callback);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback1 = this.NumberOfOutputsGet;
              if ((callback1 != null)) {
                return callback1();
              }
              // The name string must match the get accessor, since it is the only member identity
              // the behavior receives besides the two types.
              return ((IStub)(this)).InstanceBehavior.Result<StubITransform, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // As in the NumberOfInputs setter, attaching before writing lets an assigned value
                // reach the holder instead of the behavior.
                this.AttachBackingFieldToNumberOfOutputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int))));
                observer.Enter(typeof(ITransform), callback, value);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback1 = this.NumberOfOutputsSetInt32;
              if ((callback1 != null)) {
                callback1(value);
                // Returning skips the void-result fallback once the setter hook has taken the
                // value.
                return;
              }
              ((IStub)(this)).InstanceBehavior.VoidResult<StubITransform>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
        
        /// <summary>
        /// Seeds NumberOfInputs from the instance behavior. It acts only when both hooks are null
        /// and TryGetValue reports a value; one holder then starts with that value and supplies
        /// both hooks. For example, if the behavior yields 4, the first get attaches the holder and
        /// returns 4 through the new getter hook, and a later set of 7 passes through the setter
        /// from the same holder. If a test assigned either hook itself, nothing is attached.
        /// Because the method is public, a test can call it before any access.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void AttachBackingFieldToNumberOfInputs() {
          // Read once into a local; this is the behavior that TryGetValue asks for the seed value.
          global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = this.InstanceBehavior;
          int value;
          // Both hooks are tested before TryGetValue, and && short-circuits, so the behavior is
          // not consulted at all once either hook exists.
          if (((this.NumberOfInputsSetInt32 == null) 
                      && ((this.NumberOfInputsGet == null) 
                      && instanceBehavior.TryGetValue(this, out value)))) {
            // The getter and setter assigned below come from this single holder, which is what
            // links a write to a later read.
            Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
            this.NumberOfInputsGet = holder.GetGetter();
            // After these two assignments both hooks are non-null, so later attach calls do
            // nothing.
            this.NumberOfInputsSetInt32 = holder.GetSetter();
          }
        }
        
        /// <summary>
        /// Applies the same rule to NumberOfOutputs. TryGetValue is again given only the stub and
        /// the int type, so this code passes nothing that lets the behavior tell the two properties
        /// apart when seeding.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void AttachBackingFieldToNumberOfOutputs() {
          global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = this.InstanceBehavior;
          int value;
          // As with NumberOfInputs, one hook assigned by a test is enough to skip attaching and
          // leave the other hook null.
          if (((this.NumberOfOutputsSetInt32 == null) 
                      && ((this.NumberOfOutputsGet == null) 
                      && instanceBehavior.TryGetValue(this, out value)))) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
            // The getter and setter share this holder, kept separate from the NumberOfInputs
            // holder.
            this.NumberOfOutputsGet = holder.GetGetter();
            this.NumberOfOutputsSetInt32 = holder.GetSetter();
          }
        }
    }
}
namespace Accord.MachineLearning.Fakes {
    /// <summary>Stub type of Accord.MachineLearning.ITransform`1</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.ITransform<>))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of ITransform`1")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubITransform<TInput> : StubBase<global::Accord.MachineLearning.ITransform<TInput>>, global::Accord.MachineLearning.ITransform<TInput>, global::Accord.MachineLearning.ITransform<TInput, double[]>, global::Accord.MachineLearning.ICovariantTransform<TInput, double[]>, global::Accord.MachineLearning.ITransform {
        
        /// <summary>
        /// This class keeps its own copies of all four property hooks, with the same roles as in
        /// the non-generic stub.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Hook for the single-item Transform, which maps one TInput to a double[] vector. When it
        /// is null, the call is left to the behavior.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> TransformT0;
        
        /// <summary>
        /// Hook for the batch Transform that takes only the inputs. The stub passes the input array
        /// to the delegate and returns whatever array the delegate produces.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> TransformT0Array;
        
        /// <summary>
        /// Hook for the Transform overload that also receives a caller-supplied result array. Both
        /// arrays go straight to the delegate and its return value is passed back as is, so the
        /// test decides whether result is filled or replaced.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> TransformT0ArrayDoubleArrayArray;
        
        /// <summary>
        /// All three Transform hooks start null, like the property hooks.
        /// </summary>
        public StubITransform() {
        }
        
        /// <summary>
        /// Reached only through an ICovariantTransform&lt;TInput, double[]&gt; reference. It
        /// follows the same observer, hook and behavior order as the properties, with no attach
        /// step because methods keep no stored value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[] global::Accord.MachineLearning.ICovariantTransform<TInput,double[]>.Transform(TInput input) {
            global ::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The observer delegate is built from this stub's own interface method, so
                // invoking it would run this routing again rather than calling the hook directly.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]>(((ICovariantTransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), callback, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, double[]> callback1 = this.TransformT0;
            if ((callback1 != null)) {
                return callback1(input);
            }
            // The name string writes the generic member with !0 for TInput. The batch overload
            // below passes the same string, so the behavior can tell the two apart only by the
            // result type, double[] versus double[][].
            return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput>, double[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Batch overload. The observer gets the whole input array as one argument, not one call
        /// per item.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.ICovariantTransform<TInput,double[]>.Transform(TInput[] input) {
            global ::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]>(((ICovariantTransform<TInput, double[]>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, double[]>), callback, input);
            }
            // This reads TransformT0Array, not TransformT0. A stub with only the single-item hook
            // set does not apply that hook per element here; the batch call falls to the behavior.
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][]> callback1 = this.TransformT0Array;
            if ((callback1 != null)) {
                return callback1(input);
            }
            return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput>, double[][]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// This overload is implemented under ITransform&lt;TInput, double[]&gt; rather than the
        /// covariant interface, and it is reported to the observer under that interface type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        double[][] global::Accord.MachineLearning.ITransform<TInput,double[]>.Transform(TInput[] input, double[][] result) {
            global ::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]>(((ITransform<TInput, double[]>)(this)).Transform);
                // The input and result arrays are passed to the observer as two separate
                // arguments, in that order.
                observer.Enter(typeof(ITransform<TInput, double[]>), callback, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], double[][], double[][]> callback1 = this.TransformT0ArrayDoubleArrayArray;
            if ((callback1 != null)) {
                return callback1(input, result);
            }
            // The name string refers to ITransform`2 instead of ICovariantTransform`2, which
            // separates this overload from the two above for the behavior.
            return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput>, double[][]>(this, "Accord.MachineLearning.ITransform`2<!0,System.Double[]>.Transform");
        }
        
        /// <summary>
        /// Same NumberOfInputs routing as the non-generic stub. The generic arguments change only
        /// the stub type handed to the behavior fallback.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        int global::Accord.MachineLearning.ITransform.NumberOfInputs {
            get {
                // Attaching happens before the observer and hook, for the same reason as in the
                // non-generic stub.
                this.AttachBackingFieldToNumberOfInputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int))));
                observer.Enter(typeof(ITransform), callback);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback1 = this.NumberOfInputsGet;
              if ((callback1 != null)) {
                return callback1();
              }
              // The behavior sees StubITransform<TInput> as the stub type, so a behavior keyed on
              // stub type treats the closed generic stubs separately.
              return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // Writes can reach an attached holder through the setter hook, exactly as in the
                // non-generic setter.
                this.AttachBackingFieldToNumberOfInputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int))));
                observer.Enter(typeof(ITransform), callback, value);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback1 = this.NumberOfInputsSetInt32;
              if ((callback1 != null)) {
                callback1(value);
                return;
              }
              ((IStub)(this)).InstanceBehavior.VoidResult<StubITransform<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>
        /// NumberOfOutputs for this class mirrors its NumberOfInputs property, with its own hooks
        /// and names.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                this.AttachBackingFieldToNumberOfOutputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int))));
                observer.Enter(typeof(ITransform), callback);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback1 = this.NumberOfOutputsGet;
              if ((callback1 != null)) {
                return callback1();
              }
              return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // Attaches the NumberOfOutputs holder only, leaving the input-count hooks
                // unchanged.
                this.AttachBackingFieldToNumberOfOutputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int))));
                observer.Enter(typeof(ITransform), callback, value);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback1 = this.NumberOfOutputsSetInt32;
              if ((callback1 != null)) {
                callback1(value);
                return;
              }
              ((IStub)(this)).InstanceBehavior.VoidResult<StubITransform<TInput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
        
        /// <summary>
        /// Same attach rule as in the non-generic stub, applied to this class's own hooks. Each
        /// successful call creates a new holder, so no holder is shared between stub instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void AttachBackingFieldToNumberOfInputs() {
          global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = this.InstanceBehavior;
          int value;
          // Either hook assigned by a test skips both the behavior query and the holder.
          if (((this.NumberOfInputsSetInt32 == null) 
                      && ((this.NumberOfInputsGet == null) 
                      && instanceBehavior.TryGetValue(this, out value)))) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
            this.NumberOfInputsGet = holder.GetGetter();
            this.NumberOfInputsSetInt32 = holder.GetSetter();
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void AttachBackingFieldToNumberOfOutputs() {
          global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = this.InstanceBehavior;
          int value;
          // The same TryGetValue call as for NumberOfInputs, with no property name passed.
          if (((this.NumberOfOutputsSetInt32 == null) 
                      && ((this.NumberOfOutputsGet == null) 
                      && instanceBehavior.TryGetValue(this, out value)))) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
            this.NumberOfOutputsGet = holder.GetGetter();
            this.NumberOfOutputsSetInt32 = holder.GetSetter();
          }
        }
    }
}
namespace Accord.MachineLearning.Fakes {
    /// <summary>Stub type of Accord.MachineLearning.ITransform`2</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.MachineLearning.ITransform<,>))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of ITransform`2")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StubITransform<TInput, TOutput> : StubBase<global::Accord.MachineLearning.ITransform<TInput, TOutput>>, global::Accord.MachineLearning.ITransform<TInput, TOutput>, global::Accord.MachineLearning.ICovariantTransform<TInput, TOutput>, global::Accord.MachineLearning.ITransform {
        
        /// <summary>
        /// The fully generic stub keeps its own four property hooks, which behave as in the other
        /// two classes.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfInputsGet;
        
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfInputsSetInt32;
        
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> NumberOfOutputsGet;
        
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> NumberOfOutputsSetInt32;
        
        /// <summary>
        /// Hook for the single-item Transform producing a TOutput. When it is null, the behavior
        /// supplies the TOutput.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> TransformT0;
        
        /// <summary>
        /// Hook for the batch Transform returning a TOutput[]. Whatever array the delegate returns
        /// is handed back unchanged.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> TransformT0Array;
        
        /// <summary>
        /// Hook for the overload that also takes a caller-supplied TOutput[] result. Both arrays
        /// are forwarded, and the delegate's return value becomes the method's result.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> TransformT0ArrayT1Array;
        
        public StubITransform() {
        }
        
        /// <summary>
        /// Fully generic counterpart of the double[] stub's single-item Transform. TOutput replaces
        /// double[] throughout, including in the result type given to the behavior.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        TOutput global::Accord.MachineLearning.ICovariantTransform<TInput,TOutput>.Transform(TInput input) {
            global ::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // As in the double[] stub, the observer delegate points back at this stub's
                // interface method, not at the hook field.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput>(((ICovariantTransform<TInput, TOutput>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, TOutput>), callback, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput, TOutput> callback1 = this.TransformT0;
            if ((callback1 != null)) {
                return callback1(input);
            }
            // Here !0 and !1 in the name stand for TInput and TOutput. The batch overload uses the
            // same string, so only the TOutput versus TOutput[] result type separates them in the
            // behavior.
            return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput, TOutput>, TOutput>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>
        /// The batch overload reads TransformT0Array only; the single-item hook is never applied to
        /// each element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        TOutput[] global::Accord.MachineLearning.ICovariantTransform<TInput,TOutput>.Transform(TInput[] input) {
            global ::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]>(((ICovariantTransform<TInput, TOutput>)(this)).Transform);
                observer.Enter(typeof(ICovariantTransform<TInput, TOutput>), callback, input);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[]> callback1 = this.TransformT0Array;
            if ((callback1 != null)) {
                return callback1(input);
            }
            // The fallback result type is TOutput[], matching this overload's return type.
            return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ICovariantTransform`2<!0,!1>.Transform");
        }
        
        /// <summary>
        /// The result overload sits under ITransform&lt;TInput, TOutput&gt;. The observer sees that
        /// interface type along with both arguments.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        TOutput[] global::Accord.MachineLearning.ITransform<TInput,TOutput>.Transform(TInput[] input, TOutput[] result) {
            global ::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> callback = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]>(((ITransform<TInput, TOutput>)(this)).Transform);
                observer.Enter(typeof(ITransform<TInput, TOutput>), callback, input, result);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<TInput[], TOutput[], TOutput[]> callback1 = this.TransformT0ArrayT1Array;
            // The delegate receives the caller's result array itself, so any writes it makes into
            // that array are visible to the caller.
            if ((callback1 != null)) {
                return callback1(input, result);
            }
            // When no hook is set, the behavior decides the returned array, whatever result array
            // the caller passed.
            return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput, TOutput>, TOutput[]>(this, "Accord.MachineLearning.ITransform`2<!0,!1>.Transform");
        }
        
        /// <summary>
        /// Same property routing as the other stubs. Only the stub type in the behavior call
        /// carries both generic arguments.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        int global::Accord.MachineLearning.ITransform.NumberOfInputs {
            get {
                // The attach step runs first here as well, so the hook read below may be one just
                // created from a behavior-supplied value.
                this.AttachBackingFieldToNumberOfInputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", true, typeof(int))));
                observer.Enter(typeof(ITransform), callback);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback1 = this.NumberOfInputsGet;
              if ((callback1 != null)) {
                return callback1();
              }
              return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput, TOutput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfInputs");
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // Setting the count attaches first, then reports, then writes through the setter
                // hook if one exists.
                this.AttachBackingFieldToNumberOfInputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfInputs", false, typeof(int))));
                observer.Enter(typeof(ITransform), callback, value);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback1 = this.NumberOfInputsSetInt32;
              if ((callback1 != null)) {
                callback1(value);
                return;
              }
              ((IStub)(this)).InstanceBehavior.VoidResult<StubITransform<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfInputs");
            }
        }
        
        /// <summary>
        /// NumberOfOutputs mirrors NumberOfInputs in this class too, with separate hooks and
        /// separate attach logic.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        int global::Accord.MachineLearning.ITransform.NumberOfOutputs {
            get {
                this.AttachBackingFieldToNumberOfOutputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", true, typeof(int))));
                observer.Enter(typeof(ITransform), callback);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> callback1 = this.NumberOfOutputsGet;
              if ((callback1 != null)) {
                return callback1();
              }
              return ((IStub)(this)).InstanceBehavior.Result<StubITransform<TInput, TOutput>, int>(this, "Accord.MachineLearning.ITransform.get_NumberOfOutputs");
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            set {
                // The holder for the output count is attached independently of the input count's
                // holder.
                this.AttachBackingFieldToNumberOfOutputs();
              global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
              if ((observer != null)) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>)(global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int>), this, typeof(global::Accord.MachineLearning.ITransform), "NumberOfOutputs", false, typeof(int))));
                observer.Enter(typeof(ITransform), callback, value);
              }
              global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<int> callback1 = this.NumberOfOutputsSetInt32;
              if ((callback1 != null)) {
                callback1(value);
                return;
              }
              ((IStub)(this)).InstanceBehavior.VoidResult<StubITransform<TInput, TOutput>>(this, "Accord.MachineLearning.ITransform.set_NumberOfOutputs");
            }
        }
        
        /// <summary>
        /// Attach rule identical to the other two classes: both hooks must be null and the behavior
        /// must report a value before a holder is created.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void AttachBackingFieldToNumberOfInputs() {
          global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = this.InstanceBehavior;
          int value;
          // The && order means TryGetValue is skipped as soon as either hook has been assigned.
          if (((this.NumberOfInputsSetInt32 == null) 
                      && ((this.NumberOfInputsGet == null) 
                      && instanceBehavior.TryGetValue(this, out value)))) {
            // One holder supplies both hooks, so a later get reads from the same store the setter
            // writes to.
            Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
            this.NumberOfInputsGet = holder.GetGetter();
            this.NumberOfInputsSetInt32 = holder.GetSetter();
          }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void AttachBackingFieldToNumberOfOutputs() {
          global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior instanceBehavior = this.InstanceBehavior;
          int value;
          // This gives the same seeding rule for the output count, again with only the stub and
          // int type passed to the behavior.
          if (((this.NumberOfOutputsSetInt32 == null) 
                      && ((this.NumberOfOutputsGet == null) 
                      && instanceBehavior.TryGetValue(this, out value)))) {
            Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int> holder = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<int>(value);
            this.NumberOfOutputsGet = holder.GetGetter();
            this.NumberOfOutputsSetInt32 = holder.GetSetter();
          }
        }
    }
}
