using Autodesk.Revit.DB;

namespace BriveTro.MathHelper
{
    /// <summary>
    /// Point and vector tests against planes, lines and boxes. Lengths are in feet.
    /// </summary>
    public static class XYZExtension
    {
        public const double Tolerance = 1.0E-06;

        /// <summary>The foot of the perpendicular from the point to the plane (Ray.GetProjectionPoint).</summary>
        public static XYZ ProjectToPlane(this XYZ point, Plane plane)
        {
            return Ray.GetProjectionPoint(point, plane);
        }

        /// <summary>The unsigned distance from the point to the plane (Ray.GetDistance).</summary>
        public static double DistanceTo(this XYZ point, Plane plane)
        {
            return Ray.GetDistance(point, plane);
        }

        /// <summary>True when the point lies on the line, within its ends if it is bound.</summary>
        public static bool IsOnLine(this XYZ point, Line line)
        {
            return line.Distance(point) < Tolerance;
        }

        public static bool IsSameDirection(this XYZ v1, XYZ v2)
        {
            return v1.Normalize().IsAlmostEqualTo(v2.Normalize());
        }

        public static bool IsOppositeDirection(this XYZ v1, XYZ v2)
        {
            return v1.Normalize().IsAlmostEqualTo(v2.Normalize().Negate());
        }

        /// <summary>True when the point lies inside the box (its faces included), the box taken in its own frame.</summary>
        public static bool IsInBox(this XYZ point, BoundingBoxXYZ box)
        {
            XYZ p = box.Transform.Inverse.OfPoint(point);
            return p.X >= box.Min.X - Tolerance && p.X <= box.Max.X + Tolerance
                && p.Y >= box.Min.Y - Tolerance && p.Y <= box.Max.Y + Tolerance
                && p.Z >= box.Min.Z - Tolerance && p.Z <= box.Max.Z + Tolerance;
        }
    }
}
