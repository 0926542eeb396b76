/*
 * Vertical-direction subclass of PutFloorTiles that adds no members here.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;


using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    internal class PutFloorTilesVertilcal : PutFloorTiles
    {
    }
}
