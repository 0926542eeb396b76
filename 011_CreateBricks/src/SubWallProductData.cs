using EvroVik;
using EvroVik.ClipperLib;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    /// <summary>
    /// 半砖墙面的生产数据
    /// </summary>
    static class SubWallProductData
    {
        /// <summary>
        /// Cuts a face (outer loop and holes) into horizontal bands from its bottom, alternating
        /// one brick course (bandHeight) and the rest of the row (rowHeight - bandHeight). Each
        /// piece comes back as its outer loop and holes, bottom band first.
        /// </summary>
        public static List<List<List<IntPoint>>> splitFaceByAlterRect(List<List<IntPoint>> face, long bandHeight, long rowHeight)
        {
            if (bandHeight <= 0 || rowHeight <= 0)
                return new List<List<List<IntPoint>>> { face };
            long minX = face[0].Min(pt => pt.X), maxX = face[0].Max(pt => pt.X);
            long minY = face[0].Min(pt => pt.Y), maxY = face[0].Max(pt => pt.Y);
            List<List<List<IntPoint>>> pieces = new List<List<List<IntPoint>>>();
            for (long y = minY; y < maxY; y += rowHeight)
            {
                foreach (long[] band in new[] { new[] { y, y + bandHeight }, new[] { y + bandHeight, y + rowHeight } })
                {
                    if (band[1] <= band[0] || band[0] >= maxY)
                        continue;
                    Clipper c = new Clipper();
                    c.AddPaths(face, PolyType.ptSubject, true);
                    c.AddPath(new List<IntPoint> { new IntPoint(minX, band[0]), new IntPoint(maxX, band[0]), new IntPoint(maxX, band[1]), new IntPoint(minX, band[1]) }, PolyType.ptClip, true);
                    PolyTree tree = new PolyTree();
                    c.Execute(ClipType.ctIntersection, tree);
                    pieces.AddRange(tree.GetFaceList());
                }
            }
            return pieces;
        }
    }
}
