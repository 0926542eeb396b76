using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;


using EvroVik;

namespace FineDecoration.PutTilesOnWall
{
    /// <summary>
    /// Collects keel components for the spreadsheet export.
    /// </summary>
    internal partial class WallKeelExcel : KeelAndComponentExplore
    {
    }
}
