// Stand-in for Revit's Autodesk.Revit.DB.Settings (Document.Settings): the document's categories.
namespace Autodesk.Revit.DB
{
    public partial class Settings
    {
        internal Settings(Document document) { Categories = new Categories(document); }
        public Categories Categories { get; }
    }
}
