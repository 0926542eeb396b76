/*
 * Mapped to the illegal-argument code. ExceptionFactory selects it through the attribute, and the
 * constructor sets the matching Code.
 */
namespace BrimeVik.Service.Exceptions
{
    [BrimeVikException(Common.Constants.InvalidArgumentCode)]
    public class InvalidArgumentException : BrimeVikServiceException
    {
        internal InvalidArgumentException(string message) : base(message)
        {
            Code = Common.Constants.InvalidArgumentCode;
        }
    }
}
