using System;
using System.Runtime.Serialization;
namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="Accord.NonSymmetricMatrixException" />.
    /// </summary>
    [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimClassAttribute(typeof(global::Accord.NonSymmetricMatrixException))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.DebuggerDisplayAttribute("Shim of NonSymmetricMatrixException")]
    public class ShimNonSymmetricMatrixException : global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<global::Accord.NonSymmetricMatrixException>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonSymmetricMatrixException" /> class.
        /// </summary>
        public ShimNonSymmetricMatrixException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShimNonSymmetricMatrixException" /> class for the given instance.
        /// </summary>
        /// <param name="instance">The instance to shim.</param>
        public ShimNonSymmetricMatrixException(global::Accord.NonSymmetricMatrixException instance)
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
            // Write-only; the behavior in force cannot be read back.
            set
            {
                // Covers all four constructors, the non-public serialization one included, for
                // every instance.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(global::Accord.NonSymmetricMatrixException), value);
            }
        }

        /// <summary>
        /// Sets the shim behavior to use the real implementation.
        /// </summary>
        /// <seealso cref="ShimBehaviors.CurrentProxy" />
        /// <seealso cref="ShimBehaviors.Current" />
        public static void BehaveAsCurrent()
        {
            // Constructors without their own delegate run the real exception code again.
            ShimNonSymmetricMatrixException.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Sets the shim behavior to always fail with a <see cref="System.NotImplementedException" /> if no delegate is specified.
        /// </summary>
        /// <seealso cref="ShimBehaviors.NotImplemented" />
        public static void BehaveAsNotImplemented()
        {
            // Afterwards, new NonSymmetricMatrixException(...) throws NotImplementedException
            // unless the matching constructor delegate is set. Library code that reports this
            // error then surfaces NotImplementedException instead.
            ShimNonSymmetricMatrixException.Behavior = global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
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
        public ShimNonSymmetricMatrixException Bind(global::System.Runtime.Serialization.ISerializable target)
        {
            // A null target fails here with ArgumentNullException naming "target", before the shim
            // runtime is reached.
            if (target == null)
            {
                // The name passed must match the parameter name so the exception reports the right
                // argument.
                throw new global::System.ArgumentNullException("target");
            }

            // Routes target's ISerializable members to this shim's delegates. The type arguments
            // must stay in this order: shimmed type, shim class, interface.
            global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<global::Accord.NonSymmetricMatrixException, global::Accord.Fakes.ShimNonSymmetricMatrixException, global::System.Runtime.Serialization.ISerializable>(this, target);
            // Returns this shim itself, so Bind calls can be chained.
            return this;
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonSymmetricMatrixException> Constructor
        {
            // Parameterless public constructor: empty Type array, flag 20.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A null instance replaces this constructor for every instance created while the
                // shim is set.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonSymmetricMatrixException), null, ".ctor", typeof(void), new Type[0]);
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonSymmetricMatrixException, global::System.Runtime.Serialization.SerializationInfo, global::System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            // The only non-public member here. Flag 36 and SetShimNonPublicInstance go together,
            // or the constructor is not found.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 36)]
            set
            {
                // Runtime serialization calls this constructor when rebuilding the exception. The
                // delegate therefore runs on deserialization, not on throw.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicInstance(value, typeof(global::Accord.NonSymmetricMatrixException), null, ".ctor", typeof(void), new Type[] {
                                            typeof(global::System.Runtime.Serialization.SerializationInfo),
                                            typeof(global::System.Runtime.Serialization.StreamingContext)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonSymmetricMatrixException, string> ConstructorString
        {
            // Differs from ConstructorStringException only in its Type array: one message string.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // A single string entry matches the one-argument overload, not the one that also
                // takes an inner exception.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonSymmetricMatrixException), null, ".ctor", typeof(void), new Type[] {
                                            typeof(string)});
            }
        }

        /// <summary>
        /// Sets the shim to use for the method or constructor.
        /// </summary>
        public static global::Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<global::Accord.NonSymmetricMatrixException, string, global::System.Exception> ConstructorStringException
        {
            // Message plus inner exception, passed to the delegate after the instance in this
            // order.
            [global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethodAttribute(".ctor", 20)]
            set
            {
                // string, then Exception: the order must match the constructor's parameters to
                // select it.
                global::Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(global::Accord.NonSymmetricMatrixException), null, ".ctor", typeof(void), new Type[] {
                                            typeof(string),
                                            typeof(global::System.Exception)});
            }
        }
    }
}
