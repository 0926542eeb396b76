/*
 * Service states: Offline is 0, Online 1, and Unknow -1.
 */
namespace BrimeVik.Tools.Message
{
    public enum ServiceStatus
    {
        Offline,
        Online,
        Unknow = -1
    }
}
