using BrimeVik.Service.Request.Authentication;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Avtivity
{
    /// <summary>RESTful API endpoints: /activity/invite</summary>
    [RequestData("activity/invite", "PUT")]
    internal sealed class InviteCodeRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the invite code.</summary>
        /// <value>The invite code.</value>
        [RequestDataProperty(Alias = "inviteCode", RequestDataType = RequestDataType.Body)]
        internal string InviteCode { get; set; }
    }
}
