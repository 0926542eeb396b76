using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using EvroVik;
using Color = System.Drawing.Color;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Drawing.Point;
using Line = Autodesk.Revit.DB.Line;

namespace FineDecoration.PutCeils
{
    [Transaction(TransactionMode.Manual)]
    internal partial class CmdExportCeilsToExcel : IExternalCommand
    {
    }
}
