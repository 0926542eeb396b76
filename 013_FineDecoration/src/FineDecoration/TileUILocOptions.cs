/*
 * Three partial location-option classes each hold one readonly mode (a WaytoBoundary, a WayToDiv
 * or a WaytoOblique) and expose it through a getter. Because the fields are readonly, the getters
 * return the value fixed at construction.
 */
using GeomUtility;
namespace FineDecoration
{
    partial class UITileBoundaryLocOptions : UITileLocOptions
    {
        private readonly WaytoBoundary waytoBoundary;

        public WaytoBoundary GetWaytoBoundary()
        {
            return this.waytoBoundary;
        }
    }

    partial class UITileVerticalLocOptions : UITileCrossLocOptions
    {
        private readonly WayToDiv divWay;

        internal WayToDiv GetDivWay()
        {
            return divWay;
        }
    }

    partial class UITileObliqueLocOptions : UITileCrossLocOptions
    {
        private readonly WaytoOblique waytoOblique;

        internal WaytoOblique GetWaytoOblique()
        {
            return waytoOblique;
        }
    }
}
