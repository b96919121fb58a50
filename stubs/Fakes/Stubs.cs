// Stand-in for the Fakes runtime: the stub side (behaviours, observers, backing fields, delegate maps) the Accord.Fakes stubs call.
using System;
using System.Reflection;

namespace Microsoft.QualityTools.Testing.Fakes.Stubs
{
    public interface IStub { IStubBehavior InstanceBehavior { get; set; } }
    public interface IStub<T> : IStub { }
    public interface IStubObservable { IStubObserver InstanceObserver { get; set; } }
    public interface IPartialStub { bool CallBase { get; set; } }

    /// <summary>Answers a stub member that has no delegate set.</summary>
    public interface IStubBehavior
    {
        TResult Result<TStub, TResult>(TStub target, string name) where TStub : IStub;
        void VoidResult<TStub>(TStub target, string name) where TStub : IStub;
        void ValueAtReturn<TStub, TValue>(TStub target, string name, out TValue value) where TStub : IStub;
        void ValueAtEnterAndReturn<TStub, TValue>(TStub target, string name, ref TValue value) where TStub : IStub;
        bool TryGetValue<TValue>(object name, out TValue value);
    }

    /// <summary>Told of every stub call before it is answered.</summary>
    public interface IStubObserver { void Enter(Type stubbedType, Delegate stubCall, params object[] args); }

    public static class StubBehaviors
    {
        /// <summary>Throws NotImplementedException for every member without a delegate; no backing fields.</summary>
        public static readonly IStubBehavior NotImplemented = new Behavior(false);
        /// <summary>Returns default values and gives properties a backing field.</summary>
        public static readonly IStubBehavior DefaultValue = new Behavior(true);
        public static IStubBehavior Current { get; set; } = NotImplemented;
        public static IStubBehavior GetValueOrCurrent(IStubBehavior behavior) { return behavior ?? Current; }

        sealed class Behavior : IStubBehavior
        {
            readonly bool defaults;
            public Behavior(bool defaults) { this.defaults = defaults; }
            void Check(string name) { if (!defaults) throw new NotImplementedException("Stub member not set: " + name); }
            public TResult Result<TStub, TResult>(TStub target, string name) where TStub : IStub { Check(name); return default(TResult); }
            public void VoidResult<TStub>(TStub target, string name) where TStub : IStub { Check(name); }
            public void ValueAtReturn<TStub, TValue>(TStub target, string name, out TValue value) where TStub : IStub { Check(name); value = default(TValue); }
            public void ValueAtEnterAndReturn<TStub, TValue>(TStub target, string name, ref TValue value) where TStub : IStub { Check(name); }
            public bool TryGetValue<TValue>(object name, out TValue value) { value = default(TValue); return defaults; }
        }
    }

    public static class StubObservers
    {
        public static IStubObserver Current { get; set; }
        public static IStubObserver GetValueOrCurrent(IStubObserver observer) { return observer ?? Current; }
    }

    /// <summary>Base of the interface stubs.</summary>
    public abstract class StubBase<T> : IStub<T>, IStubObservable
    {
        IStubBehavior behavior;
        IStubObserver observer;
        public IStubBehavior InstanceBehavior { get { return StubBehaviors.GetValueOrCurrent(behavior); } set { behavior = value; } }
        public IStubObserver InstanceObserver { get { return StubObservers.GetValueOrCurrent(observer); } set { observer = value; } }
    }

    public static class StubRuntime
    {
        /// <summary>A delegate of the given type calling the stub's getter or setter of the property declared on declaringType.</summary>
        public static Delegate BindProperty(Type delegateType, object stub, Type declaringType, string name, bool getter, Type propertyType)
        {
            PropertyInfo p = declaringType.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, propertyType, Type.EmptyTypes, null);
            return Delegate.CreateDelegate(delegateType, stub, getter ? p.GetGetMethod(true) : p.GetSetMethod(true));
        }
    }

    /// <summary>Backing field shared by a property's getter and setter delegates.</summary>
    public sealed class StubValueHolder<T>
    {
        T value;
        public StubValueHolder(T value) { this.value = value; }
        public FakesDelegates.Func<T> GetGetter() { return () => value; }
        public FakesDelegates.Action<T> GetSetter() { return v => value = v; }
    }

    /// <summary>Delegates of a generic method, one per closed delegate type; the latest added wins. The empty map is the default value.</summary>
    public struct StubDelegateMap
    {
        readonly Delegate[] items;
        StubDelegateMap(Delegate[] items) { this.items = items; }

        public static StubDelegateMap Concat(StubDelegateMap map, Delegate d)
        {
            Delegate[] old = map.items ?? new Delegate[0];
            Delegate[] items = new Delegate[old.Length + 1];
            old.CopyTo(items, 0);
            items[old.Length] = d;
            return new StubDelegateMap(items);
        }

        public bool TryGetValue<TDelegate>(out TDelegate d) where TDelegate : class
        {
            for (int i = (items == null ? 0 : items.Length) - 1; i >= 0; i--)
                if ((d = items[i] as TDelegate) != null) return true;
            d = null;
            return false;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StubClassAttribute : Attribute
    {
        public StubClassAttribute(Type stubbedType) { StubbedType = stubbedType; }
        public Type StubbedType { get; }
    }
}
