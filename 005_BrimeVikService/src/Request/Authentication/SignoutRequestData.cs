using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Authentication
{
    /// <summary>SignOff request information</summary>
    [RequestData("signout", "PUT", UsingCache = false)]
    internal sealed class SignoutRequestData : AuthenticationRequestData { }
}
