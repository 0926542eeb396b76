// Stand-in for Revit's Autodesk.RevitAddIns.RevitAddInManifest: the <AddIn> entries of an .addin file, saved back in place.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.RevitAddIns
{
    public class RevitAddInManifest
    {
        private readonly string path;
        private readonly XDocument document;

        internal RevitAddInManifest(string manifestFile)
        {
            path = manifestFile;
            using (var stream = File.OpenRead(manifestFile))
                document = XDocument.Load(stream);
            var addIns = document.Root.Elements("AddIn").ToList();
            AddInApplications = addIns.Where(e => (string)e.Attribute("Type") == "Application")
                .Select(e => new RevitAddInApplication(e)).ToList();
            AddInCommands = addIns.Where(e => (string)e.Attribute("Type") == "Command")
                .Select(e => new RevitAddInCommand(e)).ToList();
        }

        public IList<RevitAddInApplication> AddInApplications { get; }

        public IList<RevitAddInCommand> AddInCommands { get; }

        /// <summary>Writes the manifest, with the items' changes, back to the file it was read from.</summary>
        public void Save()
        {
            using (var stream = File.Create(path))
                document.Save(stream);
        }
    }
}
