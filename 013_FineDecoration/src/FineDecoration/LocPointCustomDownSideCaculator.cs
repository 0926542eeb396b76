/*
 * Places location points along a direction at a fixed 0.41 step, then adds a point set back from
 * the end by runParam.firstDecDistance.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace FineDecoration
{
    partial class LocPointCustomDownSideCaculator : LocPointsCaculator
    {
        public override List<XYZ> CaculateLocPoints(XYZ startPoint, double length, XYZ dir)
        {
            List<XYZ> list = new List<XYZ>();
            // The run leaves out runParam.distance_E. For example, length 2.0 and distance_E 0.2
            // give 1.8, and (1.8 - 0.05) / 0.41 truncates to 4, so five points fall at 0, 0.41,
            // 0.82, 1.23 and 1.64.
            double num = length - runParam.distance_E;
            int num1 = (int) ((num - 0.05) / 0.41f) + 1;
            for (int i = 0; i < num1; i++)
            {
                list.Add(startPoint.MoveByDirectionAndDistance(dir, (double) i*0.41f));
            }
            list.Add(startPoint.MoveByDirectionAndDistance(dir, (num - runParam.firstDecDistance)));
            if ((num - (num1 - 1) * 0.41f) > 0.667f)
            {
                list.Add(startPoint.MoveByDirectionAndDistance(dir, (num - (num - (num1 - 1) * 0.41f - 0.667f) / 2)));
            }
            return list;
        }
    }
}
