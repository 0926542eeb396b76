using BrimeVik.Core.Entities.Business;

namespace BrimeVik.Core.Entities.Internal
{
    /// <summary>
    /// 拉取Rfa时使用的查询参数
    /// </summary>
    public class RfaQueryCondition
    {
        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// 分页大小
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// 族分类
        /// </summary>
        public CategoryEntity Category { get; set; }
    }
}
