// Stand-in for Revit's Autodesk.Revit.DB.CurveArrArray: a list of CurveArray.
namespace Autodesk.Revit.DB
{
    public partial class CurveArrArray : APIArray<CurveArray>
    {
        public CurveArrArrayIterator ForwardIterator() => new CurveArrArrayIterator(Items);
    }

    public partial class CurveArrArrayIterator : APIIterator
    {
        internal CurveArrArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
