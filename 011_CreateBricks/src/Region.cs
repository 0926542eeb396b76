using EvroVik.ClipperLib;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    /// <summary>
    /// 区域判断
    /// </summary>
    static class Region
    {
        /// <summary>
        /// True when the outline is an axis-aligned rectangle: four corners, each on the bounding
        /// box's corners.
        /// </summary>
        public static bool isRect(List<IntPoint> profile)
        {
            if (profile.Count != 4)
                return false;
            long minX = profile.Min(pt => pt.X), maxX = profile.Max(pt => pt.X);
            long minY = profile.Min(pt => pt.Y), maxY = profile.Max(pt => pt.Y);
            return minX < maxX && minY < maxY && profile.All(pt => (pt.X == minX || pt.X == maxX) && (pt.Y == minY || pt.Y == maxY)) && profile.Distinct().Count() == 4;
        }
    }
}
