/*
 * Extension methods over Revit pipes, ducts and cable trays that do several jobs: they read each
 * element's location line to measure angles and test collinearity or parallelism; walk connectors
 * through fittings to find neighbouring curves and split a network into collinear runs; place
 * points along a run; level a set of curves to a shared top, bottom or middle height; duplicate
 * curves; and join curves with tee, cross or elbow fittings. Nearly every method casts Location to
 * LocationCurve and its curve to Line without a check, so inputs must be straight, curve-located
 * elements. GetSameLineMEPGroup recurses through fittings, using IsOnSameLine and IsNextNeighbour
 * as filters and Tolist with ToIdList as its visited set. ExtractLineInMeps with
 * GetFarestPointsInline supplies the run line for the point-placement methods. Methods that
 * create, move, copy or delete elements change the document and so must run inside an open Revit
 * transaction.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections.Generic;
using System.Linq;
using BriveTro.MathHelper;
using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace BriveTro.RevitMepCurveOperation
{
    ///<summary>
    ///MepCurve 的拓展方法
    ///文件名：MepCurveExtension.cs
    ///</summary>  
    public static class MepCurveExtension
    {
        /// <summary>
        /// 返回MEp与X轴的顺时针夹角
        /// </summary>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static double MepcurveAngleToXanxis(this MEPCurve mep)
        {
            // Delegates to the vector overload with the X axis, so the result lies between 0 and π
            // and does not depend on which end the curve was drawn from (see the fold in that
            // overload).
            return mep.MepcurveAngleToLine(XYZ.BasisX);
        }

        /// <summary>
        /// 返回MEP与线的夹角 （MEP只默认了两条Connector，夹角为上游与夹角1的夹角）
        /// </summary>
        /// <param name="mep"></param>
        /// <param name="l"></param>
        /// <returns></returns>
        public static double MepcurveAngleToLine(this MEPCurve mep, Line l)
        {
            // Precondition: the element is located by a curve; for any other Location the as-cast
            // gives null and reading Curve on the next line throws.
            LocationCurve lc = mep.Location as LocationCurve;
            Curve c = lc.Curve;
            // Vector from end 1 back to end 0, i.e. opposite to the drawing direction; reversing
            // the curve turns the result of the call below by π.
            XYZ l1 = c.GetEndPoint(0) - c.GetEndPoint(1);
            // The second vector runs along l itself, so only the direction of l matters.
            XYZ l2 = l.Direction;
            // AngleOnPlaneTo measures about the Z axis and returns a value from 0 to 2π, so the
            // turn direction is kept rather than folded. Example: l1 = (1,0,0) against l along
            // (0,1,0) gives π/2, and against l along (0,-1,0) gives 3π/2.
            return (l1.AngleOnPlaneTo(l2, XYZ.BasisZ));
        }
        /// <summary>
        /// 返回MEP与向量的夹角
        /// </summary>
        /// <param name="mep"></param>
        /// <param name="vector1"></param>
        /// <returns></returns>
        public static double MepcurveAngleToLine(this MEPCurve mep, XYZ vector1)
        {
            LocationCurve lc = mep.Location as LocationCurve;
            Curve c = lc.Curve;
            XYZ l1 = c.GetEndPoint(0) - c.GetEndPoint(1);
            // AngleTo is unsigned and lies in 0..π whatever vector1 is.
            double angle = l1.AngleTo(vector1);
            // Folds the two drawing directions of one curve together when measured against the X
            // axis: l1 = (1,1,0) gives π/4, while the reversed curve's l1 = (-1,-1,0) gives 3π/4,
            // which this branch turns into π − 3π/4 = π/4.
            if (l1.Y < 0)
                return Math.PI - angle;
            else
                return angle;
        }
        /// <summary>
        /// 拿到一根风管的方向向量
        /// </summary>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static XYZ Direction(this MEPCurve mep)
        {
            // Line.Direction is the unit vector from end 0 to end 1, the reverse of the vector the
            // angle methods build. For an arc or other non-line curve the as-cast yields null and
            // reading Direction throws.
            Curve curve = (mep.Location as LocationCurve).Curve;
            Line line = curve as Line;
            return line.Direction;
        }
        /// <summary>
        /// 判断两根风管是否在相同的直线上
        /// </summary>
        /// <param name="m"></param>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static bool IsOnSameLine(this MEPCurve m, MEPCurve mep)
        {
            Curve c1 = (m.Location as LocationCurve).Curve;
            Curve c2 = (mep.Location as LocationCurve).Curve;
            Line l1 = c1 as Line;
            Line l2 = c2 as Line;

            // Both curves must be straight lines; the test itself, including any tolerance, is
            // LineExtension.IsOnSameLine, and the if/else only passes its answer through.
            if (LineExtension.IsOnSameLine(l1, l2))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断两根管线是否在一个平面上
        /// </summary>
        /// <param name="m"></param>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static bool IsOnSamePlane(this MEPCurve m, MEPCurve mep)
        {
            Curve c1 = (m.Location as LocationCurve).Curve;
            Curve c2 = (mep.Location as LocationCurve).Curve;
            Line l1 = c1 as Line;
            Line l2 = c2 as Line;

            // Same pattern as IsOnSameLine: the coplanarity test of the two location lines is
            // delegated to LineExtension.
            if (LineExtension.IsOnSamePlane(l1, l2))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否平行
        /// </summary>
        /// <param name="m"></param>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static bool IsParallel(this MEPCurve m, MEPCurve mep)
        {
            Curve c1 = (m.Location as LocationCurve).Curve;
            Curve c2 = (mep.Location as LocationCurve).Curve;
            Line l1 = c1 as Line;
            Line l2 = c2 as Line;

            // Delegated the same way; the TeeConnect methods use it to refuse parallel curves,
            // which have no single crossing point.
            if (LineExtension.IsParallel(l1, l2))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否几乎平行
        /// </summary>
        /// <param name="m"></param>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static bool IsAlmostParallel(this MEPCurve m, MEPCurve mep)
        {
            Curve c1 = (m.Location as LocationCurve).Curve;
            Curve c2 = (mep.Location as LocationCurve).Curve;
            Line l1 = c1 as Line;
            Line l2 = c2 as Line;
            // Only the unit directions of the two location lines are compared, so positions are
            // ignored: two parallel curves far apart still pass.
            XYZ d1 = l1.Direction;
            XYZ d2 = l2.Direction;
            // AngleTo returns radians in 0..π, and the threshold is just under 0.0002 radians.
            // Curves drawn in opposite directions give an angle near π and return false, so the
            // answer depends on the drawing direction.
            if (d1.AngleTo(d2) < 0.00017453292519943296)
                return true;
            return false;
        }

        /// <summary>
        /// 判断两根是否是相邻的（无论是否在一条线上）
        /// </summary>
        /// <param name="m"></param>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static bool IsNextNeighbour(this MEPCurve m, MEPCurve mep)
        {
            // True when, from some End or Curve connector of m, the element it is connected to has
            // a connector (from ReturnBackCons) that is itself connected to mep; m and mep then
            // sit on either side of that one element, such as a fitting.
            bool result = false;
            Connector mCon = null;
            List<Connector> mCons = ConnectorHelper.ToList(m.ConnectorManager.Connectors);
            foreach (Connector c in mCons)
            {
                // Only End and Curve connectors are followed; connectors of other types are
                // skipped.
                if (c.ConnectorType == ConnectorType.End || c.ConnectorType == ConnectorType.Curve)
                {
                    mCon = c;
                    // Null when this end is open, in which case the end contributes nothing.
                    Connector connect = mCon.ReturnConnectedCon();
                    if (connect != null)
                    {
                        List<Connector> otherSide_connects = connect.ReturnBackCons();
                        if (otherSide_connects.Count > 0)
                        {
                            foreach (Connector oc in otherSide_connects)
                            {
                                if (oc.IsConnected)
                                {
                                    // The null-conditional yields a null int? when the far
                                    // connector has no partner, and comparing that with mep's id
                                    // is false, so open ports never match. The comparison is by
                                    // integer id, so mep must be that very element, not a copy of
                                    // it.
                                    if (oc.ReturnConnectedCon()?.Owner.Id.IntegerValue == mep.Id.IntegerValue)
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        // Leaves result unchanged, so a match found at an earlier
                                        // connector survives later non-matches; the loops run to
                                        // the end either way.
                                        result = false || result;
                                    }
                                }
                               
                            }
                        }
                    }
                }
            }
            // Also false when m has no connected End or Curve connector.
            return result;
        }

        /// <summary>
        /// 判断两根是否是相邻的（无论是否在一条线上）,出参，如果是返回连接管线通过管件
        /// </summary>
        /// <param name="m"></param>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static bool IsNextNeighbour(this MEPCurve m, MEPCurve mep,out Element commonModel)
        {
            // commonModel stays null whenever the result is false.
            commonModel = null;
            bool result = false;
            Connector mCon = null;
            List<Connector> mCons = ConnectorHelper.ToList(m.ConnectorManager.Connectors);
            foreach (Connector c in mCons)
            {
                if (c.ConnectorType == ConnectorType.End || c.ConnectorType == ConnectorType.Curve)
                {
                    mCon = c;
                    Connector connect = mCon.ReturnConnectedCon();
                    if (connect != null)
                    {
                        List<Connector> otherSide_connects = connect.ReturnBackCons();
                        if (otherSide_connects.Count > 0)
                        {
                            foreach (Connector oc in otherSide_connects)
                            {
                                // As in the overload above, open fitting connectors are skipped.
                                if (oc.IsConnected && oc.ReturnConnectedCon()?.Owner.Id.IntegerValue == mep.Id.IntegerValue)
                                {
                                    // The owner of the matching connector is the element joining m
                                    // and mep; if several connectors match, the last one visited
                                    // is returned.
                                    commonModel = oc.Owner;
                                    result = true;
                                }
                                else
                                {
                                    result = false || result;
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// 拿到一组相互是并且在一条线上的风管集合（根据Connector得到的）
        /// </summary>
        /// <param name="con"></param>
        /// <param name="MepGroups"></param>
        public static void GetSameLineMEPGroup_old(Connector con, ref IList<IList<MEPCurve>> MepGroups)
        {
            // The recursive calls below go to GetSameLineMEPGroup, not to this method, so only the
            // first step runs the logic here. An empty MepGroups first gets a group to fill.
            if (MepGroups.Count == 0)
            {
                MepGroups.Add(new List<MEPCurve>());
            }
            // The owner is added without checking whether any group already holds it, unlike
            // GetSameLineMEPGroup.
            MepGroups[MepGroups.Count - 1].Add(con.Owner as MEPCurve);

            if (con.IsConnected && ConnectorHelper.ReturnConnectedCon(con) != null)
            {
                //同方向的连接器
                Connector con1 = null;
                //所有除了con1的连接器
                List<Connector> cons = ConnectorHelper.ReturnConnectedCon(con).ReturnBackCons();

                //找到方向一样的Connector，保存到CON1里，followingCON 删除该con
                foreach (Connector c in ConnectorHelper.ReturnConnectedCon(con).ReturnBackCons())
                {
                    // A back connector whose Z axis is parallel or antiparallel to con's Z axis
                    // counts as the straight-through port of the element con is joined to.
                    if ((c.CoordinateSystem.BasisZ.IsSameDirection(con.CoordinateSystem.BasisZ)) || (c.CoordinateSystem.BasisZ.IsOppositeDirection(con.CoordinateSystem.BasisZ)))
                    {
                        con1 = c;
                        cons.Remove(c);
                    }
                }

                //同方向异方向连接的管线列表
                foreach (Connector c in ConnectorHelper.ReturnConnectedCon(con).ReturnBackCons())
                {
                    // Every connected port is tried, straight or branch; the collinear test below
                    // decides whether the neighbour extends the current group or starts a new one.
                    if (c.IsConnected)
                    {
                        MEPCurve mep1 = con.Owner as MEPCurve;
                        MEPCurve mep2 = c.ReturnConnectedCon()?.Owner as MEPCurve;
                        //判断此风管和另一端的风管是否共线,若共线
                        if (mep1 != null && mep2 != null && mep1.IsOnSameLine(mep2) && mep1.IsNextNeighbour(mep2))
                        {
                            // The visited check spans all groups, so each curve is taken at most
                            // once and loops in the network end the recursion.
                            if (!MepGroups.Tolist().ToIdList().Contains(c.ReturnConnectedCon().Owner.Id))
                            {
                                MepGroups[MepGroups.Count - 1].Add(c.ReturnConnectedCon().Owner as MEPCurve);
                                // The walk resumes from the first connector ReturnBackCons gives
                                // for the neighbour's connected end.
                                GetSameLineMEPGroup(c.ReturnConnectedCon().ReturnBackCons()[0], ref MepGroups);
                            }

                        }
                        if (mep1 != null && mep2 != null && !mep1.IsOnSameLine(mep2)&&mep1.IsNextNeighbour(mep2))
                        {
                            if (!MepGroups.Tolist().ToIdList().Contains(c.ReturnConnectedCon().Owner.Id))
                            {
                                // A non-collinear neighbour opens a new last group, and since
                                // additions always go to the last group, whatever the recursion
                                // finds lands there.
                                MepGroups.Add(new List<MEPCurve>());
                                GetSameLineMEPGroup(c.ReturnConnectedCon().ReturnBackCons()[0], ref MepGroups);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 拿到一组相互是并且在一条线上的风管集合（根据Connector得到的）
        /// </summary>
        /// <param name="con"></param>
        /// <param name="MepGroups"></param>
        public static void GetSameLineMEPGroup(this Connector con,ref IList<IList<MEPCurve>> MepGroups)
        {
            // Depth-first walk that splits a connected network into groups of collinear,
            // fitting-linked curves, one run per group, filling MepGroups in place. A new group
            // starts only when the walk turns onto a non-collinear neighbour.
            if (MepGroups.Count == 0)
            {
                MepGroups.Add(new List<MEPCurve>());
            }

            // Visited check over every group, so each curve appears in at most one group;
            // re-entering a grouped curve adds nothing, and the checks before each recursive call
            // stop loops.
            if (!MepGroups.Tolist().ToIdList().Contains(con.Owner.Id))
            {
                MepGroups[MepGroups.Count - 1].Add(con.Owner as MEPCurve);
            }

            // An open connector ends this branch of the walk with only con.Owner recorded.
            if (con.IsConnected && ConnectorHelper.ReturnConnectedCon(con) != null)
            {
                //同方向的连接器
                Connector con1 = null;
                //所有除了con1的连接器
                List<Connector> cons = ConnectorHelper.ReturnConnectedCon(con).ReturnBackCons();

                // The loop enumerates the result of a separate ReturnBackCons call while removing
                // from cons, so cons ends up holding only the ports whose Z axis is not parallel
                // to con's, the branch candidates.
                foreach(Connector c in ConnectorHelper.ReturnConnectedCon(con).ReturnBackCons())
                {
                    // Parallel or antiparallel Z axes mark the straight-through port. If more than
                    // one port matches, con1 keeps the last one and all of them leave cons.
                    if ((c.CoordinateSystem.BasisZ.IsSameDirection(con.CoordinateSystem.BasisZ)) || (c.CoordinateSystem.BasisZ.IsOppositeDirection(con.CoordinateSystem.BasisZ)))
                    {
                        con1 = c;
                        cons.Remove(c);
                    }
                }
                //如果con1不为空，则con1在布置方向上是延续的,判断con1是否已经存在当前的组里，
                if (con1!=null && con1.IsConnected)
                {
                    //判断此风管和另一端的风管是否相邻（是否相连）
                    MEPCurve mep1 = con.Owner as MEPCurve;
                    MEPCurve mep2 = con1.ReturnConnectedCon()?.Owner as MEPCurve;
                    // Both checks are needed: collinearity keeps the group on one line, and
                    // IsNextNeighbour confirms the two curves share the element between them.
                    if (mep1 != null && mep2 != null && mep1.IsOnSameLine(mep2) && mep1.IsNextNeighbour(mep2))
                    {
                        if (!MepGroups.Tolist().ToIdList().Contains(con1.ReturnConnectedCon().Owner.Id))
                        {
                            MepGroups[MepGroups.Count - 1].Add(con1.ReturnConnectedCon().Owner as MEPCurve);
                            // Resumes from the first connector ReturnBackCons gives for the
                            // neighbour's connected end. Example, assuming that is the neighbour's
                            // far end: A–coupling–B–tee–C with branch D off the tee, started from
                            // A's connector at the coupling, yields [[A, B, C], [D]].
                            GetSameLineMEPGroup(con1.ReturnConnectedCon().ReturnBackCons()[0], ref MepGroups);
                        }
                    }
                }
              
                
                //同方向异方向连接的管线列表
                foreach (Connector c in cons)
                {
                    // Branch ports: a collinear curve reached this way is skipped, since only a
                    // turn onto a new line opens a group.
                    if (c.IsConnected)
                    {
                        MEPCurve mep1 = con.Owner as MEPCurve;
                        MEPCurve mep2 = c.ReturnConnectedCon()?.Owner as MEPCurve;
                        //判断此风管和另一端的风管是否共线,若不共线
                        if (mep1 != null && mep2 != null && !mep1.IsOnSameLine(mep2) && mep1.IsNextNeighbour(mep2))
                        {
                            if (!MepGroups.Tolist().ToIdList().Contains(c.ReturnConnectedCon().Owner.Id))
                            {
                                // The new group becomes the last one, so the recursive call below
                                // puts the branch curve and its run into it; a later branch opens
                                // yet another group.
                                MepGroups.Add(new List<MEPCurve>());
                                GetSameLineMEPGroup(c.ReturnConnectedCon().ReturnBackCons()[0], ref MepGroups);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 风管组转成列表
        /// </summary>
        /// <param name="MepGroups"></param>
        /// <returns></returns>
        public static IList<MEPCurve> Tolist(this IList<IList<MEPCurve>> MepGroups)
        {
            // Flattens the groups in order into a new list; GetSameLineMEPGroup calls this for
            // every visited check, so each check scans all curves found so far.
            List<MEPCurve> result = new List<MEPCurve>();
            foreach (IList<MEPCurve> l in MepGroups)
            {
                result.AddRange(l);
            }
            return result;

        }

        /// <summary>
        /// 风管Id集合
        /// </summary>
        /// <param name="meps"></param>
        /// <returns></returns>
        public static IList<ElementId> ToIdList(this IList<MEPCurve> meps)
        {
            // Keeps the order of meps; an empty input gives an empty list.
            IList<ElementId> ids = new List<ElementId>();
            foreach (MEPCurve mep in meps)
            {
                ids.Add(mep.Id);
            }
            return ids;
        }

        /// <summary>
        /// 将风管组重叠的部分提取成一根线
        /// </summary>
        /// <param name="meps"></param>
        /// <returns></returns>
        public static Line ExtractLineInMeps(this IList<MEPCurve> meps)
        {
            // Collects both endpoints of every curve and spans the two farthest apart, giving the
            // full extent of a collinear run including any gaps. Example: curves (0,0,0)-(2,0,0)
            // and (3,0,0)-(5,0,0) give a line from (5,0,0) to (0,0,0), because the start is the
            // point farthest from the first endpoint collected.
            List<XYZ> points = new List<XYZ>();
            Line result = null;
            foreach (MEPCurve mep in meps)
            {
                Line l = (mep.Location as LocationCurve).Curve as Line;
                points.Add(l.GetEndPoint(0));
                points.Add(l.GetEndPoint(1));
            }
            XYZ p1 = points.GetFarestPointsInline()[0];
            XYZ p2 = points.GetFarestPointsInline()[1];
            // Line.CreateBound rejects endpoints that are too close together, so a run with no
            // length makes this call throw.
            result = Line.CreateBound(p1, p2);
            return result;
        }

        /// <summary>
        /// 得到一组点中相距最远的两个点(需要判断两点共线)
        /// </summary>
        /// <param name="points"></param>
        /// <returns></returns>
        public static IList<XYZ> GetFarestPointsInline(this IList<XYZ> points)
        {
            // Two passes: the point farthest from points[0] is one extreme, then the point
            // farthest from that extreme is the other. This gives the true farthest pair only when
            // the points are collinear, as the summary requires.
            List<XYZ> result = new List<XYZ>();
            // Needs a non-empty list; indexing an empty one throws.
            XYZ tempFirst = points[0];
            XYZ p1 = null;
            XYZ p2 = null;
            double dis = 0;

            foreach (XYZ p in points)
            {
                // Strict >, so among equally distant points the first one wins; if every point
                // equals points[0], dis stays 0 and p1 is never set.
                if (tempFirst.DistanceTo(p) > dis)
                {
                    dis = tempFirst.DistanceTo(p);
                    p1 = p;
                }
            }
            result.Add(p1);
            foreach (XYZ p in points)
            {
                // dis carries over from the first pass. Since tempFirst lies exactly dis from p1,
                // the >= test always accepts at least that point, so p2 is set whenever p1 is.
                // Example: points at 0, 2, 3, 5 on a line give p1 = 5 with dis 5, then distances
                // 5, 3, 2, 0 from it leave p2 = 0.
                if (p1.DistanceTo(p) >= dis)
                {
                    dis = p1.DistanceTo(p);
                    p2 = p;
                }
            }
            result.Add(p2);
            return result;
        }


        /// <summary>
        /// 控制等间距分布点的位置（线只有两个点时用此方法）
        /// </summary>
        /// <param name="meps"></param>
        /// <param name="nums"></param>
        /// <returns></returns>
        public static IList<KeyValuePair<XYZ, MEPCurve>> GetPointWithMepMsgConstNum(this IList<MEPCurve> meps, int nums)
        {
            IList<KeyValuePair<XYZ, MEPCurve>> result = new List<KeyValuePair<XYZ, MEPCurve>>();
            double dis = 0;
            Line l = null;
            XYZ direction = null;
            XYZ tempDir = null;
            XYZ po = null;
            bool SameLine = true;

            // Requires a non-empty list, since First() throws on an empty one, and every curve
            // must be collinear with the first for l to be taken from ExtractLineInMeps.
            MEPCurve first = meps.First();
            foreach (MEPCurve mep in meps)
            {
                SameLine = SameLine && first.IsOnSameLine(mep);
            }
            if (SameLine)
            {
                l = meps.ExtractLineInMeps();
            }
            dis = l.Length;
            po = l.GetEndPoint(0);
            direction = l.Direction.Normalize();
            // One step is length / nums, and the loop yields the nums − 1 interior division points
            // measured from the run line's start. Example: length 10 and nums 4 give a step of 2.5
            // and points at 2.5, 5 and 7.5; nums 1 gives none.
            tempDir = direction * dis / nums;
            for (int i = 1; i < nums; i++)
            {
                XYZ p = po + tempDir * i;
                foreach (MEPCurve mep in meps)
                {
                    // A point is paired with each curve it lies on: with none if it falls in a gap
                    // between curves, and with two if it hits a shared endpoint or overlapping
                    // curves.
                    if (p.IsOnLine((mep.Location as LocationCurve).Curve as Line))
                    {
                        result.Add(new KeyValuePair<XYZ, MEPCurve>(p, mep));
                    }

                }
            }
            return result;
        }
        /// <summary>
        /// 控制等间距分布点的位置（线只有两个点时用此方法）
        /// </summary>
        /// <param name="meps"></param>
        /// <param name="dis"></param>
        /// <returns></returns>
        public static IList<KeyValuePair<XYZ, MEPCurve>> GetPointWithMepMsgConstDis(this IList<MEPCurve> meps, double dis)
        {
            IList<KeyValuePair<XYZ, MEPCurve>> result = new List<KeyValuePair<XYZ, MEPCurve>>();
            double d = dis;
            Line l = null;
            XYZ direction = null;
            XYZ tempDir = null;
            XYZ po = null;
            bool SameLine = true;

            // Same preconditions as the count-based version, except that non-collinear input
            // returns null instead of a list.
            MEPCurve first = meps.First();
            foreach (MEPCurve mep in meps)
            {
                SameLine = SameLine && first.IsOnSameLine(mep);
            }
            if (SameLine)
            {
                l = meps.ExtractLineInMeps();
            }
            if (l == null)
                return null;
            else
            {
                po = l.GetEndPoint(0);
                direction = l.Direction.Normalize();
                tempDir = direction * d;
                // Starts one step in from the run line's start and stops at the first point
                // IsOnLine rejects for l; dis must be positive, as zero never advances p. Example:
                // length 10 and dis 3 give points at 3, 6 and 9, and 12 is off the line.
                for (XYZ p = po + tempDir; p.IsOnLine(l); p += tempDir)
                {
                    foreach (MEPCurve mep in meps)
                    {
                        // As in the count-based version, each point is paired with every curve it
                        // lies on, so gaps give no pair and shared endpoints give several.
                        if (p.IsOnLine((mep.Location as LocationCurve).Curve as Line))
                        {
                            result.Add(new KeyValuePair<XYZ, MEPCurve>(p, mep));
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 将顶上或者底部对齐
        ///目前只能处理风管，管线，桥架的可视化高度参数含有"高度"字样，对于实际中心和管径的更改还未实现
        ///主要是MEPCurve没有设置实际高程的API，而且目前无法更改管道的底标高和顶标高
        ///同样对于桥架也无法对底部和顶部设置
        /// </summary>
        /// <param name="meps"></param>
        /// <param name="topOrBottom"></param>
        [Obsolete]
        public static void MepFlat_changelocationcurve(this IList<MEPCurve> meps, string topOrBottom)
        {
            // top starts below any value and bottom above any value, so the first element's edges
            // replace them. Only pipes, ducts and cable trays feed top and bottom, but every curve
            // feeds middle.
            double top = double.NegativeInfinity;
            double bottom = double.MaxValue;
            double middle = 0;
            List<XYZ> topvalues = new List<XYZ>();
            List<XYZ> bottomvalues = new List<XYZ>();
            List<XYZ> middlevalues = new List<XYZ>();
            foreach (MEPCurve mep in meps)
            {
                LocationCurve lc = mep.Location as LocationCurve;
                Curve c = lc.Curve;
                if (mep is Pipe)
                {
                    Pipe p = mep as Pipe;
                    // A pipe's vertical half-size is half the parameter named "外径", taken around
                    // the curve's midpoint. Example: midpoint Z 12 and a value of 1 give top 12.5
                    // and bottom 11.5.
                    topvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 + XYZ.BasisZ * p.LookupParameter("外径").AsDouble() / 2);
                    bottomvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 - XYZ.BasisZ * p.LookupParameter("外径").AsDouble() / 2);
                }
                if (mep is Duct)
                {
                    Duct p = mep as Duct;
                    // Ducts and cable trays use half their Height instead. Example: a duct with
                    // midpoint Z 10 and Height 2 spans 9 to 11.
                    topvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 + XYZ.BasisZ * p.Height / 2);
                    bottomvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 - XYZ.BasisZ * p.Height / 2);
                }
                if (mep is CableTray)
                {
                    CableTray p = mep as CableTray;
                    topvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 + XYZ.BasisZ * p.Height / 2);
                    bottomvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 - XYZ.BasisZ * p.Height / 2);
                }
                middlevalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2);

            }
            foreach (XYZ p in topvalues)
            {
                if (top < p.Z)
                    top = p.Z;
            }
            foreach (XYZ p in bottomvalues)
            {
                if (bottom > p.Z)
                    bottom = p.Z;
            }
            // middle is the plain average of midpoint heights, computed only for "middle"; with
            // the two examples above it is (10 + 12) / 2 = 11.
            if (topOrBottom == "middle")
            {
                foreach (XYZ p in middlevalues)
                {
                    middle += p.Z;
                }
                middle /= middlevalues.Count;
            }
            foreach (MEPCurve mep in meps)
            {
                if (mep is Pipe)
                {
                    Pipe p = mep as Pipe;
                    LocationCurve lc = mep.Location as LocationCurve;
                    XYZ po = lc.Curve.GetEndPoint(0);
                    XYZ pz = lc.Curve.GetEndPoint(1);
                    // The new line keeps both endpoints' X and Y but gives them one Z, so a sloped
                    // curve comes out horizontal. With top 12.5 and bottom 9 from the examples,
                    // the pipe's centre goes to 12 for "topflat" and 9.5 for "bottomflat".
                    Line l1 = Line.CreateBound(new XYZ(po.X, po.Y, top - p.LookupParameter("外径").AsDouble() / 2), new XYZ(pz.X, pz.Y, top - p.LookupParameter("外径").AsDouble() / 2));
                    Line l2 = Line.CreateBound(new XYZ(po.X, po.Y, bottom + p.LookupParameter("外径").AsDouble() / 2), new XYZ(pz.X, pz.Y, bottom + p.LookupParameter("外径").AsDouble() / 2));
                    Line l3 = Line.CreateBound(new XYZ(po.X, po.Y, middle), new XYZ(pz.X, pz.Y, middle));
                    // Only "topflat", "bottomflat" and "middle" change the curve; any other string
                    // leaves it in place.
                    if (topOrBottom == "topflat")
                        lc.Curve = l1;
                    else if (topOrBottom == "bottomflat")
                        lc.Curve = l2;
                    else if (topOrBottom == "middle")
                        lc.Curve = l3;
                    // Up one unit and straight back down: the two moves cancel, so the net
                    // position is the one just assigned.
                    mep.Location.Move(new XYZ(0, 0, 1));
                    mep.Location.Move(new XYZ(0, 0, -1));
                }
                if (mep is Duct)
                {
                    Duct p = mep as Duct;
                    LocationCurve lc = mep.Location as LocationCurve;
                    XYZ po = lc.Curve.GetEndPoint(0);
                    XYZ pz = lc.Curve.GetEndPoint(1);
                    // Same as the pipe branch with Height in place of the parameter: the example
                    // duct ends centred at 11.5 for "topflat" and 10 for "bottomflat".
                    Line l1 = Line.CreateBound(new XYZ(po.X, po.Y, top - p.Height / 2), new XYZ(pz.X, pz.Y, top - p.Height / 2));
                    Line l2 = Line.CreateBound(new XYZ(po.X, po.Y, bottom + p.Height / 2), new XYZ(pz.X, pz.Y, bottom + p.Height / 2));
                    Line l3 = Line.CreateBound(new XYZ(po.X, po.Y, middle), new XYZ(pz.X, pz.Y, middle));
                    if (topOrBottom == "topflat")
                        lc.Curve = l1;
                    else if (topOrBottom == "bottomflat")
                        lc.Curve = l2;
                    else if (topOrBottom == "middle")
                        lc.Curve = l3;
                    mep.Location.Move(new XYZ(0, 0, 1));
                    mep.Location.Move(new XYZ(0, 0, -1));
                }
                if (mep is CableTray)
                {
                    CableTray p = mep as CableTray;
                    LocationCurve lc = mep.Location as LocationCurve;
                    XYZ po = lc.Curve.GetEndPoint(0);
                    XYZ pz = lc.Curve.GetEndPoint(1);
                    // Cable trays use the same Height-based placement as ducts.
                    Line l1 = Line.CreateBound(new XYZ(po.X, po.Y, top - p.Height / 2), new XYZ(pz.X, pz.Y, top - p.Height / 2));
                    Line l2 = Line.CreateBound(new XYZ(po.X, po.Y, bottom + p.Height / 2), new XYZ(pz.X, pz.Y, bottom + p.Height / 2));
                    Line l3 = Line.CreateBound(new XYZ(po.X, po.Y, middle), new XYZ(pz.X, pz.Y, middle));
                    if (topOrBottom == "topflat")
                        lc.Curve = l1;
                    else if (topOrBottom == "bottomflat")
                        lc.Curve = l2;
                    else if (topOrBottom == "middle")
                        lc.Curve = l3;
                    mep.Location.Move(new XYZ(0, 0, 1));
                    mep.Location.Move(new XYZ(0, 0, -1));
                }
            }
        }
        /// <summary>
        /// 将顶上或者底部对齐
        ///目前只能处理风管，管线，桥架的可视化高度参数含有"高度"字样，对于实际中心和管径的更改还未实现
        ///主要是MEPCurve没有设置实际高程的API，而且目前无法更改管道的底标高和顶标高
        ///同样对于桥架也无法对底部和顶部设置
        /// </summary>
        /// <param name="meps"></param>
        /// <param name="topOrBottom"></param>
        public static void MepFlat(this IList<MEPCurve> meps, string topOrBottom)
        {
            // Same statistics as MepFlat_changelocationcurve: highest top edge, lowest bottom edge
            // and mean midpoint height over the curves, sized by the "外径" parameter for pipes and
            // by Height for ducts and cable trays.
            double top = double.NegativeInfinity;
            double bottom = double.MaxValue;
            double middle = 0;
            List<XYZ> topvalues = new List<XYZ>();
            List<XYZ> bottomvalues = new List<XYZ>();
            List<XYZ> middlevalues = new List<XYZ>();
            foreach (MEPCurve mep in meps)
            {
                LocationCurve lc = mep.Location as LocationCurve;
                Curve c = lc.Curve;
                if (mep is Pipe)
                {
                    Pipe p = mep as Pipe;
                    topvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 + XYZ.BasisZ * p.LookupParameter("外径").AsDouble() / 2);
                    bottomvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 - XYZ.BasisZ * p.LookupParameter("外径").AsDouble() / 2);
                }
                if (mep is Duct)
                {
                    Duct p = mep as Duct;
                    topvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 + XYZ.BasisZ * p.Height / 2);
                    bottomvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 - XYZ.BasisZ * p.Height / 2);
                }
                if (mep is CableTray)
                {
                    CableTray p = mep as CableTray;
                    topvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 + XYZ.BasisZ * p.Height / 2);
                    bottomvalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2 - XYZ.BasisZ * p.Height / 2);
                }
                middlevalues.Add((c.GetEndPoint(0) + c.GetEndPoint(1)) / 2);
            }
            foreach (XYZ p in topvalues)
            {
                if (top < p.Z)
                    top = p.Z;
            }
            foreach (XYZ p in bottomvalues)
            {
                if (bottom > p.Z)
                    bottom = p.Z;
            }
            if (topOrBottom == "middle")
            {
                foreach (XYZ p in middlevalues)
                {
                    middle += p.Z;
                }
                middle /= middlevalues.Count;
            }
            // Each curve is shifted only vertically by LocationCurve.Move, so its slope and XY
            // position are kept, unlike the obsolete variant, which flattens the curve.
            foreach (MEPCurve mep in meps)
            {
                if (mep is Pipe)
                {
                    Pipe p = mep as Pipe;
                    LocationCurve lc = mep.Location as LocationCurve;
                    XYZ po = lc.Curve.GetEndPoint(0);
                    XYZ pz = lc.Curve.GetEndPoint(1);
                    Line l1 = Line.CreateBound(new XYZ(po.X, po.Y, top - p.LookupParameter("外径").AsDouble() / 2), new XYZ(pz.X, pz.Y, top - p.LookupParameter("外径").AsDouble() / 2));
                    Line l2 = Line.CreateBound(new XYZ(po.X, po.Y, bottom + p.LookupParameter("外径").AsDouble() / 2), new XYZ(pz.X, pz.Y, bottom + p.LookupParameter("外径").AsDouble() / 2));
                    Line l3 = Line.CreateBound(new XYZ(po.X, po.Y, middle), new XYZ(pz.X, pz.Y, middle));
                    // The shift is measured from PipeOperation.Elevation(p) while top and bottom
                    // came from curve midpoints, so the two must describe the same height for the
                    // edges to line up. l1Elevation is the "bottomflat" shift and l2Elevation the
                    // "topflat" one. Example: Elevation 12, "外径" 1 and bottom 9 give 9 − 12 + 0.5
                    // = −2.5.
                    XYZ l1Elevation = new XYZ(0, 0, bottom - PipeOperation.Elevation(p) + p.LookupParameter("外径").AsDouble() / 2);
                    XYZ l2Elevation = new XYZ(0, 0, top - PipeOperation.Elevation(p) - p.LookupParameter("外径").AsDouble() / 2);
                    XYZ l3Elevation = new XYZ(0, 0, middle - PipeOperation.Elevation(p));
                    if (topOrBottom == "topflat")
                        lc.Move(l2Elevation);
                    else if (topOrBottom == "bottomflat")
                        lc.Move(l1Elevation);
                    else if (topOrBottom == "middle")
                        lc.Move(l3Elevation);
                }
                if (mep is Duct)
                {
                    Duct p = mep as Duct;
                    LocationCurve lc = mep.Location as LocationCurve;
                    XYZ po = lc.Curve.GetEndPoint(0);
                    XYZ pz = lc.Curve.GetEndPoint(1);
                    Line l1 = Line.CreateBound(new XYZ(po.X, po.Y, top - p.Height / 2), new XYZ(pz.X, pz.Y, top - p.Height / 2));
                    Line l2 = Line.CreateBound(new XYZ(po.X, po.Y, bottom + p.Height / 2), new XYZ(pz.X, pz.Y, bottom + p.Height / 2));
                    Line l3 = Line.CreateBound(new XYZ(po.X, po.Y, middle), new XYZ(pz.X, pz.Y, middle));
                    // Duct shifts use DuctOperation.Elevation and Height. Example: Elevation 10,
                    // Height 2 and top 12.5 give a "topflat" shift of 12.5 − 10 − 1 = 1.5, leaving
                    // the centre at 11.5.
                    XYZ l1Elevation = new XYZ(0, 0, bottom - DuctOperation.Elevation(p) + p.Height / 2);
                    XYZ l2Elevation = new XYZ(0, 0, top - DuctOperation.Elevation(p) - p.Height / 2);
                    XYZ l3Elevation = new XYZ(0, 0, middle - DuctOperation.Elevation(p));
                    // Any mode other than the three names leaves the curve where it is.
                    if (topOrBottom == "topflat")
                        lc.Move(l2Elevation);
                    else if (topOrBottom == "bottomflat")
                        lc.Move(l1Elevation);
                    else if (topOrBottom == "middle")
                        lc.Move(l3Elevation);
                }
                if (mep is CableTray)
                {
                    CableTray p = mep as CableTray;
                    LocationCurve lc = mep.Location as LocationCurve;
                    XYZ po = lc.Curve.GetEndPoint(0);
                    XYZ pz = lc.Curve.GetEndPoint(1);
                    Line l1 = Line.CreateBound(new XYZ(po.X, po.Y, top - p.Height / 2), new XYZ(pz.X, pz.Y, top - p.Height / 2));
                    Line l2 = Line.CreateBound(new XYZ(po.X, po.Y, bottom + p.Height / 2), new XYZ(pz.X, pz.Y, bottom + p.Height / 2));
                    Line l3 = Line.CreateBound(new XYZ(po.X, po.Y, middle), new XYZ(pz.X, pz.Y, middle));
                    // Cable trays follow the duct formula with CabletrayOperation.Elevation.
                    XYZ l1Elevation = new XYZ(0, 0, bottom - CabletrayOperation.Elevation(p) + p.Height / 2);
                    XYZ l2Elevation = new XYZ(0, 0, top - CabletrayOperation.Elevation(p) - p.Height / 2);
                    XYZ l3Elevation = new XYZ(0, 0, middle - CabletrayOperation.Elevation(p));
                    if (topOrBottom == "topflat")
                        lc.Move(l2Elevation);
                    else if (topOrBottom == "bottomflat")
                        lc.Move(l1Elevation);
                    else if (topOrBottom == "middle")
                        lc.Move(l3Elevation);
                }
            }
        }


        /// <summary>
        /// 返回风管的中心线
        /// </summary>
        /// <param name="mep"></param>
        /// <returns></returns>
        public static Line LocationLine(this MEPCurve mep)
        {
            Line l = null;
            // Gives null for a curved location, while a location that is not a curve at all makes
            // the member access throw.
            l = (mep.Location as LocationCurve).Curve as Line;
            return l;
        }

        /// <summary>
        /// 返回一个Mep的复制体
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="seed"></param>
        /// <returns></returns>
        public static MEPCurve MepcurveCopy(this Document doc,MEPCurve seed)
        {
            // Creates a new element along the seed's location line with the seed's system type,
            // curve type and level, then copies its size. No other parameters or connections are
            // carried over, and the new element lies on top of the seed.
            MEPCurve mc = null;
            Line l = (seed.Location as LocationCurve).Curve as Line;
            XYZ point1 = l.GetEndPoint(0);
            XYZ point2 = l.GetEndPoint(1);
            if(seed is Pipe)
            {
                // Pipes and ducts take their system type from seed.MEPSystem, so the seed must
                // belong to a system; the diameter is set afterwards because Create takes no size.
                mc = Pipe.Create(doc,(seed as Pipe).MEPSystem.GetTypeId(),(seed as Pipe).PipeType.Id,seed.ReferenceLevel.Id,point1,point2);
                mc.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).Set(seed.Diameter);
            }
            else if(seed is Duct)
            {
                mc = Duct.Create(doc, (seed as Duct).MEPSystem.GetTypeId(), (seed as Duct).DuctType.Id, seed.ReferenceLevel.Id, point1, point2);
                mc.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).Set(seed.Height);
                mc.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).Set(seed.Width);
            }
            else if(seed is CableTray)
            {
                // Cable trays get no system type; Create takes the element's type id, with the
                // level last. A seed that is not a pipe, duct or cable tray gives null.
                mc = CableTray.Create(doc, (seed as CableTray).GetTypeId(), point1, point2, seed.ReferenceLevel.Id);
                mc.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).Set(seed.Height);
                mc.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).Set(seed.Width);
            }
            return mc;
        }

        /// <summary>
        /// 返回一个Mep的复制体
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="seed"></param>
        /// <param name="line"></param>
        /// <returns></returns>
        public static MEPCurve MepcurveCopy(Document doc, MEPCurve seed, Line line)
        {
            // Same as the seed-location overload, but the new element runs between the given
            // line's endpoints.
            MEPCurve mc = null;
            XYZ point1 = line.GetEndPoint(0);
            XYZ point2 = line.GetEndPoint(1);
            if (seed is Pipe)
            {
                mc = Pipe.Create(doc, (seed as Pipe).MEPSystem.GetTypeId(), (seed as Pipe).PipeType.Id, seed.ReferenceLevel.Id, point1, point2);
                mc.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).Set(seed.Diameter);
            }
            else if (seed is Duct)
            {
                mc = Duct.Create(doc, (seed as Duct).MEPSystem.GetTypeId(), (seed as Duct).DuctType.Id, seed.ReferenceLevel.Id, point1, point2);
                mc.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).Set(seed.Height);
                mc.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).Set(seed.Width);
            }
            else if(seed is CableTray)
            {
                mc = CableTray.Create(doc, (seed as CableTray).GetTypeId(), point1, point2, seed.ReferenceLevel.Id);
                mc.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).Set(seed.Height);
                mc.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).Set(seed.Width);
            }
            return mc;
        }

        /// <summary>
        /// 返回一个Mep的复制体
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="seed"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static MEPCurve MepcurveCopy(Document doc, MEPCurve seed, XYZ start, XYZ end)
        {
            // Same creation and size copying, between explicit start and end points; ElbowConnect
            // uses this to span two merged curves.
            MEPCurve mc = null;
            if (seed is Pipe)
            {
                mc = Pipe.Create(doc, (seed as Pipe).MEPSystem.GetTypeId(), (seed as Pipe).PipeType.Id, seed.ReferenceLevel.Id, start, end);
                mc.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).Set(seed.Diameter);
            }
            else if (seed is Duct)
            {
                mc = Duct.Create(doc, (seed as Duct).MEPSystem.GetTypeId(), (seed as Duct).DuctType.Id, seed.ReferenceLevel.Id, start, end);
                mc.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).Set(seed.Height);
                mc.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).Set(seed.Width);
            }
            else if(seed is CableTray)
            {
                mc = CableTray.Create(doc, (seed as CableTray).GetTypeId(), start, end, seed.ReferenceLevel.Id);
                mc.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).Set(seed.Height);
                mc.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).Set(seed.Width);
            }
            return mc;
        }


        /// <summary>
        /// MEP的T形连接，P2通过三通与P1相连,P1的长度会被改变，P2,p2的复制体长度不变但是位置移动,P1 P2方向必须是X轴方向
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static Element TeeConnect1(this MEPCurve p1, MEPCurve p2)
        {
            // Splits p2 at its crossing with p1's line into two curves: p2 shortened, plus a copy
            // covering the rest. It then joins both halves and p1 with a tee. The curves must be
            // coplanar and not parallel; otherwise a message box appears and null is returned.
            Element result = null;
            if (!p1.IsOnSamePlane(p2) || p1.IsParallel(p2))
            {
                MessageBox.Show("两个管道不共面");
                return result;
            }
            else
            {
                //方向
                Connector cond = p2.ConnectorManager.Connectors.ToList()[0];
                // X axis of p2's first connector, kept to compare with the copy's connector below.
                XYZ dir = cond.CoordinateSystem.BasisX;

                //得到和两个管线共线的线
                Line directionLine = ((p2.Location as LocationCurve).Curve as Line);
                // A bound copy of p2's line, taken before p2's location is rewritten; its
                // endpoints become the outer ends of the two halves, and it is the rotation axis
                // for cable trays.
                Line l = Line.CreateBound(directionLine.GetEndPoint(0), directionLine.GetEndPoint(1));
                Line l1line = (p1.Location as LocationCurve).Curve as Line;
                Line l2line = (p2.Location as LocationCurve).Curve as Line;
                (l1line as Curve).MakeUnbound();
                (l2line as Curve).MakeUnbound();
                //求得直线交点
                MEPCurve p_start = null;
                MEPCurve p_end = null;

                // Intersection of the two location lines treated as infinite, so the crossing may
                // lie beyond either curve's ends.
                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(l1line, l2line);
                // Copies p2 with a zero offset, so the copy starts exactly on top of p2.
                MEPCurve tempP2 = ElementHelper.GetElement(ElementTransformUtils.CopyElement(p1.Document, p2.Id, new XYZ(0, 0, 0)).First(), p1.Document) as MEPCurve;
                p1.Document.Regenerate();
                Connector tempC = tempP2.ConnectorManager.Connectors.ToList()[0];
                XYZ tempBas = tempC.CoordinateSystem.BasisX;
                // Angle about the copy's connector Z axis from p2's connector X axis to the
                // copy's; only cable-tray copies are rotated by it about l.
                double dis1 = dir.AngleOnPlaneTo(tempBas, tempC.CoordinateSystem.BasisZ);
                //只有cableTray的需要处理
                if (p2 is CableTray)
                {
                    ElementTransformUtils.RotateElement(p1.Document, tempP2.Id, l, dis1);
                }
                List<Connector> cons = p2.ConnectorManager.Connectors.ToList();
                List<Connector> con_connects = new List<Connector>();
                // Records the neighbour connectors p2 is attached to before its curve changes, so
                // each can be rejoined to whichever half ends at it.
                foreach (Connector c in cons)
                {
                    if (c.IsConnected)
                    {
                        con_connects.Add(c.ReturnConnectedCon());
                    }
                }
                LocationCurve lc = p2.Location as LocationCurve;
                LocationCurve tlc = tempP2.Location as LocationCurve;
                // p2 now runs from the intersection to l's start and the copy from the
                // intersection to l's end. Example: p2 from (0,0,0) to (10,0,0) and p1 along x = 5
                // give p2 = (5,0,0)-(0,0,0) and copy = (5,0,0)-(10,0,0).
                lc.Curve = Line.CreateBound(intersection, (l as Curve).GetEndPoint(0));
                tlc.Curve = Line.CreateBound(intersection, (l as Curve).GetEndPoint(1));
                if (con_connects.Count > 0)
                {
                    foreach (Connector c in con_connects)
                    {
                        ConnectorSetIterator iter = p2.ConnectorManager.Connectors.ForwardIterator();
                        while (iter.MoveNext())
                        {
                            Connector cc = iter.Current as Connector;
                            // Neighbours are matched by position: a recorded connector is joined
                            // to any connector of either half whose origin is almost equal to its
                            // own, skipping pairs already joined.
                            if (cc.Origin.IsAlmostEqualTo(c.Origin))
                            {
                                if (!c.IsConnectedTo(cc)) { c.ConnectTo(cc); }
                            }
                        }
                        ConnectorSetIterator tempiter = tempP2.ConnectorManager.Connectors.ForwardIterator();
                        while (tempiter.MoveNext())
                        {
                            Connector cc = tempiter.Current as Connector;
                            if (cc.Origin.IsAlmostEqualTo(c.Origin))
                            {
                                if (!c.IsConnectedTo(cc)) { c.ConnectTo(cc); }
                            }
                        }
                    }
                }
                Connector p1Con = null;
                Connector p2Con = null;
                Connector p3Con = null;
                List<Connector> p1cons = p2.ConnectorManager.Connectors.ToList();
                List<Connector> p2cons = tempP2.ConnectorManager.Connectors.ToList();
                List<Connector> p3cons = p1.ConnectorManager.Connectors.ToList();

                // Each curve's connector nearer the intersection is used, which assumes exactly
                // two connectors per curve at indexes 0 and 1.
                if (p1cons[0].Origin.DistanceTo(intersection) > p1cons[1].Origin.DistanceTo(intersection))
                {
                    p1Con = p1cons[1];
                }
                else
                {
                    p1Con = p1cons[0];
                }
                if (p2cons[0].Origin.DistanceTo(intersection) > p2cons[1].Origin.DistanceTo(intersection))
                {
                    p2Con = p2cons[1];
                }
                else
                {
                    p2Con = p2cons[0];
                }
                if (p3cons[0].Origin.DistanceTo(intersection) > p3cons[1].Origin.DistanceTo(intersection))
                {
                    p3Con = p3cons[1];
                }
                else
                {
                    p3Con = p3cons[0];
                }
                // NewTeeFitting takes the two run connectors first and the branch last, so the
                // halves of p2 form the run and p1 the branch.
                result = p1.Document.Create.NewTeeFitting(p1Con, p2Con, p3Con);
                return result;
            }
        }
        /// <summary>
        /// MEP的T形连接，P1通过三通与P2相连,P2的长度会被改变，P2,p1的复制体长度不变但是位置移动
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static Element TeeConnect(this MEPCurve p1, MEPCurve p2)
        {
            // Same split-and-tee as TeeConnect1, except that p2 is replaced by two copies and
            // deleted, and no cable-tray rotation is done. Non-coplanar or parallel curves give a
            // message box and null.
            Element result = null;
            if (!p1.IsOnSamePlane(p2) || p1.IsParallel(p2))
            {
                MessageBox.Show("两个管道不共面");
                return result;
            }
            else
            {
                //得到和两个管线共线的线
                Line directionLine = ((p2.Location as LocationCurve).Curve as Line);
                Line l = Line.CreateBound(directionLine.GetEndPoint(0), directionLine.GetEndPoint(1));
                Line l1line = (p1.Location as LocationCurve).Curve as Line;
                Line l2line = (p2.Location as LocationCurve).Curve as Line;
                (l1line as Curve).MakeUnbound();
                (l2line as Curve).MakeUnbound();
                //求得直线交点
                MEPCurve p_start = null;
                MEPCurve p_end = null;

                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(l1line, l2line);
                MEPCurve tempP2 = ElementHelper.GetElement(ElementTransformUtils.CopyElement(p1.Document, p2.Id, new XYZ(0, 0, 0)).First(), p1.Document) as MEPCurve;
                // Both halves are fresh copies of p2, made before p2 is deleted; the intersection
                // above is likewise computed while p2 still exists.
                MEPCurve tempP2_1 = ElementHelper.GetElement(ElementTransformUtils.CopyElement(p1.Document, p2.Id, new XYZ(0, 0, 0)).First(), p1.Document) as MEPCurve;

                p1.Document.Regenerate();
                List<Connector> cons = p2.ConnectorManager.Connectors.ToList();
                List<Connector> con_connects = new List<Connector>();
                // Neighbour connectors must be recorded before the delete, since p2's own
                // connectors go with it; the recorded ones belong to other elements and are
                // rejoined below.
                foreach (Connector c in cons)
                {
                    if (c.IsConnected)
                    {
                        con_connects.Add(c.ReturnConnectedCon());
                    }
                }
                // Regenerates after the delete so the copies and neighbours are read from the
                // updated model.
                p1.Document.Delete(p2.Id);
                p1.Document.Regenerate();

                LocationCurve lc = tempP2_1.Location as LocationCurve;
                LocationCurve tlc = tempP2.Location as LocationCurve;

                // tempP2_1 takes the half toward l's start and tempP2 the half toward l's end.
                lc.Curve = Line.CreateBound(intersection, (l as Curve).GetEndPoint(0));
                tlc.Curve = Line.CreateBound(intersection, (l as Curve).GetEndPoint(1));
                if (con_connects.Count > 0)
                {
                    int i = 0;
                    foreach (Connector c in con_connects)
                    {
                        ConnectorSetIterator iter = tempP2_1.ConnectorManager.Connectors.ForwardIterator();
                        while (iter.MoveNext())
                        {
                            Connector cc = iter.Current as Connector;
                            // Rejoin by position, as in TeeConnect1.
                            if (cc.Origin.IsAlmostEqualTo(c.Origin))
                            {
                                if (!c.IsConnectedTo(cc)) { c.ConnectTo(cc); }
                            }
                        }
                        ConnectorSetIterator tempiter = tempP2.ConnectorManager.Connectors.ForwardIterator();
                        while (tempiter.MoveNext())
                        {
                            Connector cc = tempiter.Current as Connector;
                            if (cc.Origin.IsAlmostEqualTo(c.Origin))
                            {
                                if (!c.IsConnectedTo(cc)) { c.ConnectTo(cc); }
                            }
                        }
                    }
                }

                Connector p1Con = null;
                Connector p2Con = null;
                Connector p3Con = null;
                List<Connector> p1cons = tempP2_1.ConnectorManager.Connectors.ToList();
                List<Connector> p2cons = tempP2.ConnectorManager.Connectors.ToList();
                List<Connector> p3cons = p1.ConnectorManager.Connectors.ToList();

                // Nearest-end selection on the two halves and p1; each list must hold at least two
                // connectors.
                if (p1cons[0].Origin.DistanceTo(intersection) > p1cons[1].Origin.DistanceTo(intersection))
                {
                    p1Con = p1cons[1];
                }
                else
                {
                    p1Con = p1cons[0];
                }
                if (p2cons[0].Origin.DistanceTo(intersection) > p2cons[1].Origin.DistanceTo(intersection))
                {
                    p2Con = p2cons[1];
                }
                else
                {
                    p2Con = p2cons[0];
                }
                if (p3cons[0].Origin.DistanceTo(intersection) > p3cons[1].Origin.DistanceTo(intersection))
                {
                    p3Con = p3cons[1];
                }
                else
                {
                    p3Con = p3cons[0];
                }
                // The two halves form the run and p1 the branch.
                result = p1.Document.Create.NewTeeFitting(p1Con, p2Con, p3Con);

                return result;
            }
        }

        /// <summary>
        /// 通过三根MEPCurve创建T形三通,其中两根共线，另一根为支路
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="mep1"></param>
        /// <param name="mep2"></param>
        /// <param name="mep3"></param>
        /// <returns></returns>
        public static Element TeeConnect(this Document doc, MEPCurve mep1, MEPCurve mep2, MEPCurve mep3)
        {
            // Joins three existing curves with a tee without moving or splitting them. The first
            // collinear pair found, checked as mep1–mep2, then mep1–mep3, then mep2–mep3, forms
            // the run and the remaining curve the branch.
            Element result = null;

            Line l1 = ((mep1.Location as LocationCurve).Curve as Line);
            // Fresh lines built from the endpoints and made unbound, so the branch's crossing with
            // the run is found even beyond the curves' ends.
            Line directionLine = Line.CreateBound(l1.GetEndPoint(0), l1.GetEndPoint(1));
            (directionLine as Curve).MakeUnbound();

            Line l2 = ((mep2.Location as LocationCurve).Curve as Line);
            Line line1to2 = Line.CreateBound(l2.GetEndPoint(0), l2.GetEndPoint(1));
            (line1to2 as Curve).MakeUnbound();

            Line l3 = ((mep3.Location as LocationCurve).Curve as Line);
            Line line1to3 = Line.CreateBound(l3.GetEndPoint(0), l3.GetEndPoint(1));
            (line1to3 as Curve).MakeUnbound();
            // MEP1与MEP2共线，MEP3为支路
            if (mep1.IsOnSameLine(mep2))
            {
                //求得直线交点
                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(line1to3, directionLine);
                Connector p1conn = null;
                Connector p2conn = null;
                Connector p3conn = null;
                // For each curve the connector closest to the crossing point is chosen by scanning
                // all its connectors, so no fixed count is assumed; the strict > keeps the first
                // of equally close connectors.
                double dis = Double.PositiveInfinity;
                foreach (Connector c in mep1.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p1conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep2.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p2conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep3.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p3conn = c;
                    }
                }

                // mep1 and mep2 are the run and mep3 the branch.
                result = doc.Create.NewTeeFitting(p1conn, p2conn, p3conn);

                return result;
            }
            // MEP1与MEP3共线，MEP2为支路
            if (mep1.IsOnSameLine(mep3))
            {
                //求得直线交点
                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(line1to3, line1to2);
                // Here the branch mep2 is intersected with mep3's line, which is also the run
                // line.
                Connector p1conn = null;
                Connector p2conn = null;
                Connector p3conn = null;
                double dis = Double.PositiveInfinity;
                foreach (Connector c in mep1.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p1conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep2.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p2conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep3.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p3conn = c;
                    }
                }


                // The argument order puts the collinear pair mep1, mep3 first and the branch mep2
                // last.
                result = doc.Create.NewTeeFitting(p1conn, p3conn, p2conn);

                return result;
            }
            // MEP2与MEP3共线，MEP1为支路
            if (mep2.IsOnSameLine(mep3))
            {
                //求得直线交点
                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(line1to3, directionLine);
                // mep3's line is the run line here, so intersecting it with mep1's line gives the
                // branch point.
                Connector p1conn = null;
                Connector p2conn = null;
                Connector p3conn = null;
                double dis = Double.PositiveInfinity;
                foreach (Connector c in mep1.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p1conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep2.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p2conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep3.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p3conn = c;
                    }
                }

                // mep2 and mep3 form the run, mep1 the branch.
                result = doc.Create.NewTeeFitting(p2conn, p3conn, p1conn);

                return result;
            }
            // Reached only when no two of the curves are collinear.
            return result;
        }

        /// <summary>
        /// 四根风管两两共线，相交连接成四通
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="mep1"></param>
        /// <param name="mep2"></param>
        /// <param name="mep3"></param>
        /// <param name="mep4"></param>
        /// <returns></returns>
        public static Element CrossConnect(this Document doc, MEPCurve mep1, MEPCurve mep2, MEPCurve mep3, MEPCurve mep4)
        {
            // Joins four existing curves with a cross fitting. The collinear pair found first
            // (mep1–mep2, then mep1–mep3, then mep2–mep3) is passed as the first two connectors,
            // and the other two curves are taken as the second pair without a check. With no
            // collinear pair found, null is returned.
            Element result = null;

            Line l1 = ((mep1.Location as LocationCurve).Curve as Line);
            Line directionLine = Line.CreateBound(l1.GetEndPoint(0), l1.GetEndPoint(1));
            (directionLine as Curve).MakeUnbound();

            Line l2 = ((mep2.Location as LocationCurve).Curve as Line);
            Line line1to2 = Line.CreateBound(l2.GetEndPoint(0), l2.GetEndPoint(1));
            (line1to2 as Curve).MakeUnbound();

            Line l3 = ((mep3.Location as LocationCurve).Curve as Line);
            Line line1to3 = Line.CreateBound(l3.GetEndPoint(0), l3.GetEndPoint(1));
            (line1to3 as Curve).MakeUnbound();

            Line l4 = ((mep4.Location as LocationCurve).Curve as Line);
            Line line1to4 = Line.CreateBound(l4.GetEndPoint(0), l4.GetEndPoint(1));
            (line1to4 as Curve).MakeUnbound();

            // MEP1与MEP2共线
            if (mep1.IsOnSameLine(mep2))
            {
                //求得直线交点
                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(line1to3, directionLine);
                // The crossing point is where mep3's line meets mep1's, and each curve then
                // contributes its connector nearest that point.
                Connector p1conn = null;
                Connector p2conn = null;
                Connector p3conn = null;
                Connector p4conn = null;
                double dis = Double.PositiveInfinity;
                foreach (Connector c in mep1.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p1conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep2.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p2conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep3.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p3conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep4.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p4conn = c;
                    }
                }
                // Pairs (mep1, mep2) and (mep3, mep4).
                result = doc.Create.NewCrossFitting(p1conn, p2conn, p3conn, p4conn);
                return result;
            }
            // MEP1与MEP3共线
            if (mep1.IsOnSameLine(mep3))
            {
                //求得直线交点
                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(line1to3, line1to2);
                // mep3 lies on mep1's line here, so mep3 is intersected with mep2's line instead.
                Connector p1conn = null;
                Connector p2conn = null;
                Connector p3conn = null;
                Connector p4conn = null;
                double dis = Double.PositiveInfinity;
                foreach (Connector c in mep1.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p1conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep2.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p2conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep3.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p3conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep4.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p4conn = c;
                    }
                }

                // Pairs (mep1, mep3) and (mep2, mep4).
                result = doc.Create.NewCrossFitting(p1conn, p3conn, p2conn, p4conn);

                return result;
            }
            if (mep2.IsOnSameLine(mep3))
            {
                // mep3 lies on mep2's line, so intersecting it with mep1's line gives the crossing
                // point.
                XYZ intersection = BriveTro.MathHelper.CurveExtension.GetIntersection(line1to3, directionLine);
                Connector p1conn = null;
                Connector p2conn = null;
                Connector p3conn = null;
                Connector p4conn = null;
                double dis = Double.PositiveInfinity;
                foreach (Connector c in mep1.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p1conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep2.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p2conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep3.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p3conn = c;
                    }
                }
                dis = double.PositiveInfinity;
                foreach (Connector c in mep4.ConnectorManager.Connectors)
                {
                    if (dis > c.Origin.DistanceTo(intersection))
                    {
                        dis = c.Origin.DistanceTo(intersection);
                        p4conn = c;
                    }
                }

                // Pairs (mep1, mep4) and (mep2, mep3); this branch falls through to the final
                // return.
                result = doc.Create.NewCrossFitting(p1conn, p4conn, p2conn, p3conn);
            }
            return result;
        }


        /// <summary>
        /// MEP的弯头连接，MEPCurve角改变
        /// </summary>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        [Obsolete]
        public static Element ElbowConnect(this MEPCurve p1, MEPCurve p2, bool obsolete)
        {
            // Joins two non-collinear curves with an elbow at the ends nearer the crossing of
            // their infinite lines.
            Document doc = p1.Document;
            List<XYZ> l1 = new List<XYZ>();
            List<Connector> c1 = new List<Connector>();
            ConnectorSetIterator iter = p1.ConnectorManager.Connectors.ForwardIterator();
            while (iter.MoveNext())
            {
                Connector c = iter.Current as Connector;
                l1.Add(c.Origin);
                c1.Add(c);
            }
            List<XYZ> l2 = new List<XYZ>();
            List<Connector> c2 = new List<Connector>();
            ConnectorSetIterator iter1 = p2.ConnectorManager.Connectors.ForwardIterator();
            while (iter1.MoveNext())
            {
                Connector c = iter1.Current as Connector;
                l2.Add(c.Origin);
                c2.Add(c);
            }
            Line l1line = (p1.Location as LocationCurve).Curve as Line;
            Line l2line = (p2.Location as LocationCurve).Curve as Line;
            (l1line as Curve).MakeUnbound();
            (l2line as Curve).MakeUnbound();

            XYZ inter1 = BriveTro.MathHelper.CurveExtension.GetIntersection(l1line, l2line);
            Connector p1conn = c1.ElementAt(0);
            // Switches to the second connector only when it is strictly nearer the crossing;
            // exactly two connectors per curve are assumed.
            if (inter1.DistanceTo(l1.ElementAt(0)) > inter1.DistanceTo(l1.ElementAt(1)))
            {
                p1conn = c1.ElementAt(1);
            }
            Connector p2conn = c2.ElementAt(0);
            if (inter1.DistanceTo(l2.ElementAt(0)) > inter1.DistanceTo(l2.ElementAt(1)))
            {
                p2conn = c2.ElementAt(1);
            }
            // The fitting is created between the chosen ends; this code itself does not move the
            // curves.
            return doc.Create.NewElbowFitting(p1conn, p2conn);
        }

        /// <summary>
        /// Joins two curves at their facing ends: collinear curves are replaced by one curve
        /// spanning both, and others get an elbow at the ends nearer their crossing point.
        /// </summary>
        public static Element ElbowConnect(this MEPCurve p1, MEPCurve p2)
        {
            Document doc = p1.Document;
            List<XYZ> l1 = new List<XYZ>();
            List<Connector> c1 = new List<Connector>();
            ConnectorSetIterator iter = p1.ConnectorManager.Connectors.ForwardIterator();
            while (iter.MoveNext())
            {
                Connector c = iter.Current as Connector;
                l1.Add(c.Origin);
                c1.Add(c);
            }
            List<XYZ> l2 = new List<XYZ>();
            List<Connector> c2 = new List<Connector>();
            ConnectorSetIterator iter1 = p2.ConnectorManager.Connectors.ForwardIterator();
            while (iter1.MoveNext())
            {
                Connector c = iter1.Current as Connector;
                l2.Add(c.Origin);
                c2.Add(c);
            }
            Line l1line = (p1.Location as LocationCurve).Curve as Line;
            Line l2line = (p2.Location as LocationCurve).Curve as Line;

            Line tempp1line = (p1.Location as LocationCurve).Curve as Line;
            Line tempp2line = (p2.Location as LocationCurve).Curve as Line;
            Connector p1conn = null;
            Connector p2conn = null;
            // Collinear curves cannot take an elbow, so they are merged into one curve instead.
            if (LineExtension.IsOnSameLine(l1line, l2line))
            {
                Line line1 = p1.LocationLine();
                Line line2 = p2.LocationLine();
                XYZ l1mid = (line1.GetEndPoint(0) + line1.GetEndPoint(1)) / 2;
                XYZ l2mid = (line2.GetEndPoint(0) + line2.GetEndPoint(1)) / 2;
                // The point halfway between the two midpoints lies between the curves, so the
                // vector from each midpoint to it points toward the other curve.
                XYZ mid = (l1mid + l2mid) / 2;
                XYZ v1 = mid - l1mid;
                XYZ v2 = mid - l2mid;
                XYZ point1 = null;
                XYZ point2 = null;
                // If that vector matches end 0 − end 1, end 0 faces the other curve and end 1 is
                // the outer end kept. Example: p1 (0,0,0)-(4,0,0) and p2 (6,0,0)-(10,0,0) give mid
                // (5,0,0); p1 keeps end 0 at (0,0,0) and p2 keeps end 1 at (10,0,0), so the merged
                // curve spans 0 to 10.
                if (v1.IsSameDirection(line1.GetEndPoint(0) - line1.GetEndPoint(1)))
                {
                    point1 = line1.GetEndPoint(1);
                }
                else
                {
                    point1 = line1.GetEndPoint(0);
                }
                if (v2.IsSameDirection(line2.GetEndPoint(0) - line2.GetEndPoint(1)))
                {
                    point2 = line2.GetEndPoint(1);
                }
                else
                {
                    point2 = line2.GetEndPoint(0);
                }
                // Neighbour connectors of both curves are recorded before the deletes so they can
                // be rejoined to the merged curve.
                IList<Connector> cons = new List<Connector>();
                ConnectorSet cs = p1.ConnectorManager.Connectors;
                foreach (Connector c in cs)
                {
                    if (c.IsConnected)
                    {
                        cons.Add(c.ReturnConnectedCon());
                    }
                }
                ConnectorSet cs1 = p2.ConnectorManager.Connectors;
                foreach (Connector c in cs1)
                {
                    if (c.IsConnected)
                    {
                        cons.Add(c.ReturnConnectedCon());
                    }
                }
                // The merged curve takes p1's system, type, level and size; p2's size plays no
                // part.
                MEPCurve mepcurve = MepcurveCopy(doc, p1, point1, point2);
                doc.Delete(p1.Id);
                doc.Delete(p2.Id);
                foreach (Connector c in cons)
                {
                    ConnectorSet cons1 = mepcurve.ConnectorManager.Connectors;
                    foreach (Connector co in cons1)
                    {
                        // Only neighbours at the outer ends find a matching origin, so connectors
                        // that met the two facing ends, such as a fitting between them, are left
                        // unjoined.
                        if (c.Origin.IsAlmostEqualTo(co.Origin))
                        {
                            c.ConnectTo(co);
                        }
                    }
                }
                // No fitting is created in the merge branch, so null is returned.
                return null;
            }
            else
            {
                (l1line as Curve).MakeUnbound();
                (l2line as Curve).MakeUnbound();
                // Non-collinear case: the crossing of the infinite lines picks each curve's nearer
                // end, as in the obsolete overload.
                XYZ inter1 = BriveTro.MathHelper.CurveExtension.GetIntersection(l1line, l2line);
                p1conn = c1.ElementAt(0);
                if (inter1.DistanceTo(l1.ElementAt(0)) > inter1.DistanceTo(l1.ElementAt(1)))
                {
                    p1conn = c1.ElementAt(1);
                }
                p2conn = c2.ElementAt(0);
                if (inter1.DistanceTo(l2.ElementAt(0)) > inter1.DistanceTo(l2.ElementAt(1)))
                {
                    p2conn = c2.ElementAt(1);
                }

                // The elbow is created between the two chosen connectors.
                return doc.Create.NewElbowFitting(p1conn, p2conn);
            }
        }
    }
}
