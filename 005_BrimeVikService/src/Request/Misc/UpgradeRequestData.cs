using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Misc
{
    /// <summary>RESTful API endpoints: /upgrade</summary>
    [RequestData("upgrade", "GET", UsingCache = false)]
    internal sealed class UpgradeRequestData : RequestData
    {
        /// <summary>Gets or sets the desktop version.</summary>
        /// <value>The version.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "desktopVersion")]
        internal string Version { get; set; }
    }
}
