namespace FineDecoration
{
    /// <summary>
    /// 斜铺方式: along which axis an oblique layout starts; both may be allowed.
    /// </summary>
    [System.Flags]
    public enum WaytoOblique
    {
        OblqPU = 1,
        OblqPV = 2,
    }

    /// <summary>
    /// 分隔方式: where a vertical layout starts: at the nearest edge, or centred so the cut
    /// tiles on opposite sides are alike.
    /// </summary>
    public enum WayToDiv
    {
        Edge,
        Center,
    }

    partial class TileUIBoundaryOptions
    {
        public TileUIBoundaryOptions(UITileGeoOptions geo, UIGapOptions gap, UITileLocOptions loc, WaytoBoundary waytoBoundary)
            : base(geo, gap, loc)
        {
            this.waytoBoundary = waytoBoundary;
        }
    }

    partial class TileUICrossOptions
    {
        public TileUICrossOptions(UITileGeoOptions geo, UIGapOptions gap, UITileLocOptions loc)
            : base(geo, gap, loc)
        {
        }
    }

    partial class TileUIObliqueOptions
    {
        public TileUIObliqueOptions(UITileGeoOptions geo, UIGapOptions gap, UITileLocOptions loc, WaytoOblique wayToOblique)
            : base(geo, gap, loc)
        {
            this.wayToOblique = wayToOblique;
        }
    }

    partial class TileUIVerticalOptions
    {
        public TileUIVerticalOptions(UITileGeoOptions geo, UIGapOptions gap, UITileLocOptions loc, WayToDiv divide)
            : base(geo, gap, loc)
        {
            this.divide = divide;
        }
    }

    partial class UITileCrossLocOptions
    {
        public UITileCrossLocOptions(int tileOffset, double rate, bool changeVector) : base(tileOffset)
        {
            this.rate = rate;
            this.changeVector = changeVector;
        }
    }

    partial class UITileBoundaryLocOptions
    {
        public UITileBoundaryLocOptions(int tileOffset, WaytoBoundary waytoBoundary) : base(tileOffset)
        {
            this.waytoBoundary = waytoBoundary;
        }
    }

    partial class UITileVerticalLocOptions
    {
        public UITileVerticalLocOptions(int tileOffset, double rate, bool changeVector, WayToDiv divWay) : base(tileOffset, rate, changeVector)
        {
            this.divWay = divWay;
        }
    }

    partial class UITileObliqueLocOptions
    {
        public UITileObliqueLocOptions(int tileOffset, double rate, bool changeVector, WaytoOblique waytoOblique) : base(tileOffset, rate, changeVector)
        {
            this.waytoOblique = waytoOblique;
        }
    }
}
