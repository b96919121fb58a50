namespace Accord.Fakes
{
    /// <summary>Shim for <see cref="global::Accord.SingularMatrixException" />.</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.SingularMatrixException))]
    [global::System.Diagnostics.DebuggerDisplay("Shim of SingularMatrixException")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class ShimSingularMatrixException : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.SingularMatrixException>
    {
        /// <summary>Initializes a new instance of the <see cref="ShimSingularMatrixException" /> class.</summary>
        public ShimSingularMatrixException()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="ShimSingularMatrixException" /> class.</summary>
        /// <param name="instance">Instance being shimmed by the current <see cref="ShimSingularMatrixException" /> instance.</param>
        public ShimSingularMatrixException(global::Accord.SingularMatrixException instance) : 
                base(instance)
        {
        }
        
        /// <summary>Instantiates a Shim and a set of AllInstances using the same delegates.</summary>
        /// <param name="target">Instance of the object being shimmed by the shim holder.</param>
        /// <returns>The <see cref="ShimSingularMatrixException" /> shim instance for that instance.</returns>
        public ShimSingularMatrixException Bind(global::System.Runtime.Serialization.ISerializable target)
        {
            // A null target is rejected before anything is bound, so this failure leaves no
            // binding behind.
            if ((target == null))
            {
                throw (new global::System.ArgumentNullException("target"));
            }
            // Binds this shim's delegates to target through its ISerializable interface. Returning
            // this lets calls be chained.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.SingularMatrixException, global::Accord.Fakes.ShimSingularMatrixException, global::System.Runtime.Serialization.ISerializable>(this, target);
            return this;
        }
        
        /// <summary>Sets the default behavior for instances and types of the shimmed type.</summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy defers to whichever shim behavior is current at the moment a member
            // without a delegate is called, instead of fixing one now.
            global::Accord.Fakes.ShimSingularMatrixException.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default behaviors for instances and types of the shimmed type.</summary>
        public static void BehaveAsNotImplemented()
        {
            // With NotImplemented, calling a member of the shimmed type that has no delegate
            // throws instead of running the real code.
            global::Accord.Fakes.ShimSingularMatrixException.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior for the shim type or all instances of the shim type.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // The behavior is attached to the type, not to one shim object, so it covers
                // static members and every instance of SingularMatrixException.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.SingularMatrixException), value);
            }
        }
        
        /// <summary>Sets the default behavior for the parameterless <see cref="SingularMatrixException" /> constructor.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SingularMatrixException> Constructor
        {
            // The second argument holds reflection binding flags: 20 is Instance (4) plus Public
            // (16). It must agree with the SetShimPublicInstance call below, which looks up the
            // same public instance constructor.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // default(object) registers the detour for every instance. The empty type array
                // selects the parameterless overload, not the one taking a string or the one
                // taking a string and an exception.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.SingularMatrixException), default(object), ".ctor", typeof(void), new global::System.Type[0]);
            }
        }
        
        /// <summary>Sets the default behavior for the serialization constructor of <see cref="SingularMatrixException" />.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SingularMatrixException, global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            // 36 is Instance (4) plus NonPublic (32). The serialization constructor is registered
            // as non-public, so this flag and the SetShimNonPublicInstance call below must change
            // together.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 36)]
            set
            {
                // The array lists SerializationInfo then StreamingContext, the same order as the
                // delegate's type arguments after the instance.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.SingularMatrixException), default(object), ".ctor", typeof(void), new global::System.Type[] {
                        typeof(global::System.Runtime.Serialization.SerializationInfo),
                        typeof(global::System.Runtime.Serialization.StreamingContext)});
            }
        }
        
        /// <summary>Sets the default behavior for the <see cref="SingularMatrixException" /> constructor taking a message.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SingularMatrixException, string> ConstructorString
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The type array picks the overload by its exact parameter list, so its entries
                // must match the constructor's signature in order.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.SingularMatrixException), default(object), ".ctor", typeof(void), new global::System.Type[] {
                        typeof(string)});
            }
        }
        
        /// <summary>Sets the default behavior for the <see cref="SingularMatrixException" /> constructor taking a message and an inner exception.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SingularMatrixException, string, global::System.Exception> ConstructorStringException
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // Two entries, string then Exception, separate this overload from the
                // single-string one set by ConstructorString.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.SingularMatrixException), default(object), ".ctor", typeof(void), new global::System.Type[] {
                        typeof(string),
                        typeof(global::System.Exception)});
            }
        }
    }
    
    /// <summary>Shim for <see cref="global::Accord.SourceTypeAttribute" />.</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.SourceTypeAttribute))]
    [global::System.Diagnostics.DebuggerDisplay("Shim of SourceTypeAttribute")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class ShimSourceTypeAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.SourceTypeAttribute>
    {
        /// <summary>Shim for all instances of the class.</summary>
        public static class AllInstances
        {
            /// <summary>Sets the AllInstances behaviors used for harnessing calls to the SourceType property getter.</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.SourceTypeAttribute, global::System.Type> SourceTypeGet
            {
                // Both SourceType accessors are registered with 36 (Instance plus NonPublic), so
                // both go through SetShimNonPublicInstance.
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceType", 36)]
                set
                {
                    // default(object) as the instance makes this detour apply to every
                    // SourceTypeAttribute. The instance-level SourceTypeGet registers the same
                    // accessor name and differs only in that argument.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.SourceTypeAttribute), default(object), "get_SourceType", typeof(global::System.Type), new global::System.Type[0]);
                }
            }
            
            /// <summary>Sets the AllInstances behaviors used for harnessing calls to the SourceType property setter.</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SourceTypeAttribute, global::System.Type> SourceTypeSetType
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceType", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.SourceTypeAttribute), default(object), "set_SourceType", typeof(void), new global::System.Type[] {
                            typeof(global::System.Type)});
                }
            }
        }
        
        /// <summary>Initializes a new instance of the <see cref="ShimSourceTypeAttribute" /> class.</summary>
        public ShimSourceTypeAttribute()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="ShimSourceTypeAttribute" /> class.</summary>
        /// <param name="instance">Instance being shimmed by the current <see cref="ShimSourceTypeAttribute" /> instance.</param>
        public ShimSourceTypeAttribute(global::Accord.SourceTypeAttribute instance) : 
                base(instance)
        {
        }
        
        /// <summary>Sets the default behavior for instances and types of the shimmed type.</summary>
        public static void BehaveAsCurrent()
        {
            global::Accord.Fakes.ShimSourceTypeAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default behaviors for instances and types of the shimmed type.</summary>
        public static void BehaveAsNotImplemented()
        {
            global::Accord.Fakes.ShimSourceTypeAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior for the shim type or all instances of the shim type.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.SourceTypeAttribute), value);
            }
        }
        
        /// <summary>Sets the default behavior for the <see cref="SourceTypeAttribute" /> constructor taking a type.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SourceTypeAttribute, global::System.Type> ConstructorType
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The single Type entry selects the constructor taking a Type.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.SourceTypeAttribute), default(object), ".ctor", typeof(void), new global::System.Type[] {
                        typeof(global::System.Type)});
            }
        }
        
        /// <summary>Sets the behavior of the <see cref="SourceTypeAttribute.SourceType" /> getter for the shimmed instance.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Type> SourceTypeGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_SourceType", 36)]
            set
            {
                // Uncurrify turns the parameterless delegate into the form that takes the
                // instance. Passing this.Instance limits the detour to that one object, while the
                // AllInstances property with the same name passes default(object) and affects
                // every instance.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.SourceTypeAttribute, global::System.Type>(value), typeof(global::Accord.SourceTypeAttribute), this.Instance, "get_SourceType", typeof(global::System.Type), new global::System.Type[0]);
            }
        }
        
        /// <summary>Sets the behavior of the <see cref="SourceTypeAttribute.SourceType" /> setter for the shimmed instance.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Type> SourceTypeSetType
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_SourceType", 36)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.SourceTypeAttribute, global::System.Type>(value), typeof(global::Accord.SourceTypeAttribute), this.Instance, "set_SourceType", typeof(void), new global::System.Type[] {
                        typeof(global::System.Type)});
            }
        }
    }
    
    /// <summary>Shim for <see cref="global::Accord.SurrogateSelectorAttribute" />.</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.SurrogateSelectorAttribute))]
    [global::System.Diagnostics.DebuggerDisplay("Shim of SurrogateSelectorAttribute")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class ShimSurrogateSelectorAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.SurrogateSelectorAttribute>
    {
        /// <summary>Shim for all instances of the class.</summary>
        public static class AllInstances
        {
            /// <summary>Sets the AllInstances behaviors used for harnessing calls to the Selector property getter.</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.SurrogateSelectorAttribute, global::System.Runtime.Serialization.SurrogateSelector> SelectorGet
            {
                // The Selector getter is registered as public (20), while the setter below uses
                // 36. Each accessor therefore carries its own flags and its own SetShim call.
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Selector", 20)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.SurrogateSelectorAttribute), default(object), "get_Selector", typeof(global::System.Runtime.Serialization.SurrogateSelector), new global::System.Type[0]);
                }
            }
            
            /// <summary>Sets the AllInstances behaviors used for harnessing calls to the Selector property setter.</summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SurrogateSelectorAttribute, global::System.Runtime.Serialization.SurrogateSelector> SelectorSetSurrogateSelector
            {
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Selector", 36)]
                set
                {
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.SurrogateSelectorAttribute), default(object), "set_Selector", typeof(void), new global::System.Type[] {
                            typeof(global::System.Runtime.Serialization.SurrogateSelector)});
                }
            }
        }
        
        /// <summary>Initializes a new instance of the <see cref="ShimSurrogateSelectorAttribute" /> class.</summary>
        public ShimSurrogateSelectorAttribute()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="ShimSurrogateSelectorAttribute" /> class.</summary>
        /// <param name="instance">Instance being shimmed by the current <see cref="ShimSurrogateSelectorAttribute" /> instance.</param>
        public ShimSurrogateSelectorAttribute(global::Accord.SurrogateSelectorAttribute instance) : 
                base(instance)
        {
        }
        
        /// <summary>Sets the default behavior for instances and types of the shimmed type.</summary>
        public static void BehaveAsCurrent()
        {
            global::Accord.Fakes.ShimSurrogateSelectorAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default behaviors for instances and types of the shimmed type.</summary>
        public static void BehaveAsNotImplemented()
        {
            global::Accord.Fakes.ShimSurrogateSelectorAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior for the shim type or all instances of the shim type.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.SurrogateSelectorAttribute), value);
            }
        }
        
        /// <summary>Sets the default behavior for the <see cref="SurrogateSelectorAttribute" /> constructor taking a type.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.SurrogateSelectorAttribute, global::System.Type> ConstructorType
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.SurrogateSelectorAttribute), default(object), ".ctor", typeof(void), new global::System.Type[] {
                        typeof(global::System.Type)});
            }
        }
        
        /// <summary>Sets the behavior of the <see cref="SurrogateSelectorAttribute.Selector" /> getter for the shimmed instance.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::System.Runtime.Serialization.SurrogateSelector> SelectorGet
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Selector", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.SurrogateSelectorAttribute, global::System.Runtime.Serialization.SurrogateSelector>(value), typeof(global::Accord.SurrogateSelectorAttribute), this.Instance, "get_Selector", typeof(global::System.Runtime.Serialization.SurrogateSelector), new global::System.Type[0]);
            }
        }
        
        /// <summary>Sets the behavior of the <see cref="SurrogateSelectorAttribute.Selector" /> setter for the shimmed instance.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::System.Runtime.Serialization.SurrogateSelector> SelectorSetSurrogateSelector
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Selector", 36)]
            set
            {
                // This does what the getter above does, but for the setter. The
                // Action<SurrogateSelector> is uncurried so it receives the instance, and it
                // applies only to this.Instance.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.SurrogateSelectorAttribute, global::System.Runtime.Serialization.SurrogateSelector>(value), typeof(global::Accord.SurrogateSelectorAttribute), this.Instance, "set_Selector", typeof(void), new global::System.Type[] {
                        typeof(global::System.Runtime.Serialization.SurrogateSelector)});
            }
        }
    }
    
    /// <summary>Shim for <see cref="global::Accord.SystemTools" />.</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.SystemTools))]
    [global::System.Diagnostics.DebuggerDisplay("Shim of SystemTools")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public sealed class ShimSystemTools : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>Initializes a new instance of the <see cref="ShimSystemTools" /> class.</summary>
        private ShimSystemTools() : 
                base(typeof(global::Accord.SystemTools))
        {
        }
        
        /// <summary>Sets the default behavior for instances and types of the shimmed type.</summary>
        public static void BehaveAsCurrent()
        {
            global::Accord.Fakes.ShimSystemTools.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default behaviors for instances and types of the shimmed type.</summary>
        public static void BehaveAsNotImplemented()
        {
            global::Accord.Fakes.ShimSystemTools.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior for the shim type or all instances of the shim type.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // SystemTools is shimmed only through static members, and the private constructor
                // keeps this class from being instantiated, so the type-level behavior is the only
                // one there is.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.SystemTools), value);
            }
        }
        
        /// <summary>Sets the default behavior for the <see cref="SystemTools.CopyUnmanagedMemory" /> method.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.IntPtr, System.IntPtr, int, System.IntPtr> CopyUnmanagedMemoryIntPtrIntPtrInt32
        {
            // 24 is Static (8) plus Public (16), matching the SetShimPublicStatic lookup below.
            // Keep the flag and the call consistent if the method's visibility or kind changes.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("CopyUnmanagedMemory", 24)]
            set
            {
                // In the Func type arguments the last one, IntPtr, is the return type. The array
                // lists only the three parameters in order: IntPtr, IntPtr, int.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.SystemTools), "CopyUnmanagedMemory", typeof(System.IntPtr), new global::System.Type[] {
                        typeof(System.IntPtr),
                        typeof(System.IntPtr),
                        typeof(int)});
            }
        }
        
        /// <summary>Sets the default behavior for the <see cref="SystemTools.IsRunningOnMono" /> method.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<bool> IsRunningOnMono
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("IsRunningOnMono", 24)]
            set
            {
                // The type array is empty because IsRunningOnMono takes no arguments; the delegate
                // only supplies the bool result.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.SystemTools), "IsRunningOnMono", typeof(bool), new global::System.Type[0]);
            }
        }
        
        /// <summary>Sets the default behavior for the <see cref="SystemTools.SetUnmanagedMemory" /> method.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<System.IntPtr, int, int, System.IntPtr> SetUnmanagedMemoryIntPtrInt32Int32
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("SetUnmanagedMemory", 24)]
            set
            {
                // The parameters here are IntPtr, int, int, with IntPtr returned. A delegate set
                // here replaces calls that have that exact signature.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(global::Accord.SystemTools), "SetUnmanagedMemory", typeof(System.IntPtr), new global::System.Type[] {
                        typeof(System.IntPtr),
                        typeof(int),
                        typeof(int)});
            }
        }
    }
    
    /// <summary>Shim for <see cref="global::Accord.UnitAttribute" />.</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.UnitAttribute))]
    [global::System.Diagnostics.DebuggerDisplay("Shim of UnitAttribute")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class ShimUnitAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.UnitAttribute>
    {
        /// <summary>Initializes a new instance of the <see cref="ShimUnitAttribute" /> class.</summary>
        public ShimUnitAttribute()
        {
        }
        
        /// <summary>Initializes a new instance of the <see cref="ShimUnitAttribute" /> class.</summary>
        /// <param name="instance">Instance being shimmed by the current <see cref="ShimUnitAttribute" /> instance.</param>
        public ShimUnitAttribute(global::Accord.UnitAttribute instance) : 
                base(instance)
        {
        }
        
        /// <summary>Sets the default behavior for instances and types of the shimmed type.</summary>
        public static void BehaveAsCurrent()
        {
            global::Accord.Fakes.ShimUnitAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default behaviors for instances and types of the shimmed type.</summary>
        public static void BehaveAsNotImplemented()
        {
            global::Accord.Fakes.ShimUnitAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the behavior for the shim type or all instances of the shim type.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.UnitAttribute), value);
            }
        }
        
        /// <summary>Sets the default behavior for the parameterless <see cref="UnitAttribute" /> constructor.</summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.UnitAttribute> Constructor
        {
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.UnitAttribute), default(object), ".ctor", typeof(void), new global::System.Type[0]);
            }
        }
    }
    
    /// <summary>Stub for <see cref="global::Accord.CommunicationBufferEventArgs" />.</summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubClassAttribute(typeof(global::Accord.CommunicationBufferEventArgs))]
    [global::System.Diagnostics.DebuggerDisplay("Stub of CommunicationBufferEventArgs")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    public class StubCommunicationBufferEventArgs : global::Accord.CommunicationBufferEventArgs, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub<global::Accord.CommunicationBufferEventArgs>, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStub, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObservable, global::Microsoft.QualityTools.Testing.Fakes.Stubs.IPartialStub
    {
        /// <summary>
        /// Defaults to false. This field only stores the flag set through CallBase.
        /// </summary>
        private bool ___callBase;
        
        /// <summary>
        /// Left null until assigned; while null, InstanceBehavior falls back to the current stub
        /// behavior.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior ___instanceBehavior;
        
        /// <summary>
        /// Null by default like the behavior field; the getter then falls back to the current
        /// observer.
        /// </summary>
        private global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver ___instanceObserver;
        
        /// <summary>Initializes a new instance of the <see cref="StubCommunicationBufferEventArgs" /> class.</summary>
        /// <param name="message">  Array of bytes.</param>
        public StubCommunicationBufferEventArgs(byte[] message) : 
                base(message)
        {
            // Runs only after the base CommunicationBufferEventArgs constructor has finished with
            // message.
            this.InitializeStub();
        }
        
        /// <summary>Initializes a new instance of the <see cref="StubCommunicationBufferEventArgs" /> class.</summary>
        /// <param name="buffer">Shared memory buffer to be read.</param>
        /// <param name="index">Initial position in the buffer.</param>
        /// <param name="length">Length of the buffer to be read.</param>
        public StubCommunicationBufferEventArgs(byte[] buffer, int index, int length) : 
                base(buffer, index, length)
        {
            // Both constructors call InitializeStub, so stubs built either way start in the same
            // state.
            this.InitializeStub();
        }
        
        /// <summary>Gets or sets a value indicating whether the original method should be called after the stub method is executed.</summary>
        public bool CallBase
        {
            get
            {
                return this.___callBase;
            }
            set
            {
                this.___callBase = value;
            }
        }
        
        /// <summary>
        /// Empty: the stub needs no setup beyond its field defaults, but both constructors still
        /// call it.
        /// </summary>
        private void InitializeStub()
        {
        }
        
        /// <summary>Gets or sets the instance behavior.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubBehavior InstanceBehavior
        {
            get
            {
                // While the field is null, this returns the current default behavior instead of
                // null.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubBehaviors.GetValueOrCurrent(this.___instanceBehavior);
            }
            set
            {
                // Assigning null restores the fallback to the current behavior on the next read.
                this.___instanceBehavior = value;
            }
        }
        
        /// <summary>Gets or sets the instance observer.</summary>
        public global::Microsoft.QualityTools.Testing.Fakes.Stubs.IStubObserver InstanceObserver
        {
            get
            {
                // While the field is null, this returns the current default observer instead of
                // null.
                return global::Microsoft.QualityTools.Testing.Fakes.Stubs.StubObservers.GetValueOrCurrent(this.___instanceObserver);
            }
            set
            {
                this.___instanceObserver = value;
            }
        }
    }
}
