/*
 * Geometry helpers for Revit points and Clipper polygons: feet are scaled to integer IntPoints
 * (30480 per foot, rounded) so ClipperLib can compute orientation, area, point-in-polygon,
 * intersection, difference and offset, and results are scaled back to XYZ with Z set to 0 or a
 * given height. ConvertFeetToInts and ConvertIntsToFeet are the shared path for every
 * Clipper-based method, so changing the scale there changes every area, offset delta and tolerance
 * at once. Alongside sit plain XYZ routines: 2D and projected left-of tests, a Graham-style convex
 * hull fed by a CCW sorter, and three XYZ comparers used for sorting and near-equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using clsClipperDraw;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.ExtensibleStorage;
using ClipperLib;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.IO.Packaging;
using System.Windows.Media.Media3D;

namespace ComponentStatics
{
    internal class BLLGeoTools
    {
        /// <summary>
        /// Distance from pt1 to the line's start when i is 0 or its end when i is 1, the two
        /// indices GetEndPoint takes.
        /// </summary>
        internal static double getdistancetoend(Line line, XYZ pt1, int i)
        {
            return line.GetEndPoint(i).DistanceTo(pt1);
        }
        const double _eps = 1e-9;
        /// <summary>
        /// Scale from feet to Clipper integer units: 30.48 / 0.001 = 30480 units per foot, so one
        /// unit is 304.8 mm / 30480 = 0.01 mm.
        /// </summary>
        const double _feet_to_mm = 30.48 / 0.001;

        /// <summary>
        /// Rounds half away from zero before the cast, because a (long) cast truncates toward zero;
        /// e.g. 1.5 ft gives 45720 exactly, and -0.00002 ft gives -0.6096 - 0.5 = -1.1096,
        /// truncated to -1.
        /// </summary>
        static long ConvertFeetToInts(double d)
        {
            if (d >= 0.0) return (long)(d * _feet_to_mm + 0.5d);
            else return (long)(d * _feet_to_mm - 0.5d);
        }

        /// <summary>
        /// Inverse of ConvertFeetToInts with no rounding, so a round trip moves a coordinate by at
        /// most half a unit, 0.5 / 30480 ft.
        /// </summary>
        static double ConvertIntsToFeet(long d)
        {
            return (double)d / _feet_to_mm;
        }
        /// <summary>
        /// get intpoint by p
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal static IntPoint GetIntPoint(XYZ p)
        {
            // Only X and Y are kept, so every Clipper operation here works on the plan projection
            // and ignores height.
            return new IntPoint(ConvertFeetToInts(p.X), ConvertFeetToInts(p.Y));
        }

        /// <summary>
        /// get xyzpoint by intpoint
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal static XYZ GetXyzPoint(IntPoint p)
        {
            // Z comes back as 0 whatever the source height was; PolygontoPoints is the variant
            // that sets a given height.
            return new XYZ(ConvertIntsToFeet(p.X), ConvertIntsToFeet(p.Y), 0);
        }

        /// <summary>
        /// get mod
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        internal static double getmod(double x, double y)
        {
            // Length of the 2D vector (x, y); e.g. (3, 4) gives 5.
            return Math.Sqrt(x * x + y * y);
        }

        /// <summary>
        /// make a curvearray use points
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        internal static Autodesk.Revit.DB.CurveArray creatCAbypoints(List<XYZ> points)
        {
            // The integer copy is used only to ask Clipper for the winding; the curves are built
            // from the original XYZ points, Z included.
            CurveArray curve_arr = new CurveArray();
            List<IntPoint> intpoints = new List<IntPoint>();
            foreach (XYZ p in points)
            {
                intpoints.Add(GetIntPoint(p));
            }

            // Joins each point to the next, giving Count - 1 open segments; the closing edge is
            // added below.
            for (int i = 0; i < points.Count; i++)
            {
                if (i < points.Count - 1)
                {
                    curve_arr.Append(Line.CreateBound(points[i], points[i + 1]));
                }
            }
            // Orientation true (positive Clipper area) keeps the input order and closes the loop
            // from the last point back to the first.
            if (Clipper.Orientation(intpoints) == true)
            {
                curve_arr.Append(Line.CreateBound(points[points.Count - 1], points[0]));
                return curve_arr;
            }
            else
            {
                // Otherwise a fresh array traces the loop backwards, e.g. p0..p3 becomes p0→p3,
                // p3→p2, p2→p1, p1→p0, flipping the winding so both branches return loops with the
                // same orientation.
                CurveArray curve_rev_arr = new CurveArray();
                curve_rev_arr.Append(Line.CreateBound(points[0], points[points.Count - 1]));
                for (int j = points.Count - 1; j > 0; j--)
                {
                    curve_rev_arr.Append(Line.CreateBound(points[j], points[j - 1]));
                }
                return curve_rev_arr;
            }
        }

        /// <summary>
        /// get poly's area
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        internal static double getareabypoints(List<XYZ> points)
        {
            List<IntPoint> p = new List<IntPoint>();
            foreach (XYZ pt in points)
            {
                p.Add(new IntPoint(ConvertFeetToInts(pt.X), ConvertFeetToInts(pt.Y)));
            }
            // Clipper.Area is the signed shoelace area in squared integer units, positive when
            // Clipper's Orientation is true, so the sign of the result carries the winding.
            double areaI = Clipper.Area(p);

            // Dividing twice by 30480 turns squared units into square feet; e.g. a 1 ft by 1 ft
            // square has 30480² = 929030400 squared units, giving 30480 after ConvertIntsToFeet
            // and 1.0 after the second division.
            double area = ConvertIntsToFeet(Convert.ToInt64(areaI)) / _feet_to_mm;

            return area;
        }
        //计算点是否在region内
        /// <summary>
        /// check the point is in polygon or not
        /// </summary>
        /// <param name="checkPoint"></param>
        /// <param name="polygonPoints"></param>
        /// <returns></returns>
        internal static int IsInPolygon(XYZ checkPoint, List<XYZ> polygonPoints)
        {
            List<IntPoint> p = new List<IntPoint>();
            foreach (XYZ pt in polygonPoints)
            {
                p.Add(new IntPoint(ConvertFeetToInts(pt.X), ConvertFeetToInts(pt.Y)));
            }
            // Clipper's code is returned unchanged: 0 outside, 1 inside, -1 when the point lies on
            // the boundary at integer resolution.
            int isin = Clipper.PointInPolygon(new IntPoint(ConvertFeetToInts(checkPoint.X), ConvertFeetToInts(checkPoint.Y)), p);
            return isin;
        }
        /// <summary>
        /// order points
        /// </summary>
        /// <param name="points"></param>
        internal static void orderpoints(ref List<XYZ> points)
        {
            bool haschanged = false;
            for (int i = 0; i < points.Count; i++)
            {
                XYZ firstpt = points[i];
                XYZ ptii;
                XYZ ptiip;
                if (i != points.Count - 1)
                {
                    ptii = points[i + 1];
                    ptiip = points[i + 1];
                }
                else
                {
                    // With exactly two points the wrap-around step for the last index is skipped.
                    if (points.Count == 2)
                    {
                        break;
                    }
                    else
                    {
                        ptii = points[0];
                        ptiip = points[i + 1];
                    }
                }
                List<XYZ> poss = new List<XYZ>();
                // For every later point within 0.001 ft of points[i], the pair (points[i + 1],
                // that point) is recorded; a match directly at i + 1 ends the search, since the
                // next point already coincides.
                for (int j = i + 1; j < points.Count; j++)
                {
                    if (points[j].DistanceTo(firstpt) < 0.001)
                    {
                        if (i + 1 != j)
                        {
                            poss.Add(points[i + 1]);
                            poss.Add(points[j]);
                        }
                        else
                        {
                            break;
                        }
                        //记录下和下面需要交换的点
                    }

                }
                //存储之后，进行交换

                for (int k = 0; k < points.Count; k++)
                {
                    if (k % 2 == 1 && k < points.Count - 1)
                    {
                        points[i + k / 2 + 1] = poss[k];
                        points[i + k / 2 + 2] = poss[k + 1];
                    }
                }
            }

        }
        /// <summary>
        /// check the point is on the poly vertex or not
        /// </summary>
        /// <param name="points"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        internal static bool IsOnvertex(List<XYZ> points, XYZ point)
        {
            // Linear scan with a 0.001 ft tolerance: true at the first vertex that close, false
            // when none is, including for an empty list.
            foreach (XYZ p in points)
            {
                if (p.DistanceTo(point) < 0.001)
                {
                    return true;
                }
            }
            return false;
        }




        /// <summary>
        /// 获得多段线和自身的核心区域,可能为多段线,返回的这个是重叠的区域包括边界点`
        /// </summary>
        /// <param name="points1"></param>
        /// <param name="points2"></param>
        /// <returns></returns>
        internal static List<List<XYZ>> getintersectionregion(List<XYZ> points1, List<XYZ> points2)
        {
            // Intersection of two closed outlines; Clipper may return several polygons, or none
            // when they do not overlap, and each comes back with Z = 0.
            Clipper c = new Clipper();

            List<IntPoint> PointList1 = new List<IntPoint>();
            List<IntPoint> PointList2 = new List<IntPoint>();
            List<List<IntPoint>> output;

            output = new List<List<IntPoint>>();
            foreach (XYZ point in points1)
            {
                PointList1.Add(GetIntPoint(point));
            }
            foreach (XYZ point in points2)
            {
                PointList2.Add(GetIntPoint(point));
            }
            c.AddPath(PointList1, PolyType.ptSubject, true);//主体multipoly
            c.AddPath(PointList2, PolyType.ptClip, true);//结构admin,带有boundary点的霍尔
            // This Execute overload fills both inputs even-odd, so in a self-crossing outline
            // alternate regions count as inside.
            c.Execute(ClipType.ctIntersection, output);
            List<List<XYZ>> pointsout = new List<List<XYZ>>();
            foreach (List<IntPoint> pin in output)
            {
                List<XYZ> pout = new List<XYZ>();
                foreach (IntPoint point in pin)
                {
                    pout.Add(GetXyzPoint(point));
                }
                pointsout.Add(pout);
            }
            return pointsout;
        }
        //求差集
        /// <summary>
        /// 多边形和点集的差集
        /// </summary>
        /// <param name="polygons"></param>
        /// <param name="points"></param>
        /// <returns></returns>
        internal static List<List<XYZ>> getintersectionregion(List<List<XYZ>> polygons, List<XYZ> points)
        {
            Clipper c = new Clipper();
            List<IntPoint> PointList2 = new List<IntPoint>();
            List<List<IntPoint>> polys = new List<List<IntPoint>>();
            List<List<IntPoint>> output;
            output = new List<List<IntPoint>>();
            // A subject polygon equal to the clip outline vertex by vertex (same count, same
            // order, each within 0.001 ft) is left out, so the clip outline is not subtracted from
            // itself; a copy with another start vertex or direction still goes in.
            foreach (List<XYZ> points1 in polygons)
            {
                Boolean pointsequal = true;
                List<IntPoint> PointList1 = new List<IntPoint>();
                if (points.Count == points1.Count)
                {
                    for (int i = 0; i < points.Count; i++)
                    {
                        if (points[i].DistanceTo(points1[i]) < 0.001)
                        {
                        }
                        else
                        {
                            pointsequal = false;
                            break;
                        }
                    }
                }
                else
                {
                    pointsequal = false;
                }
                if (!pointsequal)
                {

                    foreach (XYZ point in points1)
                    {
                        PointList1.Add(GetIntPoint(point));
                    }
                    polys.Add(PointList1);
                }


            }
            c.AddPaths(polys, PolyType.ptSubject, true);//主体multipoly
            foreach (XYZ point in points)
            {
                PointList2.Add(GetIntPoint(point));
            }

            // The clip outline is closed and densified by makepolygonsimple before clipping.
            PointList2 = makepolygonsimple(PointList2);
            c.AddPath(PointList2, PolyType.ptClip, true);//结构admin,带有boundary点的霍尔
            // Kept subject polygons minus the clip outline, both under even-odd filling; the
            // result may hold several pieces, and Z is 0 on the way back.
            c.Execute(ClipType.ctDifference, output, PolyFillType.pftEvenOdd, PolyFillType.pftEvenOdd);
            List<List<XYZ>> pointsout = new List<List<XYZ>>();
            foreach (List<IntPoint> pin in output)
            {
                List<XYZ> pout = new List<XYZ>();
                foreach (IntPoint point in pin)
                {
                    pout.Add(GetXyzPoint(point));
                }
                pointsout.Add(pout);
            }
            return pointsout;


        }
        /// <summary>
        /// 转化成简单多边形
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private static List<IntPoint> makepolygonsimple(List<IntPoint> p)
        {
            // Copies the ring and repeats its first point at the end, then after each edge that is
            // neither horizontal nor vertical inserts the edge's midpoint; a zero-length edge
            // fails both tests and also gets one. E.g. (0,0),(10,0),(0,10) gains (5,5) after
            // (10,0), giving (0,0),(10,0),(5,5),(0,10),(0,0). At least one point is needed, as
            // p[0] is read.
            List<IntPoint> prin = new List<IntPoint>();
            foreach (IntPoint pt in p)
            {
                prin.Add(pt);

            }
            prin.Add(p[0]);
            int inserted = 0;
            for (int i = 0; i < p.Count; i++)
            {
                IntPoint pt1 = p[i];
                IntPoint pt2 = p[(i + 1) % (p.Count)];
                if ((pt1.X == pt2.X && pt1.Y != pt2.Y) || (pt1.Y == pt2.Y && pt1.X != pt2.X))
                {

                }
                else
                {

                    // Integer division truncates toward zero, so an odd coordinate sum lands half
                    // a unit short.
                    IntPoint pt = new IntPoint((pt1.X + pt2.X) / 2, (pt1.Y + pt2.Y) / 2);
                    // Adding inserted keeps the insert position in step with the points already
                    // added ahead of it.
                    prin.Insert(i + 1 + inserted, pt);
                    inserted++;
                }
            }
            return prin;
        }
        internal static Line getthroughline(List<Line> lines, XYZ Pointstart, XYZ vector, double maxdistance)
        {

            Line existline = Line.CreateBound(Pointstart, Pointstart + vector);
            IntersectionResultArray intersection_arr = new IntersectionResultArray();
            Double maxDistance = maxdistance;
            // The probe runs from Pointstart + vector * maxdistance to Pointstart - vector *
            // maxdistance, so its length is 2 * maxdistance * |vector|; a unit vector with
            // maxdistance 50 gives 100 ft centred on Pointstart.
            XYZ pt1 = Pointstart.Add(vector.Multiply(maxDistance));
            XYZ pt2 = Pointstart.Subtract(vector.Multiply(maxDistance));
            Line l0 = Line.CreateBound(pt1, pt2);
            foreach (Line l1 in lines)
            {
                // Returns the first line, in list order, that the probe meets (reported as
                // Overlap) and that is at least 0.2 ft long; null when none qualifies.
                if (l0.Intersect(l1, out intersection_arr)
                    == SetComparisonResult.Overlap)
                {
                    if (l1.GetEndPoint(0).DistanceTo(l1.GetEndPoint(1)) < 0.2)
                    {
                        continue;
                    }

                    return l1;
                }
                else
                {
                    continue;
                }
            }
            return null;
        }


        /// <summary>
        /// 转换成XYZ集
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        internal static List<XYZ> PolygontoPoints(List<IntPoint> poly, double z)
        {
            // Points of a polygon whose Orientation is false are pushed to the front, reversing
            // the list, so the output always has Clipper-positive winding at height z.
            bool ltr = Clipper.Orientation(poly);
            List<XYZ> pout = new List<XYZ>();
            foreach (IntPoint ptin in poly)
            {
                if (ltr)
                {
                    pout.Add(new XYZ(ConvertIntsToFeet(ptin.X), ConvertIntsToFeet(ptin.Y), z));
                }
                else
                {
                    pout.Insert(0, new XYZ(ConvertIntsToFeet(ptin.X), ConvertIntsToFeet(ptin.Y), z));
                }
            }
            return pout;
        }

        /// <summary>
        /// 转换成polygon
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        internal static List<IntPoint> PointstoPolygon(List<XYZ> points)
        {
            List<IntPoint> pout = new List<IntPoint>();
            foreach (XYZ ptin in points)
            {
                pout.Add(GetIntPoint(ptin));
            }
            return pout;
        }
        /// <summary>
        /// 求offset
        /// </summary>
        /// <param name="points"></param>
        /// <param name="delta"></param>
        /// <returns></returns>
        internal static List<XYZ> createoffset(List<XYZ> points, double delta)
        {
            // Mitered joins with MiterLimit 2: a corner whose miter would reach beyond twice delta
            // is squared off.
            double miter = 2;
            ClipperOffset co = new ClipperOffset(miter);
            List<List<IntPoint>> output = new List<List<IntPoint>>();
            List<IntPoint> pointintlist = new List<IntPoint>();
            foreach (var item in points)
            {
                IntPoint p = new IntPoint(ConvertFeetToInts(item.X), ConvertFeetToInts(item.Y));
                pointintlist.Add(p);
            }
            co.AddPath(pointintlist, JoinType.jtMiter, EndType.etClosedPolygon);
            // delta goes straight to Clipper, so it is in integer units, not feet: 30480 moves the
            // outline by one foot.
            co.Execute(ref output, delta);

            List<XYZ> pointout = new List<XYZ>();
            // Only the first resulting polygon is kept, with Z = 0; output[0] is read without a
            // check, so the offset must yield at least one polygon.
            foreach (var item in output[0])
            {
                double pointX = ConvertIntsToFeet(item.X);
                double pointY = ConvertIntsToFeet(item.Y);
                pointout.Add(new XYZ(pointX, pointY, 0));
            }

            return pointout;
        }

        /// <summary>
        /// 相对ab向量在c的左侧还是右侧
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        internal static double ToLeft(XYZ a, XYZ b, XYZ c)
        {
            // 2D cross product of b - a and c - a: positive when c lies left of a→b, negative to
            // the right, 0 when collinear; e.g. a=(0,0), b=(1,0), c=(0,1) gives 1.
            return ((b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X));
        }
        /// <summary>
        /// 相对ab向量在c的左侧还是右侧,for3d
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        internal static int ToLeft_3D(XYZ p0, XYZ x, XYZ y, XYZ Normal)
        {
            bool equalsign = true;

            // All three points are projected onto the plane through the origin with the given
            // normal, and their UV coordinates are compared.
            Plane mplane = new Plane(Normal, new XYZ(0, 0, 0));

            UV p2drectl = mplane.Project(p0).UVPoint;
            UV p2dy = mplane.Project(y).UVPoint;
            UV p2dx = mplane.Project(x).UVPoint;

            // The cross product of (x - y) and (p0 - y) in UV is reduced by Math.Sign to -1, 0 or
            // 1, so the ±0.0001 bounds only separate those three values; the three clauses pair
            // that sign with the sign of Normal.Z to choose between 1 and 0.
            if (Math.Sign(((p2dx.U - p2dy.U) * (p2drectl.V - p2dy.V) - (p2dx.V - p2dy.V) * (p2drectl.U - p2dy.U))) > 0.0001 && Math.Sign(((p2dx.U - p2dy.U) * (p2drectl.V - p2dy.V) - (p2dx.V - p2dy.V) * (p2drectl.U - p2dy.U))) * Math.Sign(Normal.Z) >= 0 || Math.Sign(((p2dx.U - p2dy.U) * (p2drectl.V - p2dy.V) - (p2dx.V - p2dy.V) * (p2drectl.U - p2dy.U))) < -0.0001 && Math.Sign(((p2dx.U - p2dy.U) * (p2drectl.V - p2dy.V) - (p2dx.V - p2dy.V) * (p2drectl.U - p2dy.U))) * Math.Sign(Normal.Z) < 0 || Math.Sign(((p2dx.U - p2dy.U) * (p2drectl.V - p2dy.V) - (p2dx.V - p2dy.V) * (p2drectl.U - p2dy.U))) >= -0.0001 && Math.Sign(((p2dx.U - p2dy.U) * (p2drectl.V - p2dy.V) - (p2dx.V - p2dy.V) * (p2drectl.U - p2dy.U))) <= 0.0001 && Math.Sign(Normal.Z) > 0)
            {

            }
            else
            {
                equalsign = false;
            }
            return (equalsign == true) ? 1 : 0;
        }

        /// <summary>
        /// 获得凸包
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        internal static List<XYZ> gramscan_convexhull(List<XYZ> points, XYZ normal)
        {
            List<XYZ> pointsout = new List<XYZ>();
            List<XYZ> H = new List<XYZ>();
            // Empty input returns an empty hull.
            if (points.Count == 0)
            {
                return H;
            }
            List<XYZ> pointsnew = orderpointsCCW(points, normal);
            List<XYZ> xyzpoints = new List<XYZ>();

            // 要先转换为CCW
            foreach (XYZ pin in pointsnew)
            {
                xyzpoints.Add(pin);
            }
            // Repeating the first point closes the sequence.
            xyzpoints.Add(pointsnew[0]);
            // 这一步是入栈，然后把初始2个点放入链表
            H.Add(xyzpoints[0]);
            H.Add(xyzpoints[1]);
            // Reversing puts that closing copy first and the remaining points in descending sorted
            // order, the order in which the scan consumes them.
            xyzpoints.Reverse();


            int i = H.Count - 1;
            while (xyzpoints.Count > 0)
            {
                XYZ xyzQ = xyzpoints[0];

                // Whenever stack H is down to two points, its top is replaced by the current
                // point, so there is always a base edge to test against.
                if (H.Count == 2)
                {
                    i = H.Count - 1;
                    while (H.Count != 1)
                    {
                        H.RemoveAt(H.Count - 1);
                    }
                    H.Add(xyzQ);
                    i = H.Count - 1;
                }

                // A current point that ToLeft_3D does not report as 1 against the top edge pops
                // the top and is retried against the new top without being consumed.
                int to1 = ToLeft_3D(xyzQ, H[i], H[i - 1], normal);
                if (to1 != 1)
                {
                    H.RemoveAt(H.Count - 1);
                    i = H.Count - 1;
                    continue;
                }

                // 两点重合，不入栈，直接往下处理
                if (xyzQ.DistanceTo(H[i]) < 0.0001)
                {
                    xyzpoints.RemoveAt(0);
                    continue;
                }

                // 找比较点
                XYZ xyzr = H[i] - H[i - 1];
                XYZ xyz1 = xyzQ - H[i];

                double dConsine;
                double mod1 = Math.Sqrt(xyzr.X * xyzr.X + xyzr.Y * xyzr.Y);
                double mod2 = Math.Sqrt(xyz1.X * xyz1.X + xyz1.Y * xyz1.Y);
                // The cosine of the turn uses X and Y only; above 0.99999999 the new edge runs
                // straight on, so the top is popped as a collinear vertex, as it is when either
                // edge has zero length.
                dConsine = (xyzr.X * xyz1.X + xyzr.Y * xyz1.Y) / (mod1 * mod2);

                if (mod1 < 0.0001 || mod2 < 0.0001 || dConsine > 0.99999999)
                {
                    // 这一步是出栈            顶点出栈
                    H.RemoveAt(H.Count - 1);
                    i = H.Count - 1;
                }
                else
                {
                    // 这一步是入栈           点入栈
                    H.Add(xyzQ);
                    i = H.Count - 1;
                    xyzpoints.RemoveAt(0);
                }
            }


            // 把H转为凸包
            foreach (XYZ itemEntity in H)
            {
                pointsout.Add(itemEntity);

            }

            return pointsout;
        }
        /// <summary>
        /// order points... CCW order
        /// </summary>
        /// <param name="points"></param>
        /// <param name="normal"></param>
        /// <returns></returns>
        private static List<XYZ> orderpointsCCW(List<XYZ> points, XYZ normal)
        {
            List<XYZ> pointsout = new List<XYZ>();
            // The reference point is the component-wise minimum corner of the input, which need
            // not be one of the points.
            XYZ p0 = new XYZ(points.Min(x => x.X), points.Min(y => y.Y), points.Min(z => z.Z));
            List<XYZ> pointsnew = new List<XYZ>(points);
            var comparer = new XYZccwcompare(p0, normal);
            // Sorted with XYZccwcompare around that corner; the pass below then rebuilds the order
            // by left-turn tests.
            pointsnew.Sort(comparer);

            List<XYZ> pointscopy = new List<XYZ>(pointsnew);
            int reverseflag = 0;
            while (pointscopy.Count > 0)
            {
                XYZ xyzQ = pointscopy[0];
                // The last queued point is dropped if it almost equals the first sorted point,
                // otherwise appended.
                if (pointscopy.Count == 1)
                {
                    if (pointscopy[0].IsAlmostEqualTo(pointsnew[0]))
                    {
                        break;
                    }
                    else
                    {
                        pointsout.Add(xyzQ);
                        pointscopy.RemoveAt(0);
                        continue;
                    }
                }


                // The first time two points are collected, both go back to the end of the queue
                // and collection restarts from the current point; reverseflag makes this happen
                // only once.
                if (pointsout.Count == 2 && reverseflag != 1)
                {
                    int count = pointsout.Count;
                    for (int i = 0; i < count; i++)
                    {
                        pointscopy.Add(pointsout[0]);
                        pointsout.RemoveAt(0);
                    }
                    reverseflag = 1;
                    pointsout.Add(xyzQ);
                    continue;
                }


                if (pointsout.Count >= 2)
                {
                    int num = pointsout.Count;

                    // A point that ToLeft_3D does not accept against the last two collected points
                    // sends every collected point back to the queue and restarts from that point.
                    int to1 = ToLeft_3D(xyzQ, pointsout[num - 1], pointsout[num - 2], normal);
                    if (to1 != 1)
                    {
                        int count = pointsout.Count;
                        for (int i = 0; i < count; i++)
                        {
                            pointscopy.Add(pointsout[0]);
                            pointsout.RemoveAt(0);
                        }
                        reverseflag = 1;
                        pointsout.Add(xyzQ);
                        continue;

                    }

                }
                pointsout.Add(xyzQ);
                pointscopy.RemoveAt(0);
            }
            return pointsout;
        }
    }

    class XYZcompare : IComparer<XYZ>
    {
        private int indexttype;


        public XYZcompare(int typeindex)
        {
            this.indexttype = typeindex;
        }

        public int Compare(XYZ x, XYZ y)
        {
            // When the two-point area is negative, ties on X sort by descending Y; otherwise ties
            // on X sort by ascending Y and ties on Y by descending X; all other pairs sort by
            // ascending X.
            if (BLLGeoTools.getareabypoints(new List<XYZ> { new XYZ(x.X, x.Y, 0), new XYZ(y.X, y.Y+5, 0) }) < 0)
            {
                if (x.X.CompareTo(y.X) == 0)
                {
                    return -x.Y.CompareTo(y.Y);
                }
                else if (x.Y.CompareTo(y.Y) == 0)
                {
                    return x.X.CompareTo(y.X);
                }
                else
                {
                    return x.X.CompareTo(y.X);
                }
            }
            else
            {
                if (x.X.CompareTo(y.X) == 0)
                {
                    return x.Y.CompareTo(y.Y);
                }
                else if (x.Y.CompareTo(y.Y) == 0)
                {
                    return -x.X.CompareTo(y.X);
                }
                else
                {
                    return x.X.CompareTo(y.X);
                }
            }
        }
    }

    class XYZccwcompare : IComparer<XYZ>
    {
        private XYZ p0;
        private XYZ Normal;

        //比较要围绕着一个参照点呢
        public XYZccwcompare(XYZ p, XYZ normal)
        {
            this.p0 = p;
            this.Normal = normal;
        }


        public int Compare(XYZ x, XYZ y)
        {
            // ToLeft_3D gets x as the tested point and the offsets y - p0 and x - p0 as the edge;
            // when it returns 0 the point nearer p0 sorts first, otherwise x sorts after y.
            if (BLLGeoTools.ToLeft_3D(x, y - p0, x - p0, Normal) == 0)
            {
                return p0.DistanceTo(x).CompareTo(p0.DistanceTo(y));
            }
            else
            {
                return 1;
            }
        }
    }

    class XYZEqcompare : IEqualityComparer<XYZ>
    {
        public bool Equals(XYZ x, XYZ y)
        {
            // Points within 0.001 ft count as equal.
            if (x.DistanceTo(y) < 0.001)
            {
                return true;
            }
            return false;
        }

        public int GetHashCode(XYZ obj)
        {
            // Every point hashes to 0, so hashed collections put all points in one bucket and let
            // Equals decide; a coordinate-based hash could separate two near-equal points.
            return 0;
        }
    }
}
