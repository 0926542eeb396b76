// Stand-in for Revit's Autodesk.Revit.DB.EdgeArrayArray: a list of EdgeArray.
namespace Autodesk.Revit.DB
{
    public partial class EdgeArrayArray : APIArray<EdgeArray>
    {
        public EdgeArrayArrayIterator ForwardIterator() => new EdgeArrayArrayIterator(Items);
    }

    public partial class EdgeArrayArrayIterator : APIIterator
    {
        internal EdgeArrayArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
