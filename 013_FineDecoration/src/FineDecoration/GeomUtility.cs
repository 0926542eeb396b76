using System;
using System.Globalization;
using Autodesk.Revit.DB;

namespace GeomUtility
{
    /// <summary>
    /// Number format for distances shown with the given count of decimals.
    /// </summary>
    class DistanceStringFormater : IFormatProvider
    {
        private readonly NumberFormatInfo format;

        public DistanceStringFormater(int decimals)
        {
            format = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            format.NumberDecimalDigits = decimals;
        }

        public object GetFormat(Type formatType) => formatType == typeof(NumberFormatInfo) ? format : null;
    }

    static class LevelExtension
    {
        /// <summary>
        /// The level's height above the project base point.
        /// </summary>
        public static double GetRelaviteHeight(this Level level) => level.ProjectElevation;
    }

    static class XYZHelper
    {
        /// <summary>Turns the vector by 90 degrees about Z (anticlockwise seen from above).</summary>
        public static void EditVectorRoteto90(ref XYZ vec) => vec = new XYZ(-vec.Y, vec.X, vec.Z);

        /// <summary>Turns the vector by 270 degrees about Z.</summary>
        public static void EditVectorRoteto270(ref XYZ vec) => vec = new XYZ(vec.Y, -vec.X, vec.Z);
    }

    /// <summary>
    /// 工作平面: a plane through an origin along two directions, tied to an element (or to none).
    /// </summary>
    class WorkPlane
    {
        public WorkPlane(XYZ origin, XYZ xDirection, XYZ yDirection, bool isFlipped, ElementId elementId)
        {
            OriginPoint = new DistancePoint(origin);
            XDirection = xDirection;
            YDirection = isFlipped ? yDirection.Negate() : yDirection;
            ElementId = elementId;
        }

        public DistancePoint OriginPoint { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public ElementId ElementId { get; }
    }

    /// <summary>
    /// A point of a work plane.
    /// </summary>
    class DistancePoint
    {
        public DistancePoint(XYZ point)
        {
            Point = point;
        }

        public XYZ Point { get; }
    }
}
