// Stand-in for Revit's Autodesk.Revit.DB.GridType.
namespace Autodesk.Revit.DB
{
    public partial class GridType : ElementType
    {
    }
}
