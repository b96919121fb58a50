/*
 * Provides a subclass of RationalConverter in which each overridden converter member can be
 * replaced by a delegate field that a test sets. Every override follows one order. It first tells
 * the InstanceObserver about the call if there is one, then runs the matching delegate field if it
 * is non-null, otherwise calls the base implementation when CallBase is true, and otherwise asks
 * InstanceBehavior for a result keyed by the method name. CallBase starts false and the
 * constructor sets no delegates, so a new stub answers every call through InstanceBehavior rather
 * than through the real converter until a test sets a delegate or CallBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Accord.Math.Converters;
namespace Accord.Math.Converters.Fakes
{
    /// <summary>Stub type for <see cref="Accord.Math.Converters.RationalConverter"/></summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.Math.Converters.RationalConverter))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Stub of RationalConverter")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public class StubRationalConverter : global::Accord.Math.Converters.RationalConverter, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.Math.Converters.RationalConverter>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        /// <summary>Sets the stub of RationalConverter.CanConvertFrom(ITypeDescriptorContext context, Type sourceType)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool> CanConvertFromITypeDescriptorContextType;
        /// <summary>Sets the stub of RationalConverter.CanConvertTo(ITypeDescriptorContext context, Type destinationType)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool> CanConvertToITypeDescriptorContextType;
        /// <summary>Sets the stub of RationalConverter.ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, object> ConvertFromITypeDescriptorContextCultureInfoObject;
        /// <summary>Sets the stub of RationalConverter.ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, global::System.Type, object> ConvertToITypeDescriptorContextCultureInfoObjectType;
        /// <summary>Sets the stub of TypeConverter.CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Collections.IDictionary, object> CreateInstanceITypeDescriptorContextIDictionary;
        /// <summary>Sets the stub of TypeConverter.GetCreateInstanceSupported(ITypeDescriptorContext context)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> GetCreateInstanceSupportedITypeDescriptorContext;
        /// <summary>Sets the stub of TypeConverter.GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, global::System.Attribute[], global::System.ComponentModel.PropertyDescriptorCollection> GetPropertiesITypeDescriptorContextObjectAttributeArray;
        /// <summary>Sets the stub of TypeConverter.GetPropertiesSupported(ITypeDescriptorContext context)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> GetPropertiesSupportedITypeDescriptorContext;
        /// <summary>Sets the stub of TypeConverter.GetStandardValuesExclusive(ITypeDescriptorContext context)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> GetStandardValuesExclusiveITypeDescriptorContext;
        /// <summary>Sets the stub of TypeConverter.GetStandardValues(ITypeDescriptorContext context)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.ComponentModel.TypeConverter.StandardValuesCollection> GetStandardValuesITypeDescriptorContext;
        /// <summary>Sets the stub of TypeConverter.GetStandardValuesSupported(ITypeDescriptorContext context)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> GetStandardValuesSupportedITypeDescriptorContext;
        /// <summary>Sets the stub of TypeConverter.IsValid(ITypeDescriptorContext context, object value)</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, bool> IsValidITypeDescriptorContextObject;

        /// <summary>
        /// This is the backing store for CallBase. As a bool field it starts false, so by default a
        /// call with no delegate goes to InstanceBehavior and not to the RationalConverter code.
        /// </summary>
        private bool ___callBase;
        ///<summary>Gets or sets a value indicating if the base method should be called instead of the fallback behavior</summary>
        public bool CallBase
        {
            get 
            {
                return this.___callBase;
            }
            // Each override reads the backing field at call time, so changing CallBase takes
            // effect from the next call on, even on a stub that is already in use.
            set 
            {
                this.___callBase = value;
            }
        }

        /// <summary>
        /// This field is null until assigned. The getter never returns it directly but resolves it
        /// through StubBehaviors.GetValueOrCurrent.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        /// <summary>Gets or sets the instance behavior.</summary>
        /// <value>The instance behavior.</value>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // An unset field is resolved here by the helper, and the overrides call Result on
                // whatever this returns without a null check of their own.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set 
            {
                // Assigning null clears the choice for this instance, and the getter then resolves
                // the fallback again through GetValueOrCurrent.
                this.___instanceBehavior = value;
            }
        }
        /// <summary>
        /// Every override null-checks the observer it gets from the getter before calling Enter, so
        /// when the getter returns null the notification is simply skipped.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        /// <summary>Gets or sets the instance observer.</summary>
        /// <value>The instance observer.</value>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // The value is resolved on each access. The overrides therefore read it once per
                // call into a local and use that one value for both the null check and Enter.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set 
            {
                this.___instanceObserver = value;
            }
        }

        /// <summary>Initializes a new instance</summary>
        public StubRationalConverter()
        {
            // InitializeStub has an empty body, so after construction every delegate field is null
            // and CallBase is false.
            this.InitializeStub();
        }
        /// <summary>Invokes the stub of RationalConverter.CanConvertFrom(ITypeDescriptorContext context, Type sourceType)</summary>
        /// <param name="context">The context.</param>
        /// <param name="sourceType">Type of the source.</param>
        /// <returns>The stubbed result.</returns>
        public override bool CanConvertFrom(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Type sourceType)
        {
            // The cast to IStubObservable reaches the public InstanceObserver property declared
            // above, so this picks up any observer assigned to that property.
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                // The delegate wraps this object's own virtual CanConvertFrom, which resolves to
                // this override and not to RationalConverter's. An observer that invokes it
                // therefore runs through the observer, delegate and fallback steps again.
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool>(this.CanConvertFrom);
                // The notification happens before the delegate or the base method runs, and it
                // fires even when a delegate is set. It names typeof(RationalConverter) as the
                // declaring type and passes the raw arguments.
                observer.Enter(typeof(global::Accord.Math.Converters.RationalConverter), baseInvoker, context, sourceType);
            }
            // Copying the field into a local means the null check and the call use the same
            // delegate, even if the field is reassigned in between.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool> fake = this.CanConvertFromITypeDescriptorContextType;
            if ((fake != null))
            {
                // A set delegate always wins over CallBase: with both set, only the delegate runs
                // and RationalConverter.CanConvertFrom is never reached.
                return fake(context, sourceType);
            }
            if (this.___callBase)
            {
                // This branch is reached only when there is no delegate and CallBase is true. For
                // example, CanConvertFrom(null, typeof(string)) then returns whatever the real
                // converter answers.
                return base.CanConvertFrom(context, sourceType);
            }
            else
            {
                // In this last step the behavior receives the stub and the method name but not the
                // arguments, so its answer cannot depend on context or sourceType.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, bool>(this, "CanConvertFrom");
            }
        }
        /// <summary>Invokes the stub of RationalConverter.CanConvertTo(ITypeDescriptorContext context, Type destinationType)</summary>
        /// <param name="context">The context.</param>
        /// <param name="destinationType">Type of the destination.</param>
        /// <returns>The stubbed result.</returns>
        public override bool CanConvertTo(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Type destinationType)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool>(this.CanConvertTo);
                // The sequence is the same as in CanConvertFrom, and the observer receives
                // destinationType in place of sourceType.
                observer.Enter(typeof(global::Accord.Math.Converters.RationalConverter), baseInvoker, context, destinationType);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool> fake = this.CanConvertToITypeDescriptorContextType;
            if ((fake != null))
            {
                return fake(context, destinationType);
            }
            if (this.___callBase)
            {
                return base.CanConvertTo(context, destinationType);
            }
            else
            {
                // The key "CanConvertTo" differs from the key used by CanConvertFrom, so the
                // behavior is told which of the two methods asked.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, bool>(this, "CanConvertTo");
            }
        }
        /// <summary>Invokes the stub of RationalConverter.ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)</summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <returns>The stubbed result.</returns>
        public override object ConvertFrom(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, object> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, object>(this.ConvertFrom);
                // All three arguments reach the observer, including culture. The delegate also
                // receives culture, but the fallback behavior does not.
                observer.Enter(typeof(global::Accord.Math.Converters.RationalConverter), baseInvoker, context, culture, value);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, object> fake = this.ConvertFromITypeDescriptorContextCultureInfoObject;
            if ((fake != null))
            {
                return fake(context, culture, value);
            }
            if (this.___callBase)
            {
                // The base call keeps the caller's argument order and passes context, culture and
                // value unchanged, including any nulls.
                return base.ConvertFrom(context, culture, value);
            }
            else
            {
                // The generic result type is object here, so the behavior is asked for an
                // object-typed result and not a bool.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, object>(this, "ConvertFrom");
            }
        }
        /// <summary>Invokes the stub of RationalConverter.ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)</summary>
        /// <param name="context">The context.</param>
        /// <param name="culture">The culture.</param>
        /// <param name="value">The value.</param>
        /// <param name="destinationType">Type of the destination.</param>
        /// <returns>The stubbed result.</returns>
        public override object ConvertTo(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Globalization.CultureInfo culture, object value, global::System.Type destinationType)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, global::System.Type, object> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, global::System.Type, object>(this.ConvertTo);
                // Four arguments are reported, with destinationType last, in the same order as the
                // override's parameters.
                observer.Enter(typeof(global::Accord.Math.Converters.RationalConverter), baseInvoker, context, culture, value, destinationType);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, global::System.Type, object> fake = this.ConvertToITypeDescriptorContextCultureInfoObjectType;
            if ((fake != null))
            {
                // The delegate's returned object is passed back as it is, with no cast or check
                // against destinationType.
                return fake(context, culture, value, destinationType);
            }
            if (this.___callBase)
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            else
            {
                // The behavior sees only the name "ConvertTo" and not destinationType, so one
                // fallback answer covers every destination type.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, object>(this, "ConvertTo");
            }
        }
        /// <summary>Invokes the stub of TypeConverter.CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)</summary>
        /// <param name="context">The context.</param>
        /// <param name="propertyValues">The property values.</param>
        /// <returns>The stubbed result.</returns>
        public override object CreateInstance(global::System.ComponentModel.ITypeDescriptorContext context, global::System.Collections.IDictionary propertyValues)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Collections.IDictionary, object> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Collections.IDictionary, object>(this.CreateInstance);
                // From here on the overridden members are declared by TypeConverter, so the
                // observer is told typeof(TypeConverter) and not typeof(RationalConverter).
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context, propertyValues);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.Collections.IDictionary, object> fake = this.CreateInstanceITypeDescriptorContextIDictionary;
            if ((fake != null))
            {
                return fake(context, propertyValues);
            }
            if (this.___callBase)
            {
                // With CallBase set, this runs the CreateInstance implementation that
                // StubRationalConverter inherits through RationalConverter.
                return base.CreateInstance(context, propertyValues);
            }
            else
            {
                // The behavior is asked for an object-typed result keyed "CreateInstance". The
                // propertyValues dictionary plays no part in this fallback.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, object>(this, "CreateInstance");
            }
        }
        /// <summary>Invokes the stub of TypeConverter.GetCreateInstanceSupported(ITypeDescriptorContext context)</summary>
        /// <param name="context">The context.</param>
        /// <returns>The stubbed result.</returns>
        public override bool GetCreateInstanceSupported(global::System.ComponentModel.ITypeDescriptorContext context)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool>(this.GetCreateInstanceSupported);
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context);
            }
            // The delegate field takes only the context, matching the single parameter of this
            // override.
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> fake = this.GetCreateInstanceSupportedITypeDescriptorContext;
            if ((fake != null))
            {
                // Trace: a stub with CallBase true and no delegate returns
                // base.GetCreateInstanceSupported(context). After
                // GetCreateInstanceSupportedITypeDescriptorContext is set to c => true, the same
                // call returns true without reaching the base method.
                return fake(context);
            }
            if (this.___callBase)
            {
                return base.GetCreateInstanceSupported(context);
            }
            else
            {
                // With no delegate and CallBase false, the bool comes from the behavior under the
                // key "GetCreateInstanceSupported".
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, bool>(this, "GetCreateInstanceSupported");
            }
        }
        /// <summary>Invokes the stub of TypeConverter.GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)</summary>
        /// <param name="context">The context.</param>
        /// <param name="value">The value.</param>
        /// <param name="attributes">The attributes.</param>
        /// <returns>The stubbed result.</returns>
        public override global::System.ComponentModel.PropertyDescriptorCollection GetProperties(global::System.ComponentModel.ITypeDescriptorContext context, object value, global::System.Attribute[] attributes)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, global::System.Attribute[], global::System.ComponentModel.PropertyDescriptorCollection> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, global::System.Attribute[], global::System.ComponentModel.PropertyDescriptorCollection>(this.GetProperties);
                // The attributes array is passed by reference, so an observer that changes its
                // elements changes what the delegate or the base method sees afterwards.
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context, value, attributes);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, global::System.Attribute[], global::System.ComponentModel.PropertyDescriptorCollection> fake = this.GetPropertiesITypeDescriptorContextObjectAttributeArray;
            if ((fake != null))
            {
                // The delegate receives context, value and attributes in parameter order, and its
                // collection is returned as it is.
                return fake(context, value, attributes);
            }
            if (this.___callBase)
            {
                return base.GetProperties(context, value, attributes);
            }
            else
            {
                // The requested result type is PropertyDescriptorCollection, which matches the
                // declared return type of this override.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, global::System.ComponentModel.PropertyDescriptorCollection>(this, "GetProperties");
            }
        }
        /// <summary>Invokes the stub of TypeConverter.GetPropertiesSupported(ITypeDescriptorContext context)</summary>
        /// <param name="context">The context.</param>
        /// <returns>The stubbed result.</returns>
        public override bool GetPropertiesSupported(global::System.ComponentModel.ITypeDescriptorContext context)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool>(this.GetPropertiesSupported);
                // The observer receives only the context, since that is the method's single
                // parameter.
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> fake = this.GetPropertiesSupportedITypeDescriptorContext;
            if ((fake != null))
            {
                return fake(context);
            }
            if (this.___callBase)
            {
                // The base call is made only when GetPropertiesSupportedITypeDescriptorContext is
                // null and CallBase is true.
                return base.GetPropertiesSupported(context);
            }
            else
            {
                // The name string passed here is the only thing that tells the behavior this call
                // came from GetPropertiesSupported and not from GetProperties.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, bool>(this, "GetPropertiesSupported");
            }
        }
        /// <summary>Invokes the stub of TypeConverter.GetStandardValues(ITypeDescriptorContext context)</summary>
        /// <param name="context">The context.</param>
        /// <returns>The stubbed result.</returns>
        public override global::System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(global::System.ComponentModel.ITypeDescriptorContext context)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.ComponentModel.TypeConverter.StandardValuesCollection> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.ComponentModel.TypeConverter.StandardValuesCollection>(this.GetStandardValues);
                // The call is reported with typeof(TypeConverter), like the other members
                // inherited from TypeConverter.
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, global::System.ComponentModel.TypeConverter.StandardValuesCollection> fake = this.GetStandardValuesITypeDescriptorContext;
            if ((fake != null))
            {
                // The delegate's result type is the nested TypeConverter.StandardValuesCollection,
                // which is the same type this override returns.
                return fake(context);
            }
            if (this.___callBase)
            {
                return base.GetStandardValues(context);
            }
            else
            {
                // The behavior is asked for a StandardValuesCollection under the key
                // "GetStandardValues".
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, global::System.ComponentModel.TypeConverter.StandardValuesCollection>(this, "GetStandardValues");
            }
        }
        /// <summary>Invokes the stub of TypeConverter.GetStandardValuesExclusive(ITypeDescriptorContext context)</summary>
        /// <param name="context">The context.</param>
        /// <returns>The stubbed result.</returns>
        public override bool GetStandardValuesExclusive(global::System.ComponentModel.ITypeDescriptorContext context)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool>(this.GetStandardValuesExclusive);
                // The observer sees the single context argument before either the delegate or the
                // base method runs.
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> fake = this.GetStandardValuesExclusiveITypeDescriptorContext;
            if ((fake != null))
            {
                // A set delegate decides the answer even when CallBase is true.
                return fake(context);
            }
            if (this.___callBase)
            {
                return base.GetStandardValuesExclusive(context);
            }
            else
            {
                // The fallback bool is requested under the key "GetStandardValuesExclusive", which
                // is separate from "GetStandardValuesSupported" below.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, bool>(this, "GetStandardValuesExclusive");
            }
        }
        /// <summary>Invokes the stub of TypeConverter.GetStandardValuesSupported(ITypeDescriptorContext context)</summary>
        /// <param name="context">The context.</param>
        /// <returns>The stubbed result.</returns>
        public override bool GetStandardValuesSupported(global::System.ComponentModel.ITypeDescriptorContext context)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool>(this.GetStandardValuesSupported);
                // The call is reported with typeof(TypeConverter) as the declaring type, before
                // any result is chosen.
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, bool> fake = this.GetStandardValuesSupportedITypeDescriptorContext;
            if ((fake != null))
            {
                return fake(context);
            }
            if (this.___callBase)
            {
                // This branch is reached only when the
                // GetStandardValuesSupportedITypeDescriptorContext field is null and CallBase is
                // true.
                return base.GetStandardValuesSupported(context);
            }
            else
            {
                // With no delegate and CallBase false, the result comes from the behavior keyed
                // "GetStandardValuesSupported".
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, bool>(this, "GetStandardValuesSupported");
            }
        }

        /// <summary>
        /// This runs only from the constructor, before any override can be called on the new stub.
        /// </summary>
        private void InitializeStub()
        {
        }
        /// <summary>Invokes the stub of TypeConverter.IsValid(ITypeDescriptorContext context, object value)</summary>
        /// <param name="context">The context.</param>
        /// <param name="value">The value.</param>
        /// <returns>The stubbed result.</returns>
        public override bool IsValid(global::System.ComponentModel.ITypeDescriptorContext context, object value)
        {
            global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver observer = ((global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable)this).InstanceObserver;
            if ((observer != null))
            {
                global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, bool> baseInvoker = new global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, bool>(this.IsValid);
                // The call is reported with typeof(TypeConverter), like the other inherited
                // members. The value is passed as object, so a value-type argument arrives boxed.
                observer.Enter(typeof(global::System.ComponentModel.TypeConverter), baseInvoker, context, value);
            }
            Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext, object, bool> fake = this.IsValidITypeDescriptorContextObject;
            if ((fake != null))
            {
                // The delegate receives the same context and value the caller passed, and its bool
                // is returned unchanged.
                return fake(context, value);
            }
            if (this.___callBase)
            {
                // Trace: IsValid(null, a string) with CallBase true and no delegate returns
                // base.IsValid's answer. With CallBase false, it returns the behavior's bool for
                // "IsValid" instead.
                return base.IsValid(context, value);
            }
            else
            {
                // This is the final fallback, keyed "IsValid", and it does not receive the value
                // being checked.
                return ((Microsoft.QualityTools.Testing.Fakes.Stubs.IStub)this).InstanceBehavior.Result<StubRationalConverter, bool>(this, "IsValid");
            }
        }

    }
}
