// Stand-in for Revit's Autodesk.Revit.DB.BindingMap: the document's parameter bindings. Binding a shared parameter gives
// each element of the bound categories that parameter (no value yet).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class BindingMap
    {
        private readonly Document document;
        internal readonly List<KeyValuePair<Definition, Binding>> Items = new List<KeyValuePair<Definition, Binding>>();
        internal BindingMap(Document document) { this.document = document; }

        public int Size => Items.Count;
        public bool IsEmpty => Items.Count == 0;
        public bool Contains(Definition key) => Items.Any(i => i.Key.Name == key.Name);
        public Binding get_Item(Definition key) => Items.FirstOrDefault(i => i.Key.Name == key.Name).Value;

        public bool Insert(Definition key, Binding item) => Insert(key, item, BuiltInParameterGroup.PG_DATA);

        /// <summary>
        /// This stub ignores the parameter group, while Revit shows the bound parameter under that
        /// group.
        /// </summary>
        public bool Insert(Definition key, Binding item, BuiltInParameterGroup parameterGroup)
        {
            document.CheckModifiable();
            if (!(key is ExternalDefinition def)) throw new Autodesk.Revit.Exceptions.ArgumentException("Only shared parameter definitions can be bound here.");
            if (Contains(key)) return false;
            Items.Add(new KeyValuePair<Definition, Binding>(key, item));
            foreach (Element e in document.Elements.Where(e => Binds(item, e)).ToList())
            {
                e.ParameterList.Add(NewParameter(e, def));
                e.Touch();
            }
            return true;
        }

        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(Items);
    }
}
