// Stand-in for Revit's Autodesk.Revit.DB.BoundarySegment: one curve of a room's boundary loop.
namespace Autodesk.Revit.DB
{
    public partial class BoundarySegment
    {
        private readonly Curve curve;
        internal BoundarySegment(Curve curve) { this.curve = curve; }
        public Curve GetCurve() => curve;
        public ElementId ElementId => ElementId.InvalidElementId;
    }
}
