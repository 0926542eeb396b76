// Stand-in for Revit's Autodesk.Revit.DB.ElementType: duplicating a type under a new name.
namespace Autodesk.Revit.DB
{
    public partial class ElementType
    {
        public virtual ElementType Duplicate(string name)
        {
            Document.CheckModifiable();
            ElementType copy = (ElementType)Copy();
            copy.Name = name;
            return Document.AddNew(copy, null);
        }
    }
}
