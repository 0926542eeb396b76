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
            return new MepProjects.SelectFilter(e => e is MEPCurve);
        }

        public static ISelectionFilter ISel_GetPipeFittingFilter(Document doc)
        {
            return new MepProjects.SelectFilter(e => e is FamilyInstance && e.Category != null && e.Category.Id.IntegerValue == (int)BuiltInCategory.OST_PipeFitting);
        }
    }
}
