using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal partial class CeilTileData : TileData
    {
    }
}
