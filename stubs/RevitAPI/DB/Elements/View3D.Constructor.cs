// Stand-in for Revit's Autodesk.Revit.DB.View3D (part 002's members).
namespace Autodesk.Revit.DB
{
    public partial class View3D
    {
        internal View3D() { ViewType = ViewType.ThreeD; }
    }
}
