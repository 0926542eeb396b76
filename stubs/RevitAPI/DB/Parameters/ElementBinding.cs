// Stand-in for Revit's Autodesk.Revit.DB.ElementBinding: the categories a parameter is bound to.
namespace Autodesk.Revit.DB
{
    public abstract partial class ElementBinding : Binding
    {
        public CategorySet Categories { get; set; } = new CategorySet();
    }
}
