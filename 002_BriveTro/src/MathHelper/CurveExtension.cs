using Autodesk.Revit.DB;

namespace BriveTro.MathHelper
{
    public static class CurveExtension
    {
        /// <summary>
        /// Where two curves meet. Lines are taken unbound, so the point may lie beyond their ends;
        /// parallel lines and lines that pass each other give null. Other curves meet within
        /// their bounds.
        /// </summary>
        public static XYZ GetIntersection(this Curve curve1, Curve curve2)
        {
            Line l1 = curve1 as Line;
            Line l2 = curve2 as Line;
            if (l1 != null && l2 != null)
            {
                XYZ d1 = l1.Direction, d2 = l2.Direction;
                XYZ n = d1.CrossProduct(d2);
                if (n.GetLength() < XYZExtension.Tolerance) return null;
                XYZ w = l2.Origin - l1.Origin;
                double t = w.CrossProduct(d2).DotProduct(n) / n.DotProduct(n);
                double s = w.CrossProduct(d1).DotProduct(n) / n.DotProduct(n);
                XYZ p1 = l1.Origin + d1 * t;
                XYZ p2 = l2.Origin + d2 * s;
                return p1.DistanceTo(p2) < XYZExtension.Tolerance ? p1 : null;
            }
            IntersectionResultArray results;
            if (curve1.Intersect(curve2, out results) == SetComparisonResult.Overlap && results.Size > 0)
                return results.get_Item(0).XYZPoint;
            return null;
        }
    }
}
