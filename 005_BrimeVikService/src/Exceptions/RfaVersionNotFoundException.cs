/*
 * Mapped to the absent RFA version code. ExceptionFactory selects it by attribute, and the
 * constructor sets the same Code.
 */
namespace BrimeVik.Service.Exceptions
{
    [BrimeVikException(Common.Constants.RfaVersionNotFoundCode)]
    public class RfaVersionNotFoundException : BrimeVikServiceException
    {
        internal RfaVersionNotFoundException(string message) : base(message)
        {
            Code = Common.Constants.RfaVersionNotFoundCode;
        }
    }
}
