/*
 * Mapped to the system error code. The attribute drives ExceptionFactory's choice, and the
 * constructor sets Code.
 */
namespace BrimeVik.Service.Exceptions
{
    [BrimeVikException(Common.Constants.SystemErrorCode)]
    public class SystemErrorException : BrimeVikServiceException
    {
        internal SystemErrorException(string message) : base(message)
        {
            Code = Common.Constants.SystemErrorCode;
        }
    }
}
