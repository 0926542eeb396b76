using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Base of the keel calculators: lays parallel keel lines over a level region (in plan).
    /// </summary>
    abstract class KeelCaculator : DecDataCaculator
    {
        /// <summary>
        /// Keel lines along the data's Dir, laid across the whole outline every spacing, the first
        /// half a spacing in from its edge; each is cut to the parts inside the closed outline.
        /// </summary>
        internal static List<Line> GetKeelLines(KeelCaculateData data, double spacing, List<Line> outline)
        {
            var result = new List<Line>();
            var dir = data.Dir.Normalize();
            var vDir = XYZ.BasisZ.CrossProduct(dir).Normalize();
            var across = outline.Select(l => (l.GetEndPoint(0) - data.Point).DotProduct(vDir)).ToList();
            for (double d = across.Min() + spacing / 2; d < across.Max(); d += spacing)
                result.AddRange(CutByOutline(data.Point + vDir * d, dir, outline));
            return result;
        }

        /// <summary>
        /// The parts of the unbound line through origin along dir that lie inside the outline:
        /// crossings sorted along dir, taken in pairs.
        /// </summary>
        protected static List<Line> CutByOutline(XYZ origin, XYZ dir, List<Line> outline)
        {
            var normal = XYZ.BasisZ.CrossProduct(dir);
            var ts = new List<double>();
            foreach (var l in outline)
            {
                XYZ p0 = l.GetEndPoint(0), p1 = l.GetEndPoint(1);
                double s0 = (p0 - origin).DotProduct(normal), s1 = (p1 - origin).DotProduct(normal);
                // A side counts when its ends lie on either side; an end on the line counts as the
                // near side, so a corner on the line is counted once.
                if ((s0 > 1e-9) == (s1 > 1e-9)) continue;
                var p = p0 + (p1 - p0) * (s0 / (s0 - s1));
                ts.Add((p - origin).DotProduct(dir));
            }
            ts = ts.OrderBy(t => t).ToList();
            var lines = new List<Line>();
            for (int i = 0; i + 1 < ts.Count; i += 2)
            {
                if (ts[i + 1] - ts[i] < 1e-6) continue;
                lines.Add(Line.CreateBound(origin + dir * ts[i], origin + dir * ts[i + 1]));
            }
            return lines;
        }
    }
}
