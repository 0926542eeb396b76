using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    // var: RfaFileSearchCollection {
    //    list (Array[RfaFile], optional),
    //    page (PageView, optional),
    //    categoryTrees (Array[category], optional)
    // }
    /// <summary>
    /// 搜索到的族文件集合
    /// </summary>
    [DataContract]
    public class RfaFileSearchCollectionEntity : RfaFileCollectionEntity
    {
        /// <summary>
        /// 分类树
        /// </summary>
        [DataMember(Name = "categoryTrees")]
        public List<CategoryEntity> CategoryTrees { get; set; }
    }
}
