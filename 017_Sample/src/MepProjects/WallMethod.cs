/*
 * Tests whether one wall's plan location line, extended by 2 at each end, starts on another wall's
 * plan location line.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace MepProjects
{
    internal static class WallMethod
    {
        public static bool isCloseTo(this Wall wall1, Wall wall2)
        {
            // Both locations must be straight lines. Example: wall1 (0,0)-(10,0) starts at (-2,0)
            // after extending, which lies on wall2 (-2,-5)-(-2,5).
            Line line1 = ((Line)(wall1.Location as LocationCurve).Curve).ToZero().Extend(2);
            Line line2 = ((Line)(wall2.Location as LocationCurve).Curve).ToZero();

            return line1.GetEndPoint(0).OnLine(line2);
        }

    }


}
