using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using System.Collections;
using Autodesk.Revit.DB.Mechanical;

namespace BriveTro.RevitMepCurveOperation
{
    public class FlexibleDuctHelper
    {

        /// <summary>
        /// Uses whichever MechanicalSystemType and FlexDuctType the collectors return first; the
        /// variable names do not guarantee supply air. Needs an open
        /// transaction.
        /// </summary>
        public static FlexDuct NewFlexDuct(Document doc , IList<XYZ> points, Level level)
        {
            FlexDuct output;
            FilteredElementCollector MechanicalSystemTypeCollector = new FilteredElementCollector(doc);
            MechanicalSystemTypeCollector.OfClass(typeof(MechanicalSystemType));
            ElementId SupplyAirSystemID = MechanicalSystemTypeCollector.ToElementIds().FirstOrDefault();

            FilteredElementCollector FlexDuctTypeCollector = new FilteredElementCollector(doc);
            FlexDuctTypeCollector.OfClass(typeof(FlexDuctType));
            ElementId FlexDuctTypeID = FlexDuctTypeCollector.ToElementIds().FirstOrDefault();

            output = FlexDuct.Create(doc, SupplyAirSystemID, FlexDuctTypeID , level.Id,points);
            return output;
        }
    }
}
