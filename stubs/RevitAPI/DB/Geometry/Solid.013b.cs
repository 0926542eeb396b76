// Stand-in for Revit's Autodesk.Revit.DB.Solid: the graphics style and material a solid was created with.
namespace Autodesk.Revit.DB
{
    public partial class Solid
    {
        public ElementId MaterialId { get; internal set; } = ElementId.InvalidElementId;
    }
}
