using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Moves points and lines a distance along a direction.
    /// </summary>
    static class MoveExtension
    {
        public static XYZ MoveByDirectionAndDistance(this XYZ point, XYZ dir, double distance) => point + dir.Normalize() * distance;

        /// <summary>
        /// A moved copy of the line; reverse swaps its ends.
        /// </summary>
        public static Line MoveByDirectionAndDistance(this Line line, XYZ dir, double distance, bool reverse)
        {
            XYZ p0 = line.GetEndPoint(0).MoveByDirectionAndDistance(dir, distance), p1 = line.GetEndPoint(1).MoveByDirectionAndDistance(dir, distance);
            return reverse ? Line.CreateBound(p1, p0) : Line.CreateBound(p0, p1);
        }
    }
}
