/*
 * Measures the distance between two points as seen in plan, by dropping both Z values to 0 before
 * calling DistanceTo.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
namespace BriveTro
{
    public static class PointOperation
    {
        public static double DistanceTo_Horizontal(this XYZ point, XYZ point1)
        {
            XYZ p1 = new XYZ(point.X, point.Y, 0);
            XYZ p2 = new XYZ(point1.X, point1.Y, 0);
            return p1.DistanceTo(p2);
        }  
    }

}
