// Stand-in for Revit's Autodesk.Revit.DB.IntersectionResultArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class IntersectionResultArray : IEnumerable
    {
        internal readonly List<IntersectionResult> Items = new List<IntersectionResult>();
        public int Size => Items.Count;
        public bool IsEmpty => Items.Count == 0;
        [System.Runtime.CompilerServices.IndexerName("Indexed")]
        public IntersectionResult this[int index] => Items[index];
        public IntersectionResult get_Item(int index) => Items[index];
        public void Append(IntersectionResult item) => Items.Add(item);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }
}
