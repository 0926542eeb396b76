using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Authentication
{
    /// <summary>SingleSignOn request.</summary>
    [RequestData("signin/sso", "GET")]
    internal sealed class SingleSignOnRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the access token.</summary>
        /// <value>The access token.</value>
        [RequestDataProperty(Alias = "accessToken", RequestDataType = RequestDataType.Query)]
        internal string AccessToken { get; set; }

        /// <summary>Gets or sets the target url.</summary>
        /// <value>The target url.</value>
        [RequestDataProperty(Alias = "targetUrl", RequestDataType = RequestDataType.Query)]
        internal string TargetUrl { get; set; }
    }
}
