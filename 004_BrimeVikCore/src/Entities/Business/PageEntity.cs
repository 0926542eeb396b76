/*
 * Holds the paging data of a list response and gives it value equality over both nullable fields.
 */
using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    /// <summary>
    /// 分页实体
    /// </summary>
    [DataContract]
    public class PageEntity
    {
        /// <summary>
        /// 页面大小
        /// </summary>
        [DataMember(Name = "pageSize")]
        public int? PageSize { get; set; }

        /// <summary>
        /// 总计条数
        /// </summary>
        [DataMember(Name = "totalCount")]
        public int? TotalCount { get; set; }

        /// <summary>
        /// Override
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is PageEntity o) return Equals(o);
            return false;
        }

        /// <summary>
        /// OverRide校验
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Null fields hash as 0, matching Equals, where two nulls compare equal; e.g. PageSize
            // 10 and TotalCount 25 give 3970 ^ 25 = 3995.
            return (PageSize.GetHashCode()*397) ^ TotalCount.GetHashCode();
        }

        protected bool Equals(PageEntity other)
        {
            // Nullable comparison: null equals only null, so a page with PageSize null differs
            // from one with PageSize 0.
            return PageSize == other.PageSize && TotalCount == other.TotalCount;
        }
    }
}
