using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace FineDecoration.PutTilesOnWall
{
    public partial class CmdExportWallKeelsToExcel
    {
        /// <summary>
        /// Lists the wall keels (墙面龙骨清单).
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return new WallKeelExcel().Execute(commandData);
        }
    }
}
