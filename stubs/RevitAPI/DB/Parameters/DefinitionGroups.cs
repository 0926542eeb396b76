// Stand-in for Revit's Autodesk.Revit.DB.DefinitionGroups: the groups of a shared parameter file.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        private readonly DefinitionFile file;
        private readonly List<DefinitionGroup> groups = new List<DefinitionGroup>();
        internal DefinitionGroups(DefinitionFile file) { this.file = file; }
        internal void Add(DefinitionGroup group) => groups.Add(group);

        public int Size => groups.Count;
        public bool IsEmpty => groups.Count == 0;
        public DefinitionGroup get_Item(string name) => groups.FirstOrDefault(g => g.Name == name);

        /// <summary>Adds the group and writes it into the file (after the last GROUP line).</summary>
        public DefinitionGroup Create(string name)
        {
            if (get_Item(name) != null) throw new Autodesk.Revit.Exceptions.ArgumentException("The group already exists: " + name);
            DefinitionGroup group = new DefinitionGroup(file, groups.Count == 0 ? 1 : groups.Max(g => g.Id) + 1, name);
            groups.Add(group);
            List<string> lines = File.ReadAllLines(file.Filename).ToList();
            int at = lines.FindLastIndex(l => l.StartsWith("GROUP\t") || l.StartsWith("*GROUP\t")) + 1;
            lines.Insert(at, "GROUP\t" + group.Id + "\t" + name);
            File.WriteAllLines(file.Filename, lines);
            return group;
        }

        public IEnumerator<DefinitionGroup> GetEnumerator() => groups.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
