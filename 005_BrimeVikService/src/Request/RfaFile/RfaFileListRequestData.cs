using BrimeVik.Service.Request.Authentication;
using BrimeVik.Tools.Rest;
using System.Diagnostics.CodeAnalysis;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// Equality uses all four query fields, so requests that differ only in page are cached
    /// separately.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    internal abstract class RfaFileListRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the category id.</summary>
        /// <value>The category id.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "categoryId")]
        internal int? CategoryId { get; set; }

        /// <summary>Gets or sets the current page.</summary>
        /// <value>The current page.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "pageNo")]
        internal int? CurrentPage { get; set; }

        /// <summary>Gets or sets the page capacity.</summary>
        /// <value>The page capacity.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "pageSize")]
        internal int? PageCapacity { get; set; } = 30;

        /// <summary>Gets or sets the revit revision.</summary>
        /// <value>The revit revision.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "version")]
        internal int? RevitVersion { get; set; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is RfaFileListRequestData other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // This folds RevitVersion, CategoryId, CurrentPage and PageCapacity in the same order
            // Equals compares them.
            return (((RevitVersion.GetHashCode() * 397) ^ CategoryId.GetHashCode()) * 397 ^ CurrentPage.GetHashCode()) * 397
                   ^ PageCapacity.GetHashCode();
        }

        /// <inheritdoc />
        private bool Equals(RfaFileListRequestData other)
        {
            // Subclasses that add fields must override Equals again, otherwise those fields are
            // ignored.
            return RevitVersion == other.RevitVersion && CategoryId == other.CategoryId && CurrentPage == other.CurrentPage &&
                   PageCapacity == other.PageCapacity;
        }
    }
}
