using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// The ids go in the body while the target category goes in the query string.
    /// </summary>
    [RequestData("arrange/batch/category", "PUT")]
    internal class PrivateRfaFileBatchMoveCategoryRequestData : RfaFileBatchRequestData
    {
        /// <summary>Gets or sets the category id.</summary>
        /// <value>The category id.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "categoryId")]
        public int? CategoryId { get; set; }
    }
}
