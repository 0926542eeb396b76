/*
 * Abstract base whose subclasses return the standard and tile-area parameter names.
 */
namespace FineDecoration
{
    public abstract class FieldNameHelper
    {
        public abstract string GetStandardParaName();

        public abstract string GetTileAreaParaName();
    }
}
