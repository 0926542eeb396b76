// Stand-in for Revit's Autodesk.Revit.DB.Document (part 002's members): loading a family file.
using System;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>
        /// Loads a family file: the family is named after the file; the stand-in's family file holds
        /// "category OST_..." and "type &lt;name&gt;" lines. False when a family of that name is already loaded.
        /// </summary>
        public bool LoadFamily(string filename) => LoadFamily(filename, out _);

        public bool LoadFamily(string filename, out Family family)
        {
            CheckModifiable();
            if (!File.Exists(filename)) throw new Autodesk.Revit.Exceptions.ArgumentException("The family file does not exist: " + filename);
            string name = Path.GetFileNameWithoutExtension(filename);
            family = Elements.OfType<Family>().FirstOrDefault(f => f.Name == name);
            if (family != null) return false;
            string[][] lines = File.ReadAllLines(filename).Select(l => l.Split('#')[0].Trim()).Where(l => l.Length > 0)
                .Select(l => new[] { l.Split(' ')[0], l.Substring(l.IndexOf(' ') + 1).Trim() }).ToArray();
            BuiltInCategory? category = lines.Where(l => l[0] == "category").Select(l => (BuiltInCategory?)Enum.Parse(typeof(BuiltInCategory), l[1])).FirstOrDefault();
            family = AddNew(new Family { Name = name }, category);
            foreach (string[] l in lines.Where(l => l[0] == "param")) family.DeclareParameter(l[1]);
            foreach (string[] l in lines.Where(l => l[0] == "type"))
                AddNew(new FamilySymbol { Name = l[1], FamilyId = family.Id }, category);
            return true;
        }
    }
}
