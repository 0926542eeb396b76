// Stand-in for Revit's Autodesk.Revit.DB.DirectShapeType: a named type for direct shapes.
namespace Autodesk.Revit.DB
{
    public partial class DirectShapeType : ElementType
    {
        public static DirectShapeType Create(Document document, string name, ElementId categoryId)
        {
            document.CheckModifiable();
            return document.AddNew(new DirectShapeType { Name = name }, (BuiltInCategory)categoryId.IntegerValue);
        }
    }
}
