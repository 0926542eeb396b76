using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// The normal of the plane holding the loop (Newell's sum), up for an anticlockwise loop
        /// seen from above.
        /// </summary>
        public static XYZ NormalOfInPoint(this List<XYZ> loop)
        {
            XYZ n = XYZ.Zero;
            for (int i = 0; i < loop.Count; i++)
            {
                XYZ a = loop[i], b = loop[(i + 1) % loop.Count];
                n += new XYZ((a.Y - b.Y) * (a.Z + b.Z), (a.Z - b.Z) * (a.X + b.X), (a.X - b.X) * (a.Y + b.Y));
            }
            return n.Normalize();
        }

        /// <summary>The normal of a face's outer loop.</summary>
        public static XYZ NormalOfInPoint(this List<List<XYZ>> loops) => loops[0].NormalOfInPoint();

        /// <summary>
        /// The corner of the loop's bounding box, in the frame of u and the horizontal at right
        /// angles to it, where both coordinates are least.
        /// </summary>
        public static XYZ FindMinVAndMinUByVector(this List<XYZ> loop, XYZ u)
        {
            XYZ du = u.Normalize(), dv = XYZ.BasisZ.CrossProduct(du);
            return du * loop.Min(p => p.DotProduct(du)) + dv * loop.Min(p => p.DotProduct(dv)) + XYZ.BasisZ * loop[0].Z;
        }

        /// <summary>1 when the point is the other one (within the feet tolerance), else 0.</summary>
        public static int GetStateOfPoint(this XYZ point, XYZ other) => point.IsAlmostEqualWithFeet(other) ? 1 : 0;
    }
}
