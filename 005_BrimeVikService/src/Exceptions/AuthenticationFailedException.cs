namespace BrimeVik.Service.Exceptions
{
    /// <summary>Unauthorized exception</summary>
    [BrimeVikException("authentication.failed")]
    public class AuthenticationFailedException : BrimeVikServiceException
    {
        /// <summary>Initializes a new instance of the <see cref="AuthenticationFailedException" /> class.</summary>
        /// <param name="message">The message that describes the error.</param>
        internal AuthenticationFailedException(string message)
            : base(message)
        {
            // This code string matches the attribute, which ties the exception type to that error
            // code.
            Code = "authentication.failed";
        }
    }
}
