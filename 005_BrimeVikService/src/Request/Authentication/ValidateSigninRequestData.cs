using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Authentication
{
    /// <summary>
    /// MachineCode in the body is a settable property and is separate from the cached
    /// Local-machine-code header.
    /// </summary>
    [RequestData("signin/validate", "POST")]
    internal sealed class ValidateSigninRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the machine code.</summary>
        /// <value>The machine code.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Body)]
        internal string MachineCode { get; set; }
    }
}
