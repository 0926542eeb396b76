using BrimeVik.Service.Entities.Request;
using BrimeVik.Service.Request.Authentication;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Misc
{
    /// <summary>RESTful API endpoints: /behavior/data</summary>
    [RequestData("behavior/data", "POST", UsingCache = false)]
    internal sealed class FeedbackRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the feedback.</summary>
        /// <value>The feedback.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Body)]
        public Feedback Feedback { get; set; }
    }
}
