using System;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.IntegerAttribute" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.IntegerAttribute))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of IntegerAttribute")]
    public class ShimIntegerAttribute : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.IntegerAttribute>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimIntegerAttribute" /> class.
        /// </summary>
        public ShimIntegerAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimIntegerAttribute" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimIntegerAttribute(global::Accord.IntegerAttribute instance)
            : base(instance)
        {
        }

        /// <summary>
        /// Gets or sets the behavior of the shim.
        /// </summary>
        /// <value>
        /// A reference to an object that represents the behavior of the shim. The default behavior is to use the original method. 
        /// This property can be set to <see cref="ShimBehaviors.NotImplemented" /> or <see cref="ShimBehaviors.CurrentProxy" />.
        /// </value>
        /// <remarks>The behavior of the shim applies to all methods and constructors of all instances of the class, except for overloads that have a shim delegate specified for them. For the default shim behavior, see <see cref="ShimBehaviors.Current" />.</remarks>
        /// <seealso cref="ShimBehaviors" />
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static global::Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            // Write-only, so a test cannot read back which behavior is in force on
            // IntegerAttribute.
            set
            {
                // The behavior is attached to the type, not to one object. It covers every
                // IntegerAttribute, including ones created later when reflection reads attributes.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.IntegerAttribute), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // CurrentProxy sends every member without its own delegate back to the real
            // implementation.
            ShimIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Constructors count as members here. After this call, creating an IntegerAttribute
            // fails unless ConstructorInt32Int32 has a delegate, and that includes reflection
            // reading one off a member.
            ShimIntegerAttribute.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.IntegerAttribute, int, int> ConstructorInt32Int32
        {
            // Keep 20 in step with the public-instance setter called below. The static shims in
            // these files use 24, and the non-public constructors use 36.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance makes the delegate replace the two-int constructor for every
                // object. The delegate gets the object under construction first, then both ints in
                // declaration order. The Type array picks the overload, so it must read int, int
                // exactly.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.IntegerAttribute), null, ".ctor", typeof(void), new Type[] {
                                            typeof(int),
                                            typeof(int)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> MaximumGet
        {
            // Per-object shim: unlike the static members, this affects only the object this shim
            // wraps.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Maximum", 20)]
            set
            {
                // Uncurrify adds the receiver parameter the runtime expects, so the parameterless
                // Func<int> becomes a function of the IntegerAttribute. Passing this.Instance
                // limits the detour to that one object. The empty Type array matches the
                // parameterless getter.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.IntegerAttribute, int>(value), typeof(global::Accord.IntegerAttribute), this.Instance, "get_Maximum", typeof(int), new Type[0]);
            }
        }

        /// <summary>
        /// Sets the shim to use for the method.
        /// </summary>
        public global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<int> MinimumGet
        {
            // Shimmed independently of MaximumGet, so setting one leaves the other getter real.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Minimum", 20)]
            set
            {
                // Same binding as MaximumGet: this.Instance restricts it to the wrapped object.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(global::Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<global::Accord.IntegerAttribute, int>(value), typeof(global::Accord.IntegerAttribute), this.Instance, "get_Minimum", typeof(int), new Type[0]);
            }
        }
        /// <summary>
        /// Shim of instance methods on all instances of the type <see cref="Accord.IntegerAttribute" />.
        /// </summary>
        public static class AllInstances
        {
            /// <summary>
            /// Sets the shim to use for the method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntegerAttribute, int> MaximumGet
            {
                // The delegate takes the attribute explicitly because one delegate serves every
                // instance.
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Maximum", 20)]
                set
                {
                    // A null instance makes this apply to all IntegerAttribute objects, not just
                    // one shim's target.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.IntegerAttribute), null, "get_Maximum", typeof(int), new Type[0]);
                }
            }

            /// <summary>
            /// Sets the shim to use for the method.
            /// </summary>
            public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<global::Accord.IntegerAttribute, int> MinimumGet
            {
                // Independent of the MaximumGet shim above. Each getter must be set on its own.
                [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute("get_Minimum", 20)]
                set
                {
                    // Null instance: every IntegerAttribute reports what this delegate returns.
                    global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.IntegerAttribute), null, "get_Minimum", typeof(int), new Type[0]);
                }
            }
        }
    }
}
