/*
 * Lays up-region brick rows, choosing among three layouts by UpCreateWay. With FirstCreateDir
 * firsetY, theFirstCreateBricks serves regions whose first profile vertex has Y 0 and
 * notFirstCreateBricks serves the rest; otherwise createBrickList runs its own row scan. Each
 * layout steps brick positions along X toward LeftX and RightX, names bricks Name + FileIndex +
 * ':' + a counter, and clips every brick through createBrick against RegionProfiles. Near the
 * bounds, a four-point probe built from Edge, Contraction and TopContraction decides whether an
 * extra centred brick is made, typed by Region.isRect. The two helper layouts number their list at
 * the end.
 */
using Autodesk.Revit.DB;
using EvroVik.ClipperLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    partial class UpSRegion : SRegion
    {
        /// <summary>
        /// Supplies Length, Width, Height, Edge, Contraction, TopContraction and Name to every
        /// layout below.
        /// </summary>
        UpBrickInfo upBrickInfo;
        /// <summary>
        /// Chooses the layout: FirstCreateDir picks the method, LeftRightCreateTimes the starting
        /// offset and brick type, FillInWay how extra bricks are centred, and FileIndex goes into
        /// every brick name.
        /// </summary>
        UpCreateWay upCreateWay;



        public override List<GeoBrick> createBrickList()
        {

            // When FirstCreateDir is firsetY, a first vertex at Y 0 selects theFirstCreateBricks
            // and any other Y selects notFirstCreateBricks; the rest of this method is the scan
            // used for the other direction.
            if (upCreateWay.FirstCreateDir == UpCreateWay.EFirstCreteDir.firsetY)
            {
                List<GeoBrick> upBricks;
                if (RegionProfile[0].Y == 0)
                {
                    upBricks = theFirstCreateBricks();
                }
                else
                {
                    upBricks = notFirstCreateBricks();
                }
                return upBricks;
            }
            List<GeoBrick> resultBrickList = new List<GeoBrick>();
            long length = upBrickInfo.Length;
            long width = upBrickInfo.Width;
            long height = upBrickInfo.Height;
            long tempY = 0;
            int j = 0;
            // Edge is read as a double and shifts the probe's left point to the right of each
            // brick position.
            double rad = upBrickInfo.Edge;
            while (true)
            {
                long tempY1 = tempY;
                int j2 = j;
                // notType1Create starts a Length left of 0 with i at −Length/2; the other modes
                // start half a Length left of 0 with i at 0.
                bool notType1 = upCreateWay.LeftRightCreateTimes == UpCreateWay.ELeftRightCreateTimes.notType1Create;
                long tempX;
                long i;
                if (notType1)
                {
                    i = -upBrickInfo.Length / 2L;
                    tempX = -upBrickInfo.Length;
                }
                else
                {
                    i = 0L;
                    tempX = -upBrickInfo.Length / 2L;
                }
                while (true)
                {
                    GeoBrick brick = createBrick(tempX, tempY1, length, height, string.Concat(new object[]
                    {
                        upBrickInfo.Name,
                        upCreateWay.FileIndex,
                        ":",
                        j2
                    }));
                    brick.Type = GeoBrick.EType.Type2;
                    tempX += width;
                    // The row goes on only while tempX + rad is at or left of LeftX, or at or
                    // beyond RightX + Length, and tempX is not past RightX; the first position in
                    // between ends the row.
                    if (LeftX >= tempX + rad || RightX + upBrickInfo.Length <= tempX + rad)
                    {
                        if (i + (long)upBrickInfo.Length >= 0)
                        {
                            // The probe is a four-point outline for each brick position. For
                            // example, tempX 0, rad 10, Length 240, TopContraction 20, row Y 0,
                            // Height 100 and Contraction 30 give p0 (10,0), p1 (115,0), p2
                            // (220,70) and p3 (115,80).
                            IntPoint p0 = new IntPoint(tempX + rad, tempY1);
                            IntPoint p2 = new IntPoint(tempX + (long)upBrickInfo.Length - upBrickInfo.TopContraction, tempY1 + height - upBrickInfo.Contraction);
                            IntPoint p1 = new IntPoint((p0.X + p2.X) / 2L, tempY1);
                            IntPoint p3 = new IntPoint((p2.X + p0.X) / 2L, p0.Y + height - upBrickInfo.Contraction + (long)upBrickInfo.Edge);
                            List<IntPoint> pointList = new List<IntPoint>();
                            pointList.Add(p0);
                            pointList.Add(p1);
                            pointList.Add(p2);
                            pointList.Add(p3);
                            long x;
                            // x becomes RightX − Length when the probe reaches past it, else LeftX
                            // when the probe starts left of LeftX, else 0. Only an x of 0 makes
                            // the extra brick, and a clamp value that is itself 0 takes that path
                            // too.
                            if (pointList.Max(delegate(IntPoint pt)
                            {
                                long x3 = pt.X;
                                return x3;
                            }) > RightX - upBrickInfo.Length)
                            {
                                x = RightX - upBrickInfo.Length;
                            }
                            else
                            {
                                long x2;
                                if (pointList.Min(delegate(IntPoint pt)
                                {
                                    long x3 = pt.X;
                                    return x3;
                                }) < LeftX)
                                {
                                    x2 = LeftX;
                                    x = x2;
                                }
                                else
                                {
                                    x = 0L;
                                }
                            }
                            bool flag = x == 0L;
                            if (flag)
                            {
                                if (upCreateWay.FillInWay == UpCreateWay.EFillInWay.singleline)
                                {
                                    string name = upBrickInfo.Name + upCreateWay.FileIndex + ":" + j2;
                                    // For singleline, the extra brick is centred between tempX and
                                    // tempX + length, which puts its start back at tempX up to
                                    // rounding: tempX 100 and length 240 give (200 + 240) / 2 −
                                    // 120 = 100.
                                    GeoBrick brick2 = createBrick((long)((p0.X - rad + p0.X + length - rad) / 2L - length / 2L), tempY1, length, height, name);
                                    // Region.isRect on the first profile picks the type: Type4
                                    // when it is false, Type2 when it is true.
                                    bool flag2 = !Region.isRect(RegionProfiles.First<List<IntPoint>>());
                                    if (flag2)
                                    {
                                        brick2.Type = GeoBrick.EType.Type4;
                                    }
                                    else
                                    {
                                        brick2.Type = GeoBrick.EType.Type2;
                                    }

                                }
                                else
                                {
                                    long x3;
                                    // Otherwise the brick is centred between tempX and x3, where
                                    // x3 is tempX + Length for notType1Create and tempX + Length −
                                    // Width/2 for the other modes. With tempX 100, Length 240 and
                                    // Width 120, the latter gives x3 280 and a start of 70.
                                    if (notType1)
                                    {
                                        x3 = tempX + (long)upBrickInfo.Length;
                                    }
                                    else
                                    {
                                        x3 = tempX + (long)upBrickInfo.Length - upBrickInfo.Width / 2L;
                                    }
                                    string name2 = upBrickInfo.Name + upCreateWay.FileIndex + ":" + j2;
                                    GeoBrick brick3 = createBrick((long)((p0.X - rad + x3) / 2L - length / 2L), tempY1, length, height, name2);
                                    bool flag3 = !Region.isRect(RegionProfiles.First<List<IntPoint>>());
                                    if (flag3)
                                    {
                                        brick3.Type = GeoBrick.EType.Type4;
                                    }
                                    else
                                    {
                                        brick3.Type = GeoBrick.EType.Type2;
                                    }
                                }
                            }
                        }
                        if (tempX > RightX)
                        {
                            break;
                        }
                        continue;
                    }
                    break;
                }
                // Rows advance by 1 unit of Y, not by Width, and the scan returns once tempY
                // reaches Height, so it makes Height passes, or one pass when Height is 1 or less.
                tempY++;
                if (tempY >= upBrickInfo.Height)
                {
                    return resultBrickList;
                }
            }
        }

        /// <summary>
        /// Returns p0, p1, p2 and p3 as a list in argument order.
        /// </summary>
        static List<XYZ> createPointsLeft(double rad, XYZ p0, XYZ p1, XYZ p2, XYZ p3)
        {
            Transform transform = Transform.CreateTranslation(p0);
            transform.BasisZ = p0 - p3;
            List<XYZ> list = new List<XYZ>();

            list.Add(p0);
            list.Add(p1);
            list.Add(p2);
            list.Add(p3);
            return list;
        }


        /// <summary>
        /// Like createPointsLeft, the list holds p0 to p3 in argument order.
        /// </summary>
        static List<XYZ> createPointsRight(double rad, XYZ p0, XYZ p1, XYZ p2, XYZ p3)
        {
            Transform transform = Transform.CreateTranslation(p3);
            transform.BasisZ = p3 - p0;
            List<XYZ> list = new List<XYZ>();
            list.Add(p0);
            list.Add(p1);
            list.Add(p2);
            list.Add(p3);
            return list;
        }
        /// <summary>
        /// Layout for regions starting at Y 0: rows lie Width apart from the first Y, each a run of
        /// Type1 bricks stepping Width from −Length/2, with extra probe-checked bricks near LeftX.
        /// </summary>
        List<GeoBrick> theFirstCreateBricks()
        {
            List<GeoBrick> bricks = new List<GeoBrick>();
            long length = upBrickInfo.Length;
            long width = upBrickInfo.Width;
            long height = upBrickInfo.Height;
            long tempY = RegionProfile[0].Y;
            int j = 0;
            // Rows whose top, Y + Width − Contraction, is below 0 are skipped, and j counts them.
            // For example, a start Y of −300 with Width 120 and Contraction 20 moves to −180, then
            // −60, and stops with j 2.
            while (width - upBrickInfo.Contraction + tempY < 0L)
            {
                tempY += width;
                j++;
            }
            int i = 0;
            long rad = (long)upBrickInfo.Edge;
            while (true)
            {
                // Row i lies at tempY + Width·i; the first row above Height ends the loop.
                long tempY1 = tempY + width * i;
                int j2 = j + i;
                bool flag = tempY1 > upBrickInfo.Height;
                if (flag)
                {
                    break;
                }
                long tempX = -upBrickInfo.Length / 2L;
                // In onlyType1Create mode a row creates nothing and only i advances.
                bool flag2 = upCreateWay.LeftRightCreateTimes == UpCreateWay.ELeftRightCreateTimes.onlyType1Create;
                if (!flag2)
                {
                    // Names continue from j + i, and j takes the row's last counter afterwards.
                    // For example, j 2 with names 2 to 4 leaves j at 4, and row 1 then starts at
                    // 5.
                    int j3 = j2;
                    while (true)
                    {
                        GeoBrick brick = createBrick(tempX, tempY1, length, height, string.Concat(new object[]
                        {
                            upBrickInfo.Name,
                            upCreateWay.FileIndex,
                            ":",
                            j3
                        }));
                        brick.Type = GeoBrick.EType.Type1;
                        bricks.Add(brick);
                        tempX += width;
                        // A row stops right after the brick that carries tempX + rad past LeftX +
                        // Length.
                        bool flag3 = LeftX + upBrickInfo.Length < tempX + rad;
                        if (flag3)
                        {
                            break;
                        }
                        // The probe here starts from LeftX − Width, and its left clamp also uses
                        // LeftX − Width instead of LeftX.
                        bool flag4 = tempX >= LeftX - width;
                        if (flag4)
                        {
                            IntPoint p0 = new IntPoint(tempX + rad, tempY1);
                            IntPoint p2 = new IntPoint(tempX + (long)upBrickInfo.Length - upBrickInfo.TopContraction, tempY1 + height - upBrickInfo.Contraction);
                            IntPoint p1 = new IntPoint((p0.X + p2.X) / 2L, tempY1);
                            IntPoint p3 = new IntPoint((p2.X + p0.X) / 2L, p0.Y + height - upBrickInfo.Contraction + (long)upBrickInfo.Edge);
                            List<IntPoint> pointList = new List<IntPoint>();
                            pointList.Add(p0);
                            pointList.Add(p1);
                            pointList.Add(p2);
                            pointList.Add(p3);
                            long x;
                            if (pointList.Max(delegate(IntPoint pt)
                            {
                                long x2 = pt.X;
                                return x2;
                            }) > RightX - upBrickInfo.Length)
                            {
                                x = RightX - upBrickInfo.Length;
                            }
                            else
                            {
                                long x2;
                                if (pointList.Min(delegate(IntPoint pt)
                                {
                                    long x3 = pt.X;
                                    return x3;
                                }) < LeftX - width)
                                {
                                    x2 = LeftX - width;
                                    x = x2;
                                }
                                else
                                {
                                    x = 0L;
                                }
                            }
                            bool flag5 = x == 0L;
                            if (flag5)
                            {
                                if (upCreateWay.FillInWay == UpCreateWay.EFillInWay.singleline)
                                {
                                    string name = upBrickInfo.Name + upCreateWay.FileIndex + ":" + j3;
                                    GeoBrick brick2 = createBrick((p0.X - rad + p0.X + length - rad) / 2L - length / 2L, tempY1, length, height, name);
                                    bool flag6 = !Region.isRect(RegionProfiles.First<List<IntPoint>>());
                                    if (flag6)
                                    {
                                        brick2.Type = GeoBrick.EType.Type4;
                                    }
                                    else
                                    {
                                        brick2.Type = GeoBrick.EType.Type2;
                                    }
                                }
                                else
                                {
                                    string name2 = upBrickInfo.Name + upCreateWay.FileIndex + ":" + j3;
                                    GeoBrick brick3 = createBrick((p0.X - rad + tempX + (long)upBrickInfo.Length) / 2L - length / 2L, tempY1, length, height, name2);
                                    bool flag7 = !Region.isRect(RegionProfiles.First<List<IntPoint>>());
                                    if (flag7)
                                    {
                                        brick3.Type = GeoBrick.EType.Type4;
                                    }
                                    else
                                    {
                                        brick3.Type = GeoBrick.EType.Type2;
                                    }
                                }
                            }
                        }
                        j3++;
                    }
                    i++;
                    j = j3;
                }
                else
                {
                    i++;
                }
            }
            // Num continues from the final j rather than from 0, so with j 4 and five bricks Num
            // runs from 4 to 8.
            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick4 = enumerator.Current;
                    brick4.Num = j;
                    j++;
                }
            }
            return bricks;
        }

        /// <summary>
        /// Layout for rows not starting at Y 0. Every row starts far left of LeftX, lays Type1
        /// bricks end to end or Type3 bricks a Width apart, checks a probe near the bounds for an
        /// extra brick, and moves up by Width.
        /// </summary>
        List<GeoBrick> notFirstCreateBricks()
        {
            List<GeoBrick> bricks = new List<GeoBrick>();
            long length = upBrickInfo.Length;
            long width = upBrickInfo.Width;
            long height = upBrickInfo.Height;
            long tempY = RegionProfile[0].Y;
            // Starting two Lengths plus |LeftX| left of 0 puts the first brick clear of LeftX;
            // Length 240 and LeftX −100 give −580.
            long tempX = -upBrickInfo.Length * 2L - Math.Abs(LeftX);
            int j = 0;
            long rad = (long)upBrickInfo.Edge;
            while (true)
            {
                long tempY1 = tempY;
                int j2 = j;
                // In onlyType1Create mode, bricks are laid only when the starting Y exceeds
                // Height; the other modes always proceed. The outer loop body ends in break, so it
                // runs at most once.
                bool flag = upCreateWay.LeftRightCreateTimes == UpCreateWay.ELeftRightCreateTimes.onlyType1Create;
                bool flag2;
                if (flag)
                {
                    flag = (tempY > height);
                    flag2 = flag;
                }
                else
                {
                    flag2 = (true);
                }
                bool flag3 = flag2;
                if (!flag3)
                {
                    break;
                }
                while (true)
                {
                    // Each row restarts from the same tempX.
                    long tempX1 = tempX;
                    int j3 = j2;
                    while (true)
                    {
                        // notType1Create lays Type1 bricks end to end from the previous brick's
                        // EndLocation.X; the other modes lay Type3 bricks a Width apart.
                        bool flag4 = upCreateWay.LeftRightCreateTimes == UpCreateWay.ELeftRightCreateTimes.notType1Create;
                        if (flag4)
                        {
                            GeoBrick geoBrick = createBrick(tempX1, tempY1, length, height, string.Concat(new object[]
                            {
                                upBrickInfo.Name,
                                upCreateWay.FileIndex,
                                ":",
                                j3
                            }));
                            geoBrick.Type = GeoBrick.EType.Type1;
                            tempX1 = geoBrick.EndLocation.X;
                            bricks.Add(geoBrick);
                        }
                        else
                        {
                            GeoBrick brick = createBrick(tempX1, tempY1, length, height, string.Concat(new object[]
                            {
                                upBrickInfo.Name,
                                upCreateWay.FileIndex,
                                ":",
                                j3
                            }));
                            brick.Type = GeoBrick.EType.Type3;
                            bricks.Add(brick);
                            tempX1 += upBrickInfo.Width;
                        }
                        // The row ends once tempX1 + rad passes LeftX + Length, and the probe
                        // below runs only from LeftX − Length onward.
                        bool flag5 = LeftX + upBrickInfo.Length < tempX1 + rad;
                        if (flag5)
                        {
                            break;
                        }
                        bool flag6 = tempX1 >= LeftX - upBrickInfo.Length;
                        if (flag6)
                        {
                            IntPoint p0 = new IntPoint(tempX1 + rad, tempY1);
                            IntPoint p2 = new IntPoint(tempX1 + (long)upBrickInfo.Length - upBrickInfo.TopContraction, tempY1 + height - upBrickInfo.Contraction);
                            IntPoint p1 = new IntPoint((p0.X + p2.X) / 2L, tempY1);
                            IntPoint p3 = new IntPoint((p2.X + p0.X) / 2L, p0.Y + height - upBrickInfo.Contraction + (long)upBrickInfo.Edge);
                            List<IntPoint> pointList = new List<IntPoint>();
                            pointList.Add(p0);
                            pointList.Add(p1);
                            pointList.Add(p2);
                            pointList.Add(p3);
                            long x;
                            if (pointList.Max(delegate(IntPoint pt)
                            {
                                long x2 = pt.X;
                                return x2;
                            }) > RightX - upBrickInfo.Length)
                            {
                                x = RightX - upBrickInfo.Length;
                            }
                            else
                            {
                                long x2;
                                if (pointList.Min(delegate(IntPoint pt)
                                {
                                    long x3 = pt.X;
                                    return x3;
                                }) < LeftX)
                                {
                                    x2 = LeftX;
                                    x = x2;
                                }
                                else
                                {
                                    x = 0L;
                                }
                            }
                            bool flag7 = x == 0L;
                            if (flag7)
                            {
                                bool flag8 = upCreateWay.FillInWay == UpCreateWay.EFillInWay.singleline;
                                if (flag8)
                                {
                                    string name = upBrickInfo.Name + upCreateWay.FileIndex + ":" + j3;
                                    GeoBrick brick2 = createBrick((p0.X - rad + p0.X + length - rad) / 2L - length / 2L, tempY1, length, height, name);
                                    bool flag9 = !Region.isRect(RegionProfiles.First<List<IntPoint>>());
                                    if (flag9)
                                    {
                                        brick2.Type = GeoBrick.EType.Type4;
                                    }
                                    else
                                    {
                                        brick2.Type = GeoBrick.EType.Type2;
                                    }
                                }
                                else
                                {
                                    // x3 sets the right end of the centring span. In
                                    // onlyType1Create mode, when half the distance to RightX is
                                    // under a Length, x3 is tempX1 if RightX lies before tempX1 +
                                    // Length/2 and tempX1 + Length otherwise; farther away it is
                                    // tempX1 + Length − Width/2. For example, Length 240, RightX
                                    // 1000 and tempX1 900 give a half-distance of 50 and x3 900.
                                    bool flag10 = upCreateWay.LeftRightCreateTimes != UpCreateWay.ELeftRightCreateTimes.onlyType1Create;
                                    long x3;
                                    if (flag10)
                                    {
                                        x3 = tempX1;
                                    }
                                    else
                                    {
                                        long num8 = Math.Abs(RightX - tempX1) / 2L;
                                        bool flag11 = num8 < upBrickInfo.Length;
                                        if (flag11)
                                        {
                                            bool flag12 = RightX < tempX1 + (long)upBrickInfo.Length / 2L;
                                            if (flag12)
                                            {
                                                x3 = tempX1;
                                            }
                                            else
                                            {
                                                x3 = tempX1 + (long)upBrickInfo.Length;
                                            }
                                        }
                                        else
                                        {
                                            x3 = tempX1 + (long)upBrickInfo.Length - upBrickInfo.Width / 2L;
                                        }
                                    }
                                    string name2 = upBrickInfo.Name + upCreateWay.FileIndex + ":" + j3;
                                    GeoBrick brick3 = createBrick((p0.X - rad + x3) / 2L - length / 2L, tempY1, length, height, name2);
                                    bool flag13 = !Region.isRect(RegionProfiles.First<List<IntPoint>>());
                                    if (flag13)
                                    {
                                        brick3.Type = GeoBrick.EType.Type4;
                                    }
                                    else
                                    {
                                        brick3.Type = GeoBrick.EType.Type2;
                                    }
                                }
                            }
                        }
                        // Modes whose enum value is above onlyType1Create end the row once tempX1
                        // passes RightX + Length/2; the others end it past RightX + rad + Length.
                        bool flag14 = upCreateWay.LeftRightCreateTimes > UpCreateWay.ELeftRightCreateTimes.onlyType1Create;
                        if (flag14)
                        {
                            bool flag15 = tempX1 > RightX + (long)upBrickInfo.Length / 2L;
                            if (flag15)
                            {
                                break;
                            }
                        }
                        else
                        {
                            bool flag16 = tempX1 > RightX + rad + (long)upBrickInfo.Length;
                            if (flag16)
                            {
                                break;
                            }
                        }
                        j3++;
                    }
                    // The next row is Width higher, and its counter starts at j3 + 1. The Height
                    // test reads the row just laid, so the first row whose Y exceeds Height is
                    // still built before the loop stops.
                    tempY += width;
                    j2 = j3 + 1;
                    bool flag17 = tempY1 > upBrickInfo.Height;
                    if (flag17)
                    {
                        break;
                    }
                    tempY1 = tempY;
                }
                break;
            }
            // j is still 0 here, so Num runs 0, 1, 2 in list order.
            using (List<GeoBrick>.Enumerator enumerator = bricks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GeoBrick brick4 = enumerator.Current;
                    brick4.Num = j;
                    j++;
                }
            }
            return bricks;
        }

        /// <summary>
        /// The GeoBrick records the given length and height, but the outline clipped against
        /// RegionProfiles is always a full upBrickInfo Length by Height rectangle. This Execute
        /// overload uses Clipper's default even-odd fill, unlike the non-zero fill in the
        /// createBrick methods of the other regions.
        /// </summary>
        internal GeoBrick createBrick(long x, long y, long length, long height, string name)
        {
            GeoBrick geoBrick = new GeoBrick(new IntPoint(x, y),
                length,
                height,
                name,
                Index);
            List<IntPoint> pointList = createStandardBrick(new IntPoint(x, y), upBrickInfo.Length, upBrickInfo.Height);

            List<List<IntPoint>> clipperLibResult = new List<List<IntPoint>>();
            Clipper c = new Clipper();
            c.AddPath(pointList, PolyType.ptSubject, true);
            c.AddPaths(RegionProfiles, PolyType.ptClip, true);
            c.Execute(ClipType.ctIntersection, clipperLibResult);
            geoBrick.PointChange(clipperLibResult);
            return geoBrick;
        }
    }
}
