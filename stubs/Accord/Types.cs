// Stand-in for Accord.NET: the classes, structs, enums and delegates the Accord.Fakes test doubles derive from or name.
// Members the class stubs call through base do their real work; the rest only need to exist.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Runtime.Serialization;

namespace Accord
{
    [Serializable]
    public class DimensionMismatchException : ArgumentException
    {
        public DimensionMismatchException() { }
        public DimensionMismatchException(string paramName) : base("Array dimensions do not match.", paramName) { }
        public DimensionMismatchException(string paramName, string message) : base(message, paramName) { }
        public DimensionMismatchException(string message, Exception innerException) : base(message, innerException) { }
        protected DimensionMismatchException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class NotConnectedException : Exception
    {
        public NotConnectedException() { }
        public NotConnectedException(string message) : base(message) { }
        public NotConnectedException(string message, Exception innerException) : base(message, innerException) { }
        protected NotConnectedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Serializable]
    public class SingularMatrixException : Exception
    {
        public SingularMatrixException() { }
        public SingularMatrixException(string message) : base(message) { }
        public SingularMatrixException(string message, Exception innerException) : base(message, innerException) { }
        protected SingularMatrixException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Unlike the Accord exceptions of these names, which also accept a message, each class here
    /// has only the parameterless constructor, so Message is always the default text of Exception.
    /// </summary>
    public class DeviceErrorException : Exception { }
    public class DeviceBusyException : Exception { }
    public class ConnectionLostException : Exception { }
    public class ConnectionFailedException : Exception { }
    public class ConvergenceException : Exception { }
    public class NonSymmetricMatrixException : Exception { }
    public class NonPositiveDefiniteMatrixException : Exception { }

    /// <summary>
    /// These structs have no members here, while Accord's points carry X and Y and its ranges carry
    /// Min and Max, so code that reads those members will not build against them.
    /// </summary>
    public struct Point { }
    public struct DoublePoint { }
    public struct IntPoint { }
    public struct Range { }
    public struct DoubleRange { }
    public struct IntRange { }
    public struct ByteRange { }

    public class IntegerAttribute : RangeAttribute { public IntegerAttribute(int minimum, int maximum) : base(minimum, maximum) { } }
    public class RealAttribute : RangeAttribute { public RealAttribute(double minimum, double maximum) : base(minimum, maximum) { } }
    public class PositiveAttribute : Attribute { }
    public class NegativeAttribute : Attribute { }
    public class NonnegativeAttribute : Attribute { }
    public class NonpositiveAttribute : Attribute { }
    public class PositiveIntegerAttribute : Attribute { }
    public class NegativeIntegerAttribute : Attribute { }
    public class NonnegativeIntegerAttribute : Attribute { }
    public class NonpositiveIntegerAttribute : Attribute { }
    public class FormatDecoderAttribute : Attribute { }
    public class SerializationBinderAttribute : Attribute { }
    public class SurrogateSelectorAttribute : Attribute { }
    public class SourceTypeAttribute : Attribute { }
    public class UnitAttribute : Attribute { }

    public class InterlockedEx { }
    public static class ExtensionMethods { }
    public static class SystemTools { }
    public static class PolishExpression { }

    public class CommunicationBufferEventArgs : EventArgs
    {
        public CommunicationBufferEventArgs(byte[] message) : this(message, 0, message.Length) { }
        /// <summary>
        /// The buffer, index and length are dropped and no member exposes them, while the Accord
        /// class keeps the message bytes for its handlers to read.
        /// </summary>
        public CommunicationBufferEventArgs(byte[] buffer, int index, int length) { }
    }
}

namespace Accord.Math
{
    public class Sparse<T> where T : IEquatable<T> { }
    public static class Sparse { }
    public class Hyperrectangle { }
}

namespace Accord.Math.Converters
{
    /// <summary>Converts a Rational to and from its "n/d" text.</summary>
    public class RationalConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(string) || base.CanConvertTo(context, destinationType); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            return s != null ? Accord.Math.Rational.Parse(s) : base.ConvertFrom(context, culture, value);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return value is Accord.Math.Rational && destinationType == typeof(string) ? value.ToString() : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

namespace Accord.IO
{
    public enum SerializerCompression { None, GZip }
    public static class Serializer { }
}

namespace Accord.Diagnostics
{
    public static class Debug { }
}

namespace Accord.Collections
{
    public class BinaryNode<TNode> where TNode : BinaryNode<TNode>
    {
        public TNode Left { get; set; }
        public TNode Right { get; set; }
    }

    /// <summary>A binary tree; enumerates its nodes depth first, root first.</summary>
    public class BinaryTree<TNode> : IEnumerable<TNode> where TNode : BinaryNode<TNode>
    {
        public TNode Root { get; set; }
        public virtual IEnumerator<TNode> GetEnumerator()
        {
            var stack = new Stack<TNode>();
            if (Root != null) stack.Push(Root);
            while (stack.Count > 0)
            {
                TNode n = stack.Pop();
                yield return n;
                if (n.Right != null) stack.Push(n.Right);
                if (n.Left != null) stack.Push(n.Left);
            }
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public delegate IEnumerator<TNode> BinaryTraversalMethod<TNode>(BinaryTree<TNode> tree) where TNode : BinaryNode<TNode>;
    public delegate IEnumerator<TNode> TraversalMethod<TNode>(Tree<TNode> tree) where TNode : TreeNode<TNode>;
    public static class TreeTraversal { }

    public class TreeNode<TNode> where TNode : TreeNode<TNode>
    {
        public TreeNode(int index) { Index = index; }
        public int Index { get; set; }
    }

    public class Tree<TNode> where TNode : TreeNode<TNode> { }

    /// <summary>Orders key/value pairs by their keys.</summary>
    public class KeyValuePairComparer<TKey, TValue> : Comparer<KeyValuePair<TKey, TValue>>
    {
        readonly IComparer<TKey> keyComparer;
        public KeyValuePairComparer() : this(Comparer<TKey>.Default) { }
        public KeyValuePairComparer(IComparer<TKey> keyComparer) { this.keyComparer = keyComparer; }
        public override int Compare(KeyValuePair<TKey, TValue> x, KeyValuePair<TKey, TValue> y) { return keyComparer.Compare(x.Key, y.Key); }
    }

    /// <summary>
    /// Every constructor ignores its arguments and the class holds no entries, unlike Accord's
    /// OrderedDictionary, which is a working dictionary that keeps insertion order.
    /// </summary>
    public class OrderedDictionary<TKey, TValue>
    {
        public OrderedDictionary() { }
        public OrderedDictionary(int capacity) { }
        public OrderedDictionary(IEqualityComparer<TKey> comparer) { }
        public OrderedDictionary(int capacity, IEqualityComparer<TKey> comparer) { }
        public OrderedDictionary(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) { }
    }

    public class PriorityQueue<T> { }
    public class PriorityQueueNode<T> { }
    public enum PriorityOrder { Minimum, Maximum }

    public abstract class ReadOnlyKeyedCollection<TKey, TValue> : ReadOnlyCollection<TValue>
    {
        protected ReadOnlyKeyedCollection(IList<TValue> components) : base(components) { }
        protected abstract TKey GetKeyForItem(TValue item);
    }

    public enum RedBlackTreeNodeType { Red, Black }

    public class RedBlackTreeNode<T>
    {
        public RedBlackTreeNode() { }
        public RedBlackTreeNode(T value) { Value = value; }
        public T Value { get; set; }
        public override string ToString() { return Convert.ToString(Value, CultureInfo.CurrentCulture); }
    }

    public class RedBlackTreeNode<TKey, TValue> : RedBlackTreeNode<KeyValuePair<TKey, TValue>>
    {
        public RedBlackTreeNode() { }
        public RedBlackTreeNode(KeyValuePair<TKey, TValue> item) : base(item) { }
        public RedBlackTreeNode(TKey key, TValue value) : base(new KeyValuePair<TKey, TValue>(key, value)) { }
    }

    /// <summary>
    /// This tree stores nothing: the comparer and the allowDuplicates flag are dropped, and the
    /// keyed subclass below passes its comparer into these empty constructors. Accord's red-black
    /// tree uses both to keep its items in order.
    /// </summary>
    public class RedBlackTree<T>
    {
        public RedBlackTree() { }
        public RedBlackTree(IComparer<T> comparer) { }
        public RedBlackTree(bool allowDuplicates) { }
        public RedBlackTree(IComparer<T> comparer, bool allowDuplicates) { }
    }

    public class RedBlackTree<TKey, TValue> : RedBlackTree<KeyValuePair<TKey, TValue>>
    {
        public RedBlackTree() : base(new KeyValuePairComparer<TKey, TValue>()) { }
        public RedBlackTree(IComparer<KeyValuePair<TKey, TValue>> comparer) : base(comparer) { }
        public RedBlackTree(bool allowDuplicates) : base(new KeyValuePairComparer<TKey, TValue>(), allowDuplicates) { }
        public RedBlackTree(IComparer<KeyValuePair<TKey, TValue>> comparer, bool allowDuplicates) : base(comparer, allowDuplicates) { }
    }

    public class RedBlackTreeDictionary<TKey, TValue>
    {
        public RedBlackTreeDictionary() { }
        public RedBlackTreeDictionary(IComparer<TKey> comparer) { }
    }
}
