// Stand-in for Revit's Autodesk.Revit.DB.ElementFilter: the base of element filters.
namespace Autodesk.Revit.DB
{
    public abstract partial class ElementFilter
    {
        protected ElementFilter(bool inverted) { Inverted = inverted; }
        public bool Inverted { get; }
        internal abstract bool Passes(Element element);
        public bool PassesFilter(Element element) => Passes(element) != Inverted;
        public bool PassesFilter(Document document, ElementId id) => PassesFilter(document.GetElement(id));
    }
}
