// Stand-in for Revit's Autodesk.Revit.DB.Document: linked documents.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>True for a document loaded as a link of another.</summary>
        public bool IsLinked { get; internal set; }
    }
}
