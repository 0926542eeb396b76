using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 几何工具: EvroVik's name for ComponentStatics' polygon tools.
    /// </summary>
    internal static class BLLGeoTools
    {
        /// <summary>
        /// 1 for a point inside the polygon (in plan), 0 outside, -1 on its edge.
        /// </summary>
        internal static int IsInPolygon(XYZ checkPoint, List<XYZ> polygonPoints) => ComponentStatics.BLLGeoTools.IsInPolygon(checkPoint, polygonPoints);
    }
}
