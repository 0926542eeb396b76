using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Helpers for grouping tile outlines that are alike.
    /// </summary>
    static class TileProfileExtension
    {
        /// <summary>The point is within tolerance of the profile's first point.</summary>
        public static bool IsAlike(this XYZ point, List<XYZ> profile, double tolerance) =>
            profile.Count > 0 && point.DistanceTo(profile[0]) <= tolerance;

        /// <summary>The coordinates rounded to multiples of the step.</summary>
        public static List<Tuple<double, double>> Keep(this IEnumerable<Tuple<double, double>> values, double step) =>
            values.Select(t => Tuple.Create(Math.Round(t.Item1 / step) * step, Math.Round(t.Item2 / step) * step)).ToList();
    }

    static partial class LineTool
    {
        /// <summary>
        /// The point's coordinates along u and v from the origin (u and v need not be at right
        /// angles), measured from the reference point's place when one is given.
        /// </summary>
        public static Tuple<double, double> GetUVvalue(XYZ origin, XYZ u, XYZ v, XYZ point, XYZ reference)
        {
            XYZ d = point - origin;
            double uu = u.DotProduct(u), uv = u.DotProduct(v), vv = v.DotProduct(v), du = d.DotProduct(u), dv = d.DotProduct(v);
            double det = uu * vv - uv * uv;
            if (Math.Abs(det) < 1e-12)
                return Tuple.Create(du / uu, 0.0);
            return Tuple.Create((du * vv - dv * uv) / det, (dv * uu - du * uv) / det);
        }
    }
}
