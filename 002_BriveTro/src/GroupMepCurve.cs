/*
 * Groups Revit pipes, ducts and cable trays into sets whose elevation bands overlap, and measures
 * the cross-sections where they pass through a plane. MepCVSectionInfo cuts one curve with a plane
 * and records the cut point and the points at its top, bottom and two horizontal sides. The
 * OuterRange_Horizontal overloads run that cut over a list and return the two outermost side
 * points, and Center_Position halves their sum. Grouped_MepCurve splits a list into elevation
 * groups, and BottomOfPipes and BottomsOfpipeGroups take the lowest underside per group. The
 * grouping, section and range methods have IList<Element> and IList<MEPCurve> overloads; because
 * IList<T> is invariant, a list typed as MEPCurve always binds to the MEPCurve overloads.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using System;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using System.Windows.Forms;

namespace BriveTro
{
    /// <summary>
    /// Every member is a static extension method and the class has no fields, so calls share no
    /// state and may come in any order.
    /// </summary>
    public static class GroupMepCurve
    {
        /// <summary>
        /// Builds groups greedily: the first remaining element seeds a group, and every later
        /// element whose own band (Elevation() plus and minus half its size plus tolerance)
        /// strictly contains the seed's Elevation() joins it. Everything else goes on to the next
        /// round. Each input element lands in exactly one group, and groups appear in the order
        /// their seeds came. An empty list throws ArgumentOutOfRangeException at the first
        /// ElementAt(0).
        /// </summary>
        public static IList<IList<Element>> Grouped_MepCurve(this IList<Element> element, double tolerance)
        {
            IList<IList<Element>> result = new List<IList<Element>>();
            List<Element> sorted_mep = element.ToList();
            List<Element> del = new List<Element>();
            List<Element> remain = new List<Element>();
            List<Element> remain2 = new List<Element>();
            // remain refers to the ToList copy, so the RemoveAt below changes only that copy and
            // never the caller's list.
            remain = sorted_mep;
            // index always points at the group being filled, which is the last one added to
            // result.
            int index = 0;
            while (true)
            {
                result.Add(new List<Element>());
                // The seed is not type-checked, and its Elevation() is the fixed reference for the
                // whole round, so how wide a group spreads depends on the seed and not on later
                // members.
                result.ElementAt(index).Add(remain.ElementAt(0));
                remain.RemoveAt(0);
                remain2 = new List<Element>();
                // remain2 is a separate copy so members can be dropped while remain is being
                // enumerated; removing from remain inside its own foreach would throw
                // InvalidOperationException.
                remain2.AddRange(remain);
                foreach (Element mecv in remain)
                {
                    if (mecv is Pipe)
                    {
                        // The band uses the candidate's Diameter, not the seed's. Example: seed
                        // Elevation() 3.0, candidate pipe at 3.2 with Diameter 0.2. With tolerance
                        // 0.05 the lower bound is 3.05, not below 3.0, so the pipe stays out. With
                        // tolerance 0.15 the bounds are 2.95 and 3.45, so it joins.
                        if (((mecv as MEPCurve).Elevation() + (mecv as MEPCurve).Diameter / 2 + tolerance > (result.ElementAt(index).ElementAt(0) as MEPCurve).Elevation())
                            && ((mecv as MEPCurve).Elevation() - (mecv as MEPCurve).Diameter / 2 - tolerance < (result.ElementAt(index).ElementAt(0) as MEPCurve).Elevation()))
                        {
                            result.ElementAt(index).Add(mecv);
                            del.Add(mecv);
                            remain2.Remove(mecv);
                        }
                    }
                    else if ((mecv is Duct) || (mecv is CableTray))
                    {
                        // Ducts and cable trays use Height in place of Diameter, so the vertical
                        // half-size of the section sets their band.
                        if (((mecv as MEPCurve).Elevation() + (mecv as MEPCurve).Height / 2 + tolerance > (result.ElementAt(index).ElementAt(0) as MEPCurve).Elevation())
                            && ((mecv as MEPCurve).Elevation() - (mecv as MEPCurve).Height / 2 - tolerance < (result.ElementAt(index).ElementAt(0) as MEPCurve).Elevation()))
                        {
                            result.ElementAt(index).Add(mecv);
                            del.Add(mecv);
                            remain2.Remove(mecv);
                        }
                    }
                    else
                        throw new NullReferenceException();
                }
                // The survivors form the next round's pool. Each round removes at least its seed,
                // so the loop ends after at most as many rounds as there are elements.
                remain = new List<Element>();
                remain.AddRange(remain2);
                if (remain.Count == 0)
                    break;
                index++;
            }
            return result;
        }
        /// <summary>
        /// Returns the midpoint of the two outer side points. OuterRange_Horizontal runs once per
        /// point, so every section is cut twice. Example: outer points (0, 3.2, z) and (0, -0.2, z)
        /// give (0, 1.5, z).
        /// </summary>
        public static XYZ Center_Position(this IList<Element> elements, XYZ po)
        {
            return (elements.OuterRange_Horizontal(po).ElementAt(0) + elements.OuterRange_Horizontal(po).ElementAt(1)) / 2;
        }
        /// <summary>
        /// Same as the point overload, but every curve is cut by the given plane pn rather than by
        /// a plane built from its own direction.
        /// </summary>
        public static XYZ Center_Position(this IList<Element> elements, Plane pn)
        {
            return (elements.OuterRange_Horizontal(pn).ElementAt(0) + elements.OuterRange_Horizontal(pn).ElementAt(1)) / 2;
        }
        /// <summary>
        /// Cuts one curve with the plane through po whose normal is the curve's direction vector.
        /// The cut point is then offset to four edge points: top and bottom by half the vertical
        /// size along Z, right and left by half the horizontal size along vector × Z. Elements that
        /// are not Pipe, Duct or CableTray get back a new mepCurveSeries with no field set in this
        /// method.
        /// </summary>
        public static mepCurveSeries MepCVSectionInfo(this Element mepcv, XYZ po)
        {
            mepCurveSeries mcSeries = new mepCurveSeries();
            if ((mepcv is Pipe) || (mepcv is Duct))
            {
                mcSeries.mepcv = mepcv as MEPCurve;
                // vector is filled first because it serves both as the plane normal and, crossed
                // with Z, as the sideways axis for left and right.
                mcSeries.vector = mcSeries.Direction();
                // The cut point is what Ray.GetIntersectionPoint returns for c, cast to Line, and
                // a plane through po square to this curve. Each curve in a list therefore gets its
                // own plane.
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, new Plane(mcSeries.vector, po));
                // The loop keeps the last connector the iterator yields, and only its Shape is
                // read. A curve with no connectors leaves conn null, and conn.Shape then throws
                // NullReferenceException.
                ConnectorSetIterator csi = mcSeries.mepcv.ConnectorManager.Connectors.ForwardIterator();
                Connector conn = null;
                while (csi.MoveNext())
                {
                    conn = csi.Current as Connector;
                }
                switch (conn.Shape)
                {
                    // Rectangular sections use Height for top and bottom and Width for the two
                    // sides.
                    case ConnectorProfileType.Rectangular:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        // vector × BasisZ is horizontal and perpendicular to the curve. For a
                        // curve along (1,0,0) it is (0,-1,0), so with Width 2 the right point lies
                        // one unit toward -Y and the left point one unit toward +Y.
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    // Oval sections get exactly the rectangular treatment: half Height vertically
                    // and half Width sideways.
                    case ConnectorProfileType.Oval:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    // Round sections use half the Diameter in all four directions.
                    case ConnectorProfileType.Round:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    // Any other connector shape throws NullReferenceException, which also ends any
                    // OuterRange_Horizontal call measuring this curve.
                    default:
                        throw new NullReferenceException();
                }
            }
            else if (mepcv is CableTray)
            {
                // Cable trays skip the connector lookup and always use Height for top and bottom
                // and Width for the sides.
                mcSeries.mepcv = mepcv as MEPCurve;
                mcSeries.vector = mcSeries.Direction();
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, new Plane(mcSeries.vector, po));
                mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
            }
            return mcSeries;
        }
        /// <summary>
        /// Same edge-point rules as the point overload, except the given plane pn is used unchanged
        /// for every curve, so the cut points of a list all lie in one plane.
        /// </summary>
        public static mepCurveSeries MepCVSectionInfo(this Element mepcv, Plane pn)
        {
            mepCurveSeries mcSeries = new mepCurveSeries();
            if ((mepcv is Pipe) || (mepcv is Duct))
            {
                mcSeries.mepcv = mepcv as MEPCurve;
                mcSeries.vector = mcSeries.Direction();
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, pn);
                // As in the point overload, only the last connector's Shape picks the branch, and
                // a curve without connectors throws.
                ConnectorSetIterator csi = mcSeries.mepcv.ConnectorManager.Connectors.ForwardIterator();
                Connector conn = null;
                while (csi.MoveNext())
                {
                    conn = csi.Current as Connector;
                }
                switch (conn.Shape)
                {
                    case ConnectorProfileType.Rectangular:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    case ConnectorProfileType.Oval:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    case ConnectorProfileType.Round:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    default:
                        throw new NullReferenceException();
                }
            }
            else if (mepcv is CableTray)
            {
                mcSeries.mepcv = mepcv as MEPCurve;
                mcSeries.vector = mcSeries.Direction();
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, pn);
                mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
            }
            return mcSeries;
        }
        /// <summary>
        /// Finds the two sections whose cut points lie farthest apart, using two sweeps, and
        /// returns [left, right] built from their outer side points. The first sweep picks the
        /// section farthest from the first one (firstEnd); the second picks the section farthest
        /// from firstEnd (secondEnd). The list needs at least one element, or mcSeries.ElementAt(0)
        /// throws.
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal(this IList<Element> mepcvs, XYZ po)
        {
            XYZ left = new XYZ(0.0, 0.0, 0.0);
            XYZ right = new XYZ(0.0, 0.0, 0.0);
            IList<XYZ> outerRange = new List<XYZ>();
            XYZ refer;
            XYZ midPoint = null;
            XYZ firstEnd;
            XYZ secondEnd;
            mepCurveSeries mcSeries0 = new mepCurveSeries();
            mepCurveSeries mcSeries1 = new mepCurveSeries();
            IList<mepCurveSeries> mcSeries = new List<mepCurveSeries>();
            foreach (Element mepcv in mepcvs)
            {
                // The loop variable is typed Element, so each section comes from the Element
                // overload of MepCVSectionInfo with its own plane through po.
                mcSeries.Add(mepcv.MepCVSectionInfo(po));
            }
            // Both end sections default to the first section, and that is what remains when no
            // other section lies farther away.
            refer = mcSeries.ElementAt(0).intersec.position;
            mcSeries0 = mcSeries.ElementAt(0);
            mcSeries1 = mcSeries.ElementAt(0);
            foreach (mepCurveSeries mcS in mcSeries)
            {
                // refer always holds the farthest position found so far, so its distance to the
                // first position is the running maximum; the strict < keeps the earlier section on
                // ties. Example with cut points at Y 1, 0 and 3 in that order: refer moves to Y 0
                // (distance 1), then to Y 3 (distance 2), so firstEnd is Y 3.
                if (refer.DistanceTo_Horizontal(mcSeries.ElementAt(0).intersec.position) < mcSeries.ElementAt(0).intersec.position.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries0 = mcS;
                }
            }
            firstEnd = refer;
            foreach (mepCurveSeries mcS in mcSeries)
            {
                // The same sweep, measured from firstEnd. Continuing the example, refer moves to Y
                // 1 (distance 2) and then to Y 0 (distance 3), so secondEnd is Y 0 and midPoint is
                // Y 1.5.
                if (refer.DistanceTo_Horizontal(firstEnd) < firstEnd.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries1 = mcS;
                }
            }
            secondEnd = refer;
            midPoint = (secondEnd + firstEnd) / 2;
            // This section's own side decides whether its outer edge is left or right; the other
            // section's outer edge takes the other one.
            XYZ firstEndOuter = midPoint.DistanceTo_Horizontal(mcSeries0.intersec.left) >= midPoint.DistanceTo_Horizontal(mcSeries0.intersec.right) ? mcSeries0.intersec.left : mcSeries0.intersec.right;
            // Which returned slot is called left follows this test on mcSeries1, not a fixed
            // direction. Finishing the example with X-running pipes of Diameter 0.4: firstEndOuter
            // is Y 3.2 (1.7 from midPoint against 1.3). mcSeries1's left, Y 0.2, is not farther
            // than its right, Y -0.2, so the result is [Y 3.2, Y -0.2].
            if (midPoint.DistanceTo_Horizontal(mcSeries1.intersec.left) > midPoint.DistanceTo_Horizontal(mcSeries1.intersec.right))
            {
                left = mcSeries1.intersec.left;
                right = firstEndOuter;
            }
            else
            {
                right = mcSeries1.intersec.right;
                left = firstEndOuter;
            }
            // With a single section, firstEnd, secondEnd and midPoint coincide, both tests compare
            // equal half-widths, and the result is that section's own left and right.
            outerRange.Add(left);
            outerRange.Add(right);
            return outerRange;
        }
        /// <summary>
        /// Same two-sweep method on section centres, but every section is cut by the shared plane
        /// pn.
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal(this IList<Element> mepcvs, Plane pn)
        {
            XYZ left = new XYZ(0.0, 0.0, 0.0);
            XYZ right = new XYZ(0.0, 0.0, 0.0);
            IList<XYZ> outerRange = new List<XYZ>();
            XYZ refer;
            XYZ midPoint = null;
            XYZ firstEnd;
            XYZ secondEnd;
            mepCurveSeries mcSeries0 = new mepCurveSeries();
            mepCurveSeries mcSeries1 = new mepCurveSeries();
            IList<mepCurveSeries> mcSeries = new List<mepCurveSeries>();
            foreach (Element mepcv in mepcvs)
            {
                mcSeries.Add(mepcv.MepCVSectionInfo(pn));
            }
            refer = mcSeries.ElementAt(0).intersec.position;
            mcSeries0 = mcSeries.ElementAt(0);
            mcSeries1 = mcSeries.ElementAt(0);
            foreach (mepCurveSeries mcS in mcSeries)
            {
                if (refer.DistanceTo_Horizontal(mcSeries.ElementAt(0).intersec.position) < mcSeries.ElementAt(0).intersec.position.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries0 = mcS;
                }
            }
            firstEnd = refer;
            foreach (mepCurveSeries mcS in mcSeries)
            {
                if (refer.DistanceTo_Horizontal(firstEnd) < firstEnd.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries1 = mcS;
                }
            }
            secondEnd = refer;
            midPoint = (secondEnd + firstEnd) / 2;
            XYZ firstEndOuter = midPoint.DistanceTo_Horizontal(mcSeries0.intersec.left) >= midPoint.DistanceTo_Horizontal(mcSeries0.intersec.right) ? mcSeries0.intersec.left : mcSeries0.intersec.right;
            if (midPoint.DistanceTo_Horizontal(mcSeries1.intersec.left) > midPoint.DistanceTo_Horizontal(mcSeries1.intersec.right))
            {
                left = mcSeries1.intersec.left;
                right = firstEndOuter;
            }
            else
            {
                right = mcSeries1.intersec.right;
                left = firstEndOuter;
            }
            outerRange.Add(left);
            outerRange.Add(right);
            return outerRange;
        }
        /// <summary>
        /// For an IList&lt;MEPCurve&gt;, this binds to the side-point version of
        /// OuterRange_Horizontal, which scans every left and right point instead of only the two
        /// end sections.
        /// </summary>
        public static XYZ Center_Position(this IList<MEPCurve> elements, XYZ po)
        {
            return (elements.OuterRange_Horizontal(po).ElementAt(0) + elements.OuterRange_Horizontal(po).ElementAt(1)) / 2;
        }
        /// <summary>
        /// Binds to the MEPCurve Plane overload of OuterRange_Horizontal, which uses the two-sweep
        /// method on section centres.
        /// </summary>
        public static XYZ Center_Position(this IList<MEPCurve> elements, Plane pn)
        {
            return (elements.OuterRange_Horizontal(pn).ElementAt(0) + elements.OuterRange_Horizontal(pn).ElementAt(1)) / 2;
        }
        /// <summary>
        /// Same greedy grouping as the Element overload, typed for MEPCurve so no casts are needed.
        /// Its IList&lt;IList&lt;MEPCurve&gt;&gt; result has the shape BottomsOfpipeGroups takes.
        /// </summary>
        public static IList<IList<MEPCurve>> Grouped_MepCurve(this IList<MEPCurve> mepcurve, double tolerance)
        {
            IList<IList<MEPCurve>> result = new List<IList<MEPCurve>>();
            List<MEPCurve> sorted_mep = mepcurve.ToList();
            List<MEPCurve> del = new List<MEPCurve>();
            List<MEPCurve> remain = new List<MEPCurve>();
            List<MEPCurve> remain2 = new List<MEPCurve>();
            remain = sorted_mep;
            int index = 0;
            while (true)
            {
                result.Add(new List<MEPCurve>());
                // The first remaining curve seeds the group and fixes the reference Elevation()
                // for this round.
                result.ElementAt(index).Add(remain.ElementAt(0));
                remain.RemoveAt(0);
                remain2 = new List<MEPCurve>();
                remain2.AddRange(remain);
                foreach (MEPCurve mecv in remain)
                {
                    if (mecv is Pipe)
                    {
                        // A pipe joins when the seed's Elevation() falls strictly inside its own
                        // Elevation() ± (Diameter/2 + tolerance).
                        if ((mecv.Elevation() + mecv.Diameter / 2 + tolerance > result.ElementAt(index).ElementAt(0).Elevation())
                            && (mecv.Elevation() - mecv.Diameter / 2 - tolerance < result.ElementAt(index).ElementAt(0).Elevation()))
                        {
                            result.ElementAt(index).Add(mecv);
                            del.Add(mecv);
                            remain2.Remove(mecv);
                        }
                    }
                    else if ((mecv is Duct) || (mecv is CableTray))
                    {
                        // Ducts and cable trays use Height/2 instead. A curve of any other type
                        // throws NullReferenceException, and no groups are returned.
                        if ((mecv.Elevation() + mecv.Height / 2 + tolerance > result.ElementAt(index).ElementAt(0).Elevation())
                            && (mecv.Elevation() - mecv.Height / 2 - tolerance < result.ElementAt(index).ElementAt(0).Elevation()))
                        {
                            result.ElementAt(index).Add(mecv);
                            del.Add(mecv);
                            remain2.Remove(mecv);
                        }
                    }
                    else
                        throw new NullReferenceException();
                }
                // Members found this round leave the pool, and the loop stops once the pool is
                // empty.
                remain = new List<MEPCurve>();
                remain.AddRange(remain2);
                if (remain.Count == 0)
                    break;
                index++;
            }
            return result;
        }
        /// <summary>
        /// Returns the lowest underside, Elevation() minus half the vertical size, across the list.
        /// Pipes take the size from the parameter looked up by name and read with AsDouble; every
        /// other curve uses Height. Example: a pipe at 3.0 whose parameter reads 0.3 gives 2.85,
        /// and a duct at 3.2 with Height 0.6 gives 2.9, so the result is 2.85.
        /// </summary>
        public static double BottomOfPipes(this IList<MEPCurve> pipes)
        {
            // 0 doubles as "nothing recorded yet": an empty list returns 0, and the next element
            // replaces any running value that is exactly 0.
            double bottom = 0;
            foreach (MEPCurve mecv in pipes)
            {
                if (mecv is Pipe)
                {
                    if (bottom == 0)
                        bottom = mecv.Elevation() - mecv.LookupParameter("外径").AsDouble() / 2;
                    else if (bottom > mecv.Elevation() - mecv.LookupParameter("外径").AsDouble() / 2)
                        bottom = mecv.Elevation() - mecv.LookupParameter("外径").AsDouble() / 2;
                }
                else
                {
                    // Every non-Pipe curve falls here and uses Height/2, with no shape check.
                    if (bottom == 0)
                        bottom = mecv.Elevation() - mecv.Height / 2;
                    else if (bottom > mecv.Elevation() - mecv.Height / 2)
                        bottom = mecv.Elevation() - mecv.Height / 2;
                }
            }
            return bottom;
        }
        /// <summary>
        /// Produces one bottom per group in group order, so index i of the result belongs to
        /// pipeGroups[i]; an empty group yields 0.
        /// </summary>
        public static IList<double> BottomsOfpipeGroups(this IList<IList<MEPCurve>> pipeGroups)
        {
            IList<double> bottoms = new List<double>();
            foreach (IList<MEPCurve> pipeGroup in pipeGroups)
            {
                bottoms.Add(pipeGroup.BottomOfPipes());
            }
            return bottoms;
        }
        /// <summary>
        /// Same cut as the Element overload, but mepcv is stored without a cast. It is reached
        /// wherever the receiver's static type is MEPCurve, as in the side-point
        /// OuterRange_Horizontal and in OuterRange_Horizontal1.
        /// </summary>
        public static mepCurveSeries MepCVSectionInfo(this MEPCurve mepcv, XYZ po)
        {
            mepCurveSeries mcSeries = new mepCurveSeries();
            if ((mepcv is Pipe) || (mepcv is Duct))
            {
                mcSeries.mepcv = mepcv;
                mcSeries.vector = mcSeries.Direction();
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, new Plane(mcSeries.vector, po));
                // Only the last connector's Shape counts; with no connectors, conn stays null and
                // conn.Shape throws.
                ConnectorSetIterator csi = mcSeries.mepcv.ConnectorManager.Connectors.ForwardIterator();
                Connector conn = null;
                while (csi.MoveNext())
                {
                    conn = csi.Current as Connector;
                }
                switch (conn.Shape)
                {
                    case ConnectorProfileType.Rectangular:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    case ConnectorProfileType.Oval:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    case ConnectorProfileType.Round:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    default:
                        // Connector shapes other than rectangular, oval or round throw
                        // NullReferenceException.
                        throw new NullReferenceException();
                }
            }
            else if (mepcv is CableTray)
            {
                // Cable trays use Height and Width directly, without reading a connector.
                mcSeries.mepcv = mepcv;
                mcSeries.vector = mcSeries.Direction();
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, new Plane(mcSeries.vector, po));
                mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
            }
            return mcSeries;
        }
        /// <summary>
        /// Cuts with the caller's plane pn as given; the edge-point rules match the other three
        /// overloads.
        /// </summary>
        public static mepCurveSeries MepCVSectionInfo(this MEPCurve mepcv, Plane pn)
        {
            mepCurveSeries mcSeries = new mepCurveSeries();
            if ((mepcv is Pipe) || (mepcv is Duct))
            {
                mcSeries.mepcv = mepcv;
                mcSeries.vector = mcSeries.Direction();
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, pn);
                // As elsewhere, the branch depends only on the last connector the iterator yields.
                ConnectorSetIterator csi = mcSeries.mepcv.ConnectorManager.Connectors.ForwardIterator();
                Connector conn = null;
                while (csi.MoveNext())
                {
                    conn = csi.Current as Connector;
                }
                switch (conn.Shape)
                {
                    case ConnectorProfileType.Rectangular:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    case ConnectorProfileType.Oval:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    case ConnectorProfileType.Round:
                        mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Diameter / 2);
                        mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Diameter / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                        break;
                    default:
                        throw new NullReferenceException();
                }
            }
            else if (mepcv is CableTray)
            {
                mcSeries.mepcv = mepcv;
                mcSeries.vector = mcSeries.Direction();
                mcSeries.intersec.position = Ray.GetIntersectionPoint(mcSeries.c as Line, pn);
                mcSeries.intersec.bottom = mcSeries.intersec.position + new XYZ(0, 0, -mcSeries.mepcv.Height / 2);
                mcSeries.intersec.top = mcSeries.intersec.position + new XYZ(0, 0, mcSeries.mepcv.Height / 2);
                mcSeries.intersec.right = mcSeries.intersec.position + mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
                mcSeries.intersec.left = mcSeries.intersec.position - mcSeries.mepcv.Width / 2 * mcSeries.vector.CrossProduct(XYZ.BasisZ).Normalize();
            }
            return mcSeries;
        }
        /// <summary>
        /// Works on side points instead of section centres. It collects every section's left and
        /// right points, finds the one farthest from the first side point, then the one farthest
        /// from that, and returns those two. left and right only name the two extremes; their order
        /// depends on which is found first. The list needs at least one curve, or ElementAt(0)
        /// throws.
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal(this IList<MEPCurve> pipes, XYZ po)
        {
            IList<XYZ> sidePoints = new List<XYZ>();
            IList<XYZ> outerRange = new List<XYZ>();
            IList<mepCurveSeries> mcSeries = new List<mepCurveSeries>();
            foreach (MEPCurve pipe in pipes)
            {
                mcSeries.Add(pipe.MepCVSectionInfo(po));
            }
            foreach (mepCurveSeries mcS in mcSeries)
            {
                sidePoints.Add(mcS.intersec.left);
                sidePoints.Add(mcS.intersec.right);
            }
            XYZ left = sidePoints.ElementAt(0);
            for (int j = 0; j < sidePoints.Count; j++)
            {
                // The <= lets a later point at equal distance replace the current one, and left
                // starts at sidePoints[0] itself. Example with X-running pipes of Diameter 0.4 at
                // Y 1, 0 and 3: the side points are Y 1.2, 0.8, 0.2, -0.2, 3.2 and 2.8, and left
                // ends at Y 3.2, the farthest from Y 1.2.
                if (sidePoints[0].DistanceTo_Horizontal(left) <= sidePoints[0].DistanceTo_Horizontal(sidePoints[j]))
                {
                    left = sidePoints[j];
                }
            }
            XYZ right = left;
            for (int j = 0; j < sidePoints.Count; j++)
            {
                // Second sweep, measured from left. Continuing the example, right becomes Y -0.2,
                // which is 3.4 away, so the range is [Y 3.2, Y -0.2].
                if (left.DistanceTo_Horizontal(right) <= left.DistanceTo_Horizontal(sidePoints[j]))
                {
                    right = sidePoints[j];
                }
            }
            outerRange.Add(left);
            outerRange.Add(right);
            return outerRange;
        }
        /// <summary>
        /// Two-sweep method on section centres, like the Element overloads. The loop variable is
        /// typed Element, so each section comes from the Element overload of MepCVSectionInfo with
        /// the shared plane pn.
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal(this IList<MEPCurve> mepcvs, Plane pn)
        {
            XYZ left = new XYZ(0.0, 0.0, 0.0);
            XYZ right = new XYZ(0.0, 0.0, 0.0);
            IList<XYZ> outerRange = new List<XYZ>();
            XYZ refer;
            XYZ midPoint = null;
            XYZ firstEnd;
            XYZ secondEnd;
            mepCurveSeries mcSeries0 = new mepCurveSeries();
            mepCurveSeries mcSeries1 = new mepCurveSeries();
            IList<mepCurveSeries> mcSeries = new List<mepCurveSeries>();
            foreach (Element mepcv in mepcvs)
            {
                mcSeries.Add(mepcv.MepCVSectionInfo(pn));
            }
            refer = mcSeries.ElementAt(0).intersec.position;
            mcSeries0 = mcSeries.ElementAt(0);
            mcSeries1 = mcSeries.ElementAt(0);
            foreach (mepCurveSeries mcS in mcSeries)
            {
                if (refer.DistanceTo_Horizontal(mcSeries.ElementAt(0).intersec.position) < mcSeries.ElementAt(0).intersec.position.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries0 = mcS;
                }
            }
            firstEnd = refer;
            foreach (mepCurveSeries mcS in mcSeries)
            {
                if (refer.DistanceTo_Horizontal(firstEnd) < firstEnd.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries1 = mcS;
                }
            }
            secondEnd = refer;
            midPoint = (secondEnd + firstEnd) / 2;
            XYZ firstEndOuter = midPoint.DistanceTo_Horizontal(mcSeries0.intersec.left) >= midPoint.DistanceTo_Horizontal(mcSeries0.intersec.right) ? mcSeries0.intersec.left : mcSeries0.intersec.right;
            if (midPoint.DistanceTo_Horizontal(mcSeries1.intersec.left) > midPoint.DistanceTo_Horizontal(mcSeries1.intersec.right))
            {
                left = mcSeries1.intersec.left;
                right = firstEndOuter;
            }
            else
            {
                right = mcSeries1.intersec.right;
                left = firstEndOuter;
            }
            outerRange.Add(left);
            outerRange.Add(right);
            return outerRange;
        }
        /// <summary>
        /// The same two-sweep method with a plane through po for each curve, using the MEPCurve
        /// overload of MepCVSectionInfo. It also shows firstEnd and secondEnd in message boxes.
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal1(this IList<MEPCurve> mepcvs, XYZ po)
        {
            XYZ left = new XYZ(0.0, 0.0, 0.0);
            XYZ right = new XYZ(0.0, 0.0, 0.0);
            IList<XYZ> outerRange = new List<XYZ>();
            XYZ refer;
            XYZ midPoint = null;
            XYZ firstEnd;
            XYZ secondEnd;
            mepCurveSeries mcSeries0 = new mepCurveSeries();
            mepCurveSeries mcSeries1 = new mepCurveSeries();
            IList<mepCurveSeries> mcSeries = new List<mepCurveSeries>();
            foreach (MEPCurve mepcv in mepcvs)
            {
                mcSeries.Add(mepcv.MepCVSectionInfo(po));
            }
            refer = mcSeries.ElementAt(0).intersec.position;
            mcSeries0 = mcSeries.ElementAt(0);
            mcSeries1 = mcSeries.ElementAt(0);
            foreach (mepCurveSeries mcS in mcSeries)
            {
                if (refer.DistanceTo_Horizontal(mcSeries.ElementAt(0).intersec.position) < mcSeries.ElementAt(0).intersec.position.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries0 = mcS;
                }
            }
            firstEnd = refer;
            // MessageBox.Show is modal, so the second sweep waits until the user closes this
            // dialog; a second dialog follows before the result is built.
            MessageBox.Show("postion_large" + firstEnd.ToString());
            foreach (mepCurveSeries mcS in mcSeries)
            {
                if (refer.DistanceTo_Horizontal(firstEnd) < firstEnd.DistanceTo_Horizontal(mcS.intersec.position))
                {
                    refer = mcS.intersec.position;
                    mcSeries1 = mcS;
                }
            }
            secondEnd = refer;
            MessageBox.Show("position_small" + secondEnd.ToString());
            midPoint = (secondEnd + firstEnd) / 2;
            XYZ firstEndOuter = midPoint.DistanceTo_Horizontal(mcSeries0.intersec.left) >= midPoint.DistanceTo_Horizontal(mcSeries0.intersec.right) ? mcSeries0.intersec.left : mcSeries0.intersec.right;
            if (midPoint.DistanceTo_Horizontal(mcSeries1.intersec.left) > midPoint.DistanceTo_Horizontal(mcSeries1.intersec.right))
            {
                left = mcSeries1.intersec.left;
                right = firstEndOuter;
            }
            else
            {
                right = mcSeries1.intersec.right;
                left = firstEndOuter;
            }
            outerRange.Add(left);
            outerRange.Add(right);
            return outerRange;
        }
        /// <summary>
        /// Reads the shape and sizes of the last connector the iterator yields, converting each
        /// size with FeetToMetric before multiplying, so the area is in the square of that
        /// conversion's unit. Rectangular gives Height × Width, Round gives π r², and Oval gives
        /// the ellipse area π (H/2)(W/2); any other shape returns 0. A curve with no connectors
        /// leaves a null, and reading Shape then throws NullReferenceException.
        /// </summary>
        public static double SecArea(this MEPCurve mepc)
        {
            ConnectorSetIterator csi = mepc.ConnectorManager.Connectors.ForwardIterator();
            Connector a = null;
            while (csi.MoveNext())
            {
                a = csi.Current as Connector;
            }
            // Example: a rectangle whose sizes convert to 0.5 and 0.4 gives 0.2, and a round
            // connector whose radius converts to 0.1 gives π × 0.01 ≈ 0.0314.
            if (a.Shape == ConnectorProfileType.Rectangular)
                return a.Height.FeetToMetric() * a.Width.FeetToMetric();
            else if (a.Shape == ConnectorProfileType.Round)
                return Math.PI * Math.Pow(a.Radius.FeetToMetric(), 2);
            else if (a.Shape == ConnectorProfileType.Oval)
            {
                // Half height times half width times π: for 0.5 by 0.4 that is π × 0.25 × 0.2 ≈
                // 0.157.
                return Math.PI * a.Height.FeetToMetric() / 2 * a.Width.FeetToMetric() / 2;
            }
            else
                return 0;
        }
        /// <summary>
        /// Returns the SecArea result multiplied by the fixed factor spec; a section area of 0.2
        /// gives 2531.
        /// </summary>
        public static double MepCurvWeight(this MEPCurve mepc, double density)
        {
            double spec = 12655;
            return mepc.SecArea() * spec;
        }
        /// <summary>
        /// Pipes return the display string of the parameter looked up by name, read through
        /// AsValueString. Ducts and cable trays return fixed labels without reading the element,
        /// and any other curve returns an empty string.
        /// </summary>
        public static string MepCurveMaterial(this MEPCurve mepc)
        {
            if (mepc is Pipe)
                return mepc.LookupParameter("材质").AsValueString();
            else if (mepc is Duct)
                return "镀锌钢板";
            else if (mepc is CableTray)
                return "镀锌桥架";
            else
                return "";
        }
    }
}
