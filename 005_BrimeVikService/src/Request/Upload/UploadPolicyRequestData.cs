using BrimeVik.Service.Request.Authentication;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Upload
{
    /// <summary>RESTful API endpoints: /upload/policy</summary>
    [RequestData("upload/policy", "GET", UsingCache = false)]
    internal class UploadPolicyRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the md5</summary>
        /// <value>The md5.</value>
        [RequestDataProperty(Alias = "md5", RequestDataType = RequestDataType.Query)]
        internal string Md5 { get; set; }

        /// <summary>Gets or sets the name</summary>
        /// <value>The name.</value>
        [RequestDataProperty(Alias = "name", RequestDataType = RequestDataType.Query)]
        internal string Name { get; set; }
    }
}
