/*
 * Geometry helpers for curves: an axis-aligned bounding rectangle of tessellated curve points, a
 * straight offset copy, and the midpoint of a curve's end points.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;

namespace FaceGenElement
{
    static class CurveMethods
    {
        /// <summary>
        /// 获得开口的曲线
        /// </summary>
        internal static List<XYZ> GetOpeningPts(this List<Curve> curves)
        {
            var pts = new List<XYZ>();
            // An empty curve list leaves pts empty, and pts[0] below then throws.
            curves.ForEach(c => pts.AddRange(c.Tessellate()));

            var zeroPt = pts[0].ToZero();
            var transform = Transform.CreateTranslation(zeroPt);
            // ToZero drops Z, so the inverse translation moves points only in X and Y, until the
            // first point sits at X = 0, Y = 0.
            pts = pts.Select(p => transform.Inverse.OfPoint(p)).ToList();

            double minX = pts.Select(p => p.X).Min();
            double minZ = pts.Select(p => p.Z).Min();

            double maxX = pts.Select(p => p.X).Max();
            double maxZ = pts.Select(p => p.Z).Max();

            var result = new List<XYZ>();
            // Corners run min-min, max-min, max-max, min-max, with Z giving both the lower and
            // the upper value.
            result.Add(new XYZ(minX, minZ, 0).ToBase(transform));
            result.Add(new XYZ(maxX, minZ, 0).ToBase(transform));
            result.Add(new XYZ(maxX, maxZ, 0).ToBase(transform));
            result.Add(new XYZ(minX, maxZ, 0).ToBase(transform));
            return result;
        }

        /// <summary>
        /// 根据一个方向向量和距离生成偏移
        /// </summary>
        internal static Curve MakeOffset(this Curve curve, XYZ normal, double distance)
        {
            XYZ start = curve.GetEndPoint(0);
            XYZ end = curve.GetEndPoint(1);

            XYZ delta = normal.Normalize() * distance;
            // Only the end points are moved, so an arc comes back as its shifted chord; e.g.
            // normal (0,0,5) and distance 2 shift both ends by (0,0,2).
            return Line.CreateBound(start.Add(delta), end.Add(delta));
        }

        /// <summary>
        /// 获得曲线的中点
        /// </summary>
        public static XYZ GetMidPoint(this Curve curve)
        {
            // Averages the end points, so for an arc this is the midpoint of the chord, not a
            // point on the arc.
            return (curve.GetEndPoint(0).Add(curve.GetEndPoint(1))) / 2;
        }
    }
}
