/*
 * GET modules/search with the inherited keyword and paging query values, plus a Local-Source
 * header.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// Source is outside the inherited Equals and GetHashCode, so requests differing only by Source
    /// compare equal.
    /// </summary>
    [RequestData("modules/search", "GET", UsingCache = true)]
    internal sealed class PublicRfaFileSearchRequestData : RfaFileSearchRequestData
    {
        /// <summary>Gets or sets the family source.</summary>
        /// <value>The source.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Header, Alias = "Local-Source")]
        public string Source { get; set; }
    }
}
