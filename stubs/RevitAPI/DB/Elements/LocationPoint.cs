// Stand-in for Revit's Autodesk.Revit.DB.LocationPoint: a point location with a rotation about Z.
namespace Autodesk.Revit.DB
{
    public partial class LocationPoint : Location
    {
        private XYZ point;
        internal LocationPoint(XYZ point, double rotation) { this.point = point; Rotation = rotation; }
        public XYZ Point
        {
            get => point;
            set
            {
                Owner?.Document?.CheckModifiable();
                // the connectors of a family instance move with it
                Connectors(Transform.CreateTranslation(value.Subtract(point)));
                point = value;
                Owner?.Touch();
            }
        }
        public double Rotation { get; internal set; }

        private void Connectors(Transform t)
        {
            if (Owner is FamilyInstance fi && fi.MEPModel != null)
                foreach (Connector c in fi.MEPModel.ConnectorManager.List) c.Apply(t);
        }

        public override bool Move(XYZ translation) { Point = point.Add(translation); return true; }

        public override bool Rotate(Line axis, double angle)
        {
            Transform t = Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin);
            Point = t.OfPoint(point);
            Connectors(Transform.CreateRotationAtPoint(axis.Direction, angle, point));
            // The angle is added whatever the axis direction, so a -Z axis still raises Rotation;
            // Revit reports the actual turn.
            Rotation += angle;
            return true;
        }
    }
}
