using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace BriveTro
{
    /// <summary>
    /// Selection filters for picks: only elements of the kind named pass.
    /// </summary>
    public static class binfilter
    {
        public static ISelectionFilter ISel_GetMepCurveFilter(Document doc)
        {
            return new ElementKindFilter(e => e is MEPCurve);
        }

        public static ISelectionFilter ISel_GetPipeFittingFilter(Document doc)
        {
            return new ElementKindFilter(e => e is FamilyInstance && e.Category != null && e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_PipeFitting);
        }

        private class ElementKindFilter : ISelectionFilter
        {
            private readonly System.Func<Element, bool> allow;
            public ElementKindFilter(System.Func<Element, bool> allow) { this.allow = allow; }
            public bool AllowElement(Element elem) { return allow(elem); }
            public bool AllowReference(Reference reference, XYZ position) { return false; }
        }
    }
}
