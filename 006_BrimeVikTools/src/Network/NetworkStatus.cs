/*
 * Network state stored as a uint: Offline is 0, Online 1.
 */
namespace BrimeVik.Tools.Network
{
    public enum NetworkStatus : uint
    {
        Offline = 0,
        Online = 1
    }
}
