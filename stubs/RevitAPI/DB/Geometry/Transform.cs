// Stand-in for Revit's Autodesk.Revit.DB.Transform: an affine transform (origin and three basis vectors), computed for real.
using System;

namespace Autodesk.Revit.DB
{
    public partial class Transform
    {
        public XYZ Origin { get; set; } = XYZ.Zero;
        public XYZ BasisX { get; set; } = XYZ.BasisX;
        public XYZ BasisY { get; set; } = XYZ.BasisY;
        public XYZ BasisZ { get; set; } = XYZ.BasisZ;

        public Transform(Transform source) { Origin = source.Origin; BasisX = source.BasisX; BasisY = source.BasisY; BasisZ = source.BasisZ; }
        private Transform() { }

        public static Transform Identity => new Transform();

        public static Transform CreateTranslation(XYZ vector) => new Transform { Origin = vector };

        /// <summary>Rotation by angle (radians, right hand) about an axis through the origin.</summary>
        public static Transform CreateRotation(XYZ axis, double angle)
        {
            XYZ k = axis.Normalize();
            Func<XYZ, XYZ> rot = v => v.Multiply(Math.Cos(angle)).Add(k.CrossProduct(v).Multiply(Math.Sin(angle))).Add(k.Multiply(k.DotProduct(v) * (1 - Math.Cos(angle))));
            return new Transform { BasisX = rot(XYZ.BasisX), BasisY = rot(XYZ.BasisY), BasisZ = rot(XYZ.BasisZ) };
        }

        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
        {
            Transform r = CreateRotation(axis, angle);
            r.Origin = origin.Subtract(r.OfVector(origin));
            return r;
        }

        public XYZ OfVector(XYZ v) => BasisX.Multiply(v.X).Add(BasisY.Multiply(v.Y)).Add(BasisZ.Multiply(v.Z));
        public XYZ OfPoint(XYZ p) => Origin.Add(OfVector(p));

        public double Determinant => BasisX.TripleProduct(BasisY, BasisZ);
        public double Scale => BasisX.GetLength();

        /// <summary>this * right: right is applied first.</summary>
        public Transform Multiply(Transform right) => new Transform { Origin = OfPoint(right.Origin), BasisX = OfVector(right.BasisX), BasisY = OfVector(right.BasisY), BasisZ = OfVector(right.BasisZ) };
        public static Transform operator *(Transform left, Transform right) => left.Multiply(right);

        public Transform Inverse
        {
            get
            {
                double det = Determinant;
                if (Math.Abs(det) < 1e-12) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transform is not invertible.");
                // rows of the inverse matrix are the cross products of the columns divided by the determinant
                XYZ r0 = BasisY.CrossProduct(BasisZ).Divide(det), r1 = BasisZ.CrossProduct(BasisX).Divide(det), r2 = BasisX.CrossProduct(BasisY).Divide(det);
                Transform t = new Transform { BasisX = new XYZ(r0.X, r1.X, r2.X), BasisY = new XYZ(r0.Y, r1.Y, r2.Y), BasisZ = new XYZ(r0.Z, r1.Z, r2.Z) };
                t.Origin = t.OfVector(Origin).Negate();
                return t;
            }
        }
    }
}
