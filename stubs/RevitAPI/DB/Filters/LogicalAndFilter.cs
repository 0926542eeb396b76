// Stand-in for Revit's Autodesk.Revit.DB.LogicalAndFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class LogicalAndFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;
        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }
        public LogicalAndFilter(IList<ElementFilter> filters) : base(false) { this.filters = filters.ToList(); }
        internal override bool Passes(Element element) => filters.All(f => f.PassesFilter(element));
    }
}
