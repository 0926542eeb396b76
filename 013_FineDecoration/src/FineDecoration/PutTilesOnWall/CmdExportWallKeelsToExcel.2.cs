using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace FineDecoration.PutTilesOnWall
{
    public partial class CmdExportWallKeelsToExcel
    {
        /// <summary>
        /// Lists the wall keels and, once the list is accepted, writes it beside the model as
        /// &lt;model&gt;_墙面龙骨清单.xlsx.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var wallKeelExcel = new WallKeelExcel();
            var result = wallKeelExcel.Execute(commandData);
            if (result == Result.Succeeded)
            {
                var doc = commandData.Application.ActiveUIDocument.Document;
                wallKeelExcel.ExcelForm.SaveAs(Path.Combine(Path.GetDirectoryName(doc.PathName), doc.Title + "_" + wallKeelExcel.ExcelForm.Text + ".xlsx"));
            }
            return result;
        }
    }
}
