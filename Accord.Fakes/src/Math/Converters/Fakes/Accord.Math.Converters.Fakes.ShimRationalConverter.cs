/*
 * Lets a test replace RationalConverter methods with its own delegates, either for one bound
 * instance or for every instance, by handing each delegate to the Fakes shim runtime. The
 * instance-level setters adapt the supplied delegate with Uncurrify and register it against
 * this.Instance. The nested AllInstances setters register a delegate that already takes the
 * receiver first, and pass null as the instance. The static Constructor, GetUnderlyingType and
 * IsNullableType setters register detours for the whole type, the last two through the non-public
 * static registration path. The static Behavior setter attaches a fallback behavior to the whole
 * RationalConverter type, and BehaveAsCurrent and BehaveAsNotImplemented are shortcuts that go
 * through it.
 */
using System;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using Microsoft.QualityTools.Testing.Fakes.Stubs;
using Accord.Math.Converters;
namespace Accord.Math.Converters.Fakes
{
    /// <summary>Shim type for <see cref="Accord.Math.Converters.RationalConverter"/></summary>
    [ShimClass(typeof(global::Accord.Math.Converters.RationalConverter))]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of RationalConverter")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public class ShimRationalConverter : ShimBase<RationalConverter>
    {
        /// <summary>Initializes a new shim type</summary>
        public ShimRationalConverter()
        {
        }
        
        /// <summary>Initializes a new shim instance</summary>
        /// <param name="instance">Instance bound to the shim</param>
        public ShimRationalConverter(RationalConverter instance) : base(instance)
        {
        }
        
        /// <summary>Set shim behavior to CurrentBehavior</summary>
        public static void BehaveAsCurrent() 
        {
            // Goes through the Behavior setter with ShimBehaviors.CurrentProxy, so it affects the
            // RationalConverter type as a whole and not only the instance bound to this shim.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Set shim behavior to NotImplementedBehavior</summary>
        public static void BehaveAsNotImplemented() 
        {
            // Takes the same path as BehaveAsCurrent and differs only in attaching
            // ShimBehaviors.NotImplemented in place of CurrentProxy.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        /// <summary>Attaches shim behavior</summary>
        /// <value>The shim behavior</value>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior {
            // The property is write-only, so a test cannot read back which behavior is attached
            // and must keep its own reference if it needs one later.
            set {
                // The behavior is keyed by typeof(RationalConverter) and not by an instance, so
                // every RationalConverter shares it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.Math.Converters.RationalConverter), value);
            }
        }
        /// <summary>Sets the shim of RationalConverter.CanConvertFrom(ITypeDescriptorContext context, Type sourceType)</summary>
        /// <value>The shim delegate</value>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext,global::System.Type,bool> CanConvertFromITypeDescriptorContextType {
            
            // The attribute ties this setter to CanConvertFrom by name, and the parameter-type
            // array in the registration call below picks the exact overload.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CanConvertFrom", 20)]
            set
            {
                // Uncurrify turns the receiver-less Func of context, Type and bool into one that
                // takes a RationalConverter first, which is the shape the AllInstances setters
                // pass directly. Passing this.Instance limits the detour to the instance bound
                // through the one-argument constructor.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Math.Converters.RationalConverter, global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool>(value), typeof(global::Accord.Math.Converters.RationalConverter), this.Instance, "CanConvertFrom", typeof(bool), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Type)});
            }
        }
        /// <summary>Sets the shim of RationalConverter.CanConvertTo(ITypeDescriptorContext context, Type destinationType)</summary>
        /// <value>The shim delegate</value>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext,global::System.Type,bool> CanConvertToITypeDescriptorContextType {
            
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CanConvertTo", 20)]
            set
            {
                // This is the same registration as CanConvertFrom above. Both methods take the
                // parameter list (ITypeDescriptorContext, Type) and return bool, so only the name
                // "CanConvertTo" tells the two detours apart.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Math.Converters.RationalConverter, global::System.ComponentModel.ITypeDescriptorContext, global::System.Type, bool>(value), typeof(global::Accord.Math.Converters.RationalConverter), this.Instance, "CanConvertTo", typeof(bool), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Type)});
            }
        }
        /// <summary>Sets the shim of the RationalConverter constructor</summary>
        /// <value>The shim delegate</value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.Math.Converters.RationalConverter> Constructor {
            
            // The name ".ctor" with an empty parameter-type array selects only the parameterless
            // constructor.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", 20)]
            set
            {
                // The setter is static and registers with a null instance, so the delegate runs
                // for every RationalConverter built through the parameterless constructor. The
                // Action receives the object under construction and returns nothing, which matches
                // the typeof(void) return type given here.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Math.Converters.RationalConverter), null, ".ctor", typeof(void), new global::System.Type[]{});
            }
        }
        /// <summary>Sets the shim of RationalConverter.ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)</summary>
        /// <value>The shim delegate</value>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext,global::System.Globalization.CultureInfo,object,object> ConvertFromITypeDescriptorContextCultureInfoObject {
            
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ConvertFrom", 20)]
            set
            {
                // The parameter array (ITypeDescriptorContext, CultureInfo, object) with return
                // type object identifies the three-argument ConvertFrom, and Uncurrify prepends
                // the receiver as it does for the bool methods.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Math.Converters.RationalConverter, global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, object>(value), typeof(global::Accord.Math.Converters.RationalConverter), this.Instance, "ConvertFrom", typeof(object), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Globalization.CultureInfo), typeof(object)});
            }
        }
        /// <summary>Sets the shim of RationalConverter.ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)</summary>
        /// <value>The shim delegate</value>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.ComponentModel.ITypeDescriptorContext,global::System.Globalization.CultureInfo,object,global::System.Type,object> ConvertToITypeDescriptorContextCultureInfoObjectType {
            
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ConvertTo", 20)]
            set
            {
                // ConvertTo adds a trailing Type to the ConvertFrom signature, so Uncurrify here
                // takes six type arguments: the receiver, the four parameters and the result.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.Math.Converters.RationalConverter, global::System.ComponentModel.ITypeDescriptorContext, global::System.Globalization.CultureInfo, object, global::System.Type, object>(value), typeof(global::Accord.Math.Converters.RationalConverter), this.Instance, "ConvertTo", typeof(object), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Globalization.CultureInfo), typeof(object), typeof(global::System.Type)});
            }
        }
        /// <summary>Sets the shim of RationalConverter.GetUnderlyingType(Type type)</summary>
        /// <value>The shim delegate</value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Type,global::System.Type> GetUnderlyingTypeType {
            
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("GetUnderlyingType", 40)]
            set
            {
                // GetUnderlyingType is non-public and static, so it goes through
                // SetShimNonPublicStatic with no instance and no Uncurrify. The Func from Type to
                // Type is registered as it is and applies to every call, not to one instance.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Converters.RationalConverter), "GetUnderlyingType", typeof(global::System.Type), new global::System.Type[]{typeof(global::System.Type)});
            }
        }
        /// <summary>Sets the shim of RationalConverter.IsNullableType(Type type)</summary>
        /// <value>The shim delegate</value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Type,bool> IsNullableTypeType {
            
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("IsNullableType", 40)]
            set
            {
                // This is registered like GetUnderlyingType. Both take a single Type parameter, so
                // only the name and the bool return type separate the two detours.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(global::Accord.Math.Converters.RationalConverter), "IsNullableType", typeof(bool), new global::System.Type[]{typeof(global::System.Type)});
            }
        }
        /// <summary>Shims for all instances of <see cref="Accord.Math.Converters.RationalConverter"/></summary>
        public static class AllInstances
        {
            /// <summary>Sets the shim of RationalConverter.CanConvertFrom(ITypeDescriptorContext context, Type sourceType) for all instances</summary>
            /// <value>The shim delegate</value>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Converters.RationalConverter,global::System.ComponentModel.ITypeDescriptorContext,global::System.Type,bool> CanConvertFromITypeDescriptorContextType {
                
                // The AllInstances setters are static counterparts of the instance setters above.
                // They pass null for the instance, so one delegate serves every RationalConverter,
                // and the delegate's first argument is the object the call was made on.
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CanConvertFrom", 20)]
                set
                {
                    // No Uncurrify is needed here because the Func already has the receiver-first
                    // shape that the runtime receives in the instance setters.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Math.Converters.RationalConverter), null, "CanConvertFrom", typeof(bool), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Type)});
                }
            }
            /// <summary>Sets the shim of RationalConverter.CanConvertTo(ITypeDescriptorContext context, Type destinationType) for all instances</summary>
            /// <value>The shim delegate</value>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Converters.RationalConverter,global::System.ComponentModel.ITypeDescriptorContext,global::System.Type,bool> CanConvertToITypeDescriptorContextType {
                
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("CanConvertTo", 20)]
                set
                {
                    // This uses the same name, return type and (ITypeDescriptorContext, Type) list
                    // as the bound-instance CanConvertTo property. Only the null instance differs.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Math.Converters.RationalConverter), null, "CanConvertTo", typeof(bool), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Type)});
                }
            }
            /// <summary>Sets the shim of RationalConverter.ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) for all instances</summary>
            /// <value>The shim delegate</value>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Converters.RationalConverter,global::System.ComponentModel.ITypeDescriptorContext,global::System.Globalization.CultureInfo,object,object> ConvertFromITypeDescriptorContextCultureInfoObject {
                
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ConvertFrom", 20)]
                set
                {
                    // The delegate receives the receiver first and then context, culture and value
                    // in call order, and returns the converted object.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Math.Converters.RationalConverter), null, "ConvertFrom", typeof(object), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Globalization.CultureInfo), typeof(object)});
                }
            }
            /// <summary>Sets the shim of RationalConverter.ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) for all instances</summary>
            /// <value>The shim delegate</value>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.Math.Converters.RationalConverter,global::System.ComponentModel.ITypeDescriptorContext,global::System.Globalization.CultureInfo,object,global::System.Type,object> ConvertToITypeDescriptorContextCultureInfoObjectType {
                
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("ConvertTo", 20)]
                set
                {
                    // This is the last of the four AllInstances detours. The constructor and the
                    // two non-public statics have no counterpart here because their setters
                    // already register for the whole type.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.Math.Converters.RationalConverter), null, "ConvertTo", typeof(object), new global::System.Type[]{typeof(global::System.ComponentModel.ITypeDescriptorContext), typeof(global::System.Globalization.CultureInfo), typeof(object), typeof(global::System.Type)});
                }
            }
        }
    }
}
