using Autodesk.Revit.DB;
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    /// <summary>
    /// 区域块信息: one block of wall to fill, in feet in its own plane (X along, Y up).
    /// </summary>
    class RegionBlockInfo
    {
        public int brickNumY;
        public double mortarThickness;
        public List<List<XYZ>> originProfile = new List<List<XYZ>>();
        public AABB aabb;
    }

    /// <summary>
    /// 轴对齐包围盒
    /// </summary>
    class AABB
    {
        public XYZ Min;
        public XYZ Max;
        public AABB(XYZ min, XYZ max) { Min = min; Max = max; }
        public XYZ Center => (Min + Max) / 2.0;
    }

    /// <summary>
    /// 空斗砖规格: the heights of the upper and lower courses, stored with each profile.
    /// </summary>
    class BrickSpec
    {
        public long scUp;
        public long tpUp;
        public long scDown;
        public long tpDown;
    }

    /// <summary>
    /// Integer paths in millimetres (304.8 a foot) from feet.
    /// </summary>
    static class PathHelper
    {
        /// <summary>
        /// The rectangle between two corners, counter-clockwise from (x0, y0).
        /// </summary>
        public static List<IntPoint> CreatePath(double x0, double y0, double x1, double y1)
        {
            return new List<IntPoint> { new IntPoint(x0, y0), new IntPoint(x1, y0), new IntPoint(x1, y1), new IntPoint(x0, y1) };
        }

        public static List<IntPoint> CreatePath(List<XYZ> points)
        {
            return points.ConvertAll(p => new IntPoint(p.X * 304.8, p.Y * 304.8));
        }
    }
}
