// Stand-in for Revit's Autodesk.Revit.DB.Binding.
namespace Autodesk.Revit.DB
{
    public abstract partial class Binding
    {
    }
}
