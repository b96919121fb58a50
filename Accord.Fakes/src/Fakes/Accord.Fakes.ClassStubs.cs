/*
 * Test doubles for two Accord types: each class subclasses its target and adds per-instance stub
 * plumbing, and the IntegerAttribute stub overrides a set of virtual members so a test can replace
 * them. Every override follows one path. It reports the call to the instance observer if one
 * resolves, runs the matching public delegate field if a test assigned it, calls the base member
 * when CallBase is true, and otherwise asks InstanceBehavior for a result. Observer and behavior
 * fields fall back to the Fakes framework's current defaults when left null, so they can be set at
 * any time before a call. The InterlockedEx stub carries only this plumbing and a parameterless
 * constructor.
 */
namespace Accord.Fakes
{
    /// <summary>Stub type of Accord.IntegerAttribute </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClass(typeof(global::Accord.IntegerAttribute))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of IntegerAttribute")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubIntegerAttribute : global::Accord.IntegerAttribute, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.IntegerAttribute>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        #region Stub ability

        /// <summary>
        /// Each override checks this only after its per-member delegate, so an assigned delegate
        /// wins even when this is true. It is false by default, which sends unstubbed calls to
        /// InstanceBehavior instead of the base class logic.
        /// </summary>
        private bool ___callBase;

        /// <summary> Gets or sets a value that indicates if the base method should be called instead of the fallback behavior</summary>
        public bool CallBase
        {
            get { return this.___callBase; }
            set { this.___callBase = value; }
        }
        /// <summary>
        /// Null until a test assigns one; the getter then substitutes the framework's current
        /// behavior, so the stub follows whatever default is in effect at call time.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;

        /// <summary>
        /// The body is empty, so the constructor's call changes no state: ___callBase,
        /// ___instanceBehavior and ___instanceObserver keep their defaults of false, null and null.
        /// </summary>
        private void InitializeStub()
        {
        }
        /// <summary>Gets or sets the instance behavior.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get {
                // Resolved on every read rather than cached, so a change to the framework's
                // current behavior after construction still reaches a stub whose field is null.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set {
                // Assigning null restores the fall-back to the framework's current behavior.
                this.___instanceBehavior = value;
            }
        }
        /// <summary>
        /// Each override tests the resolved observer for null and skips the Enter notification when
        /// neither this field nor a current framework observer supplies one.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        /// <summary>Gets or sets the instance observer.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get {
                    // Same lookup rule as InstanceBehavior: the field if set, else the current
                    // observer, which may be null.
                    return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set {
                this.___instanceObserver = value;
            }
        }

        #endregion
        /// <summary>Initializes a new instance of the <see cref="StubIntegerAttribute" /> class.</summary>
        /// <param name="minimum">Value for the constructor parameter named minimum.</param>
        /// <param name="maximum">Value for the constructor parameter named maximum.</param>
        public StubIntegerAttribute(int minimum, int maximum)
            : base(minimum, maximum)
        {
            // minimum and maximum go straight to IntegerAttribute's constructor before stub setup,
            // so base-class state exists if CallBase is switched on later.
            this.InitializeStub();
        }

        /// <summary>Sets the stub of Attribute.Equals(Object obj)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> EqualsObject;

        /// <summary>Sets the stub of Attribute.Equals(Object obj)</summary>
        public override bool Equals(object obj)
        {
            // Reading through the IStubObservable interface resolves to the public
            // InstanceObserver property, so the null-field fall-back applies here too.
            var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)l_observer!= null) {
                // The handler is bound to this override, so an observer that invokes it re-enters
                // this same dispatch. The observer is told that Attribute declares the member and
                // that obj is the argument.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> handler = this.Equals;
                l_observer.Enter(typeof(global::System.Attribute), handler, obj);
            }
            // Copied to a local before the null test, so the check and the call use the same
            // delegate even if the field is reassigned in between.
            var func = this.EqualsObject;
            if (func != null)
                return func(obj);
            // Example: with EqualsObject = o => true the stub reports equality with any object,
            // including null, and neither base.Equals nor the behavior runs.
            if (___callBase)
                return base.Equals(obj);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, bool>(this, "Equals");
        }

        /// <summary>Sets the stub of RangeAttribute.FormatErrorMessage(String name)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> FormatErrorMessageString;

        /// <summary>Sets the stub of RangeAttribute.FormatErrorMessage(String name)</summary>
        public override string FormatErrorMessage(string name)
        {
            var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)l_observer!= null) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, string> handler = this.FormatErrorMessage;
                // RangeAttribute is reported as the declaring type because FormatErrorMessage is
                // overridden from there rather than from Attribute.
                l_observer.Enter(typeof(global::System.ComponentModel.DataAnnotations.RangeAttribute), handler, name);
            }
            // Example: setting FormatErrorMessageString = n => n + " bad" makes
            // FormatErrorMessage("Age") return "Age bad", whatever minimum and maximum were passed
            // to the constructor.
            var func = this.FormatErrorMessageString;
            if (func != null)
                return func(name);
            // With CallBase true, the base class's message is returned; with it false, the
            // behavior supplies a string for the key "FormatErrorMessage".
            if (___callBase)
                return base.FormatErrorMessage(name);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, string>(this, "FormatErrorMessage");
        }

        /// <summary>Sets the stub of Attribute.GetHashCode()</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> GetHashCode01;

        /// <summary>Sets the stub of Attribute.GetHashCode()</summary>
        public override int GetHashCode()
        {
            var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)l_observer!= null) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> handler = this.GetHashCode;
                // GetHashCode takes no arguments, so Enter receives only the declaring type and
                // the handler.
                l_observer.Enter(typeof(global::System.Attribute), handler);
            }
            // This field is independent of EqualsObject. Stubbing only one of them leaves the
            // other on CallBase or behavior dispatch, so hash-based collections can see hash codes
            // that disagree with the stubbed Equals.
            var func = this.GetHashCode01;
            if (func != null)
                return func();
            if (___callBase)
                return base.GetHashCode();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, int>(this, "GetHashCode");
        }

        /// <summary>Sets the stub of Attribute.IsDefaultAttribute()</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsDefaultAttribute01;

        /// <summary>Sets the stub of Attribute.IsDefaultAttribute()</summary>
        public override bool IsDefaultAttribute()
        {
            var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)l_observer!= null) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> handler = this.IsDefaultAttribute;
                l_observer.Enter(typeof(global::System.Attribute), handler);
            }
            // IsDefaultAttribute01 returns whatever bool the test chooses; when it is unset and
            // CallBase is false, the behavior decides.
            var func = this.IsDefaultAttribute01;
            if (func != null)
                return func();
            if (___callBase)
                return base.IsDefaultAttribute();
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, bool>(this, "IsDefaultAttribute");
        }

        /// <summary>Sets the stub of RangeAttribute.IsValid(Object value)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> IsValidObject;

        /// <summary>Sets the stub of RangeAttribute.IsValid(Object value)</summary>
        public override bool IsValid(object value)
        {
            var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)l_observer!= null) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> handler = this.IsValid;
                // The value under test is passed to the observer, and RangeAttribute is named as
                // the declaring type.
                l_observer.Enter(typeof(global::System.ComponentModel.DataAnnotations.RangeAttribute), handler, value);
            }
            // Example: IsValidObject = v => v is int i && i > 0 makes IsValid(5) true, and
            // IsValid(-1) and IsValid("5") false, regardless of the constructor's range.
            var func = this.IsValidObject;
            if (func != null)
                return func(value);
            if (___callBase)
                return base.IsValid(value);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, bool>(this, "IsValid");
        }

        /// <summary>Sets the stub of ValidationAttribute.IsValid(Object value, ValidationContext validationContext)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, global::System.ComponentModel.DataAnnotations.ValidationContext, global::System.ComponentModel.DataAnnotations.ValidationResult> IsValidObjectValidationContext;

        /// <summary>Sets the stub of ValidationAttribute.IsValid(Object value, ValidationContext validationContext)</summary>
        protected override global::System.ComponentModel.DataAnnotations.ValidationResult IsValid(object value, global::System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)l_observer!= null) {
                // Assigning this.IsValid to a two-argument Func makes overload resolution pick
                // this protected overload, not the public IsValid(object) above.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, global::System.ComponentModel.DataAnnotations.ValidationContext, global::System.ComponentModel.DataAnnotations.ValidationResult> handler = this.IsValid;
                l_observer.Enter(typeof(global::System.ComponentModel.DataAnnotations.ValidationAttribute), handler, value, validationContext);
            }
            // This is a separate field from IsValidObject. Setting only IsValidObject does not
            // answer this overload directly; it stays on CallBase or behavior dispatch.
            var func = this.IsValidObjectValidationContext;
            if (func != null)
                return func(value, validationContext);
            // The behavior receives the same key, "IsValid", as the one-argument overload; only
            // the requested result type, ValidationResult rather than bool, tells the two apart.
            if (___callBase)
                return base.IsValid(value, validationContext);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, global::System.ComponentModel.DataAnnotations.ValidationResult>(this, "IsValid");
        }

        /// <summary>Sets the stub of Attribute.Match(Object obj)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> MatchObject;

        /// <summary>Sets the stub of Attribute.Match(Object obj)</summary>
        public override bool Match(object obj)
        {
            var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((object)l_observer!= null) {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object, bool> handler = this.Match;
                l_observer.Enter(typeof(global::System.Attribute), handler, obj);
            }
            // MatchObject is separate from EqualsObject, so stubbing Equals alone changes Match
            // only when CallBase sends the call to base.Match, which in Attribute compares through
            // the virtual Equals.
            var func = this.MatchObject;
            if (func != null)
                return func(obj);
            if (___callBase)
                return base.Match(obj);
            else
                return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, bool>(this, "Match");
        }

        /// <summary>Sets the stub of ValidationAttribute.RequiresValidationContext.get()</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> RequiresValidationContextGet;

        /// <summary>Sets the stub of ValidationAttribute.RequiresValidationContext.get()</summary>
        public override bool RequiresValidationContext
        {
            get {
                var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if ((object)l_observer!= null) {
                    // C# cannot take a property getter as a method group, so the handler is built
                    // by StubRuntime.BindProperty from the delegate type, this instance, the
                    // declaring type, the property name and the return type. It is then cast
                    // through object to the delegate type.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> handler = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool>)(object)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool>), this, typeof(global::System.ComponentModel.DataAnnotations.ValidationAttribute), "RequiresValidationContext", true, typeof(bool));
                    l_observer.Enter(typeof(global::System.ComponentModel.DataAnnotations.ValidationAttribute), handler);
                }
                // When RequiresValidationContextGet is unset and CallBase is false, the behavior
                // answers under the getter's method name "get_RequiresValidationContext" rather
                // than the property name.
                var func = this.RequiresValidationContextGet;
                if (func != null)
                    return func();
                if (___callBase)
                    return base.RequiresValidationContext;
                else
                    return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, bool>(this, "get_RequiresValidationContext");
            }
        }

        /// <summary>Sets the stub of Attribute.TypeId.get()</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> TypeIdGet;

        /// <summary>Sets the stub of Attribute.TypeId.get()</summary>
        public override object TypeId
        {
            get {
                var l_observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
                if ((object)l_observer!= null) {
                    // Built the same way as the RequiresValidationContext handler, with Attribute
                    // as the declaring type and object as the return type.
                    global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> handler = (global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object>)(object)global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubRuntime.BindProperty(typeof(global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object>), this, typeof(global::System.Attribute), "TypeId", true, typeof(object));
                    l_observer.Enter(typeof(global::System.Attribute), handler);
                }
                // TypeIdGet lets a test choose the object returned as TypeId; when it is unset,
                // the key given to the behavior is "get_TypeId".
                var func = this.TypeIdGet;
                if (func != null)
                    return func();
                if (___callBase)
                    return base.TypeId;
                else
                    return ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubIntegerAttribute, object>(this, "get_TypeId");
            }
        }
    }
}
namespace Accord.Fakes
{
    /// <summary>Stub type of Accord.InterlockedEx </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClass(typeof(global::Accord.InterlockedEx))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of InterlockedEx")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubInterlockedEx : global::Accord.InterlockedEx, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.InterlockedEx>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        #region Stub ability

        /// <summary>
        /// Same role as in the IntegerAttribute stub, but this class overrides no members, so only
        /// the CallBase property reads and writes it.
        /// </summary>
        private bool ___callBase;

        /// <summary> Gets or sets a value that indicates if the base method should be called instead of the fallback behavior</summary>
        public bool CallBase
        {
            get { return this.___callBase; }
            set { this.___callBase = value; }
        }
        /// <summary>
        /// Falls back to the framework's current behavior when null; with no overrides in this
        /// class, only the InstanceBehavior property reads it.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;

        private void InitializeStub()
        {
        }
        /// <summary>Gets or sets the instance behavior.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get {
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set {
                this.___instanceBehavior = value;
            }
        }
        /// <summary>
        /// Resolved through the framework's current observer when null, exactly as in the
        /// IntegerAttribute stub.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        /// <summary>Gets or sets the instance observer.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get {
                    return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set {
                this.___instanceObserver = value;
            }
        }

        #endregion
        /// <summary>Initializes a new instance of the <see cref="StubInterlockedEx" /> class.</summary>
        public StubInterlockedEx()
            : base()
        {
            // The base constructor runs first, then the empty InitializeStub, leaving the three
            // stub fields at false, null and null.
            this.InitializeStub();
        }
    }
}
