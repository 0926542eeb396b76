// Stand-in for Revit's Autodesk.Revit.UI.Selection.ObjectType: what a pick asks for.
namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType
    {
        Nothing,
        Element,
        PointOnElement,
        Edge,
        Face,
        LinkedElement,
        Subelement,
    }
}
