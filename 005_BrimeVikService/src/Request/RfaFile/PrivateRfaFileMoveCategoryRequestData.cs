using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// Caching is off so a repeated move is really sent. CategoryId goes in the body without an
    /// alias; a null is passed through unchanged.
    /// </summary>
    [RequestData("arrange/{0}/category", "PUT", UsingCache = false)]
    internal class PrivateRfaFileMoveCategoryRequestData : RfaFileRequestData
    {
        /// <summary>Gets or sets the category id.</summary>
        /// <value>The category id.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Body)]
        public int? CategoryId { get; set; }

        /// <summary>Initializes a new instance of the <see cref="PrivateRfaFileMoveCategoryRequestData"/> class.</summary>
        /// <param name="rfaFileId">The rfa file id.</param>
        /// <param name="categoryId">The category id.</param>
        public PrivateRfaFileMoveCategoryRequestData(long? rfaFileId, int? categoryId) : base(rfaFileId)
        {
            CategoryId = categoryId;
        }
    }
}
