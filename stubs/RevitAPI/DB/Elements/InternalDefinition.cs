// Stand-in for Revit's Autodesk.Revit.DB.InternalDefinition: a parameter definition in a document.
namespace Autodesk.Revit.DB
{
    public partial class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, BuiltInParameter builtIn) { Name = name; BuiltInParameter = builtIn; }
        public BuiltInParameter BuiltInParameter { get; }
    }
}
