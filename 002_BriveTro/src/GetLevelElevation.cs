/*
 * Reads level elevations from the Revit document, in Revit internal units (feet), relative to the
 * active view's level or to a given elevation. Each search collects every Level, keeps those
 * strictly above or strictly below the reference, and sorts them ascending. It then picks one by
 * position and returns 0.0 when none qualifies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriveTro
{
    /// <summary>
    /// visible level information class encapsulating 
    /// </summary>
    public static class GetLevelElevation
    {
        /// <summary>
        /// 获取指定视图的标高
        /// </summary>
        /// <param name="uidoc"></param>
        /// <returns></returns>
        public static double GetCurrentViewElevation(UIDocument uidoc)
        {
            // Only views generated from a level, such as plan views, have a GenLevel to read.
            return uidoc.Document.ActiveView.GenLevel.Elevation;

        }
        /// <summary>
        /// 获取当前视图的上一层的标高，以第几个为参数
        /// </summary>
        /// <param name="uidoc"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public static double GetUpperLevelElevation(UIDocument uidoc, int number)
        {
            // number is 1-based. For levels at 0, 3, 6 and 9 ft with the view at 3, the upper list
            // is [6, 9]; number 1 gives 6, number 2 gives 9, and number 3 gives 0.0.
            double currentven = GetCurrentViewElevation(uidoc);
            IList<double> elevas = new List<double>();
            double[] upelevations = null;
            FilteredElementCollector _Collector = new FilteredElementCollector(uidoc.Document);
            // OfClass and OfCategory narrow the collector itself, so the result need not be
            // reassigned before ToElements.
            _Collector
                  .OfClass(typeof(Level))
                  .OfCategory(BuiltInCategory.OST_Levels);

            foreach (Element elem in _Collector.ToElements())
            {
                Level level = elem as Level;

                if (level != null)
                {
                    // The comparison is strict, so the view's own level and any level at the same
                    // height are left out.
                    if (level.Elevation > currentven)
                    {
                        elevas.Add(level.Elevation);
                    }
                }
            }
            upelevations = elevas.ToArray();
            Array.Sort(upelevations);
            // When fewer than number levels lie above, 0.0 is returned instead of an element.
            if (upelevations.Length < number)return 0.0;
            return upelevations[number - 1];
        }

        public static double GetNearestUpLevelElevation(UIDocument uidoc, double currentElevation)
        {
            IList<double> elevas = new List<double>();
            double[] upelevations = null;
            FilteredElementCollector _Collector = new FilteredElementCollector(uidoc.Document);
            _Collector
                  .OfClass(typeof(Level))
                  .OfCategory(BuiltInCategory.OST_Levels);

            foreach (Element elem in _Collector.ToElements())
            {
                Level level = elem as Level;

                if (level != null)
                {
                    if (level.Elevation > currentElevation)
                    {
                        elevas.Add(level.Elevation);
                    }
                }
            }
            upelevations = elevas.ToArray();
            Array.Sort(upelevations);
            // After the ascending sort, index 0 is the lowest level above currentElevation.
            if (upelevations.Length == 0) return 0.0;
            return upelevations[0];
        }

        public static double GetNearestDownLevelElevation(UIDocument uidoc, double currentElevation)
        {
            IList<double> elevas = new List<double>();
            double[] downelevations = null;
            FilteredElementCollector _Collector = new FilteredElementCollector(uidoc.Document);
            _Collector
                  .OfClass(typeof(Level))
                  .OfCategory(BuiltInCategory.OST_Levels);

            foreach (Element elem in _Collector.ToElements())
            {
                Level level = elem as Level;

                if (level != null)
                {
                    // Only levels strictly below currentElevation are kept; an equal elevation
                    // counts as neither up nor down.
                    if (level.Elevation < currentElevation)
                    {
                        elevas.Add(level.Elevation);
                    }
                }
            }
            downelevations = elevas.ToArray();
            Array.Sort(downelevations);
            if (downelevations.Length == 0) return 0.0;
            // After the ascending sort, the last element is the highest level below
            // currentElevation.
            return downelevations[downelevations.Length - 1];
        }

    }
}
