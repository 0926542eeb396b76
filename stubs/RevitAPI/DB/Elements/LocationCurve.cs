// Stand-in for Revit's Autodesk.Revit.DB.LocationCurve: a curve location (pipes, walls, lines).
namespace Autodesk.Revit.DB
{
    public partial class LocationCurve : Location
    {
        private Curve curve;
        internal LocationCurve(Curve curve) { this.curve = curve; }
        public Curve Curve
        {
            get => curve.Clone();   // Revit hands out a copy: changing it leaves the element as it was
            set
            {
                Owner?.Document?.CheckModifiable();
                curve = value;
                // the end connectors of a pipe or duct follow its ends
                if (Owner is MEPCurve mc && value.IsBound && mc.ConnectorManager.List.Count >= 2)
                {
                    mc.ConnectorManager.List[0].Origin = value.GetEndPoint(0);
                    mc.ConnectorManager.List[1].Origin = value.GetEndPoint(1);
                }
                Owner?.Touch();
            }
        }

        public override bool Move(XYZ translation) { Curve = curve.CreateTransformed(Transform.CreateTranslation(translation)); return true; }
        public override bool Rotate(Line axis, double angle) { Curve = curve.CreateTransformed(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin)); return true; }
    }
}
