using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// NewName is read-only and set only through the constructor; it goes in the body under its
    /// property name, as no alias is set.
    /// </summary>
    [RequestData("arrange/{0}/name", "PUT")]
    internal sealed class PrivateRfaFileRenameRequestData : RfaFileRequestData
    {
        /// <summary>Gets the new name of the source file.</summary>
        /// <value>The new name of the source file.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Body)]
        public string NewName { get; }

        /// <summary>Initializes a new instance of the <see cref="PrivateRfaFileRenameRequestData"/> class.</summary>
        /// <param name="rfaFileId">The rfa file id.</param>
        /// <param name="newName">The new name of the family file.</param>
        public PrivateRfaFileRenameRequestData(long? rfaFileId, string newName) : base(rfaFileId)
        {
            // The name is passed through as given; null or empty values are not checked here.
            NewName = newName;
        }
    }
}
