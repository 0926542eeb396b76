// Stand-in for Revit's Autodesk.Revit.DB.ModelCurveArray: a list of ModelCurve.
namespace Autodesk.Revit.DB
{
    public partial class ModelCurveArray : APIArray<ModelCurve>
    {
        public ModelCurveArrayIterator ForwardIterator() => new ModelCurveArrayIterator(Items);
    }

    public partial class ModelCurveArrayIterator : APIIterator
    {
        internal ModelCurveArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
