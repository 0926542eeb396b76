using BrimeVik.Core.Entities.Business;

namespace BrimeVik.Core.Entities.Internal
{
    /// <summary>
    /// 放置族使用的实体
    /// </summary>
    internal class RfaPlaceData
    {
    }
}
