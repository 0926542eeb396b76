/*
 * Base for calculators that fill their decoration data through CaculateDecDataList.
 */
namespace FineDecoration
{
    abstract class DecDataCaculator
    {
        protected DecDataCaculator()
        {
        }

        public abstract void CaculateDecDataList();
    }
}
