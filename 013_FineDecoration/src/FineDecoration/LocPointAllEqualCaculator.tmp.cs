/*
 * Places points at side, side + mid, side + 2·mid and so on from startPoint. Example: length 900
 * mm, side 200 and mid 600 give Ceiling(500/600) + 1 = 2 points, at 200 and 800 mm.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
namespace FineDecoration
{
    class LocPointAllEqualCaculator : LocPointsCaculator
    {
        public LocPointAllEqualCaculator(double side, double mid) : base(side, mid) { }
        public override List<XYZ> CaculateLocPoints(XYZ startPoint, double length, XYZ vDirection)
        {
            var num = (int)Math.Ceiling((length - 2 * side) / mid) + 1;
            List<XYZ> locpoints = new List<XYZ>();
            for (int i = 0; i < num; i++)
            {
                locpoints.Add(startPoint.Add(vDirection * (side + i * mid)));
            }
            locpoints.Dist();
            return locpoints;
        }
    }
}
