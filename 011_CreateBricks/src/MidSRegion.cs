/*
 * Lays one row of bricks for a middle region, using an even layout when the first profile vertex
 * sits exactly at LeftX and an odd one otherwise; a first vertex at Y 0 gets no bricks. Both
 * layouts first turn the SJData joins near LeftX and RightX into EndBrick Gap and Length pairs.
 * They then step bricks across the row, clip full standard rectangles to RegionProfiles with
 * Clipper and choose a Type from CutLength. The even layout drops bricks left with fewer than two
 * points before numbering, while the odd layout keeps them. m_BrickInfo has to be set before
 * createBrickList runs.
 */
using EvroVik.ClipperLib;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    partial class MidSRegion : SRegion
    {
        /// <summary>
        /// Supplies Length, Width, Height, Name and HasSupplementBrick to both layouts; the
        /// end-piece sizes and every brick size are derived from Length.
        /// </summary>
        MidBrickInfo m_BrickInfo;

        internal MidBrickInfo BrickInfo
        {
            get => m_BrickInfo;
            set => m_BrickInfo = value;
        }

        /// <summary>
        /// A region whose first profile vertex is at Y 0 yields null; otherwise the even layout
        /// runs when that vertex lies exactly at LeftX, and the odd layout when it does not.
        /// </summary>
        public override List<GeoBrick> createBrickList()
        {

            bool flag = RegionProfile[0].Y == 0;
            List<GeoBrick> result;
            if (flag)
            {
                result = null;
            }
            else
            {
                bool flag2 = RegionProfile[0].X == LeftX;
                if (flag2)
                {
                    result = evenCreateBricks();
                }
                else
                {
                    result = oddCreateBricks();
                }
            }
            return result;
        }

        /// <summary>
        /// Sizes the end pieces for the even layout: endBrick for the LeftX side and startBrick for
        /// the RightX side, each as a Gap and a Length. The sign tests use the LeftX and RightX
        /// properties while the distances use the parameters; the only caller passes the same
        /// values.
        /// </summary>
        private void getStartAndEndInEventRegion(long leftX, long rightX, out EndBrick startBrick, out EndBrick endBrick)
        {
            // With Length 240, a join exactly at LeftX gives Gap 120 and Length 120. The first
            // join lying d < 240 left of LeftX gives Gap 120 + d and Length 120 − d, so d 40 gives
            // 160 and 80. With neither, the result is Gap 120 and a full Length of 240.
            bool flag = SjDataList.Any(sj => sj.X == LeftX);
            if (flag)
            {
                endBrick = new EndBrick();
                endBrick.Gap = m_BrickInfo.Length / 2L;
                endBrick.Length = m_BrickInfo.Length / 2L;
            }
            else
            {
                endBrick = null;
                using (List<SJData>.Enumerator enumerator = SjDataList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SJData sjdata = enumerator.Current;
                        bool flag2 = sjdata.X < LeftX && leftX - sjdata.X < m_BrickInfo.Length;
                        if (flag2)
                        {
                            endBrick = new EndBrick();
                            endBrick.Gap = m_BrickInfo.Length / 2L + (leftX - sjdata.X);
                            endBrick.Length = m_BrickInfo.Length / 2L - (leftX - sjdata.X);
                            break;
                        }
                    }
                }
                if (endBrick == null)
                {
                    endBrick = new EndBrick();
                    endBrick.Gap = m_BrickInfo.Length / 2L;
                    endBrick.Length = m_BrickInfo.Length;
                }
            }
            // A join exactly at RightX gives Gap of half a Length and Length 0. Otherwise the
            // first join to the right within one Length sets Length to its distance from LeftX
            // minus the whole end piece and returns at once; e.g. LeftX 0, an end piece of 120 +
            // 240 and a join at 1000 give 640.
            bool flag3 = SjDataList.Any(sj => sj.X == RightX);
            bool flag4;
            if (flag3)
            {
                startBrick = new EndBrick();
                startBrick.Gap = m_BrickInfo.Length / 2L;
                startBrick.Length = 0L;
            }
            else
            {
                using (List<SJData>.Enumerator enumerator = SjDataList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SJData sjdata2 = enumerator.Current;
                        bool flag5 = sjdata2.X > RightX && sjdata2.X - rightX < m_BrickInfo.Length;
                        if (flag5)
                        {
                            startBrick = new EndBrick();
                            startBrick.Gap = m_BrickInfo.Length / 2L;
                            startBrick.Length = sjdata2.X - LeftX - endBrick.Gap - endBrick.Length;
                            return;
                        }
                    }
                }
                // With no join to the right, the start piece keeps Gap at half a Length and Length
                // at 0.
                startBrick = new EndBrick();
                startBrick.Gap = m_BrickInfo.Length / 2L;
                startBrick.Length = 0L;
                flag4 = (startBrick.Gap + startBrick.Length < m_BrickInfo.Length / 2L);
                if (flag4)
                {
                    startBrick.Length = m_BrickInfo.Length / 2L - startBrick.Gap;
                }
            }
        }

        /// <summary>
        /// The odd-layout counterpart of getStartAndEndInEventRegion. A join at LeftX or RightX
        /// leaves that piece with Gap and Length both 0, the default long values.
        /// </summary>
        private void getStartAndEndInOddRegion(long leftX, long rightX, out EndBrick startBrick, out EndBrick endBrick)
        {
            bool flag = SjDataList.Any(sj => sj.X == LeftX);
            if (flag)
            {
                endBrick = new EndBrick();
            }
            else
            {
                endBrick = null;
                using (List<SJData>.Enumerator enumerator = SjDataList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SJData sjdata = enumerator.Current;
                        // For the first join d < Length left of LeftX, Gap becomes d, and with the
                        // caller passing LeftX, Length comes to 0; e.g. d 40 gives Gap 40 and
                        // Length 0. With no such join both stay 0, so end.Gap is nonzero only when
                        // a join lies just left of LeftX.
                        bool flag2 = sjdata.X < LeftX && leftX - sjdata.X < m_BrickInfo.Length;
                        if (flag2)
                        {
                            endBrick = new EndBrick();
                            endBrick.Gap = leftX - sjdata.X;
                            endBrick.Length = LeftX - sjdata.X - endBrick.Gap;
                            break;
                        }
                    }
                }
                if (endBrick == null)
                {
                    endBrick = new EndBrick();
                    endBrick.Gap = 0L;
                    endBrick.Length = 0L;
                }
            }
            bool flag3 = SjDataList.Any(sj => sj.X == RightX);
            bool flag4;
            if (flag3)
            {
                startBrick = new EndBrick();
            }
            else
            {
                using (List<SJData>.Enumerator enumerator = SjDataList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SJData sjdata2 = enumerator.Current;
                        // The first join within one Length right of RightX sets Length to its
                        // distance from LeftX minus the end piece, with Gap 0, and returns.
                        bool flag5 = sjdata2.X > RightX && sjdata2.X - rightX < m_BrickInfo.Length;
                        if (flag5)
                        {
                            startBrick = new EndBrick();
                            startBrick.Gap = 0L;
                            startBrick.Length = sjdata2.X - LeftX - endBrick.Gap - endBrick.Length;
                            return;
                        }
                    }
                }
                // With no join to the right, the start piece grows to a full Length, because Gap 0
                // plus Length 0 is below half a Length for any Length of 2 or more; with Length
                // 240 it becomes Gap 0 and Length 240.
                startBrick = new EndBrick();
                startBrick.Gap = 0L;
                startBrick.Length = 0L;
                flag4 = (startBrick.Gap + startBrick.Length < m_BrickInfo.Length / 2L);
                if (flag4)
                {
                    startBrick.Length = m_BrickInfo.Length - startBrick.Gap;
                }
            }
        }

        /// <summary>
        /// Even layout: sizes the end pieces, passes the row to put, retypes bricks near the
        /// bounds, may add supplement bricks at LeftX when the row falls short of RightX, then
        /// filters and numbers the bricks.
        /// </summary>
        private List<GeoBrick> evenCreateBricks()
        {
            List<GeoBrick> bricks = new List<GeoBrick>();
            long length = m_BrickInfo.Length;
            long width = m_BrickInfo.Width;
            long height = m_BrickInfo.Height;
            long tempY = RegionProfile[0].Y;
            EndBrick start;
            EndBrick end;
            getStartAndEndInEventRegion(LeftX, RightX, out start, out end);
            put(ref bricks, length, width, height, tempY, start, end, 1L);
            // Bricks ending less than half a Length past LeftX, or starting within half a Length
            // of RightX, become Type8 unchanged. The rest are re-clipped from a full standard
            // rectangle and become Type10 when CutLength reaches a Length, else Type11. With
            // Length 240, LeftX 0 and RightX 1000, a brick ending at 100 or starting at 900 is
            // Type8.
            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick = enumerator.Current;
                    bool flag = brick.EndLocation.X < LeftX + m_BrickInfo.Length / 2L || RightX - m_BrickInfo.Length / 2L <= brick.Location.X;
                    if (flag)
                    {
                        brick.Type = GeoBrick.EType.Type8;
                    }
                    else
                    {
                        List<IntPoint> pointList = createStandardBrick(brick.Location, m_BrickInfo.Length, m_BrickInfo.Height);

                        List<List<IntPoint>> clipperLibResult = new List<List<IntPoint>>();
                        Clipper c = new Clipper();
                        c.AddPath(pointList, PolyType.ptSubject, true);
                        c.AddPaths(RegionProfiles, PolyType.ptClip, true);
                        bool clipperLibSuccessd = c.Execute(ClipType.ctIntersection, clipperLibResult, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

                        brick.PointChange(clipperLibResult);
                        bool flag2 = brick.CutLength >= m_BrickInfo.Length;
                        if (flag2)
                        {
                            brick.Type = GeoBrick.EType.Type10;
                        }
                        else
                        {
                            brick.Type = GeoBrick.EType.Type11;
                        }
                    }
                }
            }
            long x;
            // bricks.Last throws when the list is empty. The supplement block runs only when the
            // last brick ends at least half a Length short of RightX, and its loop body ends in
            // break, so it runs at most once.
            if (RightX - bricks.Last<GeoBrick>().EndLocation.X >= m_BrickInfo.Length / 2L)
            {
                while (LeftX < tempY + m_BrickInfo.Height && 0L < tempY + m_BrickInfo.Height)
                {
                    // num is the width of the supplement strip: half a Length for a join exactly
                    // at LeftX, plus the distance to the first join less than half a Length left
                    // of LeftX. With Length 240, joins at LeftX and at LeftX − 50 give 170.
                    long num = 0L;
                    List<IntPoint> pointList = new List<IntPoint>();
                    pointList.Add(new IntPoint(LeftX, tempY + m_BrickInfo.Height));
                    bool flag3 = SjDataList.Any(sj => sj.X == LeftX);
                    if (flag3)
                    {
                        num += m_BrickInfo.Length / 2L;
                    }
                    using (List<SJData>.Enumerator enumerator = SjDataList.GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            SJData sjdata2 = enumerator.Current;
                            bool cond1 = sjdata2.X < LeftX && LeftX - sjdata2.X < m_BrickInfo.Length / 2L;
                            if (cond1)
                            {
                                num = num + (LeftX - sjdata2.X);
                                break;
                            }
                        }
                    }
                    // The strip runs from LeftX to LeftX + num across the row; with num 0 it has
                    // no width.
                    pointList.Add(new IntPoint(LeftX + num, tempY + m_BrickInfo.Height));
                    pointList.Add(new IntPoint(LeftX + num, tempY));
                    pointList.Add(new IntPoint(LeftX, tempY));
                    List<List<IntPoint>> subjs = new List<List<IntPoint>>();
                    subjs.Add(pointList);

                    List<List<IntPoint>> subjSupplementRegion = new List<List<IntPoint>>();
                    Clipper c = new Clipper();
                    c.AddPath(pointList, PolyType.ptSubject, true);
                    c.AddPaths(RegionProfiles, PolyType.ptClip, true);
                    // A failed intersection makes the whole layout return null rather than a
                    // partial list.
                    bool flag5 = !c.Execute(ClipType.ctIntersection, subjSupplementRegion);
                    if (flag5)
                    {
                        return null;
                    }
                    subjs.Clear();
                    bool successDifference = c.Execute(ClipType.ctDifference, subjs);
                    bool flag7 = subjSupplementRegion.Count > 0;
                    if (flag7)
                    {
                        long cutLength = 0L;
                        // x3 is num divided by Length, truncated toward zero, and sets how many
                        // Type4 bricks go in before the supplement brick. cutLength keeps the
                        // value from the last of them and stays 0 when x3 is 0.
                        int x3 = (int)(num / m_BrickInfo.Length);
                        for (int j = 0; j < x3; j++)
                        {
                            long temp = LeftX + length / 2L + j * length;
                            cutLength = length / 2L + (LeftX + j * length);
                            GeoBrick brick4 = createBrick(temp - length / 2L - num, tempY, length);
                            brick4.Type = GeoBrick.EType.Type4;
                            brick4.CutLength = cutLength;
                            brick4.Height = m_BrickInfo.Height;
                            brick4.Width = width;
                            brick4.Name = m_BrickInfo.Name + Index;
                            brick4.Index = Index;
                            bricks.Add(brick4);
                        }
                        // The supplement brick starts half a Length left of LeftX. Its CutLength
                        // is LeftX without HasSupplementBrick and LeftX − Length/2 + num with it;
                        // e.g. LeftX 0, Length 240 and num 50 give −70.
                        GeoBrick brick = createBrick(LeftX - length / 2L, tempY, length);
                        bool flag9 = !m_BrickInfo.HasSupplementBrick;
                        if (flag9)
                        {
                            x = LeftX;
                        }
                        else
                        {
                            x = LeftX - length / 2L + num;
                        }
                        brick.CutLength = x;
                        brick.Type = GeoBrick.EType.Type4;
                        // Every brick in the list so far gets a CutLength equal to its start minus
                        // cutLength, floored at 0. The supplement brick is inserted only after
                        // this loop, so its own CutLength survives.
                        using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                GeoBrick cb = enumerator.Current;
                                bool flag10 = cb.Location.X - cutLength >= 0L;
                                if (flag10)
                                {
                                    cb.CutLength = cb.Location.X - cutLength;
                                }
                                else
                                {
                                    cb.CutLength = 0L;
                                }
                            }
                        }
                        bricks.Insert(0, brick);
                    }
                    break;
                }
            }
            // Final typing by CutLength: above a Length gives Type10, exactly a Length gives
            // Type9, and a shorter brick that reaches RightX is trimmed to RightX − start and made
            // Type4. For example, with Length 240 and RightX 1000, a brick from 900 reaching past
            // 1000 ends with CutLength 100 and Type4. Other bricks keep their earlier type.
            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick2 = enumerator.Current;
                    bool flag11 = brick2.CutLength > m_BrickInfo.Length;
                    if (flag11)
                    {
                        brick2.Type = GeoBrick.EType.Type10;
                    }
                    else
                    {
                        bool flag12 = brick2.CutLength >= m_BrickInfo.Length;
                        if (flag12)
                        {
                            brick2.Type = GeoBrick.EType.Type9;
                        }
                        else
                        {
                            bool flag13 = brick2.EndLocation.X >= RightX;
                            if (flag13)
                            {
                                brick2.CutLength = RightX - brick2.Location.X;
                                brick2.Type = GeoBrick.EType.Type4;
                            }
                        }
                    }
                }
            }
            List<GeoBrick> notCutBricks = new List<GeoBrick>();
            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick3 = enumerator.Current;
                    // Bricks that clipping reduced to fewer than two points are dropped here.
                    bool flag14 = brick3.Points.Count >= 2;
                    if (flag14)
                    {
                        notCutBricks.Add(brick3);
                    }
                }
            }
            using (List<GeoBrick>.Enumerator enumerator = notCutBricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick5 = enumerator.Current;
                    brick5.Index = Index;
                }
            }
            int i2 = 0;
            // The Num counter steps only after Type9, Type10 and Type11 bricks, so any other brick
            // shares the next number. Types Type8, Type10, Type4 and Type9 get Num 0, 0, 1 and 1.
            for (int i = 0; i < notCutBricks.Count; i = i + 1)
            {
                GeoBrick brick6 = notCutBricks[i];
                brick6.Num = i2;
                bool flag16 = brick6.Type == GeoBrick.EType.Type9 || brick6.Type == GeoBrick.EType.Type10 || brick6.Type == GeoBrick.EType.Type11;
                if (flag16)
                {
                    i2++;
                }
            }
            return notCutBricks;
        }


        /// <summary>
        /// Odd layout: sizes the end pieces, builds the Type9 end pieces, steps full bricks from
        /// LeftX toward RightX with a shortened last brick when needed, adjusts each brick by the
        /// nearby joins, and numbers the list. No brick is removed; bricks with too few points only
        /// miss their Index.
        /// </summary>
        private List<GeoBrick> oddCreateBricks()
        {
            List<GeoBrick> bricks = new List<GeoBrick>();
            long length = m_BrickInfo.Length;
            long width = m_BrickInfo.Width;
            long height = m_BrickInfo.Height;
            long tempY = RegionProfile[0].Y;

            long tempX = RegionProfile[0].X;
            EndBrick start;
            EndBrick end;
            getStartAndEndInOddRegion(LeftX, RightX, out start, out end);
            GeoBrick endBrick;
            // The LeftX-side piece is built only when end.Gap is nonzero. It starts end.Length
            // left of LeftX and uses that length as both Length and CutLength.
            if (end.Gap != 0L)
            {
                endBrick = createBrick(LeftX - end.Length, tempY, end.Length);
                endBrick.CutLength = end.Length;
                endBrick.Length = end.Length;
                endBrick.Height = m_BrickInfo.Height;
                endBrick.Width = width;
                endBrick.Name = m_BrickInfo.Name + Index;
                endBrick.Index = Index;
                endBrick.Type = GeoBrick.EType.Type9;

            }

            GeoBrick startBrick;
            // The RightX-side piece starts Gap past RightX with width Gap + Length and is the
            // first entry of bricks; with the default sizing it is a full Length starting at
            // RightX.
            if (start.Gap + start.Length != 0L)
            {
                startBrick = createBrick(RightX + start.Gap, tempY, start.Gap + start.Length);
                startBrick.CutLength = start.Gap + start.Length;
                startBrick.Length = start.Gap + start.Length;
                startBrick.Height = m_BrickInfo.Height;
                startBrick.Width = width;
                startBrick.Name = m_BrickInfo.Name + Index;
                startBrick.Index = Index;
                startBrick.Type = GeoBrick.EType.Type9;
                bricks.Add(startBrick);
            }
            tempX = LeftX;
            // Bricks are stepped from LeftX while the start is below RightX − Length/2. When more
            // than a Length but less than a Length and a half remain, a shorter brick fills up to
            // RightX − Length/2 and ends the loop. For example, Length 240, RightX 1000 and tempX
            // 700 give a 180-wide brick and tempX 880.
            while (tempX < RightX - m_BrickInfo.Length / 2L)
            {
                bool flag = RightX - tempX > m_BrickInfo.Length && RightX - tempX - m_BrickInfo.Length < m_BrickInfo.Length / 2L;
                if (flag)
                {
                    endBrick = createBrick(tempX, tempY, RightX - tempX - m_BrickInfo.Length / 2L);
                    tempX = RightX - m_BrickInfo.Length / 2L;
                }
                else
                {
                    endBrick = createBrick(tempX, tempY, length);
                    tempX += length;
                }
                endBrick.Type = GeoBrick.EType.Type11;
                // Whatever length was requested, the clip outline comes from a full Length
                // rectangle at the brick's start.
                List<IntPoint> pointList = createStandardBrick(endBrick.Location, m_BrickInfo.Length, m_BrickInfo.Height);

                List<List<IntPoint>> clipperLibResult = new List<List<IntPoint>>();
                Clipper c = new Clipper();
                c.AddPath(pointList, PolyType.ptSubject, true);
                c.AddPaths(RegionProfiles, PolyType.ptClip, true);
                bool clipperLibSuccessd = c.Execute(ClipType.ctIntersection, clipperLibResult, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

                endBrick.PointChange(clipperLibResult);
                // tempX is already the next brick's start here. Each join overwrites CutLength, so
                // the last join in SjDataList decides it. A join 0 < d < Length right of tempX
                // gives Length − d (d 60 with Length 240 gives 180) plus a putBrickInRegion call,
                // while any other join gives tempX. An empty list leaves CutLength as PointChange
                // set it.
                using (List<SJData>.Enumerator enumerator = SjDataList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SJData sj = enumerator.Current;
                        bool flag3 = sj.X - tempX > 0L && sj.X - tempX < m_BrickInfo.Length;
                        if (flag3)
                        {
                            endBrick.CutLength = m_BrickInfo.Length - (sj.X - tempX);
                            bool flag4 = endBrick.CutLength > 0L;
                            if (flag4)
                            {
                                endBrick.Type = GeoBrick.EType.Type10;
                            }
                            else
                            {
                                endBrick.Type = GeoBrick.EType.Type11;
                            }
                            putBrickInRegion(sj.X - tempX, length, endBrick.Location.X, endBrick.EndLocation.X, tempY);
                        }
                        else
                        {
                            endBrick.CutLength = tempX;
                        }
                    }
                }
                bricks.Add(endBrick);
            }
            // In the second pass, tempX starts at each brick's start plus CreateLength. While a
            // join lies strictly within one Length to the right, putBrickInRegion is called with a
            // gap of join − tempX − Width, and tempX moves to that join plus CreateLength. The
            // predicate reads the current tempX each time and uses the first matching join in list
            // order.
            using (List<GeoBrick>.Enumerator enumerator2 = bricks.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    GeoBrick cb = enumerator2.Current;
                    tempX = cb.Location.X + cb.CreateLength;
                    while (SjDataList.Any(sj => sj.X - tempX > 0L && sj.X - tempX < m_BrickInfo.Length))
                    {
                        putBrickInRegion((from sj in SjDataList
                                          where sj.X - tempX > 0L && sj.X - tempX < m_BrickInfo.Length
                                          select sj).First<SJData>().X - tempX - cb.Width, cb.CreateLength, cb.Location.X, cb.EndLocation.X, tempY);
                        tempX = (from sj in SjDataList
                                 where sj.X - tempX > 0L && sj.X - tempX < m_BrickInfo.Length
                                 select sj).First<SJData>().X + cb.CreateLength;
                    }
                }
            }
            // Only bricks with at least two points get the region Index; the others still stay in
            // the returned list.
            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick = enumerator.Current;
                    bool flag6 = brick.Points.Count >= 2;
                    if (flag6)
                    {
                        brick.Index = Index;
                    }
                }
            }
            // i2 advances for every brick, so a brick with more than two points gets its list
            // position as Num, while the others keep whatever Num they had.
            int i2 = 0;
            for (int i = 0; i < bricks.Count; i = i + 1)
            {
                GeoBrick brick2 = bricks[i];
                bool flag7 = brick2.Points.Count > 2;
                if (flag7)
                {
                    brick2.Num = i2;
                }
                i2++;
            }
            return bricks;
        }

        /// <summary>
        /// The GeoBrick records the requested length, but its outline is a full BrickInfo.Length
        /// rectangle intersected with RegionProfiles.
        /// </summary>
        private GeoBrick createBrick(long x, long y, long length)
        {
            GeoBrick geoBrick = new GeoBrick(new IntPoint(x, y), length, BrickInfo.Height, BrickInfo.Name + Index, Index);
            List<IntPoint> pointList = createStandardBrick(new IntPoint(x, y), BrickInfo.Length, BrickInfo.Height);

            List<List<IntPoint>> clipperLibResult = new List<List<IntPoint>>();
            Clipper c = new Clipper();
            c.AddPath(pointList, PolyType.ptSubject, true);
            c.AddPaths(RegionProfiles, PolyType.ptClip, true);
            bool clipperLibSuccessd = c.Execute(ClipType.ctIntersection, clipperLibResult, PolyFillType.pftNonZero, PolyFillType.pftNonZero);

            geoBrick.PointChange(clipperLibResult);
            return geoBrick;
        }

        /// <summary>
        /// Places bricks around a join. If gap + length reaches a Length, one Type7 brick starts
        /// gap + length left of startX. Otherwise a span of exactly one Length gets one Type8 brick
        /// at that same place, and any other span gets two Type8 bricks, at startX and at startX −
        /// gap. Each has CutLength gap + length; e.g. gap 60 and length 240 give a Type7 brick at
        /// startX − 300.
        /// </summary>
        private void putBrickInRegion(long gap, long length, long startX, long endX, long y)
        {
            bool flag = gap + length >= m_BrickInfo.Length;
            if (flag)
            {
                GeoBrick geoBrick = createBrick(startX - gap - length, y, length);
                geoBrick.CutLength = gap + length;
                geoBrick.Type = GeoBrick.EType.Type7;
            }
            else
            {
                bool flag2 = endX - startX == m_BrickInfo.Length;
                if (flag2)
                {
                    GeoBrick geoBrick2 = createBrick(startX - gap - length, y, length);
                    geoBrick2.CutLength = gap + length;
                    geoBrick2.Type = GeoBrick.EType.Type8;
                }
                else
                {
                    GeoBrick geoBrick2 = createBrick(startX, y, length);
                    geoBrick2.CutLength = gap + length;
                    geoBrick2.Type = GeoBrick.EType.Type8;
                    GeoBrick geoBrick4 = createBrick(startX - gap, y, length);
                    geoBrick4.CutLength = gap + length;
                    geoBrick4.Type = GeoBrick.EType.Type8;
                }
            }
        }
    }
}
