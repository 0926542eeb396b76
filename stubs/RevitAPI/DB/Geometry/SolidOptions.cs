// Stand-in for Revit's Autodesk.Revit.DB.SolidOptions: the material and graphics style given to a created solid.
namespace Autodesk.Revit.DB
{
    public partial class SolidOptions
    {
        public SolidOptions(ElementId materialId, ElementId graphicsStyleId) { MaterialId = materialId; GraphicsStyleId = graphicsStyleId; }

        public ElementId MaterialId { get; set; }
        public ElementId GraphicsStyleId { get; set; }
    }
}
