// Stand-in for the Fakes runtime: the shim side. The detour engine is a host profiler and is not rebuilt here:
// ShimRuntime keeps the delegates it is handed, so they can be read back; behaviours and bindings are taken and not acted on.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Microsoft.QualityTools.Testing.Fakes.Shims
{
    public interface IShimBehavior { }

    public static class ShimBehaviors
    {
        sealed class Named : IShimBehavior
        {
            readonly string name;
            public Named(string name) { this.name = name; }
            public override string ToString() { return name; }
        }
        /// <summary>Members without a delegate run their original code.</summary>
        public static readonly IShimBehavior CurrentProxy = new Named("CurrentProxy");
        /// <summary>Members without a delegate throw NotImplementedException.</summary>
        public static readonly IShimBehavior NotImplemented = new Named("NotImplemented");

        public static void AttachToType(Type type, IShimBehavior behavior) { }
    }

    /// <summary>Base of the shims of static classes and value types.</summary>
    public abstract class ShimBase
    {
        protected ShimBase() { }
        protected ShimBase(Type type) { ShimmedType = type; }
        public Type ShimmedType { get; protected set; }
    }

    /// <summary>Base of the instance shims; Instance is the shimmed object.</summary>
    public abstract class ShimBase<T> : ShimBase
    {
        T instance;
        /// <summary>A shim of a new, not constructed T.</summary>
        protected ShimBase() : base(typeof(T))
        {
            if (!typeof(T).IsAbstract) instance = (T)FormatterServices.GetUninitializedObject(typeof(T));
        }
        protected ShimBase(T instance) : base(typeof(T))
        {
            if (instance == null) throw new ArgumentNullException(nameof(instance));
            this.instance = instance;
        }
        public T Instance { get { return instance; } }
    }

    /// <summary>One delegate handed to the runtime for a member of a shimmed type.</summary>
    public sealed class ShimEntry
    {
        public Type Type; public object Instance; public string Name; public Type[] TypeArguments; public Type ReturnType; public Type[] ParameterTypes; public bool Public; public Delegate Shim;
    }

    public static class ShimRuntime
    {
        static readonly List<ShimEntry> shims = new List<ShimEntry>();

        static void Set(Delegate shim, Type type, object instance, string name, Type[] typeArgs, Type ret, Type[] ps, bool isPublic)
        {
            lock (shims)
            {
                shims.RemoveAll(e => e.Type == type && ReferenceEquals(e.Instance, instance) && e.Name == name && Same(e.TypeArguments, typeArgs) && e.ReturnType == ret && Same(e.ParameterTypes, ps));
                if (shim != null)
                    shims.Add(new ShimEntry { Type = type, Instance = instance, Name = name, TypeArguments = typeArgs, ReturnType = ret, ParameterTypes = ps, Public = isPublic, Shim = shim });
            }
        }

        static bool Same(Type[] a, Type[] b)
        {
            a = a ?? Type.EmptyTypes; b = b ?? Type.EmptyTypes;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
            return true;
        }

        public static void SetShimPublicInstance(Delegate shim, Type type, object instance, string name, Type returnType, params Type[] parameterTypes) { Set(shim, type, instance, name, null, returnType, parameterTypes, true); }
        public static void SetShimNonPublicInstance(Delegate shim, Type type, object instance, string name, Type returnType, params Type[] parameterTypes) { Set(shim, type, instance, name, null, returnType, parameterTypes, false); }
        public static void SetShimPublicStatic(Delegate shim, Type type, string name, Type returnType, params Type[] parameterTypes) { Set(shim, type, null, name, null, returnType, parameterTypes, true); }
        public static void SetShimNonPublicStatic(Delegate shim, Type type, string name, Type returnType, params Type[] parameterTypes) { Set(shim, type, null, name, null, returnType, parameterTypes, false); }
        public static void SetGenericShimPublicStatic(Delegate shim, Type type, string name, Type[] typeArguments, Type returnType, params Type[] parameterTypes) { Set(shim, type, null, name, typeArguments, returnType, parameterTypes, true); }
        public static void SetGenericShimNonPublicStatic(Delegate shim, Type type, string name, Type[] typeArguments, Type returnType, params Type[] parameterTypes) { Set(shim, type, null, name, typeArguments, returnType, parameterTypes, false); }

        /// <summary>Binds a shim to a target (an interface view of the shimmed object).</summary>
        public static void Bind<TShimmed, TShim, TInterface>(TShim shim, TInterface target)
        {
        }

        /// <summary>The delegate last handed for a member (instance null for statics and AllInstances), or null.</summary>
        public static Delegate GetShim(Type type, object instance, string name)
        {
            lock (shims)
            {
                ShimEntry e = shims.FindLast(s => s.Type == type && ReferenceEquals(s.Instance, instance) && s.Name == name);
                return e == null ? null : e.Shim;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ShimClassAttribute : Attribute
    {
        public ShimClassAttribute(Type shimmedType) { ShimmedType = shimmedType; }
        public Type ShimmedType { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class ShimMethodAttribute : Attribute
    {
        public ShimMethodAttribute(string name, int flags) : this(name, (BindingFlags)flags) { }
        public ShimMethodAttribute(string name, BindingFlags flags) { Name = name; Flags = flags; }
        public string Name { get; }
        public BindingFlags Flags { get; }
    }
}
