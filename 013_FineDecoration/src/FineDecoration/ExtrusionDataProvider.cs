using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// 拉伸数据: solids from face loops.
    /// </summary>
    static class ExtrusionDataProvider
    {
        /// <summary>The solid under the face, in the material: its loops are the top, extruded down by thick.</summary>
        public static Solid GetSolidByFaceLoop(FaceProfileList face, double thick, ElementId materialId)
        {
            return GeometryCreationUtilities.CreateExtrusionGeometry(face.GetCurveLoops().ToList(), XYZ.BasisZ.Negate(), thick,
                new SolidOptions(materialId, ElementId.InvalidElementId));
        }
    }
}
