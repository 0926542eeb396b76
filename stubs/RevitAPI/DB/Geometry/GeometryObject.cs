// Stand-in for Revit's Autodesk.Revit.DB.GeometryObject: the base of curves, faces, edges, solids.
namespace Autodesk.Revit.DB
{
    public abstract partial class GeometryObject
    {
        public ElementId GraphicsStyleId { get; set; } = ElementId.InvalidElementId;
        public int Id { get; set; }
    }
}
