/*
 * Internal exception mapped to the md5-not-found code. ExceptionFactory finds it by attribute, and
 * the constructor sets Code.
 */
namespace BrimeVik.Service.Exceptions
{
    [BrimeVikException(Common.Constants.Md5NotFoundCode)]
    class Md5NotFoundException : BrimeVikServiceException
    {
        public Md5NotFoundException(string message) : base(message)
        {
            Code = Common.Constants.Md5NotFoundCode;
            
        }
    }
}
