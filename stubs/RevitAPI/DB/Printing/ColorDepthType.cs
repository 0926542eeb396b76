// Stand-in for Revit's Autodesk.Revit.DB.ColorDepthType (015's export form maps combo box text to it; no member named yet). Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum ColorDepthType
    {
    }
}
