namespace Accord.Fakes
{
    using Microsoft.QualityTools.Testing.Fakes;
    using Microsoft.QualityTools.Testing.Fakes.Shims;
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Shim class for Accord.FormatDecoderAttribute
    /// </summary>
    [ShimClass(typeof(global::Accord.FormatDecoderAttribute))]
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.Diagnostics.DebuggerDisplay("Shim of FormatDecoderAttribute")]
    public class ShimFormatDecoderAttribute : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.FormatDecoderAttribute>
    {
        /// <summary>
        /// Initializes a new instance of the class to be used with an object initializer
        /// </summary>
        public ShimFormatDecoderAttribute()
        {
        }
        /// <summary>
        /// Initializes a new instance of the class to be used with an existing object
        /// </summary>
        /// <param name="instance">An existing instance to be shimmed.</param>
        public ShimFormatDecoderAttribute(global::Accord.FormatDecoderAttribute instance) : 
                base(instance)
        {
        }
        /// <summary>
        /// Gets or sets the behavior of the Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior to
        /// use as a default for each instance of this type.
        /// </summary>
        /// <value>
        /// The behavior.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // There is only a setter. The behavior covers every FormatDecoderAttribute member that
            // has no delegate, on all instances.
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.FormatDecoderAttribute), value);
            }
        }
        /// <summary>
        /// Indicates that all shims on this type should behave by making calls to the
        /// original assembly.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // CurrentProxy lets unshimmed members run the real FormatDecoderAttribute code.
            ShimFormatDecoderAttribute.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        /// <summary>
        /// Indicates that all shims on this type should behave by raising a 
        /// NotImplementedException exception.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            // NotImplemented makes any unshimmed member throw NotImplementedException.
            ShimFormatDecoderAttribute.Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        /// <summary>
        /// Gets an instance of ShimFormatDecoderAttributeAllInstances for setting shims on all instances.
        /// </summary>
        /// <value>All instances shim</value>
        public static class AllInstances
        {
            /// <summary>
            /// Gets an instance of FormatDecoderAttributeExtensionGetExtension for setting shims.
            /// </summary>
            /// <value>
            /// Shim for <see cref="T:Accord.FormatDecoderAttribute"/>.
            /// </value>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.FormatDecoderAttribute, string> ExtensionGet
            {
                // Registrations in AllInstances apply to every FormatDecoderAttribute object, not
                // one wrapped instance.
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Extension", ((System.Int32)(20)))]
                set
                {
                    // Passing null as the instance makes this shim type-wide. The delegate gets
                    // the receiving attribute as its first argument.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.FormatDecoderAttribute), null, "get_Extension", typeof(string), new Type[0]);
                }
            }
            /// <summary>
            /// Gets an instance of FormatDecoderAttributeExtensionSetExtension for setting shims.
            /// </summary>
            /// <value>
            /// Shim for <see cref="T:Accord.FormatDecoderAttribute"/>.
            /// </value>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.FormatDecoderAttribute, string> ExtensionSetString
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Extension", ((System.Int32)(20)))]
                set
                {
                    // set_Extension is separate from get_Extension. A test that stores a value
                    // through the setter must shim the getter too if it wants to read that value
                    // back.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.FormatDecoderAttribute), null, "set_Extension", typeof(void), new Type[] {
                                typeof(string)});
                }
            }
        }
        
        /// <summary>
        /// Gets an instance of FormatDecoderAttributeConstructor for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.FormatDecoderAttribute"/>.
        /// </value>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.FormatDecoderAttribute, string> ConstructorString
        {
            // The constructor is shimmed through a static property because no instance exists yet
            // for an instance shim to attach to. The delegate receives the object under
            // construction and the string argument.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", ((System.Int32)(20)))]
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.FormatDecoderAttribute), null, ".ctor", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Gets an instance of FormatDecoderAttributeExtensionGetExtension for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.FormatDecoderAttribute"/>.
        /// </value>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string> ExtensionGet
        {
            // Unlike AllInstances.ExtensionGet, this affects only the object this shim wraps.
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Extension", ((System.Int32)(20)))]
            set
            {
                // Uncurrify adapts the receiver-less delegate to the instance-method shape, with
                // the attribute as the first argument. this.Instance limits the shim to that one
                // object.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.FormatDecoderAttribute, string>(value), typeof(global::Accord.FormatDecoderAttribute), this.Instance, "get_Extension", typeof(string), new Type[0]);
            }
        }
        
        /// <summary>
        /// Gets an instance of FormatDecoderAttributeExtensionSetExtension for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.FormatDecoderAttribute"/>.
        /// </value>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string> ExtensionSetString
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("set_Extension", ((System.Int32)(20)))]
            set
            {
                // Same adaptation as the getter: the Action<string> becomes an action on the
                // wrapped attribute plus the string.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Accord.FormatDecoderAttribute, string>(value), typeof(global::Accord.FormatDecoderAttribute), this.Instance, "set_Extension", typeof(void), new Type[] {
                            typeof(string)});
            }
        }
        
        /// <summary>
        /// Gets an instance of FormatDecoderAttributePopulateDictionaryWithDecodersFromAllAssembliesPopulateDictionaryWithDecodersFromAllAssemblies for setting shims.
        /// </summary>
        /// <value>
        /// Shim for <see cref="T:Accord.FormatDecoderAttribute"/>.
        /// </value>
        [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("PopulateDictionaryWithDecodersFromAllAssemblies", ((System.Int32)(24)))]
        public static void PopulateDictionaryWithDecodersFromAllAssembliesOf1DictionaryOfStringTypeString<T>(Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Dictionary<string, Type>, string> shim)
        {
            // T is used only in the type argument list, so each T needs its own registration and
            // the delegate cannot see T.
            System.Type[] typeArguments;
            const System.Int32 arity = 1;
            typeArguments = new System.Type[arity];
            typeArguments[0] = typeof(T);
            Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetGenericShimPublicStatic(shim, typeof(global::Accord.FormatDecoderAttribute), "PopulateDictionaryWithDecodersFromAllAssemblies", typeArguments, typeof(void), new Type[] {
                        typeof(System.Collections.Generic.Dictionary<string, Type>),
                        typeof(string)});
        }
    }
}
