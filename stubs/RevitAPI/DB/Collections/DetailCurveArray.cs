// Stand-in for Revit's Autodesk.Revit.DB.DetailCurveArray: a list of DetailCurve.
namespace Autodesk.Revit.DB
{
    public partial class DetailCurveArray : APIArray<DetailCurve>
    {
        public DetailCurveArrayIterator ForwardIterator() => new DetailCurveArrayIterator(Items);
    }

    public partial class DetailCurveArrayIterator : APIIterator
    {
        internal DetailCurveArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
