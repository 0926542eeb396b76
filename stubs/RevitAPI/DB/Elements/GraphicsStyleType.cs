// Stand-in for Revit's Autodesk.Revit.DB.GraphicsStyleType. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum GraphicsStyleType
    {
        Projection,
        Cut,
    }
}
