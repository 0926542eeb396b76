using Autodesk.Revit.DB;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 地砖斜铺模式下的计算类
    /// </summary>
    internal partial class FloorTileCrossCaculator : AutoTileCaculator
    {
    }
}
