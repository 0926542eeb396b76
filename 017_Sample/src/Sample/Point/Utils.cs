using System;
using Autodesk.Revit.DB;

namespace Sample.Point
{
    public static class Utils
    {
        /// <summary>
        /// A line is vertical when its direction is within 0.0001 of the Z axis (up or down).
        /// </summary>
        public static bool IsVertical(Line line)
        {
            return Math.Abs(Math.Abs(line.Direction.Normalize().Z) - 1) < 0.0001;
        }
    }
}
