using System;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 向量扩展
    /// </summary>
    public static class VectorExtensionMethods
    {
        /// <summary>
        /// Revit's short-curve tolerance in feet (about 0.8 mm).
        /// </summary>
        public const double FeetTolerance = 1.0 / 384;

        public static bool IsAlmostEqualWithFeet(this XYZ a, XYZ b) => a.DistanceTo(b) < FeetTolerance;

        public static double DotMultiply(this XYZ a, XYZ b) => a.DotProduct(b);

        public static XYZ CrossMultiply(this XYZ a, XYZ b) => a.CrossProduct(b);

        /// <summary>
        /// The vector's X part alone, as a vector.
        /// </summary>
        public static XYZ GetCoordinateX(this XYZ a) => new XYZ(a.X, 0, 0);

        /// <summary>
        /// The angle from the first axis to the vector, signed by the side of the second axis it
        /// lies on (radians, -π to π).
        /// </summary>
        public static double SignBetween(this XYZ a, XYZ axisX, XYZ axisY) => Math.Atan2(a.DotProduct(axisY), a.DotProduct(axisX));

        /// <summary>
        /// The distance from the point to the plane through origin spanned by the two directions.
        /// </summary>
        public static double DistanceToPlane(this XYZ point, XYZ origin, XYZ dirX, XYZ dirY) =>
            Math.Abs((point - origin).DotProduct(dirX.CrossProduct(dirY).Normalize()));

        public static XYZ OffsetZ(this XYZ point, double z) => new XYZ(point.X, point.Y, point.Z + z);

        /// <summary>The vector of the components (x, y, z).</summary>
        public static XYZ ToXYZ(this double[] v) => new XYZ(v[0], v[1], v[2]);
    }
}
