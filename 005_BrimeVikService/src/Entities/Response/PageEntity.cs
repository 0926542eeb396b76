/*
 * Paging information from a list response, with value equality over PageSize and TotalCount.
 */
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class PageEntity
    {
        [DataMember(Name = "pageSize")]
        public int? PageSize { get; set; }

        [DataMember(Name = "totalCount")]
        public int? TotalCount { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as PageEntity;
            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                var hashCode = PageSize.GetHashCode();
                hashCode = (hashCode*397) ^ TotalCount.GetHashCode();
                return hashCode;
            }
        }

        protected bool Equals(PageEntity other)
        {
            // Uses nullable comparison, so null equals null and null never equals a number.
            return PageSize == other.PageSize && TotalCount == other.TotalCount;
        }
    }
}
