/*
 * The severity of a message shown to the user: information or error.
 */
namespace BrimeVik.UI.Models
{
    public enum MessageType
    {
        Info,
        Error
    }
}
