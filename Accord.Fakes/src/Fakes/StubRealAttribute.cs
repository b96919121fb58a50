/*
 * Test double for RealAttribute, a range validation attribute built from a double minimum and
 * maximum, that lets a test replace each overridden Attribute, ValidationAttribute or
 * RangeAttribute member with a delegate. Each override first notifies the instance observer,
 * naming the type that declares the member, then runs the matching public delegate field if set,
 * else the base member when CallBase is true, else asks InstanceBehavior for a result. The
 * observer, behavior and CallBase flag are per-instance state read on every call, and delegates
 * can be assigned at any time.
 */
namespace Accord.Fakes {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;


    /// <summary>Stub type of RealAttribute </summary>
    [Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(RealAttribute))]
    [DebuggerDisplay("Stub of RealAttribute")]
    [DebuggerNonUserCode()]
    public class StubRealAttribute : RealAttribute, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<RealAttribute>, Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub {
        
        /// <summary>Sets the stub of Attribute.Equals(Object obj)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> EqualsObject;
        /// <summary>Sets the stub of RangeAttribute.FormatErrorMessage(String name)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> FormatErrorMessageString;
        /// <summary>Sets the stub of Attribute.GetHashCode()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> GetHashCode01;
        /// <summary>Sets the stub of Attribute.IsDefaultAttribute()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsDefaultAttribute01;
        /// <summary>Sets the stub of RangeAttribute.IsValid(Object value)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> IsValidObject;
        /// <summary>Sets the stub of ValidationAttribute.IsValid(Object value, ValidationContext validationContext)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, System.ComponentModel.DataAnnotations.ValidationContext, System.ComponentModel.DataAnnotations.ValidationResult> IsValidObjectValidationContext;
        /// <summary>Sets the stub of Attribute.Match(Object obj)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> MatchObject;
        /// <summary>Sets the stub of ValidationAttribute.RequiresValidationContext.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> RequiresValidationContextGet;
        /// <summary>Sets the stub of Attribute.TypeId.get()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> TypeIdGet;
        /// <summary>
        /// When true, members without a delegate run the real RealAttribute range logic instead of
        /// the behavior fallback.
        /// </summary>
        private bool ___callBase;
        /// <summary>
        /// Per-instance behavior, null until assigned; the InstanceBehavior getter resolves it
        /// through StubBehaviors.GetValueOrCurrent.
        /// </summary>
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        /// <summary>
        /// Per-instance observer, null until assigned; the InstanceObserver getter resolves it
        /// through StubObservers.GetValueOrCurrent.
        /// </summary>
        private Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        /// <summary>Initializes a new instance of the StubRealAttribute class. </summary>
        public StubRealAttribute(double minimum, double maximum) : 
                base(minimum, maximum) {
            // The bounds go straight to the base constructor, so with CallBase set, range checks
            // use them; for example, new StubRealAttribute(0, 1) with CallBase true reports 0.5 as
            // valid.
            this.InitializeStub();
        }
        
        /// <summary>Gets or sets a value that indicates if the base method should be called instead of the fallback behavior</summary>
        public bool CallBase {
            get {
                return this.___callBase;
            }
            set {
                this.___callBase = value;
            }
        }
        
        /// <summary>Sets the stub of Attribute.Equals(Object obj)</summary>
        [DebuggerNonUserCode()]
        public override bool Equals(object obj) {
            // The observer is notified before the delegate, base or behavior path is chosen, so
            // every comparison is recorded.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                // The delegate handed to the observer is bound to this virtual Equals, so invoking
                // it runs the full dispatch again.
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool>(this.Equals);
                observer.Enter(typeof(System.Attribute), wrappedDelegate, obj);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> fakesDelegate = this.EqualsObject;
            if ((fakesDelegate != null)) {
                // EqualsObject receives the compared object directly; if it is set, base Attribute
                // equality is never consulted.
                return fakesDelegate(obj);
            }
            if ((this.___callBase == true)) {
                return base.Equals(obj);
            }
            // The behavior is given only the name "Equals", not the argument, when it has to
            // produce the result.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, bool>(this, "Equals");
        }
        
        /// <summary>Sets the stub of RangeAttribute.FormatErrorMessage(String name)</summary>
        [DebuggerNonUserCode()]
        public override string FormatErrorMessage(string name) {
            // FormatErrorMessage is declared on RangeAttribute, and that is the type reported to
            // the observer.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string>(this.FormatErrorMessage);
                observer.Enter(typeof(System.ComponentModel.DataAnnotations.RangeAttribute), wrappedDelegate, name);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> fakesDelegate = this.FormatErrorMessageString;
            if ((fakesDelegate != null)) {
                // The stubbed delegate gets the member name that the validation framework passes
                // in and returns the full message text.
                return fakesDelegate(name);
            }
            if ((this.___callBase == true)) {
                // With CallBase true, the base builds the message from the attribute's error
                // message and its minimum and maximum.
                return base.FormatErrorMessage(name);
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, string>(this, "FormatErrorMessage");
        }
        
        /// <summary>Sets the stub of Attribute.GetHashCode()</summary>
        [DebuggerNonUserCode()]
        public override int GetHashCode() {
            // GetHashCode follows the same chain; a test stubbing Equals may need to stub this as
            // well, since dictionaries and sets use both.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int>(this.GetHashCode);
                observer.Enter(typeof(System.Attribute), wrappedDelegate);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> fakesDelegate = this.GetHashCode01;
            if ((fakesDelegate != null)) {
                return fakesDelegate();
            }
            if ((this.___callBase == true)) {
                // The base Attribute hash is computed from the attribute's field values.
                return base.GetHashCode();
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, int>(this, "GetHashCode");
        }
        
        /// <summary>Initializes the stub</summary>
        private void InitializeStub() {
        }
        
        /// <summary>Gets or sets the stub behavior for a specific instance</summary>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior {
            get {
                // Every un-stubbed member with CallBase false ends in this property, so changing
                // it changes their results from the next call on.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set {
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>Gets or sets the stub observer for all instance method invocations</summary>
        public Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver {
            get {
                // Every override reads this property first; a replacement affects only calls made
                // afterwards.
                return Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set {
                this.___instanceObserver = value;
            }
        }
        
        /// <summary>Sets the stub of Attribute.IsDefaultAttribute()</summary>
        [DebuggerNonUserCode()]
        public override bool IsDefaultAttribute() {
            // Reported to the observer as declared on System.Attribute.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool>(this.IsDefaultAttribute);
                observer.Enter(typeof(System.Attribute), wrappedDelegate);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> fakesDelegate = this.IsDefaultAttribute01;
            if ((fakesDelegate != null)) {
                return fakesDelegate();
            }
            if ((this.___callBase == true)) {
                // Falls back to Attribute.IsDefaultAttribute when the base behaviour is requested.
                return base.IsDefaultAttribute();
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, bool>(this, "IsDefaultAttribute");
        }
        
        /// <summary>Sets the stub of RangeAttribute.IsValid(Object value)</summary>
        [DebuggerNonUserCode()]
        public override bool IsValid(object value) {
            // The one-argument IsValid is the RangeAttribute check; the observer receives the
            // value being validated.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool>(this.IsValid);
                observer.Enter(typeof(System.ComponentModel.DataAnnotations.RangeAttribute), wrappedDelegate, value);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> fakesDelegate = this.IsValidObject;
            if ((fakesDelegate != null)) {
                // IsValidObject decides validity on its own: for example, returning true accepts 5
                // even for a stub built with bounds 0 and 1.
                return fakesDelegate(value);
            }
            if ((this.___callBase == true)) {
                // With CallBase true, the value is checked against the minimum and maximum given
                // to the constructor.
                return base.IsValid(value);
            }
            // The behavior is passed the name "IsValid", the same name the two-argument overload
            // passes below.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, bool>(this, "IsValid");
        }
        
        /// <summary>Sets the stub of ValidationAttribute.IsValid(Object value, ValidationContext validationContext)</summary>
        [DebuggerNonUserCode()]
        protected override System.ComponentModel.DataAnnotations.ValidationResult IsValid(object value, System.ComponentModel.DataAnnotations.ValidationContext validationContext) {
            // This protected overload is reached through ValidationAttribute's public validation
            // entry points, such as GetValidationResult, rather than called directly by a test.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, System.ComponentModel.DataAnnotations.ValidationContext, System.ComponentModel.DataAnnotations.ValidationResult> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, System.ComponentModel.DataAnnotations.ValidationContext, System.ComponentModel.DataAnnotations.ValidationResult>(this.IsValid);
                // Unlike the one-argument IsValid, this overload reports ValidationAttribute as
                // its declaring type and passes both the value and the context.
                observer.Enter(typeof(System.ComponentModel.DataAnnotations.ValidationAttribute), wrappedDelegate, value, validationContext);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, System.ComponentModel.DataAnnotations.ValidationContext, System.ComponentModel.DataAnnotations.ValidationResult> fakesDelegate = this.IsValidObjectValidationContext;
            if ((fakesDelegate != null)) {
                // The delegate returns a ValidationResult, so a test controls both success and the
                // error text seen by the validation caller.
                return fakesDelegate(value, validationContext);
            }
            if ((this.___callBase == true)) {
                // With CallBase true, the base ValidationAttribute overload runs, and its result
                // depends on the one-argument IsValid, which itself dispatches through this stub.
                return base.IsValid(value, validationContext);
            }
            // The behavior must supply a ValidationResult here, keyed by the same name as the
            // one-argument overload.
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, System.ComponentModel.DataAnnotations.ValidationResult>(this, "IsValid");
        }
        
        /// <summary>Sets the stub of Attribute.Match(Object obj)</summary>
        [DebuggerNonUserCode()]
        public override bool Match(object obj) {
            // Match is reported as declared on System.Attribute, the same as Equals.
            Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
            if ((observer != null)) {
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> wrappedDelegate = new Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool>(this.Match);
                observer.Enter(typeof(System.Attribute), wrappedDelegate, obj);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> fakesDelegate = this.MatchObject;
            if ((fakesDelegate != null)) {
                // MatchObject fully replaces attribute matching for the given object.
                return fakesDelegate(obj);
            }
            if ((this.___callBase == true)) {
                return base.Match(obj);
            }
            return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, bool>(this, "Match");
        }
        
        /// <summary>Sets the stub of ValidationAttribute.RequiresValidationContext.get()</summary>
        [DebuggerNonUserCode()]
        public override bool RequiresValidationContext {
            get {
                // RequiresValidationContext is a read-only property; only the getter is stubbed
                // and it has no value-holder emulation.
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool>), this, typeof(System.ComponentModel.DataAnnotations.ValidationAttribute), "RequiresValidationContext", true, typeof(bool))));
                    observer.Enter(typeof(System.ComponentModel.DataAnnotations.ValidationAttribute), wrappedDelegate);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> fakesDelegate = this.RequiresValidationContextGet;
                if ((fakesDelegate != null)) {
                    // Stubbing this changes whether validation callers treat a ValidationContext
                    // as required before calling IsValid.
                    return fakesDelegate();
                }
                if ((this.___callBase == true)) {
                    return base.RequiresValidationContext;
                }
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, bool>(this, "get_RequiresValidationContext");
            }
        }
        
        /// <summary>Sets the stub of Attribute.TypeId.get()</summary>
        [DebuggerNonUserCode()]
        public override object TypeId {
            // TypeId is bound for the observer as the getter of System.Attribute.TypeId, the type
            // that declares it.
            get {
                Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)(this)).InstanceObserver;
                if ((observer != null)) {
                    Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> wrappedDelegate = ((Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object>)(Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object>), this, typeof(System.Attribute), "TypeId", true, typeof(object))));
                    observer.Enter(typeof(System.Attribute), wrappedDelegate);
                }
                Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> fakesDelegate = this.TypeIdGet;
                if ((fakesDelegate != null)) {
                    // A stubbed TypeId changes the key that attribute-collection code uses to tell
                    // attribute instances apart.
                    return fakesDelegate();
                }
                if ((this.___callBase == true)) {
                    return base.TypeId;
                }
                // The behavior is given the accessor name "get_TypeId" when neither a delegate nor
                // the base property applies.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)(this)).InstanceBehavior.Result<StubRealAttribute, object>(this, "get_TypeId");
            }
        }
    }
}
