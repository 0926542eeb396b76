// Stand-in for Revit's Autodesk.Revit.DB.UV: a 2D point or vector on a surface, computed for real.
using System;

namespace Autodesk.Revit.DB
{
    public partial class UV
    {
        public double U { get; }
        public double V { get; }

        public UV() { }
        public UV(double u, double v) { U = u; V = v; }

        public static UV Zero => new UV(0, 0);

        public double this[int index] => index == 0 ? U : index == 1 ? V : throw new ArgumentOutOfRangeException(nameof(index));

        public UV Add(UV p) => new UV(U + p.U, V + p.V);
        public UV Subtract(UV p) => new UV(U - p.U, V - p.V);
        public UV Multiply(double f) => new UV(U * f, V * f);
        public UV Divide(double f) => new UV(U / f, V / f);
        public UV Negate() => new UV(-U, -V);
        public double DotProduct(UV p) => U * p.U + V * p.V;
        public double CrossProduct(UV p) => U * p.V - V * p.U;
        public double GetLength() => Math.Sqrt(U * U + V * V);
        public double DistanceTo(UV p) => Subtract(p).GetLength();
        public UV Normalize() { double l = GetLength(); return l < 1e-9 ? Zero : Divide(l); }
        public bool IsAlmostEqualTo(UV p) => IsAlmostEqualTo(p, 1e-9);
        public bool IsAlmostEqualTo(UV p, double tolerance) => p != null && Math.Abs(U - p.U) <= tolerance && Math.Abs(V - p.V) <= tolerance;

        public static UV operator +(UV a, UV b) => a.Add(b);
        public static UV operator -(UV a, UV b) => a.Subtract(b);
        public static UV operator -(UV a) => a.Negate();
        public static UV operator *(UV a, double f) => a.Multiply(f);
        public static UV operator *(double f, UV a) => a.Multiply(f);
        public static UV operator /(UV a, double f) => a.Divide(f);

        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000})", U, V);
    }
}
