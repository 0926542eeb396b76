// Stand-in for Revit's Autodesk.Revit.DB.Units (Document.GetUnits): the document's display units (millimetres by default).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Units
    {
        private readonly Dictionary<UnitType, FormatOptions> options = new Dictionary<UnitType, FormatOptions>();
        public Units() { }
        /// <summary>
        /// The defaults here are fixed (millimetres for length), while Revit takes them from each
        /// document's project units.
        /// </summary>
        public FormatOptions GetFormatOptions(UnitType unitType) =>
            options.TryGetValue(unitType, out FormatOptions o) ? o : new FormatOptions(unitType == UnitType.UT_Angle ? DisplayUnitType.DUT_DECIMAL_DEGREES : unitType == UnitType.UT_Area ? DisplayUnitType.DUT_SQUARE_METERS : unitType == UnitType.UT_Volume ? DisplayUnitType.DUT_CUBIC_METERS : unitType == UnitType.UT_Length ? DisplayUnitType.DUT_MILLIMETERS : DisplayUnitType.DUT_GENERAL);
    }
}
