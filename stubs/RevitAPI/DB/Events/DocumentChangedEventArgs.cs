// Stand-in for Revit's Autodesk.Revit.DB.Events.DocumentChangedEventArgs: what a committed transaction added, changed and deleted.
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Events
{
    public partial class DocumentChangedEventArgs : RevitAPIEventArgs
    {
        private readonly Document document;
        private readonly ICollection<ElementId> added, modified, deleted;
        private readonly IList<string> names;

        internal DocumentChangedEventArgs(Document document, string transactionName, ICollection<ElementId> added, ICollection<ElementId> modified, ICollection<ElementId> deleted)
        {
            this.document = document; names = new List<string> { transactionName }; this.added = added; this.modified = modified; this.deleted = deleted;
        }

        public Document GetDocument() => document;
        public ICollection<ElementId> GetAddedElementIds() => new List<ElementId>(added);
        public ICollection<ElementId> GetModifiedElementIds() => new List<ElementId>(modified);
        public ICollection<ElementId> GetDeletedElementIds() => new List<ElementId>(deleted);
        public IList<string> GetTransactionNames() => new List<string>(names);
    }
}
