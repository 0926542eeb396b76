// Stand-in for Revit's Autodesk.Revit.DB.CylindricalFace: the side of an extruded arc (u = angle, v = height).
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class CylindricalFace : Face
    {
        private readonly Arc arc; private readonly XYZ dir; private readonly double height;
        internal CylindricalFace(Arc arc, XYZ direction, double height, IEnumerable<CurveLoop> loops)
        {
            this.arc = arc; dir = direction; this.height = height; Loops = new List<CurveLoop>(loops);
        }
        public XYZ Axis => dir;
        public XYZ Origin => arc.Center;
        public override double Area => arc.Length * height;
        public override XYZ Evaluate(UV uv) => arc.Evaluate(uv.U, false).Add(dir.Multiply(uv.V));
        public override XYZ ComputeNormal(UV uv) => arc.Evaluate(uv.U, false).Subtract(arc.Center).Normalize();
        public override IntersectionResult Project(XYZ point)
        {
            double v = point.Subtract(arc.Center).DotProduct(dir);
            IntersectionResult r = arc.Project(point.Subtract(dir.Multiply(v)));
            if (v < -1e-9 || v > height + 1e-9) return null;
            XYZ q = r.XYZPoint.Add(dir.Multiply(v));
            return new IntersectionResult { UVPoint = new UV(r.Parameter, v), XYZPoint = q, Distance = q.DistanceTo(point) };
        }
    }
}
