using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 面与实心体扩展
    /// </summary>
    public static class GeometryExtension
    {
        /// <summary>The point lies on the face (within the feet tolerance).</summary>
        public static bool IsOn(this PlanarFace face, XYZ point)
        {
            IntersectionResult r = face.Project(point);
            return r != null && r.Distance < VectorExtensionMethods.FeetTolerance;
        }

        /// <summary>The face's normal runs along the vector, the same way or the opposite.</summary>
        public static bool IsNormaEqual(this PlanarFace face, XYZ normal) =>
            face.FaceNormal.CrossProduct(normal.Normalize()).GetLength() < 1e-9;

        /// <summary>The distance in plan from the point to the line (drawn on without end).</summary>
        public static double GetDistanceOnPlane(this Line line, XYZ point)
        {
            XYZ a = line.GetEndPoint(0), d = line.GetEndPoint(1) - a;
            XYZ flat = new XYZ(d.X, d.Y, 0).Normalize();
            XYZ ap = new XYZ(point.X - a.X, point.Y - a.Y, 0);
            return (ap - flat * ap.DotProduct(flat)).GetLength();
        }

        /// <summary>The face's frame: its origin, X and Y vectors and normal.</summary>
        public static Transform GetOriginTransform(this PlanarFace face)
        {
            Transform t = Transform.Identity;
            t.Origin = face.Origin;
            t.BasisX = face.XVector;
            t.BasisY = face.YVector;
            t.BasisZ = face.FaceNormal;
            return t;
        }

        /// <summary>
        /// The side of the face's bounding rectangle that lies across dir (dir taken in the face's
        /// plane): at the low end along dir for index 0 or null, at the high end otherwise. It runs
        /// along normal × dir over the outer loop's whole width.
        /// </summary>
        public static Line GetBoundingEdgeByDir(this PlanarFace face, XYZ dir, int? index)
        {
            XYZ n = face.FaceNormal, d = (dir - n * dir.DotProduct(n)).Normalize(), v = n.CrossProduct(d);
            List<XYZ> points = face.GetEdgesAsCurveLoops()[0].SelectMany(c => c.Tessellate()).ToList();
            double s = (index ?? 0) == 0 ? points.Min(p => p.DotProduct(d)) : points.Max(p => p.DotProduct(d));
            XYZ o = n * face.Origin.DotProduct(n) + d * s;
            return Line.CreateBound(o + v * points.Min(p => p.DotProduct(v)), o + v * points.Max(p => p.DotProduct(v)));
        }

        /// <summary>A solid with no volume to speak of.</summary>
        public static bool IsZeroTolerence(this Solid solid) => solid.Volume < 1e-9;
    }
}
