/*
 * Bundles one geometry, one gap and one location option object and reads through to them on every
 * access, so its values follow those objects. GapWidth, TileU and TileV widen the stored int to
 * long. The GetFeet methods pass on the converted values that CrossPointOptimizer reads. A part
 * passed as null throws NullReferenceException when one of its properties is first read.
 */
using GeomUtility;
namespace FineDecoration
{
    class TileUIOptions
    {
        private readonly UITileGeoOptions uITileOptions;
        private readonly UIGapOptions uIGapOptions;
        private readonly UITileLocOptions uITileLocOptions;

        public TileUIOptions(UITileGeoOptions uITileOptions, UIGapOptions uIGapOptions, UITileLocOptions uITileLocOptions)
        {
            this.uITileOptions = uITileOptions;
            this.uIGapOptions = uIGapOptions;
            this.uITileLocOptions = uITileLocOptions;
        }

        /// <summary>
        /// Widened to long, but the value still comes from an int, so its range is that of int.
        /// </summary>
        public long GapWidth
        {
            get { return uIGapOptions.GetGapWidth(); }
        }

        public long TileU
        {
            get { return uITileOptions.GetTileU(); }
        }

        public long TileV
        {
            get { return uITileOptions.GetTileV(); }
        }

        public int TileOffset
        {
            get { return uITileLocOptions.GetTileOffset(); }
        }

        public int TileThick
        {
            get { return uITileOptions.GetTileThick(); }
        }

        public string MaterialName
        {
            get { return uITileOptions.GetMaterialName(); }
        }

        public string StandardName
        {
            get { return uITileOptions.GetStandardName(); }
        }

        public bool IsCreateGap
        {
            get { return uIGapOptions.GetIsCreateGap(); }
        }

        public double GetFeetU()
        {
            return uITileOptions.GetFeetU();
        }

        public double GetFeetV()
        {
            return uITileOptions.GetFeetV();
        }

        public double GetFeetGap()
        {
            return uIGapOptions.GetFeetGap();
        }
    }

}
