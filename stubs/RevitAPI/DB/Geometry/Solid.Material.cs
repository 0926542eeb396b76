// Stand-in for Revit's Autodesk.Revit.DB.Solid: the material a solid was created with (its graphics style is GeometryObject's).
namespace Autodesk.Revit.DB
{
    public partial class Solid
    {
        public ElementId MaterialId { get; internal set; } = ElementId.InvalidElementId;
    }
}
