/*
 * Builds 2D cross-section loops for rows of bricks in a region, using Clipper polygon operations
 * on integer points. For each row up to brickNumY, a thin horizontal strip raised by the row's
 * offset is subtracted from each origin profile. getProfileLoopsList flattens the resulting
 * PolyTree into loop lists, and each list gets a trailing four-point loop carrying that row's
 * brick spec. DownRegionMgr also cuts the loops with a horizontal line and can group stored loops
 * by bottom Y. MidRegionMgr's createRegionMatrix reorders stored loop lists by minimum X, appends
 * points and RegionLoopType markers to some loops, filters them and tags each group with a MidClip
 * marker.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EvroVik.ClipperLib;

namespace CreateBricks
{
    partial class DownRegionMgr : RegionMgr
    {
        /// <summary>
        /// Supplies the spec array that rows cycle through, and the regionMgr whose
        /// profileLoopsList createMapProfilesToY groups.
        /// </summary>
        private DownBrickInfo downBrickInfo;
        /// <summary>
        /// Builds the per-row profile list and keeps it only in a local variable.
        /// </summary>
        public override void createRegionMatrix()
        {
            List<long> hGapYList = downBrickInfo.hGapYList;
            //按照空斗砖规格生成缺失区域的截面轮廓
            List<List<List<IntPoint>>> profileList= creatRegionProfiles(hGapYList);
        }

        /// <summary>
        /// Returns one entry per loop list found across all rows; each entry holds contour loops
        /// followed by a spec loop.
        /// </summary>
        private List<List<List<IntPoint>>> creatRegionProfiles(List<long> hGapYList)
        {
            List<List<List<IntPoint>>> profileList=new List<List<List<IntPoint>>>();
            // Only the first block info is used, so blockInfoList needs at least one entry.
            RegionBlockInfo blockInfo =blockInfoList.FirstOrDefault();
            // A row that runs past the end of the spec array wraps around to its start. With 3
            // specs, row 4 gives i = 4 % 3 = 1 and uses downBrickSpecs[1].
            for (int i, count = 0, length = downBrickInfo.downBrickSpecs.Length; count < blockInfo.brickNumY; count++)
            {
                i = count % length;
                BrickSpec spec = downBrickInfo.downBrickSpecs[i];

                Clipper clipper = new Clipper();
                PolyTree polyTree = new PolyTree();

                //对每个y高度产生一组轮廓线
                List<List<List<IntPoint>>> list = new List<List<List<IntPoint>>>();
                foreach (var v in blockInfo.originProfile)
                {
                    // The strip spans the block's full X range. In Y it runs from Min.Y + 4 to
                    // Min.Y + 4.5, in feet scaled by 304.8 to millimetres. It is then raised by
                    // count × (208 + mortarThickness); row 2 with mortar 10 sits 2 × 218 = 436
                    // higher.
                    List<IntPoint> p1 = PathHelper.CreatePath(
                         (blockInfo.aabb.Min.X) * 304.8,
                         (blockInfo.aabb.Min.Y + 4) * 304.8 + count * (208 + blockInfo.mortarThickness),
                         (blockInfo.aabb.Max.X) * 304.8,
                         (blockInfo.aabb.Min.Y + 4 + 0.5) * 304.8 + count * (208 + blockInfo.mortarThickness)
                    );
                    List<IntPoint> p2 = PathHelper.CreatePath(v);
                    clipper.AddPath(p1, PolyType.ptSubject, true);
                    clipper.AddPath(p2, PolyType.ptClip, true);
                    // Difference subtracts the origin profile (clip) from the strip (subject).
                    // NonZero fill is used for both.
                    clipper.Execute(ClipType.ctDifference, polyTree, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
                    List<List<List<IntPoint>>> polyList_tmp= new List<List<List<IntPoint>>>();
                    getProfileLoopsList(polyTree,polyList_tmp);
                    list.AddRange(polyList_tmp);
                    // Clearing the paths, but not polyTree, before the next origin profile keeps
                    // each difference independent.
                    clipper.Clear();
                }
                //将空斗砖规格信息附加到每个轮廓上
                foreach (var r in list)
                {
                    if (r == null)
                    {
                        profileList.Add(null);
                        continue;
                    }
                    // The appended four-point loop carries the row's spec values, so later code
                    // can read the spec from the end of the loop list.
                    r.Add
                    (new List<IntPoint> {
                        new IntPoint(spec.scUp),
                        new IntPoint(spec.tpUp),
                        new IntPoint(spec.scDown),
                        new IntPoint(spec.tpDown)
                    }
                    );
                    profileList.Add(r);
                }
                // The second pass reuses the same clipper and polyTree, so it must clear first.
                clipper.Clear();
                // Every loop from this row is added as an open subject path, so Clipper treats the
                // loops as polylines.
                clipper.AddPaths(list.SelectMany(p => p).ToList(), PolyType.ptSubject, false);
                // An open horizontal line at the block's centre Y, raised by the same row offset
                // as the strip.
                clipper.AddPath(new List<IntPoint> { new IntPoint(blockInfo.aabb.Min.X * 304.8, blockInfo.aabb.Center.Y * 304.8 + count * (208 + blockInfo.mortarThickness)), new IntPoint(blockInfo.aabb.Max.X * 304.8, blockInfo.aabb.Center.Y * 304.8 + count * (208 + blockInfo.mortarThickness)) }, PolyType.ptSubject, false);
                clipper.Execute(ClipType.ctDifference, polyTree);
                // Each top-level node of the second result is flattened separately and tagged with
                // the same spec loop.
                for (int j = 0; j < polyTree.ChildCount; j++)
                {
                    List<List<List<IntPoint>>> polyList_tmp = new List<List<List<IntPoint>>>();
                    getProfileLoopsList(polyTree.Childs[j], polyList_tmp);

                    foreach (var loopList in polyList_tmp)
                    {
                        loopList.Add(new List<IntPoint> {
                        new IntPoint(spec.scUp),
                        new IntPoint(spec.tpUp),
                        new IntPoint(spec.scDown),
                        new IntPoint(spec.tpDown)
                    });
                    }
                    profileList.AddRange(polyList_tmp);
                }
            }
            return profileList;
        }

        /// <summary>
        /// Walks the tree depth-first. Each kept node adds a list holding only its own contour,
        /// added after all of its descendants.
        /// </summary>
        internal void getProfileLoopsList(PolyNode polyTree, List<List<List<IntPoint>>> profileLoopsList)
        {
            // A hole whose Clipper.Area is below 5000000 returns here, which also drops every node
            // beneath it.
            if (polyTree.IsHole && Clipper.Area(polyTree.Contour) < 5000000)
            {
                return;
            }
            List<List<IntPoint>> profileLoops = new List<List<IntPoint>>();
            profileLoops.Add(polyTree.Contour);
            foreach (var v in polyTree.Childs)
            {
                getProfileLoopsList(v, profileLoopsList);
            }
            profileLoopsList.Add(profileLoops);
        }

        /// <summary>
        /// Groups the stored loop lists into rows, one group per distinct lowest Y of the first
        /// loop, ordered from lowest to highest.
        /// </summary>
        internal List<List<List<List<IntPoint>>>> createMapProfilesToY()
        {
            var mapProfilesToY =
                from profileLoops in downBrickInfo.regionMgr.profileLoopsList
                group profileLoops by
                profileLoops[0].Min(pt => pt.Y) into g
                orderby g.Key
                select g;
            // Each group becomes a plain list, so the result is indexed by ascending bottom Y.
            return mapProfilesToY.Select(item => item.ToList()).ToList();
        }

    }

    partial class MidRegionMgr : RegionMgr
    {
        /// <summary>
        /// Supplies the spec array, clipDict, specDict and the regionMgr whose polyLoopsList
        /// createRegionMatrix reads.
        /// </summary>
        private MidBrickInfo midBrickInfo;
        /// <summary>
        /// Follows the same strip-difference and spec-tagging steps as
        /// DownRegionMgr.creatRegionProfiles, but without the centre-line cut.
        /// </summary>
        private List<List<List<IntPoint>>> creatRegionProfiles(List<long> hGapYList)
        {
            List<List<List<IntPoint>>> polyLoopsList = new List<List<List<IntPoint>>>();
            RegionBlockInfo blockInfo = blockInfoList.FirstOrDefault();
            for (int i, count = 0, length = midBrickInfo.midBrickSpecs.Length; count < blockInfo.brickNumY; count++)
            {
                i = count % length;
                BrickSpec spec = midBrickInfo.midBrickSpecs[i];


                Clipper clipper = new Clipper();
                PolyTree polyTree = new PolyTree();

                //对每个y高度产生一组轮廓线
                List<List<List<IntPoint>>> list = new List<List<List<IntPoint>>>();
                foreach (var v in blockInfo.originProfile)
                {
                    List<IntPoint> p1 = PathHelper.CreatePath
                        (
                         (blockInfo.aabb.Min.X) * 304.8,
                         (blockInfo.aabb.Min.Y + 4) * 304.8 + count * (208 + blockInfo.mortarThickness),
                         (blockInfo.aabb.Max.X) * 304.8,
                         (blockInfo.aabb.Min.Y + 4 + 0.5) * 304.8 + count * (208 + blockInfo.mortarThickness)
                         );
                    List<IntPoint> p2 = PathHelper.CreatePath(v);
                    clipper.AddPath(p1, PolyType.ptSubject, true);
                    clipper.AddPath(p2, PolyType.ptClip, true);
                    clipper.Execute(ClipType.ctDifference, polyTree, PolyFillType.pftNonZero, PolyFillType.pftNonZero);
                    var polyList_tmp = new List<List<List<IntPoint>>>();
                    getProfileLoopsList(polyTree, polyList_tmp);
                    list.AddRange(polyList_tmp);
                    clipper.Clear();
                }
                //将空斗砖规格信息附加到每个轮廓上
                foreach (var r in list)
                {
                    if (r == null)
                    {
                        polyLoopsList.Add(null);
                        continue;
                    }

                    r.Add(new List<IntPoint> { 
                        new IntPoint(spec.scUp),
                        new IntPoint(spec.tpUp),
                        new IntPoint(spec.scDown),
                        new IntPoint(spec.tpDown)
                    });
                    polyLoopsList.Add(r);
                }
                // polyTree still holds the result of the last difference from the loop above, and
                // its children are flattened and tagged again here.
                for (int j = 0; j < polyTree.ChildCount; j++)
                {
                    List<List<List<IntPoint>>> polyList_tmp = new List<List<List<IntPoint>>>();
                    getProfileLoopsList(polyTree.Childs[j], polyList_tmp);

                    foreach (var loopList in polyList_tmp)
                    {
                        loopList.Add(new List<IntPoint> {
                            new IntPoint(spec.scUp),
                            new IntPoint(spec.tpUp),
                            new IntPoint(spec.scDown),
                            new IntPoint(spec.tpDown)
                        });
                    }
                    polyLoopsList.AddRange(polyList_tmp);
                }
            }
            return polyLoopsList;
        }

        internal void getProfileLoopsList(PolyNode polyTree, List<List<List<IntPoint>>> profileLoopsList)
        {
            if (polyTree.IsHole && Clipper.Area(polyTree.Contour) < 5000000)
            {
                return;
            }
            List<List<IntPoint>> profileLoops = new List<List<IntPoint>>();
            profileLoops.Add(polyTree.Contour);
            foreach (var v in polyTree.Childs)
            {
                getProfileLoopsList(v, profileLoopsList);
            }
            profileLoopsList.Add(profileLoops);
        }

        /// <summary>
        /// Works on the stored polyLoopsList rather than the output of creatRegionProfiles, and
        /// changes loops in place.
        /// </summary>
        public override void createRegionMatrix()
        {
            // Loop lists are grouped by the smallest X over all their points and ordered by that
            // key. The next statement flattens the groups back into one list, which leaves them
            // sorted by minimum X.
            var mapProfilesToY =
                from polyLoops in midBrickInfo.regionMgr.polyLoopsList
                group polyLoops by
                polyLoops.SelectMany(list => from p in list
                                             select
                                                 p.X).Min()
                                 into g
                orderby g.Key
                select g;
            //数据清洗
            List<List<List<IntPoint>>> tempList =
                (from listList in mapProfilesToY from polyLoops in listList select polyLoops).ToList();
            foreach (var item in tempList)
            {
                // Only loop lists whose highest first-point Y lies above the strip top, (Min.Y +
                // 4.5) × 304.8, are examined.
                if (item.Max(list => list[0].Y) > (blockInfoList.FirstOrDefault().aabb.Min.Y + 4 + 0.5) * 304.8)
                {
                    foreach (var profile in item)
                    {
                        // A loop qualifies when its point count exceeds clipDict["L"] by exactly
                        // 4.
                        if (profile.Count - midBrickInfo.clipDict["L"] == 4)
                        {
                            // d is looked up in specDict by the larger Y of the loop's first two
                            // points. A missing key throws KeyNotFoundException.
                            long d = midBrickInfo.specDict[profile.GetRange(0, 2).Max().Y];
                            // A long X is compared with a double computed from the block's Min.X
                            // plus 26 feet in millimetres, so the match must be exact.
                            if (profile[1].X == (blockInfoList[0].aabb.Min.X + 12 + 14) * 304.8)
                            {
                                if (d - profile[2].X != midBrickInfo.specDict[profile[1].Y])
                                {
                                    profile.AddRange(new List<IntPoint> {
                                        new IntPoint(midBrickInfo.specDict[profile[1].Y]),
                                        new IntPoint(profile[1].Y)
                                    });

                                    // A point with X 0 and the SecFromMidA code as Y is appended
                                    // after the two extra points, marking the loop.
                                    profile.Add(new IntPoint(0, (long)RegionLoopType.SecFromMidA));
                                }
                            }
                        }
                    }
                }
            }
            // Keeps only loops whose last point has X below 3. Loops that end in an appended
            // marker (X 0) always pass.
            tempList = (from listList in tempList
                        select
                            (from pp in listList
                             where
                             pp[pp.Count - 1].X < 3
                             select
                             pp).ToList()).ToList();
            // Every remaining group gets its own single-point MidClip marker loop.
            foreach (var list in tempList)
            {
                list.Add(new List<IntPoint> { new IntPoint(0, (long)RegionLoopType.MidClip) });
            }
            foreach (var list in tempList)
            {
                // Only loops whose last point's X equals the MidClip code are visited.
                foreach (var l in list.Where(l => l[l.Count - 1].X == (long)RegionLoopType.MidClip))
                {
                    if (l.Count - midBrickInfo.clipDict["L"] == 4)
                    {
                        long d = midBrickInfo.specDict[l.GetRange(0, 2).Max().Y];
                        if (l[1].X == (blockInfoList[0].aabb.Min.X + 12 + 14) * 304.8)
                        {
                            // The expected value grows with loop length: a loop of 10 points gives
                            // (10 − 7) × 4.2 = 12.6.
                            if (d - l[2].X != (l.Count - 4 - 1 - 2) * 4.2)
                            {
                                l.AddRange(new List<IntPoint> {
                                    new IntPoint((l.Count - 4 - 1 - 2) * 4.2),
                                    new IntPoint(l[1].Y)
                                });
                                // Three from the end is the first of the two points just appended,
                                // and it is overwritten with the SecFromMidA marker.
                                l[l.Count - 3] = new IntPoint(0, (long)RegionLoopType.SecFromMidA);
                            }
                        }
                    }

                }
            }
        }
    }
}
