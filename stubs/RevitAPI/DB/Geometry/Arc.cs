// Stand-in for Revit's Autodesk.Revit.DB.Arc: a circular arc (raw parameter = angle from XDirection), computed for real.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Arc : Curve
    {
        private XYZ center, xDir, yDir;
        private double radius;

        private Arc(XYZ center, double radius, XYZ xAxis, XYZ yAxis)
        {
            this.center = center; this.radius = radius; xDir = xAxis.Normalize(); yDir = yAxis.Normalize();
        }

        public XYZ Center => center;
        public double Radius => radius;
        public XYZ XDirection => xDir;
        public XYZ YDirection => yDir;
        public XYZ Normal => xDir.CrossProduct(yDir);
        public override bool IsCyclic => true;

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            if (radius <= 0 || endAngle <= startAngle) throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("Bad arc radius or angles.");
            Arc a = new Arc(center, radius, xAxis, yAxis);
            a.SetBounds(startAngle, endAngle, true);
            return a;
        }

        public static Arc Create(Plane plane, double radius, double startAngle, double endAngle) =>
            Create(plane.Origin, radius, startAngle, endAngle, plane.XVec, plane.YVec);

        /// <summary>The arc from end0 through pointOnArc to end1.</summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ a = pointOnArc.Subtract(end0), b = end1.Subtract(pointOnArc);
            XYZ n = a.CrossProduct(b);
            if (n.GetLength() < 1e-9) throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("The points are collinear.");
            n = n.Normalize();
            // circumcenter of end0, pointOnArc, end1
            XYZ u = pointOnArc.Subtract(end0), v = end1.Subtract(end0);
            XYZ w = u.CrossProduct(v);
            XYZ c = end0.Add(w.CrossProduct(u).Multiply(v.DotProduct(v)).Add(v.CrossProduct(w).Multiply(u.DotProduct(u))).Divide(2 * w.DotProduct(w)));
            XYZ x = end0.Subtract(c).Normalize();
            Arc arc = new Arc(c, end0.DistanceTo(c), x, n.CrossProduct(x));
            arc.SetBounds(0, arc.AngleOf(end1) == 0 ? 2 * Math.PI : arc.AngleOf(end1), true);
            return arc;
        }

        internal double AngleOf(XYZ p)
        {
            XYZ d = p.Subtract(center);
            double ang = Math.Atan2(d.DotProduct(yDir), d.DotProduct(xDir));
            return ang < 0 ? ang + 2 * Math.PI : ang;
        }

        protected override XYZ At(double raw) => center.Add(xDir.Multiply(radius * Math.Cos(raw))).Add(yDir.Multiply(radius * Math.Sin(raw)));
        protected override XYZ DerivativeAt(double raw) => xDir.Multiply(-radius * Math.Sin(raw)).Add(yDir.Multiply(radius * Math.Cos(raw)));
        protected override double ComputeLength() => radius * (end - start);

        internal override double ClosestRaw(XYZ p)
        {
            double ang = AngleOf(p);
            if (IsBound && ang < start) ang += 2 * Math.PI * Math.Ceiling((start - ang) / (2 * Math.PI));
            return ang;
        }

        protected override Curve Copy() { Arc a = new Arc(center, radius, xDir, yDir); a.SetBounds(start, end, IsBound); return a; }

        internal override Curve TransformedBy(Transform t)
        {
            XYZ x = t.OfVector(xDir);
            Arc a = new Arc(t.OfPoint(center), radius * x.GetLength(), x, t.OfVector(yDir));
            a.SetBounds(start, end, IsBound);
            return a;
        }

        public override void MakeUnbound() => SetBounds(0, 2 * Math.PI, false);

        public override Curve CreateReversed()
        {
            Arc a = new Arc(center, radius, xDir, yDir.Negate());
            a.SetBounds(2 * Math.PI - end, 2 * Math.PI - start, IsBound);
            return a;
        }

        public override IList<XYZ> Tessellate()
        {
            int n = Math.Max(2, (int)Math.Ceiling((end - start) / (Math.PI / 36)));
            List<XYZ> points = new List<XYZ>();
            for (int i = 0; i <= n; i++) points.Add(At(start + (end - start) * i / n));
            return points;
        }
    }
}
