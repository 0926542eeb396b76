namespace FineDecoration
{
    partial class TileInsOptDatas
    {
        /// <summary>Which layer layout a multi-layer run uses (0 for the first).</summary>
        public int MultiLayerOption { get; set; }
    }
}
