// Stand-in for the Fakes runtime: delegate types and the Uncurrify adapters the Accord.Fakes stubs and shims use.
using System;

namespace Microsoft.QualityTools.Testing.Fakes
{
    /// <summary>Delegate types of the stubs; the last parameter of OutFunc/RefFunc/RefAction is the out/ref one.</summary>
    public static class FakesDelegates
    {
        public delegate void Action();
        public delegate void Action<T1>(T1 a1);
        public delegate void Action<T1, T2>(T1 a1, T2 a2);
        public delegate void Action<T1, T2, T3>(T1 a1, T2 a2, T3 a3);
        public delegate void Action<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4);
        public delegate void Action<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5);
        public delegate TResult Func<TResult>();
        public delegate TResult Func<T1, TResult>(T1 a1);
        public delegate TResult Func<T1, T2, TResult>(T1 a1, T2 a2);
        public delegate TResult Func<T1, T2, T3, TResult>(T1 a1, T2 a2, T3 a3);
        public delegate TResult Func<T1, T2, T3, T4, TResult>(T1 a1, T2 a2, T3 a3, T4 a4);
        public delegate TResult Func<T1, T2, T3, T4, T5, TResult>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5);
        public delegate TResult OutFunc<T1, T2, TResult>(T1 a1, out T2 a2);
        public delegate TResult OutFunc<T1, T2, T3, TResult>(T1 a1, T2 a2, out T3 a3);
        public delegate TResult OutFunc<T1, T2, T3, T4, TResult>(T1 a1, T2 a2, T3 a3, out T4 a4);
        public delegate TResult OutFunc<T1, T2, T3, T4, T5, TResult>(T1 a1, T2 a2, T3 a3, T4 a4, out T5 a5);
        public delegate TResult RefFunc<T1, TResult>(ref T1 a1);
        public delegate TResult RefFunc<T1, T2, TResult>(T1 a1, ref T2 a2);
        public delegate TResult RefFunc<T1, T2, T3, TResult>(T1 a1, T2 a2, ref T3 a3);
        public delegate void RefAction<T1>(ref T1 a1);
        public delegate void RefAction<T1, T2>(T1 a1, ref T2 a2);
    }

    /// <summary>Turns a delegate without the receiver into one whose first parameter is the shimmed instance (which it ignores).</summary>
    public static class FakesExtensions
    {
        public static Delegate Uncurrify(this Delegate d) { return d; }
        public static FakesDelegates.Action<TI> Uncurrify<TI>(this FakesDelegates.Action f) { return f == null ? null : new FakesDelegates.Action<TI>(i => f()); }
        public static FakesDelegates.Action<TI, T1> Uncurrify<TI, T1>(this FakesDelegates.Action<T1> f) { return f == null ? null : new FakesDelegates.Action<TI, T1>((i, a) => f(a)); }
        public static FakesDelegates.Action<TI, T1, T2> Uncurrify<TI, T1, T2>(this FakesDelegates.Action<T1, T2> f) { return f == null ? null : new FakesDelegates.Action<TI, T1, T2>((i, a, b) => f(a, b)); }
        public static FakesDelegates.Func<TI, TR> Uncurrify<TI, TR>(this FakesDelegates.Func<TR> f) { return f == null ? null : new FakesDelegates.Func<TI, TR>(i => f()); }
        public static FakesDelegates.Func<TI, T1, TR> Uncurrify<TI, T1, TR>(this FakesDelegates.Func<T1, TR> f) { return f == null ? null : new FakesDelegates.Func<TI, T1, TR>((i, a) => f(a)); }
        public static FakesDelegates.Func<TI, T1, T2, TR> Uncurrify<TI, T1, T2, TR>(this FakesDelegates.Func<T1, T2, TR> f) { return f == null ? null : new FakesDelegates.Func<TI, T1, T2, TR>((i, a, b) => f(a, b)); }
        public static FakesDelegates.Func<TI, T1, T2, T3, TR> Uncurrify<TI, T1, T2, T3, TR>(this FakesDelegates.Func<T1, T2, T3, TR> f) { return f == null ? null : new FakesDelegates.Func<TI, T1, T2, T3, TR>((i, a, b, c) => f(a, b, c)); }
        public static FakesDelegates.Func<TI, T1, T2, T3, T4, TR> Uncurrify<TI, T1, T2, T3, T4, TR>(this FakesDelegates.Func<T1, T2, T3, T4, TR> f) { return f == null ? null : new FakesDelegates.Func<TI, T1, T2, T3, T4, TR>((i, a, b, c, d) => f(a, b, c, d)); }
        public static FakesDelegates.OutFunc<TI, T1, T2, TR> Uncurrify<TI, T1, T2, TR>(this FakesDelegates.OutFunc<T1, T2, TR> f) { return f == null ? null : new FakesDelegates.OutFunc<TI, T1, T2, TR>((TI i, T1 a, out T2 b) => f(a, out b)); }
        public static FakesDelegates.RefFunc<TI, T1, T2, TR> Uncurrify<TI, T1, T2, TR>(this FakesDelegates.RefFunc<T1, T2, TR> f) { return f == null ? null : new FakesDelegates.RefFunc<TI, T1, T2, TR>((TI i, T1 a, ref T2 b) => f(a, ref b)); }
        public static FakesDelegates.RefAction<TI, T1> Uncurrify<TI, T1>(this FakesDelegates.RefAction<T1> f) { return f == null ? null : new FakesDelegates.RefAction<TI, T1>((TI i, ref T1 a) => f(ref a)); }
    }
}

namespace Microsoft.QualityTools.Testing.Fakes.Instances { internal static class NamespaceMarker { } }
namespace Microsoft.QualityTools.Testing.Fakes.Sdk { internal static class NamespaceMarker { } }
namespace Microsoft.QualityTools.Testing.Fakes.Exceptions { internal static class NamespaceMarker { } }
