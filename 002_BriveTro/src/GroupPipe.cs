/*
 * Sorts Revit pipes into bands by height, finds the lowest underside of a band, and finds two
 * outer edge points for a set of pipes cut by a section. Grouped_Pipe and Grouped_Pipe1 compare
 * each pipe's vertical span, Elevation() plus or minus half its Diameter, against the Elevation()
 * of a seed pipe. PipeSectionInfo turns one pipe into a pipeSeries holding a cut point and four
 * points half a Diameter away from it. The OuterRange methods build one of these per pipe and pick
 * two outermost edge points, and Center_Position averages that pair. No state is kept between
 * calls, so each method works only on its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace BriveTro
{
    /// <summary>
    /// Holds only static extension methods, so callers write calls such as pipes.Grouped_Pipe1(tol)
    /// on any IList&lt;Pipe&gt;.
    /// </summary>
    public static class GroupPipe
    {
        /// <summary>
        /// Fills at most the first eight of the nine lists created below, one band per pass of the
        /// outer loop, and each pass scans every pipe again. Each band's first member is its seed,
        /// and all later comparisons in that pass use the seed's Elevation().
        /// </summary>
        public static IList<IList<Pipe>> Grouped_Pipe(this IList<Pipe> pipes)
        {
            IList<IList<Pipe>> listPipeCategory = new List<IList<Pipe>>() { new List<Pipe>(), 
                new List<Pipe>(), new List<Pipe>(), new List<Pipe>(),
                 new List<Pipe>(),new List<Pipe>(),new List<Pipe>(),
                 new List<Pipe>(),new List<Pipe>()
            };
            List<Pipe> listp_Restcategory = new List<Pipe>();
            // Gathers the members of earlier bands and is never cleared between pipes or passes,
            // so it can hold the same pipe several times; Contains only needs one copy.
            List<Pipe> list_cateExcept1th = new List<Pipe>();
            for (int i = 0; i < 8; i++)
            {
                foreach (Pipe p in pipes)
                {
                   

                    // When the band is still empty, the current pipe becomes the seed. From band 1
                    // on, a pipe already in an earlier band is added and then removed again, which
                    // leaves the band empty so the next pipe is tried as seed.
                    if (listPipeCategory[i].Count == 0)
                    {
                        listPipeCategory.ElementAt(i).Add(p);
                        if (i >= 1)
                        {
                            for(int j=0;j<i;j++)
                            {
                                list_cateExcept1th.AddRange(listPipeCategory[j]);
                            }
                            if(list_cateExcept1th.Contains(p))
                            listPipeCategory.ElementAt(i).Remove(p);

                        }
                    }


                    else

                        if (p.Elevation() + p.Diameter / 2 > listPipeCategory.ElementAt(i).ElementAt(0).Elevation() &&
                           p.Elevation() - p.Diameter / 2 < listPipeCategory.ElementAt(i).ElementAt(0).Elevation())
                        {
                            // Reached when the pipe's span strictly contains the seed's
                            // Elevation(). For example, a seed at 10.0 and a pipe at 10.2 with
                            // Diameter 0.5 give 9.95 < 10.0 < 10.45, so the pipe joins. Membership
                            // in an earlier band is not checked on this path.
                            listPipeCategory.ElementAt(i).Add(p);
                        }

                        else
                        {
                            listp_Restcategory.Add(p);


                        }


                   

                   
                   

                }

            }
            return listPipeCategory;

        }
        /// <summary>
        /// Splits the pipes so each lands in exactly one group. The first remaining pipe seeds a
        /// group, and every remaining pipe whose span, widened by tolerance on both sides, contains
        /// the seed's Elevation() joins it. The rest go round again until none remain, so groups
        /// come out in the order of their seeds in the input. An empty list throws
        /// ArgumentOutOfRangeException at ElementAt(0), because no check runs first.
        /// </summary>
        public static IList<IList<Pipe>> Grouped_Pipe1(this IList<Pipe> pipes, double tolerance)
        {
            IList<IList<Pipe>> resultPipeList = new List<IList<Pipe>>();
            // ToList makes a new list, so the RemoveAt calls below never change the caller's list.
            List<Pipe> p_pipelist = pipes.ToList();
            List<Pipe> eachGroup_oneFlag = new List<Pipe>();
            List<Pipe> reorUsingPipeList = new List<Pipe>();
            // reorUsingPipeList and restPipeList point at the same list here; restPipeList is
            // replaced by a fresh copy in every pass before anything is removed from it.
            reorUsingPipeList = p_pipelist;
            List<Pipe> restPipeList = reorUsingPipeList;
            int number = 0;
            while (true)
            {

                resultPipeList.Add(new List<Pipe>());
                resultPipeList.ElementAt(number).Add(reorUsingPipeList.ElementAt(0));
                reorUsingPipeList.RemoveAt(0);
                // Removals go to this copy because the foreach below enumerates reorUsingPipeList,
                // and changing a List while enumerating it throws InvalidOperationException.
                restPipeList = new List<Pipe>();
                restPipeList.AddRange(reorUsingPipeList);
                foreach (Pipe p in reorUsingPipeList)
                {

                    // Example with tolerance 0.1: a seed at 10.0 and a pipe at 10.5 with Diameter
                    // 0.6 give 10.5 − 0.3 − 0.1 = 10.1, which is not below 10.0, so the pipe waits
                    // for a later group. With tolerance 0.25 the lower bound is 9.95, and the pipe
                    // joins.
                    if (p.Elevation() + p.Diameter / 2+tolerance > resultPipeList.ElementAt(number).ElementAt(0).Elevation()&&
                    p.Elevation() - p.Diameter / 2-tolerance < resultPipeList.ElementAt(number).ElementAt(0).Elevation()
                       )
                    {
                        resultPipeList.ElementAt(number).Add(p);
                        eachGroup_oneFlag.Add(p);
                        restPipeList.Remove(p);
                    }
                    

                }
                reorUsingPipeList = new List<Pipe>();
                reorUsingPipeList.AddRange(restPipeList);


                // Each pass removes at least its seed, so the loop ends after at most as many
                // passes as there are pipes.
                if (reorUsingPipeList.Count == 0) { break; }
                else
                {
                    number++;
                    continue;
                }



            }
            return resultPipeList;

        }
        /// <summary>
        /// Returns the lowest underside in the group, taking each pipe's Elevation() minus half the
        /// value of its 外径 parameter. A running value of exactly 0 is treated as not yet set, so
        /// the next pipe replaces it, and an empty list returns 0. LookupParameter gives null when
        /// no parameter has that name, and AsDouble then throws NullReferenceException.
        /// </summary>
        public static double BottomOfPipes(this IList<Pipe> pipes)
        {
            double bottomOfGroup = 0;
            foreach (Pipe pipe in pipes)
            {
                if (bottomOfGroup == 0)
                {
                    bottomOfGroup = pipe.Elevation() - pipe.LookupParameter("外径").AsDouble() / 2;
                }
                else
                {
                    if (bottomOfGroup > pipe.Elevation() - pipe.LookupParameter("外径").AsDouble() / 2)
                    {
                        bottomOfGroup = pipe.Elevation() - pipe.LookupParameter("外径").AsDouble() / 2;
                    }

                }

            }
            return bottomOfGroup;
        }
        /// <summary>
        /// Same minimum as BottomOfPipes, including the 0 rule, but reads the built-in Diameter
        /// property, so the pipe needs no 外径 parameter.
        /// </summary>
        public static double BottomOfPipes_ND(this IList<Pipe> pipes)
        {
            double bottomOfGroup = 0;
            foreach (Pipe pipe in pipes)
            {
                if (bottomOfGroup == 0)
                {
                    bottomOfGroup = pipe.Elevation() - pipe.Diameter / 2;
                }
                else
                {
                    if (bottomOfGroup > pipe.Elevation() - pipe.Diameter / 2)
                    {
                        bottomOfGroup = pipe.Elevation() - pipe.Diameter / 2;
                    }

                }

            }
            return bottomOfGroup;
        }
        /// <summary>
        /// Returns one bottom per group, in group order, from the 外径-based BottomOfPipes; an empty
        /// group yields 0.
        /// </summary>
        public static IList<double> BottomsOfpipeGroups(this IList<IList<Pipe>> pipeGroups)
        {
            IList<double> bottomsOfpipeGroups = new List<double>();
            foreach (IList<Pipe> pipeg in pipeGroups)
            {
                bottomsOfpipeGroups.Add(pipeg.BottomOfPipes());
            }
            return bottomsOfpipeGroups;
        }

        /// <summary>
        /// Cuts the pipe with a plane through po whose normal is pi.vector, via the Plane(normal,
        /// origin) constructor. top and bottom lie half a Diameter straight above and below the cut
        /// point. left and right lie half a Diameter along minus and plus the unit vector × Z,
        /// which is horizontal and square to the pipe direction.
        /// </summary>
        public static pipeSeries PipeSectionInfo(this Pipe pipe, XYZ po)
        {
            pipeSeries pi = new pipeSeries();
            pi.p = pipe;
            pi.vector = pi.Direction();
            pi.intersec.position = Ray.GetIntersectionPoint(pi.c as Line, new Plane(pi.vector, po));
            pi.intersec.bottom = pi.intersec.position + new XYZ(0, 0, -pi.p.Diameter / 2);
            pi.intersec.top = pi.intersec.position + new XYZ(0, 0, pi.p.Diameter / 2);
            pi.intersec.right = pi.intersec.position + pi.p.Diameter / 2 * pi.vector.CrossProduct(XYZ.BasisZ).Normalize();
            pi.intersec.left = pi.intersec.position - pi.p.Diameter / 2 * pi.vector.CrossProduct(XYZ.BasisZ).Normalize();
            return pi;

        }
        /// <summary>
        /// Same as the point overload, but uses the given plane as it is, so the cut point follows
        /// that plane's orientation and not the pipe's direction.
        /// </summary>
        public static pipeSeries PipeSectionInfo(this Pipe p, Plane pn)
        {
            pipeSeries pi = new pipeSeries();
            pi.p = p;
            pi.vector = pi.Direction();
            pi.intersec.position = Ray.GetIntersectionPoint(pi.c as Line, pn);
            pi.intersec.bottom = pi.intersec.position + new XYZ(0, 0, -pi.p.Diameter / 2);
            pi.intersec.top = pi.intersec.position + new XYZ(0, 0, pi.p.Diameter / 2);
            pi.intersec.right = pi.intersec.position + pi.p.Diameter / 2 * pi.vector.CrossProduct(XYZ.BasisZ).Normalize();
            pi.intersec.left = pi.intersec.position - pi.p.Diameter / 2 * pi.vector.CrossProduct(XYZ.BasisZ).Normalize();
            return pi;

        }

        /// <summary>
        /// Picks two extreme pipes with a two-pass farthest-point search on the cut points, then
        /// returns one outer edge point of each. Example with cut points A(1,0,0), B(0,0,0),
        /// C(3,0,0) in that order: the first loop ends at C, farthest from A; the second starts at
        /// C and ends at B, farthest from C; midPoint is then (1.5,0,0). With no pipes,
        /// ElementAt(0) throws.
        /// </summary>
        public static IList<XYZ> OuterRange(this IList<Pipe> pipes, Plane pn)
        {
            XYZ pointL = new XYZ(0, 0, 0);
            XYZ pointR = new XYZ(0, 0, 0);
            IList<XYZ> pointLR = new List<XYZ>();
            pipeSeries pi_SorceIPoint = new pipeSeries();
            pipeSeries pi_toIPoint = new pipeSeries();
            XYZ startPoint;
            XYZ toPoint;
            XYZ midPoint;
            IList<pipeSeries> pipeinfoList = new List<pipeSeries>();
            foreach (Pipe p in pipes)
            {
                pipeinfoList.Add(p.PipeSectionInfo(pn));
            }

            startPoint = pipeinfoList.ElementAt(0).intersec.position;
            pi_SorceIPoint = pipeinfoList.ElementAt(0);

            // startPoint holds the position farthest from the first pipe found so far, so
            // comparing its distance with pi's keeps the maximum; on a tie the earlier pipe stays.
            foreach (pipeSeries pi in pipeinfoList)
            {
                if (startPoint.DistanceTo(pipeinfoList.ElementAt(0).intersec.position) < pipeinfoList.ElementAt(0).intersec.position.DistanceTo(pi.intersec.position))
                {
                    startPoint = pi.intersec.position;
                    pi_SorceIPoint = pi;

                }

            }
            toPoint = startPoint;
            pi_toIPoint = pi_SorceIPoint;

            // toPoint stays fixed at the first extreme, while startPoint is reused to carry the
            // position farthest from it, which becomes the second extreme.
            foreach (pipeSeries pi in pipeinfoList)
            {
                if (startPoint.DistanceTo(toPoint) < toPoint.DistanceTo(pi.intersec.position))
                {
                    startPoint = pi.intersec.position;
                    pi_toIPoint = pi;

                }

            }
            midPoint = (startPoint + toPoint) / 2;
            // For each extreme, whichever of left and right lies farther from the midpoint is its
            // outer edge; a tie picks left for the first extreme and right for the second.
            XYZ sourceOuter = midPoint.DistanceTo(pi_SorceIPoint.intersec.left) >= midPoint.DistanceTo(pi_SorceIPoint.intersec.right) ? pi_SorceIPoint.intersec.left : pi_SorceIPoint.intersec.right;
            // Index 0 gets the second extreme's left point when that is its outer edge, otherwise
            // the first extreme's outer edge. pointL and pointR follow this branch, not a fixed
            // side in space.
            if (midPoint.DistanceTo(pi_toIPoint.intersec.left) > midPoint.DistanceTo(pi_toIPoint.intersec.right))
            {
                pointL = pi_toIPoint.intersec.left;
                pointR = sourceOuter;
            }
            else
            {
                pointR = pi_toIPoint.intersec.right;
                pointL = sourceOuter;
            }

            pointLR.Add(pointL);
            pointLR.Add(pointR);


            return pointLR;
        }
        /// <summary>
        /// Runs the same search as the plane overload, with each cut plane built from po and that
        /// pipe's own direction. With one pipe it returns that pipe's left and right points, and
        /// with none it returns null instead of throwing.
        /// </summary>
        public static IList<XYZ> OuterRange(this IList<Pipe> pipes, XYZ po)
        {
            XYZ pointL = new XYZ(0, 0, 0);
            XYZ pointR = new XYZ(0, 0, 0);
            IList<XYZ> pointLR = new List<XYZ>();
            pipeSeries pi_SorceIPoint = new pipeSeries();
            pipeSeries pi_toIPoint = new pipeSeries();
            XYZ startPoint;
            XYZ toPoint;
            XYZ midPoint;
            IList<pipeSeries> pipeinfoList = new List<pipeSeries>();
            foreach (Pipe p in pipes)
            {
                pipeinfoList.Add(p.PipeSectionInfo(po));
            }
            if (pipeinfoList.Count > 1)
            {
                startPoint = pipeinfoList.ElementAt(0).intersec.position;
                pi_SorceIPoint = pipeinfoList.ElementAt(0);

                foreach (pipeSeries pi in pipeinfoList)
                {
                    if (startPoint.DistanceTo(pipeinfoList.ElementAt(0).intersec.position) < pipeinfoList.ElementAt(0).intersec.position.DistanceTo(pi.intersec.position))
                    {
                        startPoint = pi.intersec.position;
                        pi_SorceIPoint = pi;

                    }

                }
                toPoint = startPoint;
                pi_toIPoint = pi_SorceIPoint;

                foreach (pipeSeries pi in pipeinfoList)
                {
                    if (startPoint.DistanceTo(toPoint) < toPoint.DistanceTo(pi.intersec.position))
                    {
                        startPoint = pi.intersec.position;
                        pi_toIPoint = pi;

                    }

                }
                midPoint = (startPoint + toPoint) / 2;
                XYZ sourceOuter = midPoint.DistanceTo(pi_SorceIPoint.intersec.left) >= midPoint.DistanceTo(pi_SorceIPoint.intersec.right) ? pi_SorceIPoint.intersec.left : pi_SorceIPoint.intersec.right;
                if (midPoint.DistanceTo(pi_toIPoint.intersec.left) > midPoint.DistanceTo(pi_toIPoint.intersec.right))
                {
                    pointL = pi_toIPoint.intersec.left;
                    pointR = sourceOuter;
                }
                else
                {
                    pointR = pi_toIPoint.intersec.right;
                    pointL = sourceOuter;
                }

                pointLR.Add(pointL);
                pointLR.Add(pointR);
            }
            else
            {
                if (pipeinfoList.Count == 1)
                {
                    pointLR.Add(pipeinfoList.ElementAt(0).intersec.left);
                    pointLR.Add(pipeinfoList.ElementAt(0).intersec.right);

                }
                else { return null; }
            }

            return pointLR;
        }
        /// <summary>
        /// Repeats the point overload of OuterRange but makes every comparison with
        /// DistanceTo_Horizontal; the midpoint is still the plain average of the two extreme cut
        /// points.
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal1(this IList<Pipe> pipes, XYZ po)
        {
            XYZ pointL = new XYZ(0, 0, 0);
            XYZ pointR = new XYZ(0, 0, 0);
            IList<XYZ> pointLR = new List<XYZ>();
            pipeSeries pi_SorceIPoint = new pipeSeries();
            pipeSeries pi_toIPoint = new pipeSeries();
            XYZ StartPoint;
            XYZ toPoint;
            XYZ midPoint;
            IList<pipeSeries> pipeinfoList = new List<pipeSeries>();
            foreach (Pipe p in pipes)
            {
                pipeinfoList.Add(p.PipeSectionInfo(po));
            }
            if (pipeinfoList.Count > 1)
            {
                StartPoint = pipeinfoList.ElementAt(0).intersec.position;
                pi_SorceIPoint = pipeinfoList.ElementAt(0);

                foreach (pipeSeries pi in pipeinfoList)
                {
                    if (StartPoint.DistanceTo_Horizontal(pipeinfoList.ElementAt(0).intersec.position) < pipeinfoList.ElementAt(0).intersec.position.DistanceTo_Horizontal(pi.intersec.position))
                    {
                        StartPoint = pi.intersec.position;
                        pi_SorceIPoint = pi;

                    }

                }
                toPoint = StartPoint;
                pi_toIPoint = pi_SorceIPoint;

                foreach (pipeSeries pi in pipeinfoList)
                {
                    if (StartPoint.DistanceTo_Horizontal(toPoint) < toPoint.DistanceTo_Horizontal(pi.intersec.position))
                    {
                        StartPoint = pi.intersec.position;
                        pi_toIPoint = pi;

                    }

                }
                midPoint = (StartPoint + toPoint) / 2;
                XYZ sourceOuter = midPoint.DistanceTo_Horizontal(pi_SorceIPoint.intersec.left) >= midPoint.DistanceTo_Horizontal(pi_SorceIPoint.intersec.right) ? pi_SorceIPoint.intersec.left : pi_SorceIPoint.intersec.right;
                if (midPoint.DistanceTo_Horizontal(pi_toIPoint.intersec.left) > midPoint.DistanceTo_Horizontal(pi_toIPoint.intersec.right))
                {
                    pointL = pi_toIPoint.intersec.left;
                    pointR = sourceOuter;
                }
                else
                {
                    pointR = pi_toIPoint.intersec.right;
                    pointL = sourceOuter;
                }

                pointLR.Add(pointL);
                pointLR.Add(pointR);
            }
            else
            {
                if (pipeinfoList.Count == 1)
                {
                    pointLR.Add(pipeinfoList.ElementAt(0).intersec.left);
                    pointLR.Add(pipeinfoList.ElementAt(0).intersec.right);

                }
                else { return null; }
            }

            return pointLR;
        }
        /// <summary>
        /// Pools the left and right points of every section, two per pipe, and runs the
        /// farthest-point search on those edge points instead of on the cut points. The pair comes
        /// back in the order found, with no left-to-right ordering, and an empty list throws at
        /// ElementAt(0).
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal(this IList<Pipe> pipes, XYZ po)
        {
            XYZ pointL = new XYZ(0, 0, 0);
            XYZ pointR = new XYZ(0, 0, 0);
            IList<XYZ> pointLeftrightHelper = new List<XYZ>();
            IList<XYZ> pointLR = new List<XYZ>();

            pipeSeries pi_SorceIPoint = new pipeSeries();
            pipeSeries pi_toIPoint = new pipeSeries();

            IList<pipeSeries> pipeinfoList = new List<pipeSeries>();
            foreach (Pipe p in pipes)
            {
                pipeinfoList.Add(p.PipeSectionInfo(po));
            }


            foreach (pipeSeries pi in pipeinfoList)
            {
                pointLeftrightHelper.Add(pi.intersec.left);
                pointLeftrightHelper.Add(pi.intersec.right);

            }

            int m = 0;
            XYZ pointmin = pointLeftrightHelper.ElementAt(0);

            // Because the test uses <=, a tie moves pointmin to the later point; at m = 0, the
            // first point is compared with itself and kept.
            for (; m < pointLeftrightHelper.Count; m++)
            {
                if ((pointLeftrightHelper[0].DistanceTo_Horizontal(pointmin) <= pointLeftrightHelper[0].DistanceTo_Horizontal(pointLeftrightHelper[m])))
                {
                    pointmin = pointLeftrightHelper[m];
                }
            }
            int n = 0;
            XYZ pointmax = null;

            pointmax = pointmin;
            // By the same rule, pointmax ends at the edge point farthest from pointmin, which is
            // the second end of the returned span.
            for (; n < pointLeftrightHelper.Count; n++)
            {
                if ((pointmin.DistanceTo_Horizontal(pointmax) <= pointmin.DistanceTo_Horizontal(pointLeftrightHelper[n])))
                {
                    pointmax = pointLeftrightHelper[n];
                }
            }
            pointLR.Add(pointmin);
            pointLR.Add(pointmax);



            return pointLR;
        }
        /// <summary>
        /// Works like OuterRange_Horizontal1 but cuts with the given plane and has no count guards:
        /// an empty list throws, and a single pipe goes through the two-pass search as both
        /// extremes.
        /// </summary>
        public static IList<XYZ> OuterRange_Horizontal(this IList<Pipe> pipes, Plane pn)
        {
            XYZ pointL = new XYZ(0, 0, 0);
            XYZ pointR = new XYZ(0, 0, 0);
            IList<XYZ> pointLR = new List<XYZ>();
            pipeSeries pi_SorceIPoint = new pipeSeries();
            pipeSeries pi_toIPoint = new pipeSeries();
            XYZ StartPoint;
            XYZ toPoint;
            XYZ midPoint;
            IList<pipeSeries> pipeinfoList = new List<pipeSeries>();
            foreach (Pipe p in pipes)
            {
                pipeinfoList.Add(p.PipeSectionInfo(pn));
            }

            StartPoint = pipeinfoList.ElementAt(0).intersec.position;
            pi_SorceIPoint = pipeinfoList.ElementAt(0);

            foreach (pipeSeries pi in pipeinfoList)
            {
                if (StartPoint.DistanceTo_Horizontal(pipeinfoList.ElementAt(0).intersec.position) < pipeinfoList.ElementAt(0).intersec.position.DistanceTo_Horizontal(pi.intersec.position))
                {
                    StartPoint = pi.intersec.position;
                    pi_SorceIPoint = pi;

                }

            }
            toPoint = StartPoint;
            pi_toIPoint = pi_SorceIPoint;

            foreach (pipeSeries pi in pipeinfoList)
            {
                if (StartPoint.DistanceTo_Horizontal(toPoint) < toPoint.DistanceTo_Horizontal(pi.intersec.position))
                {
                    StartPoint = pi.intersec.position;
                    pi_toIPoint = pi;

                }

            }
            midPoint = (StartPoint + toPoint) / 2;
            XYZ sourceOuter = midPoint.DistanceTo_Horizontal(pi_SorceIPoint.intersec.left) >= midPoint.DistanceTo_Horizontal(pi_SorceIPoint.intersec.right) ? pi_SorceIPoint.intersec.left : pi_SorceIPoint.intersec.right;
            if (midPoint.DistanceTo_Horizontal(pi_toIPoint.intersec.left) > midPoint.DistanceTo_Horizontal(pi_toIPoint.intersec.right))
            {
                pointL = pi_toIPoint.intersec.left;
                pointR = sourceOuter;
            }
            else
            {
                pointR = pi_toIPoint.intersec.right;
                pointL = sourceOuter;
            }

            pointLR.Add(pointL);
            pointLR.Add(pointR);


            return pointLR;
        }
        /// <summary>
        /// Returns the midpoint of the pooled-edge span from the point overload of
        /// OuterRange_Horizontal, so the order of the two points does not matter. The range is
        /// computed twice, once for each ElementAt.
        /// </summary>
        public static XYZ Center_Position(this IList<Pipe> pipes, XYZ po)
        {
            return (OuterRange_Horizontal(pipes, po).ElementAt(0) + OuterRange_Horizontal(pipes, po).ElementAt(1)) / 2;

        }
        /// <summary>
        /// Gives the same midpoint, but the plane overload of OuterRange_Horizontal takes the outer
        /// edges of the two extreme pipes instead of pooling all edge points.
        /// </summary>
        public static XYZ Center_Position(this IList<Pipe> pipes, Plane pn)
        {
            return (OuterRange_Horizontal(pipes, pn).ElementAt(0) + OuterRange_Horizontal(pipes, pn).ElementAt(1)) / 2;

        }
      
        /// <summary>
        /// Returns the pipe with the greatest Diameter; the strict &lt; keeps the earliest pipe on
        /// a tie, and an empty list returns null.
        /// </summary>
        public static Pipe GetLargestPipe(this IList<Pipe> pipes)
        {
            Pipe LargestPipe = null;
            foreach (Pipe p in pipes)
            {
                if (LargestPipe == null)
                {
                    LargestPipe = p;
                }
                else
                {
                    if (LargestPipe.Diameter < p.Diameter)
                    {
                        LargestPipe = p;
                    }
                }

            }
            

            return LargestPipe;
        }



    }


}
