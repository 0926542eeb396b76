// Stand-in for Revit's Autodesk.Revit.DB.DisplayUnitType: units a value is shown in. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum DisplayUnitType
    {
        DUT_UNDEFINED = -2,
        DUT_CUSTOM = -1,
        DUT_METERS = 0,
        DUT_CENTIMETERS,
        DUT_MILLIMETERS,
        DUT_DECIMAL_FEET,
        DUT_FEET_FRACTIONAL_INCHES,
        DUT_FRACTIONAL_INCHES,
        DUT_DECIMAL_INCHES,
        DUT_METERS_CENTIMETERS,
        DUT_GENERAL,
        DUT_DECIMAL_DEGREES,
        DUT_RADIANS,
        DUT_SQUARE_METERS,
        DUT_SQUARE_FEET,
        DUT_CUBIC_METERS,
        DUT_CUBIC_FEET,
    }
}
