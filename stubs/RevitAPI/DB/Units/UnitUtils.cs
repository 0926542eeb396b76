// Stand-in for Revit's Autodesk.Revit.DB.UnitUtils: conversions between display units and Revit's internal units (feet, radians).
using System;

namespace Autodesk.Revit.DB
{
    public static partial class UnitUtils
    {
        /// <summary>How many internal units one display unit is.</summary>
        internal static double Factor(DisplayUnitType unit)
        {
            switch (unit)
            {
                case DisplayUnitType.DUT_METERS: case DisplayUnitType.DUT_METERS_CENTIMETERS: return 1 / 0.3048;
                case DisplayUnitType.DUT_CENTIMETERS: return 1 / 30.48;
                case DisplayUnitType.DUT_MILLIMETERS: return 1 / 304.8;
                case DisplayUnitType.DUT_DECIMAL_INCHES: case DisplayUnitType.DUT_FRACTIONAL_INCHES: return 1 / 12.0;
                case DisplayUnitType.DUT_DECIMAL_DEGREES: return Math.PI / 180;
                case DisplayUnitType.DUT_SQUARE_METERS: return 1 / (0.3048 * 0.3048);
                case DisplayUnitType.DUT_CUBIC_METERS: return 1 / (0.3048 * 0.3048 * 0.3048);
                case DisplayUnitType.DUT_UNDEFINED: case DisplayUnitType.DUT_CUSTOM:
                    throw new Autodesk.Revit.Exceptions.ArgumentException("The display unit type is not valid.");
                default: return 1;
            }
        }

        public static double ConvertToInternalUnits(double value, DisplayUnitType displayUnit) => value * Factor(displayUnit);
        public static double ConvertFromInternalUnits(double value, DisplayUnitType displayUnit) => value / Factor(displayUnit);
        public static double Convert(double value, DisplayUnitType currentDisplayUnit, DisplayUnitType desiredDisplayUnit) =>
            ConvertFromInternalUnits(ConvertToInternalUnits(value, currentDisplayUnit), desiredDisplayUnit);
    }
}
