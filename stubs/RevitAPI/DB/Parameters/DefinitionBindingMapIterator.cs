// Stand-in for Revit's Autodesk.Revit.DB.DefinitionBindingMapIterator: walks the bindings (Key the definition, Current the binding).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class DefinitionBindingMapIterator
    {
        private readonly List<KeyValuePair<Definition, Binding>> items;
        private int at = -1;
        internal DefinitionBindingMapIterator(List<KeyValuePair<Definition, Binding>> items) { this.items = new List<KeyValuePair<Definition, Binding>>(items); }
        public bool MoveNext() => ++at < items.Count;
        public void Reset() => at = -1;
        public Definition Key => items[at].Key;
        public object Current => items[at].Value;
    }
}
