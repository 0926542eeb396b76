/*
 * Switches the active view to a floor plan, preferring one on the active view's level. Template
 * views and other plan types are never chosen.
 */
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 转到排砖视图: opens the floor plan of the active view's level, or the first floor plan.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    class CmdGoToTilesPlaceView : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDoc = commandData.Application.ActiveUIDocument;
            var plans = new FilteredElementCollector(uiDoc.Document).OfClass(typeof(ViewPlan)).Cast<ViewPlan>()
                .Where(v => v.ViewType == ViewType.FloorPlan && !v.IsTemplate).ToList();
            // With no plan on that level, or when the active view has no level, the first
            // collected plan is used.
            ViewPlan plan = plans.FirstOrDefault(v => v.GenLevel?.Id == uiDoc.ActiveView.GenLevel?.Id) ?? plans.FirstOrDefault();
            // This fails only when the document has no non-template floor plan.
            if (plan == null)
                return Result.Failed;
            uiDoc.ActiveView = plan;
            return Result.Succeeded;
        }
    }
}
