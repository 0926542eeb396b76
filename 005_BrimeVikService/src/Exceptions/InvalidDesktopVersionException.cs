/*
 * Mapped to the desktop exception code through the Ins alias. ExceptionFactory selects this type,
 * and the constructor sets the same Code.
 */
using Ins = BrimeVik.Service.Common.Constants;

namespace BrimeVik.Service.Exceptions
{
    [BrimeVikException(Ins.InvalidDesktopVersionCode)]
    public class InvalidDesktopVersionException : BrimeVikServiceException
    {
        internal InvalidDesktopVersionException(string message) : base(message)
        {
            Code = Ins.InvalidDesktopVersionCode;
        }
    }
}
