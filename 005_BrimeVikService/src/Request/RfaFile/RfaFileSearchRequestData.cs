/*
 * Adds a keyword query value to the list request's version, category, page and size values, and
 * redefines equality and hashing to include it, so searches differing only by keyword are not
 * equal.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.RfaFile
{
    /// <summary>
    /// Has no RequestData attribute; the concrete search types supply path and method.
    /// </summary>
    internal abstract class RfaFileSearchRequestData : RfaFileListRequestData
    {
        /// <summary>Gets or sets the keyword of the family searching.</summary>
        /// <value>The keyword.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "keyword")]
        internal string Keyword { get; set; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Any RfaFileSearchRequestData subclass matches.
            return obj is RfaFileSearchRequestData other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Each step multiplies by 397 and XORs the next field, in the order version, category,
            // keyword, page, size; a null keyword contributes 0.
            return (((RevitVersion.GetHashCode() * 397 ^ CategoryId.GetHashCode()) * 397 ^ (Keyword?.GetHashCode() ?? 0)) * 397
                       ^ CurrentPage.GetHashCode()) * 397 ^ PageCapacity.GetHashCode();
        }

        /// <inheritdoc />
        private bool Equals(RfaFileSearchRequestData other)
        {
            // The static string.Equals is ordinal and treats two null keywords as equal.
            return RevitVersion == other.RevitVersion && CategoryId == other.CategoryId && string.Equals(Keyword, other.Keyword) &&
                   CurrentPage == other.CurrentPage && PageCapacity == other.PageCapacity;
        }
    }
}
