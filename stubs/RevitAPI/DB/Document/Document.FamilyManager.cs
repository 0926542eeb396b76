// Stand-in for Revit's Autodesk.Revit.DB.Document: its family manager.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        public FamilyManager FamilyManager => new FamilyManager(this);
    }
}
