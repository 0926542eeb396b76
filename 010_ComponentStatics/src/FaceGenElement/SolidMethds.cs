/*
 * Collects the planar faces of a solid in the order the solid's face array yields them, leaving
 * out faces of every other surface type.
 */
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace FaceGenElement
{
    static class SolidMethds
    {
        public static List<PlanarFace> GetAllPlanarFaces(this Solid solid)
        {
            var faceList = solid.Faces.OfType<Face>().Where(f => f as PlanarFace != null).ToList();
            var result = new List<PlanarFace>();
            foreach (var face in faceList)
            {
                result.Add(face as PlanarFace);
            }
            return result;
        }
    }
}
