using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Line helpers for keel and tile layouts.
    /// </summary>
    static partial class LineTool
    {
        /// <summary>
        /// The point where two bound lines cross, or null when they don't.
        /// </summary>
        public static XYZ GetIntersectPoint(Line line1, Line line2)
        {
            IntersectionResultArray results;
            if (line1.Intersect(line2, out results) != SetComparisonResult.Overlap || results == null || results.Size == 0)
                return null;
            return results.get_Item(0).XYZPoint;
        }
    }
}
