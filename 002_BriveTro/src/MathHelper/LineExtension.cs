using Autodesk.Revit.DB;

namespace BriveTro.MathHelper
{
    /// <summary>
    /// Relations of two lines, each taken unbound.
    /// </summary>
    public static class LineExtension
    {
        public static bool IsParallel(Line l1, Line l2)
        {
            return l1.Direction.CrossProduct(l2.Direction).GetLength() < XYZExtension.Tolerance;
        }

        public static bool IsOnSameLine(Line l1, Line l2)
        {
            return IsParallel(l1, l2) && (l2.Origin - l1.Origin).CrossProduct(l1.Direction).GetLength() < XYZExtension.Tolerance;
        }

        /// <summary>Parallel lines, and lines that meet, lie in one plane.</summary>
        public static bool IsOnSamePlane(Line l1, Line l2)
        {
            XYZ n = l1.Direction.CrossProduct(l2.Direction);
            if (n.GetLength() < XYZExtension.Tolerance) return true;
            return System.Math.Abs((l2.Origin - l1.Origin).DotProduct(n.Normalize())) < XYZExtension.Tolerance;
        }
    }
}
