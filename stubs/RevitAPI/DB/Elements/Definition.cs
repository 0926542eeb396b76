// Stand-in for Revit's Autodesk.Revit.DB.Definition: a parameter's name.
namespace Autodesk.Revit.DB
{
    public abstract partial class Definition
    {
        public string Name { get; internal set; }
    }
}
