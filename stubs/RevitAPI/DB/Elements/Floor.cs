// Stand-in for Revit's Autodesk.Revit.DB.Floor.
namespace Autodesk.Revit.DB
{
    public partial class Floor : Element
    {
    }
}
