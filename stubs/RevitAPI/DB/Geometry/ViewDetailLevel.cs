// Stand-in for Revit's Autodesk.Revit.DB.ViewDetailLevel.
namespace Autodesk.Revit.DB
{
    public enum ViewDetailLevel
    {
        Undefined,
        Coarse,
        Medium,
        Fine,
    }
}
