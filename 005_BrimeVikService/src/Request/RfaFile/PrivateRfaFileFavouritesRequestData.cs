using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// This is a POST to the same path the delete request uses; only the HTTP method tells adding
    /// apart from deleting.
    /// </summary>
    [RequestData("arrange/{0}", "POST")]
    internal sealed class PrivateRfaFileFavouritesRequestData : RfaFileRequestData
    {
        /// <summary>Initializes a new instance of the <see cref="PrivateRfaFileFavouritesRequestData" /> class.</summary>
        /// <param name="rfaFileId">The module id.</param>
        internal PrivateRfaFileFavouritesRequestData(long? rfaFileId) : base(rfaFileId) { }
    }
}
