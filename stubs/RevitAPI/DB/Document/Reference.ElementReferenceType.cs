// Stand-in for Revit's Autodesk.Revit.DB.Reference (part 002's members).
namespace Autodesk.Revit.DB
{
    public partial class Reference
    {
        public ElementReferenceType ElementReferenceType { get; internal set; } = ElementReferenceType.REFERENCE_TYPE_NONE;
    }
}
