/*
 * Fallback exception whose Code is set by its creator, as ExceptionFactory does.
 */
namespace BrimeVik.Service.Exceptions
{
    public class UnknownException : BrimeVikServiceException
    {
        public  UnknownException(string message) : base(message)
        {
        }
    }
}
