/*
 * Builds a prism from a bounding box: the rectangle spanned by Min and Max in X and Y, at the
 * box's lower Z, is extruded upward by the box's height.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace MepProjects
{
    internal static class BoundingBoxMethod
    {
        public static Solid GetSolid(this BoundingBoxXYZ box, bool full)
        {
            XYZ min = box.Min;
            XYZ max = box.Max;

            // With full true the loop runs (minX,minY), (minX,maxY), (maxX,maxY), (maxX,minY).
            // With false the first and third corners swap, which gives the same rectangle wound
            // the other way. Example: Min (0,0,0) and Max (2,3,4) give a 2 by 3 base extruded 4,
            // volume 24.
            XYZ leftdown = new XYZ(full ? min.X : max.X, full ? min.Y : max.Y, min.Z);
            XYZ leftup = new XYZ(min.X, max.Y, min.Z);
            XYZ rightup = new XYZ(full ? max.X : min.X, full ? max.Y : min.Y, min.Z);
            XYZ rightdown = new XYZ(max.X, min.Y, min.Z);

            Curve curve1 = Line.CreateBound(leftdown, leftup);
            Curve curve2 = Line.CreateBound(leftup, rightup);
            Curve curve3 = Line.CreateBound(rightup, rightdown);
            Curve curve4 = Line.CreateBound(rightdown, leftdown);

            Solid solid = GeometryCreationUtilities.CreateExtrusionGeometry(
                new List<CurveLoop>() { CurveLoop.Create(new List<Curve>() { curve1, curve2, curve3, curve4 }) }, new XYZ(0, 0, 1), box.Max.Z - box.Min.Z);

            return solid;

        }
    }



}
