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
    /// Shim type for <see cref="T:Accord.ConnectionLostException" />.
    /// </summary>
    [ShimClass(typeof(ConnectionLostException))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of ConnectionLostException")]
    public class ShimConnectionLostException : ShimBase<ConnectionLostException>
    {
        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.ConnectionLostException" /> type.
        /// </summary>
        public ShimConnectionLostException()
        {
        }

        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.ConnectionLostException" /> type.
        /// </summary>
        public ShimConnectionLostException(ConnectionLostException instance)
          : base(instance)
        {
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.ConnectionLostException" /> to have their logic from their pex stubs.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This affects only ConnectionLostException members. Other shim types keep their own
            // behaviour until each is set separately.
            ShimConnectionLostException.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.ConnectionLostException" /> to throw <see cref="T:System.NotImplementedException" />.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimConnectionLostException.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the behavior of shimmed methods of <see cref="T:Accord.ConnectionLostException" />.
        /// </summary>
        public static IShimBehavior Behavior {
            // The behaviour attaches to the type as a whole, so it governs every instance,
            // including ones never passed to Bind.
            set { ShimBehaviors.AttachToType(typeof(ConnectionLostException), value); }
        }

        /// <summary>
        /// Attaches delegates to the last created shim instance bound to the specified target object.
        /// </summary>
        /// <returns>
        /// The instance of shim type <see cref="T:Accord.Fakes.ShimConnectionLostException" /> that the delegates of the current instance were attached.
        /// </returns>
        /// <param name="target">
        /// The object uwith which the last created shim instance will be associated.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para>
        /// <paramref name="target" /> is null</para>
        /// </exception>
        public ShimConnectionLostException Bind(ISerializable target)
        {
            // The null check runs before ShimRuntime.Bind, so a null target is reported under this
            // parameter's name.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // The target only has to be ISerializable. The generic arguments decide which shimmed
            // type and shim class the binding is recorded against.
            ShimRuntime.Bind<ConnectionLostException, ShimConnectionLostException, ISerializable>(this, target);
            // Returns this shim so further delegate assignments can be chained.
            return this;
        }

        /// <summary>Sets the shim type delegate for Constructor.</summary>
        public static FakesDelegates.Action<ConnectionLostException> Constructor
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The delegate receives the instance under construction. typeof(void) fills the
                // return-type slot, and the types after it pick the overload, so an empty list
                // here means the parameterless constructor.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ConnectionLostException), null, ".ctor", typeof(void));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorSerializationInfoStreamingContext.</summary>
        public static FakesDelegates.Action<ConnectionLostException, System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ConnectionLostException), null, ".ctor", typeof(void), typeof(System.Runtime.Serialization.SerializationInfo), typeof(System.Runtime.Serialization.StreamingContext));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorString.</summary>
        public static FakesDelegates.Action<ConnectionLostException, string> ConstructorString
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ConnectionLostException), null, ".ctor", typeof(void), typeof(string));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorStringException.</summary>
        public static FakesDelegates.Action<ConnectionLostException, string, Exception> ConstructorStringException
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The string and Exception types are what separate this overload from
                // ConstructorString. Dropping either one would point the setter at a different
                // constructor.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ConnectionLostException), null, ".ctor", typeof(void), typeof(string), typeof(Exception));
            }
        }

    }
}
