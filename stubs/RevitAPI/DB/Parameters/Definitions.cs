// Stand-in for Revit's Autodesk.Revit.DB.Definitions: the definitions of a group.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Definitions : IEnumerable<Definition>
    {
        private readonly List<Definition> items = new List<Definition>();
        internal void Add(Definition definition) => items.Add(definition);
        public int Size => items.Count;
        public Definition get_Item(string name) => items.FirstOrDefault(d => d.Name == name);
        public IEnumerator<Definition> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
