/*
 * Hands the command data, message and elements to a new PutFloorTilesVertilcal and returns its
 * result.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace FineDecoration.PutTilesOnFloor
{
    internal partial class CmdPutTilesOnRegionVertical
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return new PutFloorTilesVertilcal().Execute(commandData, ref message, elements);
        }
    }
}
