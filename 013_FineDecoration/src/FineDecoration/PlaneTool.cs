/*
 * Builds a Revit plane through origin, normal to the given vector.
 */
using Autodesk.Revit.DB;
using System;

namespace FineDecoration
{
    class PlaneTool
    {
        public static Plane CreatePlane(XYZ normal, XYZ origin)
        {
            normal = normal.Normalize();
            // (-ny/nx, 1, 0) is perpendicular to the normal, since nx·(-ny/nx) + ny = 0; when nx
            // is 0, BasisX already is.
            XYZ pointInPlane1 = normal.X == 0 ? XYZ.BasisX : new XYZ(-normal.Y / normal.X, 1, 0).Normalize();
            XYZ pointInPlane2 = normal.CrossProduct(pointInPlane1).Normalize();
            return new Plane(pointInPlane1, pointInPlane2, origin);
        }
    }
}
