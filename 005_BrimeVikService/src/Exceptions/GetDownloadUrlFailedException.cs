/*
 * Mapped to the download-URL failure code. The attribute lets ExceptionFactory select this type,
 * and the constructor sets a matching Code.
 */
namespace BrimeVik.Service.Exceptions
{
    [BrimeVikException(Common.Constants.GetDownloadUrlFailedCode)]
    public class GetDownloadUrlFailedException : BrimeVikServiceException
    {
        internal GetDownloadUrlFailedException(string message) : base(message)
        {
            Code = Common.Constants.GetDownloadUrlFailedCode;
        }
    }
}
