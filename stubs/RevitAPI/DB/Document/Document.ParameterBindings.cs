// Stand-in for Revit's Autodesk.Revit.DB.Document (part 017's members): the parameter bindings.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private BindingMap parameterBindings;
        public BindingMap ParameterBindings => parameterBindings ?? (parameterBindings = new BindingMap(this));
    }
}
