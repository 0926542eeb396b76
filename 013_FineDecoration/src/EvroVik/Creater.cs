/*
 * Creates a sketch plane in the document on the plane that the frame describes.
 */
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 创建
    /// </summary>
    public static class Creater
    {
        public static SketchPlane NewSketchPlaneByPlaneFrame(Document doc, PlaneFrame pf) => SketchPlane.Create(doc, pf.ToPlane());
    }
}
