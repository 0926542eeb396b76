// Stand-in for Revit's Autodesk.Revit.DB.ElementClassFilter.
using System;

namespace Autodesk.Revit.DB
{
    public partial class ElementClassFilter : ElementFilter
    {
        private readonly Type type;
        public ElementClassFilter(Type type) : this(type, false) { }
        public ElementClassFilter(Type type, bool inverted) : base(inverted) { this.type = type; }
        internal override bool Passes(Element element) => type.IsInstanceOfType(element);
    }
}
