// Stand-in for Revit's Autodesk.Revit.DB.DocumentSet: a set of Document.
namespace Autodesk.Revit.DB
{
    public partial class DocumentSet : APIArray<Document>
    {
        public bool Insert(Document item) { if (Items.Contains(item)) return false; Items.Add(item); return true; }
    }
}
