// Stand-in for Revit's Autodesk.Revit.DB.Events.DocumentChangedEventArgs: the document a committed transaction changed.

namespace Autodesk.Revit.DB.Events
{
    public partial class DocumentChangedEventArgs : RevitAPIEventArgs
    {
        private readonly Document document;

        internal DocumentChangedEventArgs(Document document) { this.document = document; }

        public Document GetDocument() => document;
    }
}
