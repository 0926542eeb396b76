// Stand-in for Revit's Autodesk.Revit.DB.Document: its family manager.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>As in Revit, null in a project document.</summary>
        public FamilyManager FamilyManager => IsFamilyDocument ? new FamilyManager(this) : null;
    }
}
