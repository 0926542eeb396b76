/*
 * Service states as a uint, from Offline 0 to Streaming 3.
 */
namespace BrimeVik.Tools.Rest
{
    public enum ServiceStatus : uint
    {
        Offline = 0x0,
        Online = 0x1,
        ServerConnectionError = 0x2,
        Streaming = 0x3,
    }
}
