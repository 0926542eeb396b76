// Stand-in for Revit's Autodesk.Revit.DB.Curve: a bounded or unbounded parametric curve, computed for real.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract partial class Curve : GeometryObject
    {
        internal const double Eps = 1e-9;
        protected double start, end;
        private bool bound;

        public bool IsBound => bound;
        public virtual bool IsCyclic => false;
        public Reference Reference { get; set; }

        /// <summary>The point at a raw parameter (sub-classes compute it).</summary>
        protected abstract XYZ At(double raw);
        /// <summary>The first derivative at a raw parameter.</summary>
        protected abstract XYZ DerivativeAt(double raw);
        /// <summary>The raw parameter of the curve point closest to p, the curve taken unbounded.</summary>
        internal abstract double ClosestRaw(XYZ p);
        protected abstract Curve Copy();
        internal abstract Curve TransformedBy(Transform t);

        internal void SetBounds(double s, double e, bool isBound) { start = s; end = e; bound = isBound; }

        public double Length => bound ? ComputeLength() : double.PositiveInfinity;
        public double ApproximateLength => Length;
        protected abstract double ComputeLength();

        public double GetEndParameter(int index)
        {
            if (index != 0 && index != 1) throw new Autodesk.Revit.Exceptions.ArgumentOutOfRangeException("index");
            return index == 0 ? start : end;
        }

        public XYZ GetEndPoint(int index)
        {
            if (!bound) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The curve is unbound.");
            return At(GetEndParameter(index));
        }

        public Reference GetEndPointReference(int index) => new Reference(GetEndPoint(index));

        public double ComputeRawParameter(double normalized) => start + normalized * (end - start);
        public XYZ Evaluate(double parameter, bool normalized) => At(normalized ? ComputeRawParameter(parameter) : parameter);

        public bool IsInside(double raw) => !bound || (raw >= start - Eps && raw <= end + Eps);

        /// <summary>Origin: the point; BasisX: first derivative; BasisY: second derivative (numeric).</summary>
        public Transform ComputeDerivatives(double parameter, bool normalized)
        {
            double raw = normalized ? ComputeRawParameter(parameter) : parameter;
            const double h = 1e-5;
            Transform t = Transform.Identity;
            t.Origin = At(raw);
            t.BasisX = DerivativeAt(raw);
            t.BasisY = DerivativeAt(raw + h).Subtract(DerivativeAt(raw - h)).Divide(2 * h);
            t.BasisZ = t.BasisX.CrossProduct(t.BasisY);
            return t;
        }

        public virtual IList<XYZ> Tessellate() => new List<XYZ> { GetEndPoint(0), GetEndPoint(1) };

        /// <summary>The closest point of the curve (its bounds included) to the point.</summary>
        public IntersectionResult Project(XYZ point)
        {
            double raw = ClosestRaw(point);
            if (bound && !IsCyclic) raw = Math.Max(start, Math.Min(end, raw));
            else if (bound && !IsInside(raw))
                raw = At(start).DistanceTo(point) <= At(end).DistanceTo(point) ? start : end;
            XYZ q = At(raw);
            return new IntersectionResult { XYZPoint = q, Parameter = raw, Distance = q.DistanceTo(point) };
        }

        public double Distance(XYZ point) => Project(point).Distance;

        public abstract void MakeUnbound();

        public Curve Clone() { Curve c = Copy(); c.Reference = Reference; return c; }
        public Curve CreateTransformed(Transform transform) => TransformedBy(transform);
        public abstract Curve CreateReversed();

        public SetComparisonResult Intersect(Curve curve) => Intersect(curve, out _);

        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            return CurveIntersection.Intersect(this, curve, resultArray);
        }
    }
}
