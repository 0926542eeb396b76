using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

using RevitMaterialPublic;

using EvroVik;

namespace FineDecoration.PutTilesOnWall
{
    /// <summary>
    /// Collects keel components for the spreadsheet export.
    /// </summary>
    internal class WallKeelExcel : KeelAndComponentExplore
    {
    }
}
