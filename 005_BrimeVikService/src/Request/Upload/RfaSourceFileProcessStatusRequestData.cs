using BrimeVik.Service.Request.Authentication;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Upload
{
    /// <summary>RESTful API endpoints: /sourceFile/process/status</summary>
    [RequestData("sourceFile/process/status", "POST")]
    internal class RfaSourceFileProcessStatusRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the source file ids</summary>
        /// <value>The source file ids.</value>
        [RequestDataProperty(Alias = "sourceFileIds", RequestDataType = RequestDataType.Body)]
        internal long[] SourceFileIds { get; set; }
    }
}
