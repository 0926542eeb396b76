using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// A download is identified by the file id together with the version; both values feed Equals
    /// and GetHashCode.
    /// </summary>
    [RequestData("downloads/{0}", "GET")]
    internal sealed class RfaFileDownloadRequestData : RfaFileRequestData
    {
        /// <summary>Gets the revit revision.</summary>
        /// <value>The revit revision.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "version")]
        internal int? RevitVersion { get; }

        /// <summary>Initializes a new instance of the <see cref="RfaFileDownloadRequestData" /> class.</summary>
        /// <param name="rfaFileId">The module id.</param>
        /// <param name="revitVersion">The revit revision.</param>
        public RfaFileDownloadRequestData(long? rfaFileId, int revitVersion) : base(rfaFileId)
        {
            // The constructor takes a non-null int, so the query parameter is always present.
            RevitVersion = revitVersion;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is RfaFileDownloadRequestData other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Each field is mixed in with * 397 ^; * binds tighter than ^, so this is
            // (id*397)^version, with a null id giving 0.
            return RfaFileId.GetHashCode() * 397 ^ RevitVersion.GetHashCode();
        }

        /// <inheritdoc />
        private bool Equals(RfaFileDownloadRequestData other)
        {
            // Both fields must match, so the same file at a different version is a different
            // request.
            return RfaFileId == other.RfaFileId && RevitVersion == other.RevitVersion;
        }
    }
}
