// Stand-in for Revit's Autodesk.Revit.DB.Structure.StructuralType. Add new members at the end.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural,
        Beam,
        Brace,
        Column,
        Footing,
        UnknownFraming,
    }
}
