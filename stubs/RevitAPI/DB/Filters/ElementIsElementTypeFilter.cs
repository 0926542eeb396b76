// Stand-in for Revit's Autodesk.Revit.DB.ElementIsElementTypeFilter.
namespace Autodesk.Revit.DB
{
    public partial class ElementIsElementTypeFilter : ElementFilter
    {
        public ElementIsElementTypeFilter() : this(false) { }
        public ElementIsElementTypeFilter(bool inverted) : base(inverted) { }
        internal override bool Passes(Element element) => element is ElementType;
    }
}
