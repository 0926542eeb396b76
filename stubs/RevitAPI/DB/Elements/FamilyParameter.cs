// Stand-in for Revit's Autodesk.Revit.DB.FamilyParameter: a parameter of a family.
namespace Autodesk.Revit.DB
{
    public partial class FamilyParameter
    {
        internal FamilyParameter(string name) { Definition = new InternalDefinition(name, BuiltInParameter.INVALID); }
        public Definition Definition { get; }
    }
}
