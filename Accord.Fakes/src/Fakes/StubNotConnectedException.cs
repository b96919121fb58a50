/*
 * Test double for NotConnectedException that lets a test replace the Exception members it
 * overrides with delegates. Each override runs the same chain: notify the instance observer if one
 * is present, then run the matching public delegate field if it is set, else call the base member
 * when CallBase is true, else ask InstanceBehavior for a result. HelpLink and Source first try to
 * attach a value holder supplied by the behavior, so they can act as plain stored properties. The
 * observer, behavior and CallBase flag are per-instance state read on every call, so a delegate
 * assigned at any point takes effect on the next call.
 */
namespace Accord.Fakes {
    using System;
    using System.Collections;
    using System.Diagnostics;
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using Microsoft.QualityTools.Testing.Fakes.Instances;
    using Microsoft.QualityTools.Testing.Fakes.Sdk;
    using System.Runtime.Serialization;
    
    
    /// <summary>Stub type of NotConnectedException </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(NotConnectedException))]
    [DebuggerDisplay("Stub of NotConnectedException")]
    [DebuggerNonUserCode()]
    public class StubNotConnectedException : NotConnectedException, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<NotConnectedException>, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub {
        
        /// <summary>Sets the stub of NotConnectedException.Data.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary> DataGet;
        /// <summary>Sets the stub of Exception.GetBaseException()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception> GetBaseException01;
        /// <summary>Sets the stub of Exception.GetObjectData(SerializationInfo info, StreamingContext context)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> GetObjectDataSerializationInfoStreamingContext;
        /// <summary>Sets the stub of NotConnectedException.HelpLink.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> HelpLinkGet;
        /// <summary>Sets the stub of NotConnectedException.HelpLink.set(String value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> HelpLinkSetString;
        /// <summary>Sets the stub of NotConnectedException.Message.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> MessageGet;
        /// <summary>Sets the stub of NotConnectedException.Source.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> SourceGet;
        /// <summary>Sets the stub of NotConnectedException.Source.set(String value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> SourceSetString;
        /// <summary>Sets the stub of NotConnectedException.StackTrace.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> StackTraceGet;
        /// <summary>Sets the stub of Exception.ToString()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ToString01;
        /// <summary>
        /// When true, members without a delegate run the real NotConnectedException or Exception
        /// code instead of the behavior fallback; it also stops AttachBackingFieldToHelpLink and
        /// AttachBackingFieldToSource from installing value holders.
        /// </summary>
        private bool ___callBase;
        /// <summary>
        /// Per-instance behavior; may stay null, in which case the InstanceBehavior getter passes
        /// null to StubBehaviors.GetValueOrCurrent.
        /// </summary>
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        /// <summary>
        /// Per-instance observer; may stay null, in which case the InstanceObserver getter passes
        /// null to StubObservers.GetValueOrCurrent.
        /// </summary>
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        /// <summary>Initializes a new instance of the StubNotConnectedException class. </summary>
        public StubNotConnectedException() {
            this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance of the StubNotConnectedException class. </summary>
        public StubNotConnectedException(string message) : 
                base(message) {
            this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance of the StubNotConnectedException class. </summary>
        public StubNotConnectedException(string message, System.Exception innerException) : 
                base(message, innerException) {
            this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance of the StubNotConnectedException class. </summary>
        public StubNotConnectedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
            // The base constructor restores the exception's own state from info; none of the
            // delegate fields, CallBase or the behavior and observer are set here, so they start
            // at their defaults like any other instance.
            this.InitializeStub();
        }
        
        /// <summary>Attaches delegates to emulate NotConnectedException.HelpLink as defined in the stub</summary>
        public void AttachBackingFieldToHelpLink() {
            // The behavior is read through the IStub interface rather than the field, so the value
            // resolved by GetValueOrCurrent is used even when no per-instance behavior was
            // assigned.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            string value;
            // A holder is attached only when the test has set neither accessor delegate and has
            // not asked for the base code, so explicit stubbing or CallBase always wins over
            // emulation.
            if (((this.HelpLinkGet == null) 
                        && ((this.HelpLinkSetString == null) 
                        && (this.___callBase == false)))) {
                // The behavior decides whether HelpLink should be emulated; if TryGetValue yields
                // nothing, both delegates stay null and the accessors fall through to CallBase or
                // the behavior on every call.
                if ((behavior.TryGetValue<string>(this, out value) == true)) {
                    // Getter and setter share one holder, so they read and write one stored value:
                    // with a starting value "a", a get returns "a", a set of "b" stores it, and
                    // the next get returns "b".
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string> backingField = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string>(value);
                    // Once these delegates are non-null the condition above fails, so later calls
                    // never replace the holder or reset its value.
                    this.HelpLinkGet = backingField.GetGetter();
                    this.HelpLinkSetString = backingField.GetSetter();
                }
            }
        }
        
        /// <summary>Attaches delegates to emulate NotConnectedException.Source as defined in the stub</summary>
        public void AttachBackingFieldToSource() {
            // Same emulation as for HelpLink, applied to Source; the behavior is again read
            // through the IStub interface.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior behavior = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior;
            string value;
            // Skipped when either Source delegate is set or CallBase is true, so an explicit stub
            // is never overwritten.
            if (((this.SourceGet == null) 
                        && ((this.SourceSetString == null) 
                        && (this.___callBase == false)))) {
                // Without a value from the behavior, Source stays unemulated and each access falls
                // through to CallBase or the behavior.
                if ((behavior.TryGetValue<string>(this, out value) == true)) {
                    // One holder backs both accessors, so a value set through the property is what
                    // the next get returns.
                    Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string> backingField = new Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string>(value);
                    this.SourceGet = backingField.GetGetter();
                    this.SourceSetString = backingField.GetSetter();
                }
            }
        }
        
        /// <summary>Gets or sets a value that indicates if the base method should be called instead of the fallback behavior</summary>
        public bool CallBase {
            get {
                return this.___callBase;
            }
            set {
                // Can be changed between calls; once a HelpLink or Source holder is attached, its
                // delegates take precedence and turning CallBase on no longer reaches the base
                // property.
                this.___callBase = value;
            }
        }
        
        /// <summary>Sets the stub of NotConnectedException.Data.get()</summary>
        [DebuggerNonUserCode()]
        public override System.Collections.IDictionary Data {
            get {
                // The observer is notified before any delegate or base call runs, so it records
                // the access even when the chosen path then throws.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    // BindProperty builds a delegate for the Data getter declared on
                    // System.Exception (true selects the getter), handed to the observer as the
                    // call that was entered.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary>), this, typeof(System.Exception), "Data", true, typeof(System.Collections.IDictionary))));
                    observer.Enter(typeof(System.Exception), wrappedDelegate);
                }
                // The delegate field is copied to a local before the null check, so the test can
                // reassign it concurrently without the call seeing a null between check and
                // invoke.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Collections.IDictionary> fakesDelegate = this.DataGet;
                if ((fakesDelegate != null)) {
                    return fakesDelegate();
                }
                // Only reached when no delegate is set; for example, with DataGet null and
                // CallBase true, the real Exception.Data dictionary is returned.
                if ((this.___callBase == true)) {
                    return base.Data;
                }
                // The behavior receives the accessor name "get_Data" and supplies the result when
                // neither a delegate nor the base code applies.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubNotConnectedException, System.Collections.IDictionary>(this, "get_Data");
            }
        }
        
        /// <summary>Sets the stub of Exception.GetBaseException()</summary>
        [DebuggerNonUserCode()]
        public override System.Exception GetBaseException() {
            // Same dispatch order as Data: observer, then GetBaseException01, then the base method
            // when CallBase is set, then the behavior.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The observer gets a delegate bound to this virtual method, so invoking it runs
                // this override again rather than the base code.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception>(this.GetBaseException);
                observer.Enter(typeof(System.Exception), wrappedDelegate);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Exception> fakesDelegate = this.GetBaseException01;
            if ((fakesDelegate != null)) {
                // A stubbed delegate wins over CallBase: with GetBaseException01 set,
                // base.GetBaseException is not reached even when CallBase is true.
                return fakesDelegate();
            }
            if ((this.___callBase == true)) {
                return base.GetBaseException();
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubNotConnectedException, System.Exception>(this, "GetBaseException");
        }
        
        /// <summary>Sets the stub of Exception.GetObjectData(SerializationInfo info, StreamingContext context)</summary>
        [DebuggerNonUserCode()]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            // GetObjectData has no result, so each path returns right after it runs, and the final
            // fallback calls VoidResult instead of Result.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext>(this.GetObjectData);
                // The observer receives both the serialization info and the context along with the
                // declaring type System.Exception.
                observer.Enter(typeof(System.Exception), wrappedDelegate, info, context);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> fakesDelegate = this.GetObjectDataSerializationInfoStreamingContext;
            if ((fakesDelegate != null)) {
                // The delegate is trusted to fill info itself; returning here means the base
                // Exception serialization is skipped entirely.
                fakesDelegate(info, context);
                return;
            }
            if ((this.___callBase == true)) {
                // With CallBase set, the real Exception serialization writes its fields into info.
                base.GetObjectData(info, context);
                return;
            }
            ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubNotConnectedException>(this, "GetObjectData");
        }
        
        /// <summary>Sets the stub of NotConnectedException.HelpLink.get()</summary>
        [DebuggerNonUserCode()]
        public override string HelpLink {
            get {
                // Called on every get so the first access, whether get or set, decides whether a
                // behavior-supplied holder is attached.
                this.AttachBackingFieldToHelpLink();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    // The getter of Exception.HelpLink is bound for the observer; the setter below
                    // passes false to bind the set accessor instead.
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(System.Exception), "HelpLink", true, typeof(string))));
                    observer.Enter(typeof(System.Exception), wrappedDelegate);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> fakesDelegate = this.HelpLinkGet;
                if ((fakesDelegate != null)) {
                    // After a holder is attached this delegate reads the stored value, so a
                    // holder-backed HelpLink ignores CallBase.
                    return fakesDelegate();
                }
                if ((this.___callBase == true)) {
                    return base.HelpLink;
                }
                // The behavior sees the accessor name "get_HelpLink" when nothing else handles the
                // read.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubNotConnectedException, string>(this, "get_HelpLink");
            }
            set {
                // Attaching before the set means a value written on first access lands in the
                // holder, so a later get returns it.
                this.AttachBackingFieldToHelpLink();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>), this, typeof(System.Exception), "HelpLink", false, typeof(string))));
                    // The observer receives the new value as the call's argument.
                    observer.Enter(typeof(System.Exception), wrappedDelegate, value);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> fakesDelegate = this.HelpLinkSetString;
                if ((fakesDelegate != null)) {
                    // The setter delegate runs alone; the base HelpLink is left unchanged unless
                    // the delegate writes it.
                    fakesDelegate(value);
                    return;
                }
                if ((this.___callBase == true)) {
                    // Only with CallBase true and no setter delegate does the value reach the real
                    // Exception.HelpLink.
                    base.HelpLink = value;
                    return;
                }
                ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubNotConnectedException>(this, "set_HelpLink");
            }
        }
        
        /// <summary>Initializes the stub</summary>
        private void InitializeStub() {
        }
        
        /// <summary>Gets or sets the stub behavior for a specific instance</summary>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior {
            get {
                // Every fallback path reads this property, so assigning InstanceBehavior changes
                // what un-stubbed members return from the next call on.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>Gets or sets the stub observer for all instance method invocations</summary>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver {
            get {
                // Each override reads this property first; replacing it mid-test affects only
                // calls made afterwards.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set {
                this.___instanceObserver = value;
            }
        }
        
        /// <summary>Sets the stub of NotConnectedException.Message.get()</summary>
        [DebuggerNonUserCode()]
        public override string Message {
            get {
                // Message has no setter override and no holder attachment; it follows the plain
                // observer, delegate, CallBase, behavior chain.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(System.Exception), "Message", true, typeof(string))));
                    observer.Enter(typeof(System.Exception), wrappedDelegate);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> fakesDelegate = this.MessageGet;
                if ((fakesDelegate != null)) {
                    // For example, MessageGet = () => "down" makes Message return "down"
                    // regardless of the text given to the constructor.
                    return fakesDelegate();
                }
                if ((this.___callBase == true)) {
                    // Returns the message the instance was built with through the base
                    // constructors.
                    return base.Message;
                }
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubNotConnectedException, string>(this, "get_Message");
            }
        }
        
        /// <summary>Sets the stub of NotConnectedException.Source.get()</summary>
        [DebuggerNonUserCode()]
        public override string Source {
            get {
                // Shares the holder logic of AttachBackingFieldToSource, so Source and HelpLink
                // can be emulated independently.
                this.AttachBackingFieldToSource();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(System.Exception), "Source", true, typeof(string))));
                    observer.Enter(typeof(System.Exception), wrappedDelegate);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> fakesDelegate = this.SourceGet;
                if ((fakesDelegate != null)) {
                    // After attachment this delegate returns the holder's value, set either by the
                    // behavior or by an earlier set.
                    return fakesDelegate();
                }
                if ((this.___callBase == true)) {
                    return base.Source;
                }
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubNotConnectedException, string>(this, "get_Source");
            }
            set {
                // The setter attaches first as well, so a write as the very first access is kept
                // in the holder.
                this.AttachBackingFieldToSource();
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>), this, typeof(System.Exception), "Source", false, typeof(string))));
                    observer.Enter(typeof(System.Exception), wrappedDelegate, value);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> fakesDelegate = this.SourceSetString;
                if ((fakesDelegate != null)) {
                    // A setter delegate swallows the write as far as the base Exception is
                    // concerned.
                    fakesDelegate(value);
                    return;
                }
                if ((this.___callBase == true)) {
                    // Only reached with CallBase true and no setter delegate; the real Source is
                    // then assigned.
                    base.Source = value;
                    return;
                }
                ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.VoidResult<StubNotConnectedException>(this, "set_Source");
            }
        }
        
        /// <summary>Sets the stub of NotConnectedException.StackTrace.get()</summary>
        [DebuggerNonUserCode()]
        public override string StackTrace {
            get {
                // StackTrace is read-only here; only the getter is overridden and it has no holder
                // emulation.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(System.Exception), "StackTrace", true, typeof(string))));
                    observer.Enter(typeof(System.Exception), wrappedDelegate);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> fakesDelegate = this.StackTraceGet;
                if ((fakesDelegate != null)) {
                    return fakesDelegate();
                }
                if ((this.___callBase == true)) {
                    // The real stack trace is only populated once the exception has been thrown;
                    // on an instance that was never thrown the base property returns whatever
                    // Exception reports for that state.
                    return base.StackTrace;
                }
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubNotConnectedException, string>(this, "get_StackTrace");
            }
        }
        
        /// <summary>Sets the stub of Exception.ToString()</summary>
        [DebuggerNonUserCode()]
        public override string ToString() {
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // A delegate bound to this override is handed to the observer, so invoking it
                // re-enters the full dispatch chain.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>(this.ToString);
                observer.Enter(typeof(System.Exception), wrappedDelegate);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> fakesDelegate = this.ToString01;
            if ((fakesDelegate != null)) {
                // ToString01 replaces the whole string, including message and stack trace text the
                // base version would build.
                return fakesDelegate();
            }
            if ((this.___callBase == true)) {
                // The base ToString reads the members it uses through the virtual properties, so
                // stubbed values of Message or StackTrace can show up in its output.
                return base.ToString();
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubNotConnectedException, string>(this, "ToString");
        }
    }
}
