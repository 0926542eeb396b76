using BrimeVik.Service.Entities.Request;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Authentication
{
    /// <summary>Signin request information</summary>
    [RequestData("signin", "POST", UsingCache = false)]
    internal sealed class SigninRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the signin data.</summary>
        /// <value>The signin data.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Body)]
        internal Signin SigninData { get; set; }
    }
}
