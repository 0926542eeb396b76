/*
 * Data of one ceiling tile layout: the region lines, the tile type, paired lines and an element
 * id. Callers set all of them.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using EvroVik.FineDecoration;

namespace FineDecoration.PutCeils
{
    internal partial class CeilTileData
    {
        /// <summary>The region lines the tiles fill.</summary>
        public List<Line> TileLines { get; set; }

        public FamilySymbol TileType { get; set; }

        public XYZLinePair[] LinePairs { get; set; }

        public ElementId Id { get; set; }
    }
}
