// Stand-in for Revit's Autodesk.Revit.DB.ViewFamily. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum ViewFamily
    {
        Invalid,
        ThreeDimensional,
        Walkthrough,
        ImageView,
        Schedule,
        CostReport,
        LoadsReport,
        PressureLossReport,
        PanelSchedule,
        GraphicalColumnSchedule,
        StructuralPlan,
        Elevation,
        Section,
        Detail,
        FloorPlan,
        CeilingPlan,
        AreaPlan,
        Drafting,
        Sheet,
        Legend,
    }
}
