using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik.ClipperLib;

namespace EvroVik
{
    /// <summary>
    /// Clipper integer paths back to Revit points on a horizontal plane: the reverse of
    /// BLLClipperAdapter.ConvertXyzPathToIntPath for a floor.
    /// </summary>
    static class IntPathExtension
    {
        public static List<XYZ> ConvertIntPathToXyzPath(this List<IntPoint> path, double z, bool isAccurate)
        {
            double scale = isAccurate ? 30480.0 : 304.8;
            return path.Select(p => new XYZ(p.X / scale, p.Y / scale, z)).ToList();
        }

        public static List<List<XYZ>> ConvertIntPathsToXyzPtahs(this List<List<IntPoint>> paths, double z, bool isAccurate)
        {
            return paths.Select(p => p.ConvertIntPathToXyzPath(z, isAccurate)).ToList();
        }
    }
}
