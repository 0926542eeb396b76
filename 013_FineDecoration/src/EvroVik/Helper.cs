using System;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 判断: tests on directions.
    /// </summary>
    public static class Helper
    {
        /// <summary>A vector is vertical when its direction is within 0.0001 of the Z axis (up or down).</summary>
        public static bool IsVertical(XYZ vector) => Math.Abs(Math.Abs(vector.Normalize().Z) - 1) < 0.0001;
    }
}
