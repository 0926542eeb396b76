// Stand-in for Revit's Autodesk.Revit.DB.ElementType.

namespace Autodesk.Revit.DB
{
    public partial class ElementType : Element
    {
        public virtual string FamilyName { get; internal set; } = "";
    }
}
