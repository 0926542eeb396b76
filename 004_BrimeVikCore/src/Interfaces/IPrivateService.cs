/*
 * Category service that adds querying, deleting, renaming and recategorizing of files, with each
 * edit returning a bool.
 */
using BrimeVik.Core.Entities.Business;
using BrimeVik.Core.Entities.Internal;

namespace BrimeVik.Core.Interfaces
{
    public interface IPrivateService:ICategoryService
    {
        bool DeleteRfa(RfaFileEntity rfa);

        RfaFileCollectionEntity QueryRfaList(RfaQueryCondition condition);

        bool RecategorizeRfa(RfaFileEntity rfa, CategoryEntity category);

        bool RenameRfa(RfaFileEntity rfa, string newName);
    }
}
