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
    /// Shim type for <see cref="T:Accord.DeviceBusyException" />.
    /// </summary>
    [ShimClass(typeof(DeviceBusyException))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of DeviceBusyException")]
    public class ShimDeviceBusyException : ShimBase<DeviceBusyException>
    {
        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.DeviceBusyException" /> type.
        /// </summary>
        public ShimDeviceBusyException()
        {
        }

        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.DeviceBusyException" /> type.
        /// </summary>
        public ShimDeviceBusyException(DeviceBusyException instance)
          : base(instance)
        {
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DeviceBusyException" /> to have their logic from their pex stubs.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // Only DeviceBusyException members are switched. Other shim types are left as they
            // were.
            ShimDeviceBusyException.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.DeviceBusyException" /> to throw <see cref="T:System.NotImplementedException" />.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimDeviceBusyException.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the behavior of shimmed methods of <see cref="T:Accord.DeviceBusyException" />.
        /// </summary>
        public static IShimBehavior Behavior {
            // The behaviour is attached to the type, so it reaches every instance rather than one
            // shim.
            set { ShimBehaviors.AttachToType(typeof(DeviceBusyException), value); }
        }

        /// <summary>
        /// Attaches delegates to the last created shim instance bound to the specified target object.
        /// </summary>
        /// <returns>
        /// The instance of shim type <see cref="T:Accord.Fakes.ShimDeviceBusyException" /> that the delegates of the current instance were attached.
        /// </returns>
        /// <param name="target">
        /// The object uwith which the last created shim instance will be associated.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para>
        /// <paramref name="target" /> is null</para>
        /// </exception>
        public ShimDeviceBusyException Bind(ISerializable target)
        {
            // This guard keeps a null target from reaching ShimRuntime.Bind.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // The target is typed as ISerializable, not as DeviceBusyException. The generic
            // arguments name the shimmed type and shim class the binding belongs to.
            ShimRuntime.Bind<DeviceBusyException, ShimDeviceBusyException, ISerializable>(this, target);
            return this;
        }

        /// <summary>Sets the shim type delegate for Constructor.</summary>
        public static FakesDelegates.Action<DeviceBusyException> Constructor
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The delegate gets the instance being built. With nothing after typeof(void),
                // this matches the parameterless constructor only.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceBusyException), null, ".ctor", typeof(void));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorSerializationInfoStreamingContext.</summary>
        public static FakesDelegates.Action<DeviceBusyException, System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The serialization constructor is registered as public for this type. The two
                // parameter types must match it exactly for the overload to be found.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceBusyException), null, ".ctor", typeof(void), typeof(System.Runtime.Serialization.SerializationInfo), typeof(System.Runtime.Serialization.StreamingContext));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorString.</summary>
        public static FakesDelegates.Action<DeviceBusyException, string> ConstructorString
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // A single string parameter is what distinguishes this overload from
                // ConstructorStringException.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceBusyException), null, ".ctor", typeof(void), typeof(string));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorStringException.</summary>
        public static FakesDelegates.Action<DeviceBusyException, string, Exception> ConstructorStringException
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(DeviceBusyException), null, ".ctor", typeof(void), typeof(string), typeof(Exception));
            }
        }
    }
}
