using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    static class XYZListDistExtension
    {
        /// <summary>
        /// Removes, in place, every point that repeats an earlier one; the order is kept.
        /// </summary>
        public static List<XYZ> Dist(this List<XYZ> points)
        {
            var kept = points.Distinct(new XYZComparer_Temp()).ToList();
            points.Clear();
            points.AddRange(kept);
            return points;
        }
    }
}
