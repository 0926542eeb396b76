// Stand-in for Revit's Autodesk.Revit.DB.Plane: origin, normal and in-plane axes, computed for real.
using System;

namespace Autodesk.Revit.DB
{
    public partial class Plane : GeometryObject
    {
        public XYZ Origin { get; private set; }
        public XYZ Normal { get; private set; }
        public XYZ XVec { get; private set; }
        public XYZ YVec { get; private set; }

        public Plane(XYZ normal, XYZ origin)
        {
            Normal = normal.Normalize(); Origin = origin;
            XYZ helper = Math.Abs(Normal.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX;
            // a plane with normal Z gets the X and Y axes
            if (Normal.IsAlmostEqualTo(XYZ.BasisZ)) { XVec = XYZ.BasisX; YVec = XYZ.BasisY; return; }
            XVec = helper.CrossProduct(Normal).Normalize();
            YVec = Normal.CrossProduct(XVec);
        }

        public Plane(XYZ xVec, XYZ yVec, XYZ origin) { XVec = xVec.Normalize(); YVec = yVec.Normalize(); Origin = origin; Normal = XVec.CrossProduct(YVec).Normalize(); }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) => new Plane(basisX, basisY, origin);

        public static Plane CreateByThreePoints(XYZ point1, XYZ point2, XYZ point3)
        {
            XYZ n = point2.Subtract(point1).CrossProduct(point3.Subtract(point1));
            if (n.IsZeroLength()) throw new Autodesk.Revit.Exceptions.ArgumentException("The points are collinear.");
            XYZ x = point2.Subtract(point1).Normalize();
            return new Plane(x, n.Normalize().CrossProduct(x), point1);
        }


        public IntersectionResult Project(XYZ point)
        {
            Project(point, out UV uv, out double distance);
            return new IntersectionResult { UVPoint = uv, Distance = distance, XYZPoint = Origin.Add(XVec.Multiply(uv.U)).Add(YVec.Multiply(uv.V)) };
        }

        public void Project(XYZ point, out UV uv, out double distance)
        {
            XYZ d = point.Subtract(Origin);
            uv = new UV(d.DotProduct(XVec), d.DotProduct(YVec));
            distance = Math.Abs(d.DotProduct(Normal));
        }
    }
}
