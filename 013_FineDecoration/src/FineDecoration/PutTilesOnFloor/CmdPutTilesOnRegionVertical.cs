using Autodesk.Revit.Attributes;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;


namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 地砖排布垂直方向
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    internal partial class CmdPutTilesOnRegionVertical : IExternalCommand
    {
    }
}
