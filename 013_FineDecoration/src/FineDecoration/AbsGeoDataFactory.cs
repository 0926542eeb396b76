/*
 * Abstract factory base: subclasses implement CreateDecDataList, and only subclasses can construct
 * it.
 */
namespace FineDecoration
{
    abstract class AbsGeoDataFactory
    {

        public abstract void CreateDecDataList();

        protected AbsGeoDataFactory()
        {

        }
    }
}
