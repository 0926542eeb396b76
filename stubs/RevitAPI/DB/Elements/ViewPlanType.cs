// Stand-in for Revit's Autodesk.Revit.DB.ViewPlanType.
namespace Autodesk.Revit.DB
{
    public enum ViewPlanType
    {
        FloorPlan = 1,
        CeilingPlan = 2
    }
}
