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
    /// Shim type for <see cref="T:Accord.ConvergenceException" />.
    /// </summary>
    [ShimClass(typeof(ConvergenceException))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of ConvergenceException")]
    public class ShimConvergenceException : ShimBase<ConvergenceException>
    {
        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.ConvergenceException" /> type.
        /// </summary>
        public ShimConvergenceException()
        {
        }

        /// <summary>
        /// Initializes a new runtime shim for the <see cref="T:Accord.ConvergenceException" /> type.
        /// </summary>
        public ShimConvergenceException(ConvergenceException instance)
          : base(instance)
        {
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.ConvergenceException" /> to have their logic from their pex stubs.
        /// </summary>
        public static void BehaveAsCurrent()
        {
            // This touches only ConvergenceException. Each shim type needs its own call.
            ShimConvergenceException.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>
        /// Configures shimmed methods of <see cref="T:Accord.ConvergenceException" /> to throw <see cref="T:System.NotImplementedException" />.
        /// </summary>
        public static void BehaveAsNotImplemented()
        {
            ShimConvergenceException.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>
        /// Sets the behavior of shimmed methods of <see cref="T:Accord.ConvergenceException" />.
        /// </summary>
        public static IShimBehavior Behavior {
            // The behaviour is attached per type, so it applies to every ConvergenceException
            // instance, bound or not.
            set { ShimBehaviors.AttachToType(typeof(ConvergenceException), value); }
        }

        /// <summary>
        /// Attaches delegates to the last created shim instance bound to the specified target object.
        /// </summary>
        /// <returns>
        /// The instance of shim type <see cref="T:Accord.Fakes.ShimConvergenceException" /> that the delegates of the current instance were attached.
        /// </returns>
        /// <param name="target">
        /// The object uwith which the last created shim instance will be associated.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para>
        /// <paramref name="target" /> is null</para>
        /// </exception>
        public ShimConvergenceException Bind(ISerializable target)
        {
            // A null target is rejected here, before anything is recorded by ShimRuntime.Bind.
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            // Any ISerializable is accepted as the target. The generic arguments fix the shimmed
            // type and shim class for the binding.
            ShimRuntime.Bind<ConvergenceException, ShimConvergenceException, ISerializable>(this, target);
            return this;
        }

        /// <summary>Sets the shim type delegate for Constructor.</summary>
        public static FakesDelegates.Action<ConvergenceException> Constructor
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // The first delegate argument is the new instance. No parameter types follow
                // typeof(void), which selects the parameterless constructor.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ConvergenceException), null, ".ctor", typeof(void));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorSerializationInfoStreamingContext.</summary>
        public static FakesDelegates.Action<ConvergenceException, System.Runtime.Serialization.SerializationInfo, System.Runtime.Serialization.StreamingContext> ConstructorSerializationInfoStreamingContext
        {
            // Unlike the other constructors here, this one goes through the non-public
            // registration path, and its attribute value differs to match. If the constructor's
            // visibility on ConvergenceException changes, both must change together, or the setter
            // no longer describes the real constructor.
            [ShimMethod(".ctor", 36)]
            set
            {
                ShimRuntime.SetShimNonPublicInstance((Delegate)value, typeof(ConvergenceException), null, ".ctor", typeof(void), typeof(System.Runtime.Serialization.SerializationInfo), typeof(System.Runtime.Serialization.StreamingContext));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorString.</summary>
        public static FakesDelegates.Action<ConvergenceException, string> ConstructorString
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                // Only the single-string overload is replaced here. The string-plus-Exception
                // overload has its own setter.
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ConvergenceException), null, ".ctor", typeof(void), typeof(string));
            }
        }

        /// <summary>Sets the shim type delegate for ConstructorStringException.</summary>
        public static FakesDelegates.Action<ConvergenceException, string, Exception> ConstructorStringException
        {
            [ShimMethod(".ctor", 20)]
            set
            {
                ShimRuntime.SetShimPublicInstance((Delegate)value, typeof(ConvergenceException), null, ".ctor", typeof(void), typeof(string), typeof(Exception));
            }
        }
    }
}
