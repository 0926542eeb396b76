// Stand-in for Revit's Autodesk.Revit.DB.UnitType: the kind of quantity a value measures. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum UnitType
    {
        UT_Undefined = -2,
        UT_Custom = -1,
        UT_Length = 0,
        UT_Area,
        UT_Volume,
        UT_Angle,
        UT_Number,
    }
}
