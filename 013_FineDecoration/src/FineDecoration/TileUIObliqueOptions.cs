/*
 * Adds a stored WaytoOblique mode with a public getter to the cross tile options.
 */
using GeomUtility;

namespace FineDecoration
{
    partial class TileUIObliqueOptions: TileUICrossOptions
    {
        private WaytoOblique wayToOblique;
        
        public WaytoOblique GetWayToOblique()
        {
            return this.wayToOblique;
        }    //平铺方式（前端）
    }
}
