// Part of the Revit stand-in: the computation behind Curve.Intersect (lines and arcs).
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    internal static partial class CurveIntersection
    {
        private const double Tol = 1e-6;

        public static SetComparisonResult Intersect(Curve a, Curve b, IntersectionResultArray results)
        {
            List<XYZ> points;
            if (a is Line la && b is Line lb)
            {
                XYZ cross = la.Direction.CrossProduct(lb.Direction);
                if (cross.GetLength() < 1e-9) return Collinear(la, lb, results);
                points = LineLine(la, lb);
            }
            else if (a is Line l1 && b is Arc a1) points = LineArc(l1, a1);
            else if (a is Arc a2 && b is Line l2) points = LineArc(l2, a2);
            else if (a is Arc a3 && b is Arc a4) points = ArcArc(a3, a4);
            else throw new NotSupportedException("Curve.Intersect: only lines and arcs in the stand-in.");
            foreach (XYZ p in points)
            {
                if (!OnCurve(a, p) || !OnCurve(b, p)) continue;
                results.Append(new IntersectionResult { XYZPoint = p, Parameter = a.Project(p).Parameter, UVPoint = new UV(a.Project(p).Parameter, b.Project(p).Parameter) });
            }
            return results.Size > 0 ? SetComparisonResult.Overlap : SetComparisonResult.Disjoint;
        }

        private static bool OnCurve(Curve c, XYZ p) => !c.IsBound || c.Project(p).Distance < Tol;

        private static List<XYZ> LineLine(Line a, Line b)
        {
            XYZ d1 = a.Direction, d2 = b.Direction, r = a.Origin.Subtract(b.Origin);
            double dd = d1.DotProduct(d2), e = d1.DotProduct(r), f = d2.DotProduct(r);
            double den = 1 - dd * dd;
            double s = (dd * f - e) / den, t = (f - dd * e) / den;
            XYZ p = a.Origin.Add(d1.Multiply(s)), q = b.Origin.Add(d2.Multiply(t));
            return p.DistanceTo(q) < Tol ? new List<XYZ> { p } : new List<XYZ>();
        }

        private static SetComparisonResult Collinear(Line a, Line b, IntersectionResultArray results)
        {
            XYZ d = a.Direction;
            XYZ off = b.Origin.Subtract(a.Origin);
            if (off.Subtract(d.Multiply(off.DotProduct(d))).GetLength() > Tol) return SetComparisonResult.Disjoint;
            double as0 = a.IsBound ? a.GetEndParameter(0) : double.NegativeInfinity, ae0 = a.IsBound ? a.GetEndParameter(1) : double.PositiveInfinity;
            double bs0 = double.NegativeInfinity, be0 = double.PositiveInfinity;
            if (b.IsBound)
            {
                double p0 = b.GetEndPoint(0).Subtract(a.Origin).DotProduct(d), p1 = b.GetEndPoint(1).Subtract(a.Origin).DotProduct(d);
                bs0 = Math.Min(p0, p1); be0 = Math.Max(p0, p1);
            }
            double lo = Math.Max(as0, bs0), hi = Math.Min(ae0, be0);
            if (hi < lo - Tol) return SetComparisonResult.Disjoint;
            if (hi - lo <= Tol)
            {
                XYZ p = a.Origin.Add(d.Multiply(lo));
                results.Append(new IntersectionResult { XYZPoint = p, Parameter = lo, UVPoint = new UV(lo, b.Project(p).Parameter) });
                return SetComparisonResult.Overlap;
            }
            bool aInB = as0 >= bs0 - Tol && ae0 <= be0 + Tol, bInA = bs0 >= as0 - Tol && be0 <= ae0 + Tol;
            if (aInB && bInA) return SetComparisonResult.Equal;
            if (aInB) return SetComparisonResult.Subset;
            if (bInA) return SetComparisonResult.Superset;
            return SetComparisonResult.Overlap;
        }

        private static List<XYZ> LineArc(Line l, Arc arc)
        {
            List<XYZ> points = new List<XYZ>();
            XYZ n = arc.Normal;
            double dn = l.Direction.DotProduct(n);
            if (Math.Abs(dn) > 1e-9)
            {
                double t = arc.Center.Subtract(l.Origin).DotProduct(n) / dn;
                XYZ p = l.Origin.Add(l.Direction.Multiply(t));
                if (Math.Abs(p.DistanceTo(arc.Center) - arc.Radius) < Tol) points.Add(p);
                return points;
            }
            if (Math.Abs(l.Origin.Subtract(arc.Center).DotProduct(n)) > Tol) return points;
            XYZ m = l.Origin.Add(l.Direction.Multiply(arc.Center.Subtract(l.Origin).DotProduct(l.Direction)));
            double h = m.DistanceTo(arc.Center);
            if (h > arc.Radius + Tol) return points;
            double half = Math.Sqrt(Math.Max(0, arc.Radius * arc.Radius - h * h));
            points.Add(m.Subtract(l.Direction.Multiply(half)));
            if (half > Tol) points.Add(m.Add(l.Direction.Multiply(half)));
            return points;
        }

        private static List<XYZ> ArcArc(Arc a, Arc b)
        {
            List<XYZ> points = new List<XYZ>();
            XYZ n = a.Normal;
            if (n.CrossProduct(b.Normal).GetLength() > 1e-9 || Math.Abs(b.Center.Subtract(a.Center).DotProduct(n)) > Tol) return points;
            double d = a.Center.DistanceTo(b.Center);
            if (d < Tol || d > a.Radius + b.Radius + Tol || d < Math.Abs(a.Radius - b.Radius) - Tol) return points;
            double x = (d * d + a.Radius * a.Radius - b.Radius * b.Radius) / (2 * d);
            double y = Math.Sqrt(Math.Max(0, a.Radius * a.Radius - x * x));
            XYZ ex = b.Center.Subtract(a.Center).Divide(d), ey = n.CrossProduct(ex);
            XYZ m = a.Center.Add(ex.Multiply(x));
            points.Add(m.Add(ey.Multiply(y)));
            if (y > Tol) points.Add(m.Subtract(ey.Multiply(y)));
            return points;
        }
    }
}
