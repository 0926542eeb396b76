// Stand-in for Revit's Autodesk.Revit.DB.GeometryCreationUtilities: the extrusion that takes solid options.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static partial class GeometryCreationUtilities
    {
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist, SolidOptions options)
        {
            Solid s = CreateExtrusionGeometry(profileLoops, extrusionDir, extrusionDist);
            s.GraphicsStyleId = options.GraphicsStyleId;
            s.MaterialId = options.MaterialId;
            return s;
        }
    }
}
