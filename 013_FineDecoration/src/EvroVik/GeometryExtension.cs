using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 面与实心体扩展
    /// </summary>
    public static class GeometryExtension
    {
        /// <summary>The point lies on the face (within the feet tolerance).</summary>
        public static bool IsOn(this PlanarFace face, XYZ point)
        {
            IntersectionResult r = face.Project(point);
            return r != null && r.Distance < VectorExtensionMethods.FeetTolerance;
        }

        /// <summary>The face's normal runs along the vector, the same way or the opposite.</summary>
        public static bool IsNormaEqual(this PlanarFace face, XYZ normal) =>
            face.FaceNormal.CrossProduct(normal.Normalize()).GetLength() < 1e-9;

        /// <summary>A solid with no volume to speak of.</summary>
        public static bool IsZeroTolerence(this Solid solid) => solid.Volume < 1e-9;
    }
}
