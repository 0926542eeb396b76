// Stand-in for Revit's Autodesk.Revit.DB.ReferenceArray: a list of Reference.
namespace Autodesk.Revit.DB
{
    public partial class ReferenceArray : APIArray<Reference>
    {
        public ReferenceArrayIterator ForwardIterator() => new ReferenceArrayIterator(Items);
    }

    public partial class ReferenceArrayIterator : APIIterator
    {
        internal ReferenceArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
