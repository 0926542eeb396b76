/*
 * Adds a WayToDiv division mode to the cross tile options, readable through GetDivide and
 * protected so derived classes can assign it.
 */
using GeomUtility;
namespace FineDecoration
{
    partial class TileUIVerticalOptions: TileUICrossOptions
    {
        protected WayToDiv divide;
        
        public WayToDiv GetDivide()
        {
            return this.divide;
        }                    //分隔方式
    }
}
