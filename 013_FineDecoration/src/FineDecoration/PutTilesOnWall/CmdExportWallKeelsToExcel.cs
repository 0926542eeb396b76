using Autodesk.Revit.Attributes;

using Autodesk.Revit.DB;

using Autodesk.Revit.UI;

using BD;

using RevitMaterialPublic;

using OfficeOpenXml;
using OfficeOpenXml.Style;

using RBD;

using EvroVik;
using Autodesk.Revit.DB.Structure;

namespace FineDecoration.PutTilesOnWall
{
    /// <summary>
    /// Manual transaction mode: the command opens any transaction itself.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class CmdExportWallKeelsToExcel : IExternalCommand
    {
    }
}
