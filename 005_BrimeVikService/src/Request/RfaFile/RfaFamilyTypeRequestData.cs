/*
 * Requests family type metadata for one file, placing the id in the {0} slot of
 * metadata/{0}/familyType, and bases equality on that id alone.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    [RequestData("metadata/{0}/familyType", "GET", UsingCache = true)]
    internal sealed class RfaFamilyTypeRequestData : RfaFileRequestData
    {
        /// <summary>Initializes a new instance of the <see cref="RfaFamilyTypeRequestData" /> class.</summary>
        /// <param name="rfaFileId">The module id.</param>
        public RfaFamilyTypeRequestData(long? rfaFileId) : base(rfaFileId) { }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Forwards to the private id comparison below.
            return obj is RfaFamilyTypeRequestData other && Equals((RfaFileRequestData)other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Matches Equals; a null id hashes to 0.
            return RfaFileId.GetHashCode();
        }

        /// <inheritdoc />
        private bool Equals(RfaFileRequestData other)
        {
            // Lifted comparison: two null ids are equal, while null against a value is not.
            return RfaFileId == other.RfaFileId;
        }
    }
}
