// Stand-in for Revit's Autodesk.Revit.DB.CurveArray: a list of Curve.
namespace Autodesk.Revit.DB
{
    public partial class CurveArray : APIArray<Curve>
    {
        public CurveArrayIterator ForwardIterator() => new CurveArrayIterator(Items);
    }

    public partial class CurveArrayIterator : APIIterator
    {
        internal CurveArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
