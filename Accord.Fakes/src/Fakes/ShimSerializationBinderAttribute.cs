/*
 * Lets a test replace how SerializationBinderAttribute reads and writes its Binder property, and
 * replace its Type constructor. Instance properties on a shim that wraps one object affect only
 * that object. The nested AllInstances class covers every object of the type. The Binder setter is
 * not public, so both of its entries register through the runtime's non-public path, while the
 * getter and the constructor use the public one. The behavior members decide what happens to
 * members without a delegate.
 */
namespace Accord.Fakes
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using Microsoft.QualityTools.Testing.Fakes;
    
    
    /// <summary>Fakes wrapper for SerializationBinderAttribute</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(SerializationBinderAttribute))]
    [DebuggerNonUserCode()]
    [DebuggerDisplay("Shim of SerializationBinderAttribute")]
    public class ShimSerializationBinderAttribute : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<SerializationBinderAttribute>
    {
        
#region All Constructors
        /// <summary>Initializes a new instance of the<see cref="ShimSerializationBinderAttribute" /> class.</summary>
		public ShimSerializationBinderAttribute()
		{
		}
        
        /// <summary>Initializes a new instance of the<see cref="ShimSerializationBinderAttribute" /> class.</summary>
        /// <param name="instance">Instance to shim</param>
		public ShimSerializationBinderAttribute(SerializationBinderAttribute instance): base(instance)
		{
		}
#endregion

#region All Instance Accessors
#region BinderGet
        /// <summary>Sets the stub of SerializationBinderAttribute.get_Binder()</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.Runtime.Serialization.SerializationBinder> BinderGet
        {
            // The getter is public, so this attribute and the SetShimPublicInstance call below
            // both use public instance binding.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Binder", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // Uncurrify adapts the argument-free delegate to the form the runtime calls with
                // the object, and this.Instance restricts the detour to the wrapped object, so
                // reading Binder on other objects runs the real getter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value.Uncurrify<SerializationBinderAttribute, System.Runtime.Serialization.SerializationBinder>(), typeof(SerializationBinderAttribute), this.Instance, "get_Binder", typeof(System.Runtime.Serialization.SerializationBinder), new System.Type[] {
                        });
            }
        }
        #endregion
        #region BinderSetSerializationBinder
        /// <summary>Sets the stub of SerializationBinderAttribute.set_Binder(SerializationBinder)</summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<System.Runtime.Serialization.SerializationBinder> BinderSetSerializationBinder
        {
            // set_Binder is marked NonPublic because the property's setter is not public, and this
            // flag must agree with the non-public call below.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Binder", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic))]
            set
            {
                // The delegate receives the SerializationBinder being assigned, and the real
                // setter does not run, so unless the delegate stores the value somewhere, a later
                // read of Binder through the real getter will not see it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<SerializationBinderAttribute, System.Runtime.Serialization.SerializationBinder>(), typeof(SerializationBinderAttribute), this.Instance, "set_Binder", typeof(void), new System.Type[] {
                        typeof(System.Runtime.Serialization.SerializationBinder)});
            }
        }
        #endregion
#endregion

#region All Static Accessors
        /// <summary>Sets shim behavior as to current</summary>
        public static void BehaveAsCurrent()
        {
            // Members without a delegate defer to the behavior that is current at call time.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets shim behavior as to not implemented</summary>
        public static void BehaveAsNotImplemented()
        {
            // Members without a delegate report themselves as not implemented instead of running.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets shim behavior</summary>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the SerializationBinderAttribute type as a whole.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(SerializationBinderAttribute), value);
            }
        }
        #region Constructor: SerializationBinderAttribute(Type)
        /// <summary>Sets the stub of SerializationBinderAttribute(Type)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.SerializationBinderAttribute, System.Type> ConstructorType
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The null instance applies this to every construction through the Type overload;
                // the delegate receives the new object and the Type argument in place of the real
                // body, so whatever that body would set up for Binder is left undone unless the
                // delegate does it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(SerializationBinderAttribute), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(System.Type)});
            }
        }
        #endregion
        /// <summary>
        /// AllInstances holds static properties whose detours apply to every
        /// SerializationBinderAttribute object, not to one wrapped instance.
        /// </summary>
        public static class AllInstances {
        #region BinderGet
        /// <summary>Sets the stub of SerializationBinderAttribute.get_Binder()</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Accord.SerializationBinderAttribute, System.Runtime.Serialization.SerializationBinder> BinderGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Binder", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public))]
            set
            {
                // The delegate receives each object whose Binder is read and returns the binder to
                // report for it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(SerializationBinderAttribute), null, "get_Binder", typeof(System.Runtime.Serialization.SerializationBinder), new System.Type[] {
                        });
            }
        }
        #endregion
        #region BinderSetSerializationBinder
        /// <summary>Sets the stub of SerializationBinderAttribute.set_Binder(SerializationBinder)</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Accord.SerializationBinderAttribute, System.Runtime.Serialization.SerializationBinder> BinderSetSerializationBinder
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Binder", (global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic))]
            set
            {
                // This is the all-objects form of the non-public setter shim; it uses the same
                // non-public registration as the instance version, and it is given null in place
                // of a single object.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(SerializationBinderAttribute), null, "set_Binder", typeof(void), new System.Type[] {
                        typeof(System.Runtime.Serialization.SerializationBinder)});
            }
        }
        #endregion
        }
#endregion
        
    }
}
