// Stand-in for Revit's Autodesk.Revit.DB.Document: LoadFamily (a family file becomes a Family with one type of its name).
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>False, with no family, when the file is missing or a family of its name is already loaded.</summary>
        public bool LoadFamily(string filename, out Family family)
        {
            CheckModifiable();
            family = null;
            string name = Path.GetFileNameWithoutExtension(filename);
            if (!File.Exists(filename) || Elements.OfType<Family>().Any(f => f.Name == name)) return false;
            family = AddNew(new Family { Name = name }, null);
            AddNew(new FamilySymbol { Name = name, FamilyId = family.Id }, null);
            return true;
        }
    }
}
