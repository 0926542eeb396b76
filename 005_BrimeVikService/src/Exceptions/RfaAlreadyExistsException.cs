/*
 * Mapped to the already-existing RFA code. It has a public constructor, and the constructor sets
 * Code to match the attribute.
 */
namespace BrimeVik.Service.Exceptions
{
     [BrimeVikException(Common.Constants.RfaAlreadyExistsCode)]
    public class RfaAlreadyExistsException : BrimeVikServiceException
    {
        public RfaAlreadyExistsException(string message) : base(message)
        {
            Code = Common.Constants.RfaAlreadyExistsCode;
        }
    }
}
