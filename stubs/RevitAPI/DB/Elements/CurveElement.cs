// Stand-in for Revit's Autodesk.Revit.DB.CurveElement.

namespace Autodesk.Revit.DB
{
    public partial class CurveElement : Element
    {
        public Curve GeometryCurve { get => (Location as LocationCurve)?.Curve; set => ((LocationCurve)Location).Curve = value; }
        public SketchPlane SketchPlane { get; internal set; }
        public Element LineStyle { get; set; }
    }
}
