/*
 * Creates a flexible duct through a list of points. It takes the first MechanicalSystemType and
 * the first FlexDuctType that the filtered element collectors return, and passes both to
 * FlexDuct.Create with the level's id.
 */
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
        /// Uses whichever MechanicalSystemType and FlexDuctType the collectors return first. Needs
        /// an open transaction.
        /// </summary>
        public static FlexDuct NewFlexDuct(Document doc , IList<XYZ> points, Level level)
        {
            FilteredElementCollector MechanicalSystemTypeCollector = new FilteredElementCollector(doc);
            MechanicalSystemTypeCollector.OfClass(typeof(MechanicalSystemType));
            // FirstOrDefault yields null when the model has no mechanical system type.
            ElementId MechanicalSystemTypeID = MechanicalSystemTypeCollector.ToElementIds().FirstOrDefault();

            FilteredElementCollector FlexDuctTypeCollector = new FilteredElementCollector(doc);
            FlexDuctTypeCollector.OfClass(typeof(FlexDuctType));
            ElementId FlexDuctTypeID = FlexDuctTypeCollector.ToElementIds().FirstOrDefault();

            // The duct runs through points in list order and is associated with the given level.
            return FlexDuct.Create(doc, MechanicalSystemTypeID, FlexDuctTypeID , level.Id,points);
        }
    }
}
