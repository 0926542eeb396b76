using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 点集扩展
    /// </summary>
    public static class XYZListExtension
    {
        /// <summary>
        /// The first axis of a plane with this normal: X on a horizontal plane, else Z × normal.
        /// </summary>
        public static XYZ GetAxis_U(XYZ normal)
        {
            XYZ n = normal.Normalize();
            if (Math.Abs(n.DotProduct(XYZ.BasisZ)) > 1 - 1e-9) return XYZ.BasisX;
            return XYZ.BasisZ.CrossProduct(n).Normalize();
        }

        /// <summary>
        /// The second axis of a plane with this normal: normal × U.
        /// </summary>
        public static XYZ GetAxis_V(XYZ normal) => normal.Normalize().CrossProduct(GetAxis_U(normal));

        /// <summary>
        /// The signed area in plan (positive when the points run anticlockwise seen from above).
        /// </summary>
        public static double GetAreaByPoints(this List<XYZ> points)
        {
            double a = 0;
            for (int i = 0; i < points.Count; i++)
            {
                XYZ p = points[i], q = points[(i + 1) % points.Count];
                a += p.X * q.Y - q.X * p.Y;
            }
            return a / 2;
        }
    }
}
