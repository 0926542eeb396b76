/*
 * Boundary tiling modes, plus a getter on the boundary options that returns the chosen
 * WaytoBoundary.
 */
using GeomUtility;

namespace FineDecoration
{
    public enum WaytoBoundary
    {
        Default,
        Contract,
        Center,
    };

    partial class TileUIBoundaryOptions : TileUIOptions
    {
        /// <summary>
        /// When never assigned, it holds Default, the enum's zero value.
        /// </summary>
        private WaytoBoundary waytoBoundary;

        internal WaytoBoundary GetWaytoBoundary()
        {
            return this.waytoBoundary;
        }                              //平铺方式（边界个性化）
    }

}
