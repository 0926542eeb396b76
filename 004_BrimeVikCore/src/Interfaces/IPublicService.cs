/*
 * Category service that adds the same QueryRfaList signature as IPrivateService.
 */
using BrimeVik.Core.Entities.Business;
using BrimeVik.Core.Entities.Internal;

namespace BrimeVik.Core.Interfaces
{
    public interface IPublicService:ICategoryService
    {
        RfaFileCollectionEntity QueryRfaList(RfaQueryCondition condition);
    }
}
