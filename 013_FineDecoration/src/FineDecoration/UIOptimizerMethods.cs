using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration
{
    /// <summary>
    /// Where a point lies against a face profile.
    /// </summary>
    public enum PointInPolygonPosition
    {
        Inside,
        Outside,
        Boundary,
    }

    /// <summary>
    /// 优化方法: tests of points against a face profile (the outer loop first, then holes).
    /// </summary>
    static partial class UIOptimizerMethods
    {
        /// <summary>
        /// On an edge of any loop (within the feet tolerance), else inside the outer loop and
        /// outside every hole, else outside.
        /// </summary>
        public static PointInPolygonPosition JudgePointPosition(XYZ point, List<List<XYZ>> faceProfileList)
        {
            if (faceProfileList.Any(loop => DistanceToLoop(point, loop) < VectorExtensionMethods.FeetTolerance))
                return PointInPolygonPosition.Boundary;
            bool inside = faceProfileList.Select((loop, i) => BLLGeoTools.IsInPolygon(point, loop) == 1 == (i == 0)).All(b => b);
            return inside ? PointInPolygonPosition.Inside : PointInPolygonPosition.Outside;
        }

        /// <summary>The position of the point, or of the end of a vector drawn from the origin.</summary>
        public static PointInPolygonPosition JudgePointorLine(XYZ pointOrVector, List<List<XYZ>> faceProfileList) =>
            JudgePointPosition(pointOrVector, faceProfileList);

        /// <summary>The point lies within the tolerance of an edge of the outer loop.</summary>
        public static bool IsLineIntersectFaceProfileOutWardLine(List<List<XYZ>> faceProfileList, XYZ point, float tolerance) =>
            faceProfileList.Count > 0 && DistanceToLoop(point, faceProfileList[0]) < tolerance;

        /// <summary>The distance in plan from the point to the nearest edge of the loop.</summary>
        public static double DistanceToLoop(XYZ point, List<XYZ> loop) =>
            loop.Select((p, i) => DistanceToSegment(point, p, loop[(i + 1) % loop.Count])).Min();

        private static double DistanceToSegment(XYZ p, XYZ a, XYZ b)
        {
            XYZ ab = new XYZ(b.X - a.X, b.Y - a.Y, 0), ap = new XYZ(p.X - a.X, p.Y - a.Y, 0);
            double t = ab.GetLength() == 0 ? 0 : System.Math.Max(0, System.Math.Min(1, ap.DotProduct(ab) / ab.DotProduct(ab)));
            return (ap - ab * t).GetLength();
        }

        /// <summary>
        /// The family type a report row is inserted as: the one mapped to its type name, else the
        /// document's type of that name.
        /// </summary>
        public static FamilySymbol FineTargetSymbol(Document doc, StandardDataObj obj, Dictionary<string, FamilySymbol> mapNameToTargetSymbol)
        {
            string name = obj.cellString_FineType?.ToString() ?? "";
            if (mapNameToTargetSymbol.TryGetValue(name, out FamilySymbol symbol))
                return symbol;
            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().FirstOrDefault(s => s.Name == name);
        }
    }
}
