/*
 * Category requests send parentId and moduleVersion as query values alongside the nonce and
 * Authorization header set by their authenticated base. Equality and hashing use only these two
 * values, never the per-request nonce.
 */
using BrimeVik.Service.Request.Authentication;
using BrimeVik.Service.Request.Category;
using BrimeVik.Tools.Rest;
using System.Diagnostics.CodeAnalysis;

namespace BrimeVik.Service.Request.Category
{
    /// <summary>Category related request data</summary>
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    internal abstract class CategoryRequestData : AuthenticationRequestData
    {
        /// <summary>Gets or sets the parent id.</summary>
        /// <value>The parent id.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "parentId")]
        public int? ParentId { get; set; }

        /// <summary>Gets or sets the revit revision.</summary>
        /// <value>The revit revision.</value>
        [RequestDataProperty(RequestDataType = RequestDataType.Query, Alias = "moduleVersion")]
        public int RevitVersion { get; set; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Any CategoryRequestData subclass matches, so the concrete type is not compared.
            return obj is CategoryRequestData other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Lifted int? XOR: RevitVersion 2020 with ParentId 5 gives 801940 ^ 5 = 801937.
            var resultX = (RevitVersion * 397) ^ ParentId;

            // A null ParentId makes the whole result null, which maps to -1.
            return resultX ?? -1;
        }

        /// <inheritdoc />
        protected bool Equals(CategoryRequestData other)
        {
            return RevitVersion == other.RevitVersion && ParentId == other.ParentId;
        }
    }
}
