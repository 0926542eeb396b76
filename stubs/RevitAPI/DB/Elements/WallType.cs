// Stand-in for Revit's Autodesk.Revit.DB.WallType.
namespace Autodesk.Revit.DB
{
    public partial class WallType : ElementType
    {
    }
}
