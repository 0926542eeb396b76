// Stand-in for Revit's Autodesk.Revit.DB.LogicalOrFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;
        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }
        public LogicalOrFilter(IList<ElementFilter> filters) : base(false) { this.filters = filters.ToList(); }
        internal override bool Passes(Element element) => filters.Any(f => f.PassesFilter(element));
    }
}
