// Stand-in for Revit's Autodesk.Revit.DB.ViewPlan.

namespace Autodesk.Revit.DB
{
    public partial class ViewPlan : View
    {
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            document.CheckModifiable();
            // Always FloorPlan; Revit makes a CeilingPlan view from a ceiling-plan type.
            ViewPlan v = new ViewPlan { ViewType = ViewType.FloorPlan, Name = document.GetElement(levelId)?.Name ?? "Plan" };
            v.TypeId = viewFamilyTypeId; v.LevelId = levelId;
            return document.AddNew(v, BuiltInCategory.OST_Views);
        }

    }
}
