// Stand-in for Revit's Autodesk.Revit.DB.BasicFileInfo: what a model file says of itself without opening it (here: its "version <guid> <saves>" line).
using System;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class BasicFileInfo
    {
        private DocumentVersion version;

        public static BasicFileInfo Extract(string file)
        {
            if (!File.Exists(file)) throw new Autodesk.Revit.Exceptions.ArgumentException("The file does not exist: " + file);
            string line = File.ReadLines(file).Select(l => l.Split('#')[0].Trim()).FirstOrDefault(l => l.StartsWith("version "));
            string[] w = line?.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            return new BasicFileInfo { version = w == null ? null : new DocumentVersion(new Guid(w[1]), w.Length > 2 ? int.Parse(w[2]) : 0) };
        }

        /// <summary>Null for a file saved before versions were recorded.</summary>
        public DocumentVersion GetDocumentVersion() => version;
    }
}
