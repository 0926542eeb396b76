using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BriveTro.MathHelper
{
    public static class GridExtension
    {
        /// <summary>
        /// The grid's line taken unbound, laid flat at the level's elevation and cut to the box's
        /// plan extent (the box in its own frame). A grid that misses the box gives null, and the
        /// pair then carries a null Key.
        /// </summary>
        public static Line GenLineAccordingGrid(this Grid grid, Level level, BoundingBoxXYZ box, out KeyValuePair<Line, Grid> lineWithGrid)
        {
            lineWithGrid = new KeyValuePair<Line, Grid>(null, grid);
            Line gridLine = grid.Curve as Line;
            if (gridLine == null) return null;
            Transform toBox = box.Transform.Inverse;
            XYZ o = toBox.OfPoint(gridLine.Origin);
            XYZ d = toBox.OfVector(gridLine.Direction);
            d = new XYZ(d.X, d.Y, 0);
            if (d.IsZeroLength()) return null;
            d = d.Normalize();
            double near = double.NegativeInfinity, far = double.PositiveInfinity;
            double[] os = { o.X, o.Y }, ds = { d.X, d.Y }, mins = { box.Min.X, box.Min.Y }, maxs = { box.Max.X, box.Max.Y };
            for (int i = 0; i < 2; i++)
            {
                if (Math.Abs(ds[i]) < XYZExtension.Tolerance)
                {
                    if (os[i] < mins[i] || os[i] > maxs[i]) return null;
                    continue;
                }
                double a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            if (far - near < Line.ShortCurveTolerance) return null;
            XYZ s = box.Transform.OfPoint(o + d * near), e = box.Transform.OfPoint(o + d * far);
            Line result = Line.CreateBound(new XYZ(s.X, s.Y, level.Elevation), new XYZ(e.X, e.Y, level.Elevation));
            lineWithGrid = new KeyValuePair<Line, Grid>(result, grid);
            return result;
        }
    }
}
