// Stand-in for Revit's Autodesk.Revit.DB.DefinitionGroup: a named group of shared parameter definitions.
namespace Autodesk.Revit.DB
{
    public partial class DefinitionGroup
    {
        internal readonly int Id;
        internal readonly DefinitionFile File;
        internal DefinitionGroup(DefinitionFile file, int id, string name) { File = file; Id = id; Name = name; Definitions = new Definitions(this); }
        public string Name { get; }
        public Definitions Definitions { get; }
    }
}
