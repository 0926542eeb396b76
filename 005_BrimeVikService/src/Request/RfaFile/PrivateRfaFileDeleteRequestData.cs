using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// The {0} placeholder is filled from RfaFileId (Param index 0), e.g. "arrange/42".
    /// </summary>
    [RequestData("arrange/{0}", "DELETE")]
    internal sealed class PrivateRfaFileDeleteRequestData : RfaFileRequestData
    {
        /// <summary>Initializes a new instance of the <see cref="PrivateRfaFileDeleteRequestData"/> class.</summary>
        /// <param name="rfaFileId">The module id.</param>
        public PrivateRfaFileDeleteRequestData(long? rfaFileId) : base(rfaFileId) { }
    }
}
