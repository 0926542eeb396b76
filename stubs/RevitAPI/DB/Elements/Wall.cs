// Stand-in for Revit's Autodesk.Revit.DB.Wall.
namespace Autodesk.Revit.DB
{
    public partial class Wall : Element
    {
    }
}
