/*
 * Three message kinds, Local, Server and User, numbered zero to two.
 */
namespace BrimeVik.Tools.Message
{
    public enum MessageType
    {
        Local,
        Server,
        User
    }
}
