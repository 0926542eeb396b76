// Stand-in for Revit's Autodesk.Revit.DB.SpatialElementBoundaryOptions.
namespace Autodesk.Revit.DB
{
    public partial class SpatialElementBoundaryOptions
    {
    }
}
