// Stand-in for Revit's Autodesk.Revit.DB.ViewType. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum ViewType
    {
        Undefined,
        FloorPlan,
        CeilingPlan,
        Elevation,
        ThreeD,
        Schedule,
        DrawingSheet,
        ProjectBrowser,
        Report,
        DraftingView,
        Legend,
        EngineeringPlan,
        AreaPlan,
        Section,
        Detail,
        CostReport,
        LoadsReport,
        PresureLossReport,
        ColumnSchedule,
        PanelSchedule,
        Walkthrough,
        Rendering,
        SystemBrowser,
        Internal,
    }
}
