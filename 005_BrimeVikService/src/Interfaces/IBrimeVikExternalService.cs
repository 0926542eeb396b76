using System;

namespace BrimeVik.Service.Interfaces
{
    /// <summary>A service that a caller registers with SyvitixServices, known by its id.</summary>
    public interface IBrimeVikExternalService
    {
        Guid GetServiceId();
    }
}
