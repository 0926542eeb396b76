// Stand-in for Revit's Autodesk.Revit.DB.DefinitionFile: a shared parameter file (Revit's tab-separated text:
// "GROUP <id> <name>" and "PARAM <guid> <name> <datatype> <datacategory> <group id> ..." lines under their * headers).
using System;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class DefinitionFile
    {
        internal DefinitionFile(string filename)
        {
            Filename = filename;
            Groups = new DefinitionGroups(this);
            foreach (string[] w in File.ReadAllLines(filename).Select(l => l.Split('\t')))
            {
                if (w[0] == "GROUP" && w.Length > 2) Groups.Add(new DefinitionGroup(this, int.Parse(w[1]), w[2]));
                if (w[0] == "PARAM" && w.Length > 5)
                    Groups.FirstOrDefault(g => g.Id == int.Parse(w[5]))?.Definitions.Add(new ExternalDefinition(Guid.Parse(w[1]), w[2], w[3]));
            }
        }

        public string Filename { get; }
        public DefinitionGroups Groups { get; }
    }
}
