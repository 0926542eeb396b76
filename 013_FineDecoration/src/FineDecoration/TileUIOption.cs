/*
 * Three small holders of tile settings: tile geometry (sizes, thickness, standard and material
 * names), a location offset, and gap settings. Integer sizes are kept as given. Each GetFeet
 * method converts one of them through UnitsConvertHelper.CovertMillimetresToFoot. TileUIOptions
 * combines one holder of each kind.
 */
namespace FineDecoration
{
    class UITileGeoOptions
    {
        private int tileU;
        private int tileV;
        private int tileThick;
        private string standardName;
        private string materialName;

        /// <summary>
        /// The sizes come from DecoTool, not from the arguments, and rotate swaps them. Example: if
        /// DecoTool gives U 600 and V 300, rotate yields tileU 300 and tileV 600.
        /// </summary>
        public UITileGeoOptions(string standardName, string materialName, int tileThick, bool rotate)
        {
            if (rotate)
            {
                this.tileU = DecoTool.GetTileV();
                this.tileV = DecoTool.GetTileU();
            }
            else
            {
                this.tileU = DecoTool.GetTileU();
                this.tileV = DecoTool.GetTileV();
            }

            this.tileThick = tileThick;
            this.standardName = standardName;
            this.materialName = materialName;
        }

        public int GetTileU()
        {
            return this.tileU;
        }

        public double GetFeetU()
        {
            return UnitsConvertHelper.CovertMillimetresToFoot(this.tileU);
        }

        public int GetTileV()
        {
            return this.tileV;
        }

        public double GetFeetV()
        {
            return UnitsConvertHelper.CovertMillimetresToFoot(this.tileV);
        }

        public int GetTileThick()
        {
            return tileThick;
        }

        public double GetFeetThick()
        {
            return UnitsConvertHelper.CovertMillimetresToFoot(this.tileThick);
        }

        public string GetStandardName()
        {
            return this.standardName;
        }

        public string GetMaterialName()
        {
            return this.materialName;
        }
    }

    class UITileLocOptions
    {
        private int tileOffset;

        public UITileLocOptions(int tileOffset)
        {
            this.tileOffset = tileOffset;
        }

        public int GetTileOffset()
        {
            return tileOffset;
        }

        /// <summary>
        /// The only setter among these holders; the other values stay as constructed.
        /// </summary>
        public void SetTileOffset(int value)
        {
            this.tileOffset = value;
        }
    }

    class UIGapOptions
    {
        private bool isCreateGap;
        private int gapWidth;

        public UIGapOptions(bool isCreateGap, int gapWidth)
        {
            this.isCreateGap = isCreateGap;
            this.gapWidth = gapWidth;
        }

        //判断是否创建缝隙
        public bool GetIsCreateGap()
        {
            return this.isCreateGap;
        }

        public int GetGapWidth()
        {
            return this.gapWidth;
        }

        /// <summary>
        /// Converts gapWidth the same way as the tile sizes, so all feet values share one
        /// conversion.
        /// </summary>
        public double GetFeetGap()
        {
            return UnitsConvertHelper.CovertMillimetresToFoot(this.gapWidth);
        }
    }
}
