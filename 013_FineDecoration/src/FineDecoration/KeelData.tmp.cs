/*
 * Holds a keel as a list of Revit lines and derives points from it. It can return transformed
 * copies of the lines, deduplicated intersection points with another keel, and connection points
 * along each line placed by a LocPointsCaculator subclass.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    class KeelData : DecGeoData
    {
        List<Line> locationLines;

        public List<Line> LocationLines
        {
            get => locationLines;

            set => locationLines = value;
        }

        /// <summary>
        /// Returns null when no lines are set, through the null-conditional operator.
        /// </summary>
        public List<Line> GetTransformedLines(Transform transform)
        {
            return locationLines?.Select(l => l.CreateTransformed(transform) as Line).ToList();
        }

        /// <summary>
        /// Tests every line of this keel against every line of the other. Pairs with no
        /// intersection are skipped, and XYZComparer_Temp drops duplicate points. If either side
        /// has no lines, the result is an empty list.
        /// </summary>
        public List<XYZ> GetIntersectPoints(KeelData keelData)
        {
            var querlist = new List<XYZ>();
            if (this.locationLines != null && keelData.locationLines != null)
            {
                foreach (Line mainl in locationLines)
                {
                    foreach (Line hl in keelData.locationLines)
                    {
                        var result = LineTool.GetIntersectPoint(mainl, hl);
                        if (result == null) continue;
                        querlist.Add(result);
                    }
                }
            }
            return querlist.Distinct(new XYZComparer_Temp()).ToList();
        }

        public List<XYZ> GetLineConnectionLocList(double singleLength, bool isOffset)
        {
            var locpointList = new List<XYZ>();
            foreach (Line line in LocationLines)
            {
                var lineLength = line.Length;
                var uVec = line.Direction;
                var startPoint = line.GetEndPoint(0);
                double sideLength;
                double midLength;
                // Lengths are in feet: dividing by 304.8 turns millimetres into feet. Both cases
                // keep a 200 mm first offset, and isOffset cuts the spacing from 600 mm to 350 mm.
                if (isOffset)
                {
                    sideLength = 200 / 304.8;
                    midLength = 350 / 304.8;
                }
                else
                {
                    sideLength = 200 / 304.8;
                    midLength = 600 / 304.8;
                }
                // Lines longer than 1000 mm even out the spacing so the last point sits one offset
                // from the far end; lines of 1000 mm or less keep the fixed spacing.
                var locPointsCaculator = lineLength > 1000 / 304.8 ? new LocPointDoubleSideEqualCaculator(sideLength, midLength) as LocPointsCaculator : new LocPointAllEqualCaculator(sideLength, midLength);
                var locpoints = locPointsCaculator.CaculateLocPoints(startPoint, lineLength, uVec);
                locpointList.AddRange(locpoints);
            }
            return locpointList;
        }

    }
}
