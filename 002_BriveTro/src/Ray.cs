/*
 * Provides geometry helpers on Revit's Line, Plane and XYZ types: a tolerance comparison, unbound
 * line creation, line–plane intersection, projection of a point onto a plane, and point–plane
 * distance.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using BriveTro.MathHelper;
namespace BriveTro
{
    public static class Ray
    {
        private const double precision = 1.0E-05;

        /// <summary>
        /// Values count as equal when they differ by less than 1.0E-05; a difference of exactly
        /// 1.0E-05 is unequal.
        /// </summary>
        public static bool IsEqual(double d1, double d2)
        {
            double difference = Math.Abs(d1 - d2);
            return difference < Ray.precision;
        }

        public static Line GetXLine(XYZ p1, XYZ norm)
        {
            return Line.CreateUnbound(p1, norm);
        }

        public static XYZ GetIntersectionPoint(XYZ po, XYZ dir, Plane p)
        {
            return Ray.GetIntersectionPoint(Line.CreateUnbound(po, dir), p);
        }

        public static XYZ GetIntersectionPoint(Line l, Plane p)
        {
            XYZ result = null;
            // A direction whose dot product with the normal is near zero runs parallel to the
            // plane, so the method returns null.
            if (!Ray.IsEqual(l.Direction.DotProduct(p.Normal), 0.0))
            {
                if (l.IsBound)
                {
                    XYZ from = l.GetEndPoint(0).ProjectToPlane(p);
                    XYZ to = l.GetEndPoint(1).ProjectToPlane(p);
                    // A line square to the plane projects onto one point, the crossing itself.
                    if (from.IsAlmostEqualTo(to)) return from;
                    // Builds an unbound line through the two projected points and takes its
                    // crossing with l as the result.
                    Line curve = Line.CreateUnbound(from, to - from);
                    result = curve.GetIntersection(l);
                }
                else
                {
                    XYZ from2 = l.Origin.ProjectToPlane(p);
                    // For an unbound line, the origin and a point three direction lengths along it
                    // serve as the two points to project.
                    XYZ to2 = (l.Origin + l.Direction * 3.0).ProjectToPlane(p);
                    if (from2.IsAlmostEqualTo(to2)) return from2;
                    Line curve2 = Line.CreateUnbound(from2, to2 - from2);
                    result = curve2.GetIntersection(l);
                }
            }
            return result;
        }

        public static XYZ GetProjectionPoint(XYZ po, Plane p)
        {
            // The sign of dir·Normal tells which side of po the plane lies on. po is moved by its
            // distance to the plane toward that side. A dot product of zero returns po unchanged.
            XYZ dir = p.Origin - po;
            if (dir.DotProduct(p.Normal) > 0.0)
            {
                return po + p.Normal * po.DistanceTo(p);
            }
            if (dir.DotProduct(p.Normal) < 0.0)
            {
                return po - p.Normal * po.DistanceTo(p);
            }
            return po;
        }

        public static double GetDistance(XYZ po, Plane p)
        {
            XYZ normal = p.Normal * -1.0;
            XYZ dir = p.Origin - po;
            // Negating the normal does not change the absolute value. With normal +Z, origin
            // (0,0,5) and po (1,2,2), dir is (-1,-2,3), so the result is |-3| = 3.
            return Math.Abs(normal.DotProduct(dir));
        }

        public static XYZ GetIntersectionPoint(Line l1, Line l2)
        {
            return l1.GetIntersection(l2);
        }
    }
}
