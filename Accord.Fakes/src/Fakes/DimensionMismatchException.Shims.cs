using Accord;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Instances;
using Microsoft.QualityTools.Testing.Fakes.Shims;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Security;

namespace Accord.Fakes
{
    /// <summary>
    /// Shim type for <see cref="T:Accord.DimensionMismatchException" />.
    /// </summary>
    [ShimClass(typeof(DimensionMismatchException))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of DimensionMismatchException")]
    public class ShimDimensionMismatchException : ShimBase<DimensionMismatchException>
    {
        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.DimensionMismatchException" /> type.
        /// </summary>
        public ShimDimensionMismatchException()
        {
        }

        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.DimensionMismatchException" /> type.
        /// </summary>
        public ShimDimensionMismatchException(DimensionMismatchException instance)
          : base(instance)
        {
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DimensionMismatchException" /> to have their logic from their pex stubs.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This affects only DimensionMismatchException members. It has no effect on the other
            // shim types.
            ShimDimensionMismatchException.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DimensionMismatchException" /> to throw <see cref="T:System.NotImplementedException" />.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimDimensionMismatchException.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the behavior of shimmed methods of <see cref="T:Accord.DimensionMismatchException" />.
        /// </summary>
        public static IShimBehavior Behavior {
            // The behaviour attaches to the whole type, so every instance is covered, not just one
            // passed to Bind.
            set { ShimBehaviors.AttachToType(typeof(DimensionMismatchException), value); }
        }

        /// <summary>
        /// Attaches delegates to the last created shim instance bound to the specified target object.
        /// </summary>
        /// <returns>
        /// The instance of shim type <see cref="T:Accord.Fakes.ShimDimensionMismatchException" /> that the delegates of the current instance were attached.
        /// </returns>
        /// <param name="target">
        /// The object uwith which the last created shim instance will be associated.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para>
        /// <paramref name="target" /> is null</para>
        /// </exception>
        public ShimDimensionMismatchException Bind(ISerializable target)
        {
            // The null check comes first, so ShimRuntime.Bind never sees a null target.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // The target need only be ISerializable. The generic arguments name the shimmed type
            // and shim class for the binding.
            ShimRuntime.Bind<DimensionMismatchException, ShimDimensionMismatchException, ISerializable>(this, target);
            return this;
        }

        /// <summary>Sets the shim type delegate for Constructor.</summary>
        public static FakesDelegates.Action<DimensionMismatchException> Constructor
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The delegate receives the instance being built. Nothing after typeof(void) means
                // the parameterless constructor.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DimensionMismatchException), null, ".ctor", typeof(void));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorSerializationInfoStreamingContext.</summary>
        public static FakesDelegates.Action<DimensionMismatchException, System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            // This constructor uses the non-public registration path, unlike the others in this
            // shim, and its attribute value differs accordingly. Change both together if the
            // constructor's visibility ever changes.
            [ShimMethod(".ctor", 36)]
            set
            {
                ShimRuntime.SetShimNonPublicInstance((Delegate)value, typeof(DimensionMismatchException), null, ".ctor", typeof(void), typeof(System.Runtime.Serialization.SerializationInfo), typeof(System.Runtime.Serialization.StreamingContext));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorString.</summary>
        public static FakesDelegates.Action<DimensionMismatchException, string> ConstructorString
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // Only the single-string overload is covered here. Two-argument overloads have
                // their own setters.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DimensionMismatchException), null, ".ctor", typeof(void), typeof(string));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorStringException.</summary>
        public static FakesDelegates.Action<DimensionMismatchException, string, Exception> ConstructorStringException
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DimensionMismatchException), null, ".ctor", typeof(void), typeof(string), typeof(Exception));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorStringString.</summary>
        public static FakesDelegates.Action<DimensionMismatchException, string, string> ConstructorStringString
        {
            // ConstructorStringString and ConstructorStringException both take two arguments
            // starting with a string. Only the second parameter type, string here and Exception
            // above, keeps the two apart.
            [ShimMethod(".ctor", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DimensionMismatchException), null, ".ctor", typeof(void), typeof(string), typeof(string));
            }
        }

    }
}
