using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    /// <summary>
    /// 族文件集合
    /// </summary>
    [DataContract]
    public class RfaFileCollectionEntity
    {
        /// <summary>Gets or sets 族文件列表</summary>
        [DataMember(Name = "list")]
        public IList<RfaFileEntity> List { get; set; }

        /// <summary>Gets or sets 分页信息</summary>
        [DataMember(Name = "page")]
        public PageEntity Page { get; set; }

        /// <summary>
        /// Override
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null or any other type is unequal.
            if (obj is RfaFileCollectionEntity o) return Equals(o);
            return false;
        }

        /// <summary>
        /// Override HASH
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return (List?.GetHashCode() ?? 0)*397 ^ (Page?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// 判读是否相等
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        protected bool Equals(RfaFileCollectionEntity other)
        {
            // Both List values must be non-null. Intersect drops duplicates and uses
            // RfaFileEntity's default equality, so the lists match only when the other list holds
            // distinct items that are also present here, in any order.
            return List.Count == other.List.Count && List.Intersect(other.List).Count() == other.List.Count &&
                   Equals(Page, other.Page);
        }
    }
}
