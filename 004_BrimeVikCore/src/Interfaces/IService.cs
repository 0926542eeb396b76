/*
 * Base contract whose only member returns the service's name.
 */
namespace BrimeVik.Core.Interfaces
{
    public interface IService
    {
        string GetServiceName();
    }
}
