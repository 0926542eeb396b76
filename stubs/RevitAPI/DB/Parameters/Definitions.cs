// Stand-in for Revit's Autodesk.Revit.DB.Definitions: the definitions of a group.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Definitions : IEnumerable<Definition>
    {
        private readonly List<Definition> items = new List<Definition>();
        private readonly DefinitionGroup group;
        internal Definitions(DefinitionGroup group) { this.group = group; }
        internal void Add(Definition definition) => items.Add(definition);
        public int Size => items.Count;
        public Definition get_Item(string name) => items.FirstOrDefault(d => d.Name == name);

        /// <summary>Adds a shared parameter definition to the group and writes its PARAM line into the file.</summary>
        public Definition Create(ExternalDefinitionCreationOptions option)
        {
            if (get_Item(option.Name) != null) throw new Autodesk.Revit.Exceptions.ArgumentException("The definition already exists: " + option.Name);
            ExternalDefinition definition = new ExternalDefinition(option.GUID, option.Name, option.Type.ToString().ToUpperInvariant());
            items.Add(definition);
            // Visible and user-modifiable are always written as 1 and the description is left
            // empty, whereas Revit takes these from the creation options.
            File.AppendAllLines(group.File.Filename, new[] { "PARAM\t" + option.GUID + "\t" + option.Name + "\t" + definition.DataType + "\t\t" + group.Id + "\t1\t\t1" });
            return definition;
        }
        public IEnumerator<Definition> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
