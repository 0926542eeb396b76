using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FaceGenElement
{
    static partial class CurveLoopMethods
    {
        /// <summary>
        /// 按面积方向翻转: a loop whose signed area in XY is negative (clockwise seen from +Z) is
        /// flipped in place, so it runs counterclockwise.
        /// </summary>
        internal static CurveLoop ReverseCurveLoopByArea(this CurveLoop loop)
        {
            var pts = new List<XYZ>();
            foreach (Curve c in loop)
            {
                IList<XYZ> t = c.Tessellate();
                for (int i = 0; i < t.Count - 1; i++) pts.Add(t[i]);
            }
            double area = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                XYZ a = pts[i], b = pts[(i + 1) % pts.Count];
                area += a.X * b.Y - b.X * a.Y;
            }
            if (area < 0) loop.Flip();
            return loop;
        }
    }
}
