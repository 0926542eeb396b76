using BrimeVik.Service.Request.Authentication;
using BrimeVik.Service.Request.RfaFile;
using BrimeVik.Tools.Rest;
using System.Diagnostics.CodeAnalysis;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// The base for requests that place a single file id into the path at index 0.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    internal abstract class RfaFileRequestData : AuthenticationRequestData
    {
        /// <summary>Gets the rfa file id.</summary>
        /// <value>The rfa file id.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Param, Index = 0)]
        internal long? RfaFileId { get; }

        /// <summary>Initializes a new instance of the <see cref="RfaFileRequestData" /> class</summary>
        /// <param name="rfaFileId">The module id.</param>
        protected RfaFileRequestData(long? rfaFileId)
        {
            // A null id is stored as given; what reaches the path then depends on the request
            // builder.
            RfaFileId = rfaFileId;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // The check tests for the RfaFamilyTypeRequestData subtype, so two other subclasses
            // with the same id never compare equal.
            return obj is RfaFamilyTypeRequestData other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash depends only on the id, so every subtype with the same id shares a hash.
            return RfaFileId.GetHashCode();
        }

        /// <inheritdoc />
        private bool Equals(RfaFileRequestData other)
        {
            return RfaFileId == other.RfaFileId;
        }
    }
}
