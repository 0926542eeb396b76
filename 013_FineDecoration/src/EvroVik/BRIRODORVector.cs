using System;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 向量: turns for oblique layouts.
    /// </summary>
    public static class BRIRODORVector
    {
        /// <summary>The vector turned 45 degrees about Z (anticlockwise seen from above).</summary>
        public static XYZ ThroughBasisZByNormal(this XYZ vector)
        {
            double c = Math.Cos(Math.PI / 4), s = Math.Sin(Math.PI / 4);
            return new XYZ(vector.X * c - vector.Y * s, vector.X * s + vector.Y * c, vector.Z);
        }
    }
}
