using System;
using System.Runtime.Serialization;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.NonPositiveDefiniteMatrixException" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.NonPositiveDefiniteMatrixException))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NonPositiveDefiniteMatrixException")]
    public class ShimNonPositiveDefiniteMatrixException : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.NonPositiveDefiniteMatrixException>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonPositiveDefiniteMatrixException" /> class.
        /// </summary>
        public ShimNonPositiveDefiniteMatrixException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonPositiveDefiniteMatrixException" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimNonPositiveDefiniteMatrixException(global::Accord.NonPositiveDefiniteMatrixException instance)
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
            // Write-only; the behavior currently in force cannot be read back.
            set
            {
                // Covers all four constructors, including the non-public serialization one, for
                // every instance of the exception.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.NonPositiveDefiniteMatrixException), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // Any constructor without its own delegate runs the real exception code again.
            ShimNonPositiveDefiniteMatrixException.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards, new NonPositiveDefiniteMatrixException(...) throws
            // NotImplementedException unless the matching constructor delegate is set. Library
            // code that reports this error then surfaces NotImplementedException instead.
            ShimNonPositiveDefiniteMatrixException.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Binds the shim to the specified target.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns>
        /// An object that can be used to dispose the binding.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">The <paramref name="target" /> parameter is <see langword="null" />.</exception>
        /// <exception cref="System.InvalidOperationException">The shim is already bound to a different target.</exception>
        /// <exception cref="System.InvalidCastException">The <paramref name="target" /> parameter, of type <see cref="System.Runtime.Serialization.ISerializable" />, is not the same type as, or derived from, this type.</exception>
        /// <seealso cref="global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind{T, S1, S2}(T,S1,S2)" />
        public ShimNonPositiveDefiniteMatrixException Bind(global::System.Runtime.Serialization.ISerializable target)
        {
            // Checked here so a null target fails with an ArgumentNullException naming "target"
            // before the shim runtime is called.
            if (target == null)
            {
                // The name passed must match the parameter name so the exception points at the
                // right argument.
                throw new global::System.ArgumentNullException("target");
            }

            // Routes the ISerializable members of target to this shim's delegates. The type
            // arguments must stay in this order: shimmed type, this shim class, then the interface
            // being bound.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.NonPositiveDefiniteMatrixException, global::Accord.Fakes.ShimNonPositiveDefiniteMatrixException, global::System.Runtime.Serialization.ISerializable>(this, target);
            // Returns this shim, not a separate object, so Bind calls can be chained.
            return this;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonPositiveDefiniteMatrixException> Constructor
        {
            // Parameterless public constructor, hence the empty Type array and flag 20.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance replaces this constructor for every instance created while the
                // shim is set.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonPositiveDefiniteMatrixException), null, ".ctor", typeof(void), new Type[0]);
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonPositiveDefiniteMatrixException, global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            // This is the only non-public member here. Flag 36 and SetShimNonPublicInstance must
            // change together, or the lookup will not find this constructor.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 36)]
            set
            {
                // This is the constructor runtime serialization calls when rebuilding the
                // exception. The delegate therefore runs on deserialization, not when the
                // exception is thrown.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.NonPositiveDefiniteMatrixException), null, ".ctor", typeof(void), new Type[] {
                                            typeof(global::System.Runtime.Serialization.SerializationInfo),
                                            typeof(global::System.Runtime.Serialization.StreamingContext)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonPositiveDefiniteMatrixException, string> ConstructorString
        {
            // Differs from ConstructorStringException only in the Type array: a single message
            // string.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // The array holds only string, so it matches the one-argument overload and not the
                // one that also takes an inner exception.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonPositiveDefiniteMatrixException), null, ".ctor", typeof(void), new Type[] {
                                            typeof(string)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonPositiveDefiniteMatrixException, string, global::System.Exception> ConstructorStringException
        {
            // Message plus inner exception. The delegate receives them after the instance, in this
            // order.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // string, then Exception: the order must match the constructor's parameters to
                // select it.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonPositiveDefiniteMatrixException), null, ".ctor", typeof(void), new Type[] {
                                            typeof(string),
                                            typeof(global::System.Exception)});
            }
        }
    }
}
