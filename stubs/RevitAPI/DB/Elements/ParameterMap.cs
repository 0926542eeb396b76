// Stand-in for Revit's Autodesk.Revit.DB.ParameterMap: an element's parameters by name.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class ParameterMap : IEnumerable<Parameter>
    {
        private readonly Dictionary<string, Parameter> map = new Dictionary<string, Parameter>();
        public int Size => map.Count;
        public bool IsEmpty => map.Count == 0;
        public bool Contains(string name) => map.ContainsKey(name);
        public Parameter get_Item(string name) => map.TryGetValue(name, out Parameter p) ? p : null;
        public bool Insert(string name, Parameter item) { if (map.ContainsKey(name)) return false; map[name] = item; return true; }
        public IEnumerator<Parameter> GetEnumerator() => map.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
