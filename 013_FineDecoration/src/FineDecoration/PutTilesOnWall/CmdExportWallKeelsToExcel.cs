using Autodesk.Revit.Attributes;

using Autodesk.Revit.DB;

using Autodesk.Revit.UI;



using OfficeOpenXml;
using OfficeOpenXml.Style;


using EvroVik;
using Autodesk.Revit.DB.Structure;

namespace FineDecoration.PutTilesOnWall
{
    /// <summary>
    /// Manual transaction mode: the command opens any transaction itself.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public partial class CmdExportWallKeelsToExcel : IExternalCommand
    {
    }
}
