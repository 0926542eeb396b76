/*
 * Node of a category tree received from the service, holding its ids, English and Chinese names,
 * weight and child nodes. Count, Type and Code have no DataMember, so they are not serialized and
 * are left for local code to fill.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class CategoryTreeNodeEntity
    {
        [DataMember(Name = "categoryId")]
        public string CategoryId { get; set; }

        [DataMember(Name = "children")]
        public List<CategoryTreeNodeEntity> Children { get; set; }

        public int? Count { get; set; }
        [DataMember(Name = "nameEn")]
        public string NameEn { get; set; }

        [DataMember(Name = "nameZh")]
        public string NameZh { get; set; }

        [DataMember(Name = "parentId")]
        public string ParentId { get; set; }

        [DataMember(Name = "weight")]
        public double Weight { get; set; }

        public CategoryTreeType Type { get; set; }
        public string Code { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as CategoryTreeNodeEntity;
            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // ReSharper disable once NonReadonlyMemberInGetHashCode
                var hashCode = (CategoryId?.GetHashCode() ?? 0);
                hashCode = (hashCode*397) ^ (NameZh?.GetHashCode() ?? 0);
                // Children contributes the hash of its list reference, not a hash of the nodes
                // inside it.
                hashCode = (hashCode*397) ^ (Children?.GetHashCode() ?? 0);
                return hashCode;
            }
        }

        protected bool Equals(CategoryTreeNodeEntity other)
        {
            // Equality uses CategoryId, NameZh and the Children reference. List<T> does not
            // override Equals, so two nodes whose child lists were built separately are unequal
            // unless both lists are null.
            return CategoryId == other.CategoryId && string.Equals(NameZh, other.NameZh) && Equals(Children, other.Children);
        }
    }
}
