/*
 * Uses the same point count as the all-equal rule, but shrinks the spacing so the last point lands
 * exactly side before the end. Example: length 2000 mm, side 200 and mid 600 give 4 points, spaced
 * 1600/3 ≈ 533.3, at 200, 733.3, 1266.7 and 1800 mm.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
namespace FineDecoration
{
    class LocPointDoubleSideEqualCaculator : LocPointsCaculator
    {
        public LocPointDoubleSideEqualCaculator(double side, double mid) : base(side, mid) { }
        public override List<XYZ> CaculateLocPoints(XYZ startPoint, double length, XYZ vDirection)
        {
            double sideTotal = 2 * side;
            var num = (int)Math.Ceiling((length - sideTotal) / mid) + 1;
            double mid_ = (length - sideTotal) / (num - 1);
            List<XYZ> locpoints = new List<XYZ>();
            for (int i = 0; i < num; i++)
            {
                locpoints.Add(startPoint.Add(vDirection * (side + i * mid_)));
            }
            locpoints.Dist();
            return locpoints;
        }
    }
}
