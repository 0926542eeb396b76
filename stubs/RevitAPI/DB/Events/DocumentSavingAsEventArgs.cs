// Stand-in for Revit's Autodesk.Revit.DB.Events.DocumentSavingAsEventArgs: raised before a document is saved under a new name; Cancel stops the save.
namespace Autodesk.Revit.DB.Events
{
    public partial class DocumentSavingAsEventArgs : RevitAPIEventArgs
    {
        public DocumentSavingAsEventArgs(Document document, string pathName) { Document = document; PathName = pathName; }
        public Document Document { get; }
        public string PathName { get; }
        public bool IsCancelled { get; private set; }
        public void Cancel() => IsCancelled = true;
    }
}
