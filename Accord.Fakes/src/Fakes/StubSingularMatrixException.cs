/*
 * Test double of SingularMatrixException whose virtual Exception members can each be replaced by
 * assigning a delegate field. Every override follows one order: it reports the call to the
 * InstanceObserver if there is one, then runs the matching delegate if one is set. Otherwise it
 * calls the Exception base member when CallBase is true, or else asks InstanceBehavior for a
 * result. HelpLink and Source first try to attach a shared value holder, so that a get returns
 * what a set stored. The behaviour and observer fields fall back to the current defaults when they
 * are unset.
 */
using Accord;

namespace Accord.Fakes
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>
    /// Derives from the real exception, so it can be thrown and caught as a SingularMatrixException
    /// while its overridable members stay under test control.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(SingularMatrixException))]
    [DebuggerDisplay("Stub of SingularMatrixException")]
    [DebuggerNonUserCode]
    public class StubSingularMatrixException : global::Accord.SingularMatrixException, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.SingularMatrixException>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        /// <summary>
        /// Delegate fields are public and start null. A null field means the member falls through
        /// to CallBase or InstanceBehavior. Names pair with members: DataGet with Data,
        /// GetBaseException01 with GetBaseException, and ToString01 with ToString.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IDictionary> DataGet;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Exception> GetBaseException01;
        /// <summary>
        /// Runs in place of GetObjectData and receives the same SerializationInfo and
        /// StreamingContext.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> GetObjectDataSerializationInfoStreamingContext;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> HelpLinkGet;
        /// <summary>
        /// HelpLink and Source each have a getter delegate and a setter delegate; the
        /// AttachBackingField methods fill both at once.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> HelpLinkSetString;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> MessageGet;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> SourceGet;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> SourceSetString;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> StackTraceGet;
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ToString01;
        /// <summary>
        /// False by default, so a fresh stub answers unset members from InstanceBehavior rather
        /// than from Exception.
        /// </summary>
        private bool ___callBase;
        /// <summary>
        /// May stay null; the InstanceBehavior getter then supplies the current default behaviour.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        /// <summary>
        /// May stay null; when the resolved observer is also null, no call is reported.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;

        /// <summary>
        /// Every constructor ends with InitializeStub, which leaves the delegate fields untouched,
        /// so they stay null.
        /// </summary>
        public StubSingularMatrixException()
        {
            this.InitializeStub();
        }


        /// <summary>
        /// Passes the message to the base. Message still returns it only when MessageGet is null
        /// and CallBase is true; otherwise the delegate or the behaviour answers.
        /// </summary>
        public StubSingularMatrixException(
            string message)
            : base(message)
        {
            this.InitializeStub();
        }

        /// <summary>
        /// Keeps the inner exception on the base, where GetBaseException reaches it only through
        /// base.GetBaseException when CallBase is true.
        /// </summary>
        public StubSingularMatrixException(
            string message, 
            global::System.Exception innerException)
            : base(message, innerException)
        {
            this.InitializeStub();
        }

        /// <summary>
        /// Used when deserializing; the base restores its state from info before the stub setup
        /// runs.
        /// </summary>
        public StubSingularMatrixException(
            global::System.Runtime.Serialization.SerializationInfo info, 
            global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.InitializeStub();
        }

        /// <summary>
        /// Turns HelpLink into a stored property on first use. It acts only when neither HelpLink
        /// delegate is set, CallBase is false, and the behaviour offers a starting value through
        /// TryGetValue. In that case it creates a StubValueHolder and takes its getter and setter,
        /// so later reads return what was last written. Once the delegates are set, the check fails
        /// and the holder is not replaced.
        /// </summary>
        public void AttachBackingFieldToHelpLink()
        {
            // Reads through the IStub interface so that an unset field resolves to the current
            // behaviour; this local shadows the field of the same name.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            string value;
            if (this.HelpLinkGet == null && this.HelpLinkSetString == null && !this.___callBase && ___instanceBehavior.TryGetValue(this, out value))
            {
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string> ___helpLinkBackingField = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string>(value);
                this.HelpLinkGet = ___helpLinkBackingField.GetGetter();
                this.HelpLinkSetString = ___helpLinkBackingField.GetSetter();
            }
        }

        /// <summary>
        /// Same as AttachBackingFieldToHelpLink, applied to Source with a separate holder. When the
        /// holder is attached, setting Source to "x" and then reading it returns "x" without
        /// involving the base.
        /// </summary>
        public void AttachBackingFieldToSource()
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior;
            string value;
            if (this.SourceGet == null && this.SourceSetString == null && !this.___callBase && ___instanceBehavior.TryGetValue(this, out value))
            {
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string> ___sourceBackingField = new global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubValueHolder<string>(value);
                this.SourceGet = ___sourceBackingField.GetGetter();
                this.SourceSetString = ___sourceBackingField.GetSetter();
            }
        }

        /// <summary>
        /// When true, members without a delegate run the real Exception code instead of consulting
        /// InstanceBehavior; a delegate that is set still takes precedence.
        /// </summary>
        public bool CallBase
        {
            get
            {
                return ___callBase;
            }
            set
            {
                ___callBase = value;
            }
        }

        /// <summary>
        /// The observer sees the call first, even when the delegate or the base member throws
        /// afterwards.
        /// </summary>
        public override global::System.Collections.IDictionary Data
        {
            get
            {
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (___observer != null)
                {
                    // BindProperty builds a getter delegate for the Data property declared on
                    // Exception, and the observer receives it as the called member.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IDictionary> ___ctx_Data = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IDictionary>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IDictionary>), this, typeof(global::System.Exception), "Data", true, typeof(global::System.Collections.IDictionary));
                    ___observer.Enter(typeof(global::System.Exception), ___ctx_Data);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Collections.IDictionary> ___getter = this.DataGet;
                if (___getter != null)
                {
                    return ___getter();
                }
                else
                {
                    // Without a delegate, CallBase selects base.Data; otherwise the behaviour
                    // decides the result, given the accessor name get_Data.
                    return (this.___callBase ? base.Data : ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.Fakes.StubSingularMatrixException, global::System.Collections.IDictionary>(this, "get_Data"));
                }
            }
        }

        /// <summary>
        /// Uses the same dispatch as Data, but the observer receives a delegate to this method
        /// itself rather than one built by BindProperty.
        /// </summary>
        public override global::System.Exception GetBaseException()
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (___observer != null)
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Exception> ___ctx_GetBaseException = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Exception>(this.GetBaseException);
                ___observer.Enter(typeof(global::System.Exception), ___ctx_GetBaseException);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Exception> ___getter = this.GetBaseException01;
            if (___getter != null)
            {
                return ___getter();
            }
            else
            {
                return (this.___callBase ? base.GetBaseException() : ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.Fakes.StubSingularMatrixException, global::System.Exception>(this, "GetBaseException"));
            }
        }

        /// <summary>
        /// Void member. With no delegate and CallBase false, VoidResult lets the behaviour decide
        /// what the call does, and the base does not fill in info.
        /// </summary>
        public override void GetObjectData(
            global::System.Runtime.Serialization.SerializationInfo info, 
            global::System.Runtime.Serialization.StreamingContext context)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (___observer != null)
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> ___ctx_GetObjectData = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext>(this.GetObjectData);
                ___observer.Enter(typeof(global::System.Exception), ___ctx_GetObjectData, info, context);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> ___callbackGetObjectData = this.GetObjectDataSerializationInfoStreamingContext;
            if (___callbackGetObjectData != null)
            {
                ___callbackGetObjectData(info, context);
            }
            else
            {
                if (this.___callBase)
                {
                    base.GetObjectData(info, context);
                }
                else
                {
                    ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.Fakes.StubSingularMatrixException>(this, "GetObjectData");
                }
            }
        }

        /// <summary>
        /// Both accessors call AttachBackingFieldToHelpLink first, so the holder, when attached, is
        /// in place before the delegate check below reads HelpLinkGet or HelpLinkSetString.
        /// </summary>
        public override string HelpLink
        {
            get
            {
                AttachBackingFieldToHelpLink();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (___observer != null)
                {
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___ctx_HelpLink = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(global::System.Exception), "HelpLink", true, typeof(string));
                    ___observer.Enter(typeof(global::System.Exception), ___ctx_HelpLink);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___getter = this.HelpLinkGet;
                if (___getter != null)
                {
                    return ___getter();
                }
                else
                {
                    return (this.___callBase ? base.HelpLink : ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.Fakes.StubSingularMatrixException, string>(this, "get_HelpLink"));
                }
            }
            set
            {
                AttachBackingFieldToHelpLink();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (___observer != null)
                {
                    // The false argument asks BindProperty for the setter, so the observer also
                    // receives the value being assigned.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> ___ctx_HelpLink = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>), this, typeof(global::System.Exception), "HelpLink", false, typeof(string));
                    ___observer.Enter(typeof(global::System.Exception), ___ctx_HelpLink, value);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> ___setter = this.HelpLinkSetString;
                if (___setter != null)
                {
                    ___setter(value);
                }
                else
                {
                    // With CallBase, the value is stored on the real exception. Otherwise
                    // set_HelpLink is passed to VoidResult, and the base stores nothing.
                    if (this.___callBase)
                    {
                        base.HelpLink = value;
                    }
                    else
                    {
                        ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.Fakes.StubSingularMatrixException>(this, "set_HelpLink");
                    }
                }
            }
        }
        /// <summary>
        /// Has an empty body; the stub's setup comes from field defaults and later assignments.
        /// </summary>
        private void InitializeStub()
        {
        }
        /// <summary>
        /// An unset field never makes this return that null: GetValueOrCurrent substitutes the
        /// current default behaviour. Assigning a value affects only this stub.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(___instanceBehavior);
            }
            set
            {
                ___instanceBehavior = value;
            }
        }
        /// <summary>
        /// Like InstanceBehavior, an unset field yields the current default observer, which may
        /// itself be null; each member checks for null before calling Enter.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(___instanceObserver);
            }
            set
            {
                ___instanceObserver = value;
            }
        }
        /// <summary>
        /// Getter only and never given a value holder. Its value comes from MessageGet, from the
        /// base message under CallBase, or from InstanceBehavior.
        /// </summary>
        public override string Message
        {
            get
            {
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (___observer != null)
                {
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___ctx_Message = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(global::System.Exception), "Message", true, typeof(string));
                    ___observer.Enter(typeof(global::System.Exception), ___ctx_Message);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___getter = this.MessageGet;
                if (___getter != null)
                {
                    return ___getter();
                }
                else
                {
                    return (this.___callBase ? base.Message : ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.Fakes.StubSingularMatrixException, string>(this, "get_Message"));
                }
            }
        }

        /// <summary>
        /// Mirrors HelpLink: both accessors try to attach the Source holder first, then dispatch as
        /// every other member does.
        /// </summary>
        public override string Source
        {
            get
            {
                AttachBackingFieldToSource();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (___observer != null)
                {
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___ctx_Source = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(global::System.Exception), "Source", true, typeof(string));
                    ___observer.Enter(typeof(global::System.Exception), ___ctx_Source);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___getter = this.SourceGet;
                if (___getter != null)
                {
                    return ___getter();
                }
                else
                {
                    return (this.___callBase ? base.Source : ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.Fakes.StubSingularMatrixException, string>(this, "get_Source"));
                }
            }
            set
            {
                AttachBackingFieldToSource();
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (___observer != null)
                {
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> ___ctx_Source = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string>), this, typeof(global::System.Exception), "Source", false, typeof(string));
                    ___observer.Enter(typeof(global::System.Exception), ___ctx_Source, value);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> ___setter = this.SourceSetString;
                if (___setter != null)
                {
                    ___setter(value);
                }
                else
                {
                    if (this.___callBase)
                    {
                        base.Source = value;
                    }
                    else
                    {
                        ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.VoidResult<global::Accord.Fakes.StubSingularMatrixException>(this, "set_Source");
                    }
                }
            }
        }

        /// <summary>
        /// Getter only. With CallBase, the real stack trace is returned, and it is filled in only
        /// once the exception has been thrown.
        /// </summary>
        public override string StackTrace
        {
            get
            {
                global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if (___observer != null)
                {
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___ctx_StackTrace = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>), this, typeof(global::System.Exception), "StackTrace", true, typeof(string));
                    ___observer.Enter(typeof(global::System.Exception), ___ctx_StackTrace);
                }
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___getter = this.StackTraceGet;
                if (___getter != null)
                {
                    return ___getter();
                }
                else
                {
                    return (this.___callBase ? base.StackTrace : ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.Fakes.StubSingularMatrixException, string>(this, "get_StackTrace"));
                }
            }
        }

        /// <summary>
        /// ToString01 replaces the text. Under CallBase, base.ToString reads the Message property,
        /// which this stub overrides, so MessageGet can also shape the result.
        /// </summary>
        public override string ToString()
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if (___observer != null)
            {
                // Wraps this override itself, so the observer records ToString as the called
                // member.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___ctx_ToString = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string>(this.ToString);
                ___observer.Enter(typeof(global::System.Exception), ___ctx_ToString);
            }
            global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ___getter = this.ToString01;
            if (___getter != null)
            {
                return ___getter();
            }
            else
            {
                return (this.___callBase ? base.ToString() : ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<global::Accord.Fakes.StubSingularMatrixException, string>(this, "ToString"));
            }
        }
    }
}
