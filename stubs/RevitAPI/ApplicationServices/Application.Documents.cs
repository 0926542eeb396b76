// Stand-in for Revit's Autodesk.Revit.ApplicationServices.Application: the open documents.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        /// <summary>The documents open in the session, linked ones included (the host adds each one it loads).</summary>
        internal readonly List<Document> OpenDocuments = new List<Document>();

        public DocumentSet Documents { get { DocumentSet s = new DocumentSet(); foreach (Document d in OpenDocuments) s.Insert(d); return s; } }
    }
}
