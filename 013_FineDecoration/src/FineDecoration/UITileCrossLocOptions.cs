/*
 * Adds two read-only values, rate and changeVector, to this UITileLocOptions subclass and exposes
 * them through getter methods.
 */
namespace FineDecoration
{
    partial class UITileCrossLocOptions : UITileLocOptions
    {
        readonly double rate;
        readonly bool changeVector;

        public bool GetChangeVector()
        {
            return this.changeVector;
        }

        public double GetRate()
        {
            return this.rate;
        }
    }
}
