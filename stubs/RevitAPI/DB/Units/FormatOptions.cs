// Stand-in for Revit's Autodesk.Revit.DB.FormatOptions: how a unit type is shown.
namespace Autodesk.Revit.DB
{
    public partial class FormatOptions
    {
        public FormatOptions() { }
        public FormatOptions(DisplayUnitType displayUnits) { DisplayUnits = displayUnits; }
        public DisplayUnitType DisplayUnits { get; set; } = DisplayUnitType.DUT_MILLIMETERS;
    }
}
