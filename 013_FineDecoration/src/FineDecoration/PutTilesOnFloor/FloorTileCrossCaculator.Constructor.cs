/*
 * Builds the calculator from a polygon calculator and cross options, both passed unchanged to its
 * base.
 */
namespace FineDecoration.PutTilesOnFloor
{
    internal partial class FloorTileCrossCaculator
    {
        public FloorTileCrossCaculator(AutoPolygonCurveCaculator polygonCaculator, TileUICrossOptions options)
            : base(polygonCaculator, options)
        {
        }
    }
}
