// Part of the Revit stand-in: the list behind Revit's array and set classes (CurveArray, ElementSet, ConnectorSet, ...).
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract partial class APIArray<T> : IEnumerable<T>
    {
        internal readonly List<T> Items = new List<T>();
        public int Size => Items.Count;
        public bool IsEmpty => Items.Count == 0;
        [System.Runtime.CompilerServices.IndexerName("Indexed")]
        public T this[int index] { get => Items[index]; set => Items[index] = value; }
        public T get_Item(int index) => Items[index];
        public void Append(T item) => Items.Add(item);
        public void Insert(T item, int index) => Items.Insert(index, item);
        public void Clear() => Items.Clear();
        public bool Contains(T item) => Items.Contains(item);
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }

    /// <summary>Revit's forward iterators: MoveNext, then Current (an object).</summary>
    public partial class APIIterator : IEnumerator
    {
        private readonly IList list; private int index = -1;
        internal APIIterator(IList list) { this.list = list; }
        public object Current => list[index];
        public bool MoveNext() => ++index < list.Count;
        public void Reset() => index = -1;
        public void Dispose() { }
    }
}
