/*
 * Runs the floor-tile Excel export by handing the command data to FloorExploreExcel and returning
 * its result.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using System.Runtime.CompilerServices;

namespace FineDecoration.PutTilesOnFloor
{
    [TransactionAttribute(TransactionMode.Manual)]
    class CmdExportFloorTilesToExcel:IExternalCommand
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result Execute(ExternalCommandData commandData, 
            ref string message, ElementSet elements)
        {
            return new FloorExploreExcel().Execute(commandData);            
        }
    }
}
