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
    /// Shim type for <see cref="T:Accord.DeviceErrorException" />.
    /// </summary>
    [ShimClass(typeof(DeviceErrorException))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of DeviceErrorException")]
    public class ShimDeviceErrorException : ShimBase<DeviceErrorException>
    {
        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.DeviceErrorException" /> type.
        /// </summary>
        public ShimDeviceErrorException()
        {
        }

        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.DeviceErrorException" /> type.
        /// </summary>
        public ShimDeviceErrorException(DeviceErrorException instance)
          : base(instance)
        {
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DeviceErrorException" /> to have their logic from their pex stubs.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This applies to DeviceErrorException alone. Other shims keep their current
            // behaviour.
            ShimDeviceErrorException.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DeviceErrorException" /> to throw <see cref="T:System.NotImplementedException" />.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimDeviceErrorException.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the behavior of shimmed methods of <see cref="T:Accord.DeviceErrorException" />.
        /// </summary>
        public static IShimBehavior Behavior {
            // The setting is per type, so it covers all DeviceErrorException instances, including
            // unbound ones.
            set { ShimBehaviors.AttachToType(typeof(DeviceErrorException), value); }
        }

        /// <summary>
        /// Attaches delegates to the last created shim instance bound to the specified target object.
        /// </summary>
        /// <returns>
        /// The instance of shim type <see cref="T:Accord.Fakes.ShimDeviceErrorException" /> that the delegates of the current instance were attached.
        /// </returns>
        /// <param name="target">
        /// The object uwith which the last created shim instance will be associated.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para>
        /// <paramref name="target" /> is null</para>
        /// </exception>
        public ShimDeviceErrorException Bind(ISerializable target)
        {
            // A null target fails here with this parameter's name, before any binding is
            // attempted.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // Binding takes any ISerializable target. The generic arguments choose the shimmed
            // type and the shim class it is recorded under.
            ShimRuntime.Bind<DeviceErrorException, ShimDeviceErrorException, ISerializable>(this, target);
            return this;
        }

        /// <summary>Sets the shim type delegate for Constructor.</summary>
        public static FakesDelegates.Action<DeviceErrorException> Constructor
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The delegate's first argument is the instance under construction. An empty
                // parameter list after typeof(void) picks the parameterless constructor.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceErrorException), null, ".ctor", typeof(void));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorSerializationInfoStreamingContext.</summary>
        public static FakesDelegates.Action<DeviceErrorException, System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // This overload is registered through the public path with SerializationInfo and
                // StreamingContext. Both types have to match the constructor's parameters for it
                // to be replaced.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceErrorException), null, ".ctor", typeof(void), typeof(System.Runtime.Serialization.SerializationInfo), typeof(System.Runtime.Serialization.StreamingContext));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorString.</summary>
        public static FakesDelegates.Action<DeviceErrorException, string> ConstructorString
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceErrorException), null, ".ctor", typeof(void), typeof(string));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorStringException.</summary>
        public static FakesDelegates.Action<DeviceErrorException, string, Exception> ConstructorStringException
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The trailing Exception type separates this overload from ConstructorString.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceErrorException), null, ".ctor", typeof(void), typeof(string), typeof(Exception));
            }
        }
    }
}
