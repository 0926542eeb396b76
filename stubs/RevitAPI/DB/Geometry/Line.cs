// Stand-in for Revit's Autodesk.Revit.DB.Line: a straight line, bound or unbound, computed for real.
using System;

namespace Autodesk.Revit.DB
{
    public partial class Line : Curve
    {
        /// <summary>Revit's shortest allowed curve, in feet.</summary>
        public const double ShortCurveTolerance = 0.00256026455729167;
        private XYZ origin, direction;

        private Line(XYZ origin, XYZ unitDirection) { this.origin = origin; direction = unitDirection; }

        /// <summary>The start point for a bound line, the given origin for an unbound one.</summary>
        public XYZ Origin => origin;
        public XYZ Direction => direction;

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            double length = endpoint1.DistanceTo(endpoint2);
            if (length < ShortCurveTolerance) throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("Curve length is too small for Revit's tolerance.");
            Line l = new Line(endpoint1, endpoint2.Subtract(endpoint1).Divide(length));
            l.SetBounds(0, length, true);
            return l;
        }

        public static Line CreateUnbound(XYZ origin, XYZ direction)
        {
            if (direction.IsZeroLength()) throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("The direction is zero.");
            Line l = new Line(origin, direction.Normalize());
            l.SetBounds(0, 0, false);
            return l;
        }

        protected override XYZ At(double raw) => origin.Add(direction.Multiply(raw));
        protected override XYZ DerivativeAt(double raw) => direction;
        internal override double ClosestRaw(XYZ p) => p.Subtract(origin).DotProduct(direction);
        protected override double ComputeLength() => end - start;
        protected override Curve Copy() { Line l = new Line(origin, direction); l.SetBounds(start, end, IsBound); return l; }

        internal override Curve TransformedBy(Transform t)
        {
            Line l = new Line(t.OfPoint(origin), t.OfVector(direction).Normalize());
            double scale = t.OfVector(direction).GetLength();
            l.SetBounds(start * scale, end * scale, IsBound);
            return l;
        }

        public override void MakeUnbound() => SetBounds(0, 0, false);

        public override Curve CreateReversed()
        {
            if (!IsBound) return CreateUnbound(origin, direction.Negate());
            return CreateBound(GetEndPoint(1), GetEndPoint(0));
        }
    }
}
