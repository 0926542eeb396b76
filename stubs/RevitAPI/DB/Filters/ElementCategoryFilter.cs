// Stand-in for Revit's Autodesk.Revit.DB.ElementCategoryFilter.
namespace Autodesk.Revit.DB
{
    public partial class ElementCategoryFilter : ElementFilter
    {
        private readonly ElementId categoryId;
        public ElementCategoryFilter(BuiltInCategory category) : this(new ElementId(category), false) { }
        public ElementCategoryFilter(BuiltInCategory category, bool inverted) : this(new ElementId(category), inverted) { }
        public ElementCategoryFilter(ElementId categoryId) : this(categoryId, false) { }
        public ElementCategoryFilter(ElementId categoryId, bool inverted) : base(inverted) { this.categoryId = categoryId; }
        internal override bool Passes(Element element) => element.Category != null && element.Category.Id == categoryId;
    }
}
