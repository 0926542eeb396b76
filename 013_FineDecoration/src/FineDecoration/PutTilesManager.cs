using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik;
using EvroVik.ClipperLib;

namespace FineDecoration
{
    /// <summary>
    /// 排砖管理: lays tiles over a face.
    /// </summary>
    static partial class PutTilesManager
    {
        /// <summary>
        /// Tiles of the options' size in rows and columns one gap apart, laid from the start
        /// point along u and v both ways until they pass the face; each is cut to the face (holes
        /// left out), and a tile the face does not reach is dropped.
        /// </summary>
        public static List<TileData> CreateFloorTiles(FaceProfileList face, TileUIOptions options, XYZ start, XYZ uVec, XYZ vVec)
        {
            double u = options.GetFeetU(), v = options.GetFeetV(), gap = options.GetFeetGap();
            List<List<XYZ>> loops = face.GetFaceProfileList();
            double z = loops[0][0].Z;
            start = new XYZ(start.X, start.Y, z);
            List<XYZ> all = loops.SelectMany(l => l).ToList();
            // each direction is turned to where most of the face lies, so a whole tile starts at the start point
            Func<XYZ, XYZ> inward = d => all.Max(p => (p - start).DotProduct(d)) >= -all.Min(p => (p - start).DotProduct(d)) ? d : d.Negate();
            XYZ ex = inward(uVec.Normalize()), ey = inward(vVec.Normalize());
            int firstCol = (int)Math.Floor(all.Min(p => (p - start).DotProduct(ex)) / (u + gap)), lastCol = (int)Math.Ceiling(all.Max(p => (p - start).DotProduct(ex)) / (u + gap));
            int firstRow = (int)Math.Floor(all.Min(p => (p - start).DotProduct(ey)) / (v + gap)), lastRow = (int)Math.Ceiling(all.Max(p => (p - start).DotProduct(ey)) / (v + gap));
            List<List<IntPoint>> region = loops.ConvertXyzPathsToIntPtahs(true);
            // a cut loop less each vertex closer than Revit's short-curve tolerance to the one kept before it (the last, to the first)
            Func<List<XYZ>, List<XYZ>> spaced = loop =>
            {
                List<XYZ> kept = new List<XYZ>();
                foreach (XYZ p in loop)
                    if (kept.Count == 0 || !p.IsAlmostEqualWithFeet(kept[kept.Count - 1])) kept.Add(p);
                if (kept.Count > 1 && kept[kept.Count - 1].IsAlmostEqualWithFeet(kept[0])) kept.RemoveAt(kept.Count - 1);
                return kept;
            };

            List<TileData> tiles = new List<TileData>();
            int index = 0;
            for (int row = firstRow; row < lastRow; row++)
                for (int col = firstCol; col < lastCol; col++)
                {
                    XYZ corner = start + ex * (col * (u + gap)) + ey * (row * (v + gap));
                    TileData whole = new TileData(index, corner, ex, ey, u, v);
                    Clipper clipper = new Clipper();
                    clipper.AddPaths(region, PolyType.ptSubject, true);
                    clipper.AddPath(whole.GetTileProfiles()[0].ConvertXyzPathToIntPath(true), PolyType.ptClip, true);
                    PolyTree cut = new PolyTree();
                    clipper.Execute(ClipType.ctIntersection, cut, PolyFillType.pftEvenOdd);
                    // a loop left with fewer than three points is dropped, and the piece with its outer loop
                    foreach (List<List<XYZ>> piece in cut.GetFaceList().Where(f => Math.Abs(Clipper.Area(f[0])) > 1)
                        .Select(f => f.ConvertIntPathsToXyzPtahs(z, true).Select(spaced).ToList()).Where(f => f[0].Count > 2))
                    {
                        TileData tile = new PutTilesOnFloor.FloorTileData(index++, corner, ex, ey, u, v);
                        tile.Profiles = new FaceProfileList(piece.Where(l => l.Count > 2).ToList());
                        tiles.Add(tile);
                    }
                }
            return tiles;
        }
    }
}
