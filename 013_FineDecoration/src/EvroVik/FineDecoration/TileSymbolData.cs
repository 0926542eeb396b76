using Autodesk.Revit.DB;
using FineDecoration;

namespace EvroVik.FineDecoration
{
    /// <summary>
    /// A tile type chosen for the run and the tile data laid with it.
    /// </summary>
    class TileSymbolData
    {
        public string UniqueId { get; set; }

        public ElementId Id { get; set; }

        public TileData Tile { get; set; }
    }
}
