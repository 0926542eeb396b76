/*
 * Line helpers for lengthening a line, intersecting it with a plane, comparing end points, and
 * flattening it or moving it to a given height.
 */
using Autodesk.Revit.DB;

namespace MepProjects
{
    internal static class LineMethod
    {
        public static Line Extend(this Line line, double length)
        {
            // Direction is a unit vector, so each end moves out by length. Example:
            // (0,0,0)-(1,0,0) with length 2 becomes (-2,0,0)-(3,0,0).
            return Line.CreateBound(line.GetEndPoint(0) - line.Direction * length, line.GetEndPoint(1) + line.Direction * length);
        }

        public static XYZ GetIntersectWithPlane(this Line line, Plane plane)
        {
            // Only an exactly zero dot product, meaning the line runs parallel to the plane, gives
            // null.
            if (plane.Normal.DotProduct(line.Direction) == 0)
            {
                return null;
            }
            else
            {
                double temp = plane.Normal.DotProduct(line.Direction);
                // Solving (Origin + t·Direction - plane.Origin)·Normal = 0 gives t = -((Origin -
                // plane.Origin)·Normal)/temp. Example: origin (0,0,5), direction (0,0,1) and the
                // plane z = 0 give (0,0,0).
                return line.Origin - line.Direction * ((line.Origin - plane.Origin).DotProduct(plane.Normal)) / temp;
            }
        }

        internal static bool IsEqual(this Line line1, Line line2)
        {
            // End points are compared in both orders, so a reversed line counts as equal.
            return (line1.GetEndPoint(0).IsAlmostEqualTo(line2.GetEndPoint(0)) && line1.GetEndPoint(1).IsAlmostEqualTo(line2.GetEndPoint(1))) ||
                (line1.GetEndPoint(0).IsAlmostEqualTo(line2.GetEndPoint(1)) && line1.GetEndPoint(1).IsAlmostEqualTo(line2.GetEndPoint(0)));
        }

        public static Line ToZero(this Line line)
        {
            // Flattening a vertical line puts both ends on one point, which Line.CreateBound
            // rejects.
            return Line.CreateBound(line.GetEndPoint(0).ToZero(), line.GetEndPoint(1).ToZero());
        }

        public static Line ToLevel(this Line line, double z)
        {
            return Line.CreateBound(line.GetEndPoint(0).ToLevel(z), line.GetEndPoint(1).ToLevel(z));
        }


    }
}
