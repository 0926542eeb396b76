/*
 * Service contract that adds an upgrade check to IService's name lookup.
 */
using BrimeVik.Core.Entities.Business;

namespace BrimeVik.Core.Interfaces
{
    public interface IApplicationService:IService
    {
        UpgradeEntity CheckUpgrade();
    }
}
