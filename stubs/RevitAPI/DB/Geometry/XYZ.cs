// Stand-in for Revit's Autodesk.Revit.DB.XYZ: a 3D point or vector, computed for real.
using System;

namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public const double Tolerance = 1e-9;
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public XYZ() { }
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public static XYZ Zero => new XYZ(0, 0, 0);
        public static XYZ BasisX => new XYZ(1, 0, 0);
        public static XYZ BasisY => new XYZ(0, 1, 0);
        public static XYZ BasisZ => new XYZ(0, 0, 1);

        public double this[int index] => index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new ArgumentOutOfRangeException(nameof(index));

        public XYZ Add(XYZ p) => new XYZ(X + p.X, Y + p.Y, Z + p.Z);
        public XYZ Subtract(XYZ p) => new XYZ(X - p.X, Y - p.Y, Z - p.Z);
        public XYZ Multiply(double f) => new XYZ(X * f, Y * f, Z * f);
        public XYZ Divide(double f) => new XYZ(X / f, Y / f, Z / f);
        public XYZ Negate() => new XYZ(-X, -Y, -Z);
        public double DotProduct(XYZ p) => X * p.X + Y * p.Y + Z * p.Z;
        public XYZ CrossProduct(XYZ p) => new XYZ(Y * p.Z - Z * p.Y, Z * p.X - X * p.Z, X * p.Y - Y * p.X);
        public double TripleProduct(XYZ m, XYZ n) => DotProduct(m.CrossProduct(n));
        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
        public double DistanceTo(XYZ p) => Subtract(p).GetLength();
        public bool IsZeroLength() => GetLength() < Tolerance;

        public XYZ Normalize()
        {
            double l = GetLength();
            return l < Tolerance ? Zero : Divide(l);
        }

        /// <summary>Angle in [0, pi] between the two vectors.</summary>
        public double AngleTo(XYZ p)
        {
            double d = GetLength() * p.GetLength();
            if (d < Tolerance) return 0;
            return Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(p) / d)));
        }

        /// <summary>Angle in [0, 2pi) from this to p, counterclockwise about normal.</summary>
        public double AngleOnPlaneTo(XYZ p, XYZ normal)
        {
            XYZ n = normal.Normalize();
            XYZ a = Subtract(n.Multiply(DotProduct(n)));
            XYZ b = p.Subtract(n.Multiply(p.DotProduct(n)));
            double angle = Math.Atan2(n.DotProduct(a.CrossProduct(b)), a.DotProduct(b));
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        public bool IsAlmostEqualTo(XYZ p) => IsAlmostEqualTo(p, 1e-9);
        public bool IsAlmostEqualTo(XYZ p, double tolerance) => p != null && Math.Abs(X - p.X) <= tolerance && Math.Abs(Y - p.Y) <= tolerance && Math.Abs(Z - p.Z) <= tolerance;

        public static XYZ operator +(XYZ a, XYZ b) => a.Add(b);
        public static XYZ operator -(XYZ a, XYZ b) => a.Subtract(b);
        public static XYZ operator -(XYZ a) => a.Negate();
        public static XYZ operator *(XYZ a, double f) => a.Multiply(f);
        public static XYZ operator *(double f, XYZ a) => a.Multiply(f);
        public static XYZ operator /(XYZ a, double f) => a.Divide(f);

        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
    }
}
