using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Revit_机电工具集
{
    /// <summary>
    /// Where a line in plan meets a section box.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The points where the line, seen in plan, enters and leaves the box, on the box's bottom
        /// face (model coordinates). Empty when the line misses the box.
        /// </summary>
        public static IList<XYZ> ProjectLocAndCrossXyz(BoundingBoxXYZ box, Line line)
        {
            List<XYZ> points = new List<XYZ>();
            double[] span = Clip(box, line);
            if (span == null)
                return points;
            foreach (double t in span)
            {
                XYZ local = box.Transform.Inverse.OfPoint(line.GetEndPoint(0) + (line.GetEndPoint(1) - line.GetEndPoint(0)) * t);
                points.Add(box.Transform.OfPoint(new XYZ(local.X, local.Y, box.Min.Z)));
            }
            return points;
        }

        /// <summary>
        /// The part of the line that lies inside the box in plan, or null when none does.
        /// </summary>
        public static Line Get3DLineIntersectBox(Line line, BoundingBoxXYZ box)
        {
            double[] span = Clip(box, line);
            if (span == null)
                return null;
            XYZ p0 = line.GetEndPoint(0), v = line.GetEndPoint(1) - p0;
            return Line.CreateBound(p0 + v * span[0], p0 + v * span[1]);
        }

        /// <summary>The parameters (0 to 1 along the line) of its part inside the box's plan extent.</summary>
        private static double[] Clip(BoundingBoxXYZ box, Line line)
        {
            Transform toBox = box.Transform.Inverse;
            XYZ a = toBox.OfPoint(line.GetEndPoint(0)), d = toBox.OfPoint(line.GetEndPoint(1)) - a;
            double near = 0, far = 1;
            double[] o = { a.X, a.Y }, v = { d.X, d.Y }, min = { box.Min.X, box.Min.Y }, max = { box.Max.X, box.Max.Y };
            for (int i = 0; i < 2; i++)
            {
                if (Math.Abs(v[i]) < 1e-12)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return null;
                    continue;
                }
                double t0 = (min[i] - o[i]) / v[i], t1 = (max[i] - o[i]) / v[i];
                near = Math.Max(near, Math.Min(t0, t1));
                far = Math.Min(far, Math.Max(t0, t1));
            }
            return (far - near) * d.GetLength() > Line.ShortCurveTolerance ? new[] { near, far } : null;
        }
    }
}
