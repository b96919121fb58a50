/*
 * Implements a test stub for DimensionMismatchException in which each overridable member can be
 * replaced per instance by assigning a public delegate field. Every overridden member follows the
 * same order. It first reports the call to the instance observer if one is resolved, then invokes
 * its delegate field if set, then calls the base implementation when CallBase is true, and
 * otherwise asks the instance behavior for a result. On each access, HelpLink and Source also try
 * to attach a value holder so that they act like plain fields. The constructors mirror the base
 * constructors, and each ends by calling InitializeStub.
 */
namespace Accord.Fakes
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Microsoft.QualityTools.Testing.Fakes.Stubs;
    using Microsoft.QualityTools.Testing.Fakes;
    using SecurityAction = System.Security.Permissions.SecurityAction;

    /// <summary>
    /// Stub type of Accord.DimensionMismatchException
    /// </summary>
    [StubClass(typeof(DimensionMismatchException))]
    [DebuggerDisplay("Stub of DimensionMismatchException")]
    [DebuggerNonUserCode]
    public class StubDimensionMismatchException : DimensionMismatchException, IStub<DimensionMismatchException>, IStub, IStubObservable, IPartialStub
    {
        #region Fields

        /// <summary>
        /// Delegate fields like this one replace the matching member outright when non-null: the
        /// override returns the delegate's result, and neither the base member nor the instance
        /// behavior is consulted.
        /// </summary>
        public FakesDelegates.Func<IDictionary> DataGet;
        public FakesDelegates.Func<Exception> GetBaseException01;
        /// <summary>
        /// Used for GetObjectData. Assigning it means serialization writes only what the delegate
        /// puts into the SerializationInfo.
        /// </summary>
        public FakesDelegates.Action<SerializationInfo, StreamingContext> GetObjectDataSerializationInfoStreamingContext;
        public FakesDelegates.Func<string> HelpLinkGet;
        /// <summary>
        /// HelpLinkGet and HelpLinkSetString can be set by hand or filled in by
        /// AttachBackingFieldToHelpLink. Setting either one by hand blocks that automatic
        /// attachment.
        /// </summary>
        public FakesDelegates.Action<string> HelpLinkSetString;
        /// <summary>
        /// When true and no delegate is set for a member, the override forwards to the base
        /// implementation instead of the instance behavior. It also stops the HelpLink and Source
        /// backing-field attachment.
        /// </summary>
        private bool ___callBase;
        /// <summary>
        /// Raw per-instance value. It is read through the InstanceBehavior property, which passes
        /// it through StubBehaviors.GetValueOrCurrent.
        /// </summary>
        private IStubBehavior ___instanceBehavior;
        private IStubObserver ___instanceObserver;
        /// <summary>
        /// MessageGet and ParamNameGet replace members declared on ArgumentException, so their
        /// observer calls name that type rather than Exception.
        /// </summary>
        public FakesDelegates.Func<string> MessageGet;
        public FakesDelegates.Func<string> ParamNameGet;
        public FakesDelegates.Func<string> SourceGet;
        public FakesDelegates.Action<string> SourceSetString;
        public FakesDelegates.Func<string> StackTraceGet;
        public FakesDelegates.Func<string> ToString01;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubDimensionMismatchException()
        {
            // Each constructor runs the matching base constructor first and then this hook, so
            // base state is already set when the hook runs.
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubDimensionMismatchException(string paramName)
            : base(paramName)
        {
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubDimensionMismatchException(string message, Exception innerException)
            : base(message, innerException)
        {
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubDimensionMismatchException(string paramName, string message)
            : base(paramName, message)
        {
            this.InitializeStub();
        }
        
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public StubDimensionMismatchException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Deserialization constructor: base state is restored from info and context before the
            // hook runs.
            this.InitializeStub();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets or sets a value that indicates if the base method should be called instead of the fallback behavior
        /// </summary>
        public bool CallBase
        {
            get
            {
                // Read at the moment each member is called, so changing it affects the next call
                // without rebuilding the stub.
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }

        /// <summary>
        /// Sets the stub of Exception.get_Data()
        /// </summary>
        public override IDictionary Data
        {
            get
            {
                // The observer is only notified. Its presence does not change which branch
                // produces the returned value.
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // BindProperty with true selects the getter of Exception.Data, and the bound
                    // delegate is what the observer records as the call.
                    var wrapper = (FakesDelegates.Func<System.Collections.IDictionary>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Func<System.Collections.IDictionary>),
                                   this,
                                   typeof(System.Exception),
                                   "Data",
                                   true,
                                   typeof(IDictionary));
                    observer.Enter(typeof(System.Exception), wrapper);
                }
                // The delegate is copied to a local so the null check and the call use the same
                // instance even if the field is reassigned in between.
                var func = this.DataGet;
                if (func != null)
                {
                    return func();
                }
                if (this.___callBase)
                {
                    return base.Data;
                }
                // Fallback when no delegate is set and CallBase is false. The behavior receives
                // this instance and the accessor name get_Data to choose the result.
                return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, IDictionary>(this, @"get_Data");
            }
        }

        /// <summary>
        /// Sets the stub of Exception.GetBaseException()
        /// </summary>
        public override Exception GetBaseException()
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // Methods hand the observer a delegate bound directly to this override, whereas
                // properties get one from BindProperty.
                var delegateInstance =
                    new FakesDelegates.Func<System.Exception>(this.GetBaseException);
                observer.Enter(typeof(System.Exception), delegateInstance);
            }
            var func = this.GetBaseException01;
            if (func != null)
            {
                return func();
            }
            if (this.___callBase)
            {
                // Reached only when GetBaseException01 is null, so a delegate always takes
                // precedence over CallBase.
                return base.GetBaseException();
            }
            return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, Exception>(this, @"GetBaseException");
        }

        /// <summary>
        /// Sets the stub of ArgumentException.GetObjectData(SerializationInfo info, StreamingContext context)
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                var delegateInstance =
                    new FakesDelegates.Action<System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext>(this.GetObjectData);
                // info and context are passed to the observer as the recorded arguments. The
                // declaring type is ArgumentException, not Exception.
                observer.Enter(typeof(System.ArgumentException), delegateInstance, info, context);
            }
            var func = this.GetObjectDataSerializationInfoStreamingContext;
            if (func != null)
            {
                func(info, context);
                // Returns right after the delegate so that neither the base serialization nor the
                // behavior also runs.
                return;
            }
            if (this.___callBase)
            {
                // With CallBase set, the base GetObjectData writes the exception's state into info
                // as usual.
                base.GetObjectData(info, context);
                return;
            }
            ((IStub)this).InstanceBehavior.VoidResult<StubDimensionMismatchException>(this, @"GetObjectData");
        }

        /// <summary>
        /// Sets the stub of Exception.get_HelpLink()
        /// </summary>
        public override string HelpLink
        {
            get
            {
                // Attachment runs before the observer and delegate checks, so when it succeeds the
                // newly set HelpLinkGet answers this very call.
                this.AttachBackingFieldToHelpLink();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var wrapper = (FakesDelegates.Func<string>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Func<string>),
                                   this,
                                   typeof(System.Exception),
                                   "HelpLink",
                                   true,
                                   typeof(String));
                    observer.Enter(typeof(System.Exception), wrapper);
                }
                var func = this.HelpLinkGet;
                if (func != null)
                {
                    return func();
                }
                if (this.___callBase)
                {
                    return base.HelpLink;
                }
                // Reached only when attachment did not happen, for example because TryGetValue
                // supplied nothing, so the behavior answers get_HelpLink directly.
                return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, string>(this, @"get_HelpLink");
            }
            set
            {
                // Attachment also runs in the setter, so a first write goes to the value holder
                // rather than to the behavior's set_HelpLink fallback.
                this.AttachBackingFieldToHelpLink();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // false selects the setter of HelpLink. The assigned value is passed to Enter
                    // as the call's argument.
                    var wrapper = (FakesDelegates.Action<string>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Action<string>),
                                   this,
                                   typeof(System.Exception),
                                   "HelpLink",
                                   false,
                                   typeof(String));
                    observer.Enter(typeof(System.Exception), wrapper, value);
                }
                var func = this.HelpLinkSetString;
                if (func != null)
                {
                    func(value);
                    return;
                }
                if (this.___callBase)
                {
                    // With CallBase set, the value is stored by the base Exception.HelpLink
                    // setter, and later reads also go to the base getter.
                    base.HelpLink = value;
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubDimensionMismatchException>(this, @"set_HelpLink");
            }
        }

        /// <summary>
        /// Attaches delegates to emulate Exception.HelpLink as a field
        /// </summary>
        public void AttachBackingFieldToHelpLink()
        {
            // The behavior is read through the IStub interface, the same path the fallback
            // branches use.
            var behavior = ((IStub)this).InstanceBehavior;
            string backingField;
            // Attaches only when neither accessor delegate is set, CallBase is false, and the
            // behavior's TryGetValue yields a starting value. Any delegate assigned by the user or
            // CallBase therefore wins. Once both delegates are filled, this condition fails on
            // later calls, so the first holder stays in place.
            if (this.HelpLinkGet == null &&
                this.HelpLinkSetString == null &&
                this.___callBase == false &&
                behavior.TryGetValue(this, out backingField))
            {
                // The getter and setter both come from this one holder, which starts from the
                // value TryGetValue supplied.
                var valueHolder = new StubValueHolder<string>(backingField);
                this.HelpLinkGet = valueHolder.GetGetter();
                this.HelpLinkSetString = valueHolder.GetSetter();
            }
        }

        /// <summary>
        /// Initializes the stub
        /// </summary>
        private void InitializeStub()
        {
        }

        /// <summary>
        /// Gets or sets the instance behavior.
        /// </summary>
        public IStubBehavior InstanceBehavior
        {
            get
            {
                // Resolved through StubBehaviors.GetValueOrCurrent on every read instead of
                // returning the stored field directly.
                return StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                // Assigning here changes which behavior the fallback branches and backing-field
                // attachment consult from the next call on.
                this.___instanceBehavior = value;
            }
        }

        /// <summary>
        /// Gets or sets the instance observer.
        /// </summary>
        public IStubObserver InstanceObserver
        {
            get
            {
                // Resolved through StubObservers.GetValueOrCurrent on every read. Members notify
                // an observer only when this resolves to non-null.
                return StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }

        /// <summary>
        /// Sets the stub of ArgumentException.get_Message()
        /// </summary>
        public override string Message
        {
            get
            {
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    // Message is bound against ArgumentException, the type that declares the
                    // overridden member, and this type is also passed to Enter.
                    var wrapper = (FakesDelegates.Func<string>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Func<string>),
                                   this,
                                   typeof(System.ArgumentException),
                                   "Message",
                                   true,
                                   typeof(String));
                    observer.Enter(typeof(System.ArgumentException), wrapper);
                }
                var func = this.MessageGet;
                if (func != null)
                {
                    return func();
                }
                if (this.___callBase)
                {
                    return base.Message;
                }
                // With no delegate and CallBase false, the exception's message text comes entirely
                // from the behavior's get_Message result.
                return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, string>(this, @"get_Message");
            }
        }

        /// <summary>
        /// Sets the stub of ArgumentException.get_ParamName()
        /// </summary>
        public override string ParamName
        {
            get
            {
                // Same dispatch as Message: the observer, then ParamNameGet, then base.ParamName,
                // then the behavior's get_ParamName.
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var wrapper = (FakesDelegates.Func<string>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Func<string>),
                                   this,
                                   typeof(System.ArgumentException),
                                   "ParamName",
                                   true,
                                   typeof(String));
                    observer.Enter(typeof(System.ArgumentException), wrapper);
                }
                var func = this.ParamNameGet;
                if (func != null)
                {
                    return func();
                }
                if (this.___callBase)
                {
                    return base.ParamName;
                }
                return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, string>(this, @"get_ParamName");
            }
        }

        /// <summary>
        /// Sets the stub of Exception.get_Source()
        /// </summary>
        public override string Source
        {
            get
            {
                // Source works like HelpLink: attachment is tried before the observer and delegate
                // checks so that it can serve this read.
                this.AttachBackingFieldToSource();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var wrapper = (FakesDelegates.Func<string>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Func<string>),
                                   this,
                                   typeof(System.Exception),
                                   "Source",
                                   true,
                                   typeof(String));
                    observer.Enter(typeof(System.Exception), wrapper);
                }
                var func = this.SourceGet;
                if (func != null)
                {
                    return func();
                }
                if (this.___callBase)
                {
                    return base.Source;
                }
                return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, string>(this, @"get_Source");
            }
            set
            {
                // Running attachment in the setter too means the holder is in place before the
                // first write is routed.
                this.AttachBackingFieldToSource();
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var wrapper = (FakesDelegates.Action<string>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Action<string>),
                                   this,
                                   typeof(System.Exception),
                                   "Source",
                                   false,
                                   typeof(String));
                    observer.Enter(typeof(System.Exception), wrapper, value);
                }
                var func = this.SourceSetString;
                if (func != null)
                {
                    func(value);
                    return;
                }
                if (this.___callBase)
                {
                    base.Source = value;
                    return;
                }
                ((IStub)this).InstanceBehavior.VoidResult<StubDimensionMismatchException>(this, @"set_Source");
            }
        }

        /// <summary>
        /// Attaches delegates to emulate Exception.Source as a field
        /// </summary>
        public void AttachBackingFieldToSource()
        {
            // Same rule as AttachBackingFieldToHelpLink, applied to SourceGet and SourceSetString:
            // attach only when both are null, CallBase is false and TryGetValue yields a value.
            var behavior = ((IStub)this).InstanceBehavior;
            string backingField;
            if (this.SourceGet == null &&
                this.SourceSetString == null &&
                this.___callBase == false &&
                behavior.TryGetValue(this, out backingField))
            {
                var valueHolder = new StubValueHolder<string>(backingField);
                this.SourceGet = valueHolder.GetGetter();
                this.SourceSetString = valueHolder.GetSetter();
            }
        }

        /// <summary>
        /// Sets the stub of Exception.get_StackTrace()
        /// </summary>
        public override string StackTrace
        {
            get
            {
                // StackTrace has no setter and no backing-field attachment, so without a delegate
                // or CallBase its value comes from the behavior's get_StackTrace result.
                var observer = ((IStubObservable)this).InstanceObserver;
                if (observer != null)
                {
                    var wrapper = (FakesDelegates.Func<string>)StubRuntime.BindProperty(
                                   typeof(FakesDelegates.Func<string>),
                                   this,
                                   typeof(System.Exception),
                                   "StackTrace",
                                   true,
                                   typeof(String));
                    observer.Enter(typeof(System.Exception), wrapper);
                }
                var func = this.StackTraceGet;
                if (func != null)
                {
                    return func();
                }
                if (this.___callBase)
                {
                    return base.StackTrace;
                }
                return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, string>(this, @"get_StackTrace");
            }
        }

        /// <summary>
        /// Sets the stub of Exception.ToString()
        /// </summary>
        public override string ToString()
        {
            var observer = ((IStubObservable)this).InstanceObserver;
            if (observer != null)
            {
                // The delegate is bound to this override, so calling it from the observer goes
                // back through this same dispatch.
                var delegateInstance =
                    new FakesDelegates.Func<string>(this.ToString);
                observer.Enter(typeof(System.Exception), delegateInstance);
            }
            var func = this.ToString01;
            if (func != null)
            {
                return func();
            }
            if (this.___callBase)
            {
                return base.ToString();
            }
            // Without ToString01 or CallBase, even the string form of the exception is decided by
            // the behavior.
            return ((IStub)this).InstanceBehavior.Result<StubDimensionMismatchException, string>(this, @"ToString");
        }

        #endregion
    }
}    
