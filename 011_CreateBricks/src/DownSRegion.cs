/*
 * Lays a grid of bricks over a region whose first profile vertex sits at X 0, clips each brick to
 * the region profiles with Clipper, types it and numbers the bricks that remain. theCreateBricks
 * first finds a start column within one Length right of LeftX. It then places Length-wide bricks
 * on each row out to RightX plus a Length, building each through createBrick, which intersects a
 * full rectangle with RegionProfiles. A second pass re-clips every brick against a strip clamped
 * to LeftX and RightX and sets Type5 or Type6 from the resulting CutLength. Bricks left with fewer
 * than two points are dropped, and the rest are numbered from 0.
 */
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    partial class DownSRegion : SRegion
    {
        /// <summary>
        /// Supplies Length, Height and Name for every brick; it has to be non-null once
        /// createBrickList reaches theCreateBricks.
        /// </summary>
        DownBrickInfo brickInfo;
        /// <summary>
        /// Only a region whose first profile vertex has X equal to 0 gets bricks; any other region
        /// returns null, so callers must test for it.
        /// </summary>
        public override List<GeoBrick> createBrickList()
        {
            if (RegionProfile[0].X == 0)
            {
                return theCreateBricks();
            }
            return null;
        }

        List<GeoBrick> theCreateBricks()
        {
            List<GeoBrick> bricks = new List<GeoBrick>();
            // Walks tempX left in whole Lengths while the next step would still be right of LeftX.
            // Example: X 0, LeftX -250 and Length 100 stop at -200, because -300 is not greater
            // than -250.
            long tempX = RegionProfile[0].X;
            while (tempX-brickInfo.Length>LeftX)
            {
                tempX -= brickInfo.Length;
            }
            long tempY = 0;
            // The rows cover 0 through Height inclusive.
            while (tempY <= brickInfo.Height)
            {
                long length = brickInfo.Length;

                long tempX1 = tempX;

                // A row keeps adding bricks while the start is at most RightX + Length, so the
                // last brick can begin a full Length past RightX. Continuing the example with
                // RightX 150, the starts are -200, -100, 0, 100 and 200.
                while (tempX1<= brickInfo.Length + RightX)
                {
                    GeoBrick geoBrick = createBrick(tempX1, tempY, length);
                    bricks.Add(geoBrick);

                    tempX1 += brickInfo.Length;

                }
                // Stepping by Height puts one row at Y 0 and one at Y Height; a Height of 0 never
                // moves tempY past the bound.
                tempY += brickInfo.Height;
            }



            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick = enumerator.Current;
                    List<IntPoint> clipperRegion = new List<IntPoint>();
                    long stripTopY = brick.Location.Y + brickInfo.Height;
                    // The top-left corner snaps to LeftX when the brick starts at or before LeftX,
                    // or when LeftX is not positive; otherwise it follows the brick's Startx.
                    if (brick.Startx <= LeftX || LeftX <= 0)
                    {
                        clipperRegion.Add(new IntPoint(LeftX, stripTopY));
                    }
                    else
                    {
                        clipperRegion.Add(new IntPoint(brick.Startx, stripTopY));
                    }
                    // The top-right corner is clamped to RightX when the brick reaches past it,
                    // and otherwise follows the brick's end.
                    if (brick.EndLocation.X >= RightX)
                    {
                        clipperRegion.Add(new IntPoint(RightX, stripTopY));
                    }
                    else
                    {
                        clipperRegion.Add(new IntPoint(brick.EndLocation.X, stripTopY));
                    }

                    // The lower corners reach down one Height from the top of the brick's row strip.
                    clipperRegion.Add(new IntPoint(brick.EndLocation.X, stripTopY - brickInfo.Height));
                    // The bottom-left corner uses LeftX even when the top-left followed Startx, so
                    // the strip need not be a rectangle.
                    clipperRegion.Add(new IntPoint(LeftX, stripTopY - brickInfo.Height));

                    List<List<IntPoint>> infulenceList = new List<List<IntPoint>>();
                    for (int j = 0; j < RegionProfiles.Count; j++)
                    {
                        infulenceList.Add(RegionProfiles[j]);
                    }

                    List<List<IntPoint>> Intersection = new List<List<IntPoint>>();
                    Clipper c = new Clipper();
                    c.AddPath(clipperRegion, PolyType.ptSubject, true);
                    c.AddPaths(infulenceList, PolyType.ptClip, true);
                    bool successIntersection = c.Execute(ClipType.ctIntersection, Intersection, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

                    List<List<IntPoint>> subjs = new List<List<IntPoint>>();

                    subjs.Add(clipperRegion);
                    // This Execute call on the same Clipper reuses the strip and the profiles but
                    // takes their difference; subjs is the solution list, so afterwards it holds
                    // the difference polygons.
                    bool successSubjSubRegionIntersection = c.Execute(ClipType.ctDifference, subjs, PolyFillType.pftNonZero, PolyFillType.pftNonZero);


                    bool flag3;
                    // flag3 is true when the difference yields a second polygon with points, that
                    // is, when at least two pieces of the strip lie outside the profiles.
                    if (subjs.Count >= 2)
                    {
                        flag3 = (subjs[1].Count > 0);
                    }
                    else
                    {
                        flag3 = (false);
                    }
                    bool flag4 = !flag3;
                    if (flag4)
                    {
                        brick.PointChange(Intersection);
                    }
                    else
                    {
                        brick.PointChange(Intersection);
                    }
                    // Type6 goes to bricks whose new CutLength reaches a full Length or that start
                    // left of LeftX; every other brick becomes Type5.
                    if (brick.CutLength >= brickInfo.Length || LeftX > brick.Location.X)
                    {
                        brick.Type = GeoBrick.EType.Type6;
                    }
                    else
                    {
                        brick.Type = GeoBrick.EType.Type5;
                    }
                }
            }

            List<GeoBrick> list2 = new List<GeoBrick>();
            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick2 = enumerator.Current;
                    // Only bricks that clipping left with at least two points are kept.
                    if (brick2.Points.Count >= 2)
                    {
                        list2.Add(brick2);
                    }
                }
            }

            using (List<GeoBrick>.Enumerator enumerator = list2.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick3 = enumerator.Current;
                    brick3.Num = base.Index + 1;
                }
            }
            int i2 = 0;
            // The final Num values run 0, 1, 2 in list order over the kept bricks.
            for (int i = 0; i < list2.Count; i = i + 1)
            {
                GeoBrick brick4 = list2[i];
                brick4.Num = i2;
                i2++;
            }
            return list2;
        }


        /// <summary>
        /// The GeoBrick records the requested length, but the rectangle it is clipped from always
        /// spans brickInfo.Length; its name is Name followed by the region Index.
        /// </summary>
        private GeoBrick createBrick(long x, long y, long length)
        {
            GeoBrick geoBrick = new GeoBrick(new IntPoint(x, y), length, brickInfo.Height, brickInfo.Name + Index, Index);
            List<IntPoint> pointList = createStandardBrick(new IntPoint(x, y), brickInfo.Length, brickInfo.Height);
            List<List<IntPoint>> clipperLibResult = new List<List<IntPoint>>();
            Clipper c = new Clipper();
            c.AddPath(pointList, PolyType.ptSubject, true);
            c.AddPaths(RegionProfiles, PolyType.ptClip, true);
            bool clipperLibSuccessd = c.Execute(ClipType.ctIntersection, clipperLibResult, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
            geoBrick.PointChange(clipperLibResult);
            return geoBrick;
        }
    }
}
