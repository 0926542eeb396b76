// Stand-in for Revit's Autodesk.Revit.DB.EdgeArray: a list of Edge.
namespace Autodesk.Revit.DB
{
    public partial class EdgeArray : APIArray<Edge>
    {
        public EdgeArrayIterator ForwardIterator() => new EdgeArrayIterator(Items);
    }

    public partial class EdgeArrayIterator : APIIterator
    {
        internal EdgeArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
