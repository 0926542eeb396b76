// Stand-in for Revit's Autodesk.Revit.DB.Material: a named material.
namespace Autodesk.Revit.DB
{
    public partial class Material : Element
    {
    }
}
