/*
 * Vertical-direction floor tile optimizer that measures each given line's distance on the plane to
 * `point`.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 垂直方向的地砖优化类
    /// </summary>
    internal partial class FloorVerticalOptimizer : VerticalOptmizer
    {
        bool optimized;

        /// <summary>
        /// GetEdgeDistance and GetSideDistance below return exactly this same value.
        /// </summary>
        double GetLineDistance(Line l) => l.GetDistanceOnPlane(point);

        double GetEdgeDistance(Line l) => l.GetDistanceOnPlane(point);

        double GetSideDistance(Line l) => l.GetDistanceOnPlane(point);
    }
}
