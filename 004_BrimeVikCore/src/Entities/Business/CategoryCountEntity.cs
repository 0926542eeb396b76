using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    /// <summary>
    /// 分类统计实体
    /// </summary>
    [DataContract]
    public class CategoryCountEntity
    {
        /// <summary>
        /// Gets or sets 分类Id
        /// </summary>
        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        /// <summary>
        /// Gets or sets 次数
        /// </summary>
        [DataMember(Name = "count")]
        public int Count { get; set; }

        /// <summary>
        /// Gets or sets 名称
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}
