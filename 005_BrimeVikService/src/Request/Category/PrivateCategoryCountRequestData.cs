/*
 * Sends a GET to arrange/count with the Revit revision as the "version" query value, plus the
 * authenticated base's nonce and header.
 */
using BrimeVik.Service.Request.Authentication;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Category
{
    /// <summary>
    /// Derives from AuthenticationRequestData directly, so it has no parentId.
    /// </summary>
    [RequestData("arrange/count", "GET")]
    internal class PrivateCategoryCountRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the revit revision.</summary>
        /// <value>The revit revision.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "version")]
        public int RevitVersion { get; set; }
    }
}
