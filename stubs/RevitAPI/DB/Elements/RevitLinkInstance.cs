// Stand-in for Revit's Autodesk.Revit.DB.RevitLinkInstance: a linked model placed in the document.
namespace Autodesk.Revit.DB
{
    public partial class RevitLinkInstance : Instance
    {
        internal Document LinkDocument;
        public Document GetLinkDocument() => LinkDocument;
    }
}
