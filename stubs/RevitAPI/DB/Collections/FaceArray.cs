// Stand-in for Revit's Autodesk.Revit.DB.FaceArray: a list of Face.
namespace Autodesk.Revit.DB
{
    public partial class FaceArray : APIArray<Face>
    {
        public FaceArrayIterator ForwardIterator() => new FaceArrayIterator(Items);
    }

    public partial class FaceArrayIterator : APIIterator
    {
        internal FaceArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
