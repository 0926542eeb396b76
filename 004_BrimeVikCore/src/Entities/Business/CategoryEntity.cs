using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    // category {
    //    categoryId (integer, optional): 分类Id ,
    //    name (string, optional): 名称 ,
    //    children (Array[Node], optional): 子分类 ,
    //    weight (number, optional): 权重
    // }
    // Node {
    //    categoryId (integer, optional): 分类Id ,
    //    name (string, optional): 名称 ,
    //    parentId (integer, optional): 父分类Id ,
    //    children (Array[Node], optional): 子分类 ,
    //    weight (number, optional): 权重
    // }
    /// <summary>
    /// 分类
    /// </summary>
    [DataContract]
    public class CategoryEntity
    {
        /// <summary>
        /// 分类Id
        /// </summary>
        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        /// <summary>
        /// 子类列表
        /// </summary>
        [DataMember(Name = "children")]
        public List<CategoryEntity> Children { get; set; }

        /// <summary>
        /// 族数量
        /// </summary>
        public int? Count { get; set; }

        /// <summary>
        /// 名字（英文）
        /// </summary>
        [DataMember(Name = "nameEn")]
        public string NameEn { get; set; }

        /// <summary>
        /// 名字（中文）
        /// </summary>
        [DataMember(Name = "nameZh")]
        public string NameZh { get; set; }

        /// <summary>
        /// 父集Id
        /// </summary>
        [DataMember(Name = "parentId")]
        public int? ParentId { get; set; }

        /// <summary>
        /// 权重
        /// </summary>
        [DataMember(Name = "weight")]
        public double Weight { get; set; }

        /// <summary>
        /// OVERRIDE EQUALITY
        /// </summary>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Null or any other type is unequal; a subclass instance is compared on the three
            // fields used below.
            if (obj is CategoryEntity o)
            {
                return Equals(o);
            }

            return false;
        }

        /// <summary>
        /// OVERRIDE
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes the same three fields Equals uses; a null CategoryId hashes to 0. Example:
            // CategoryId 5 with null NameZh and Children gives (5*397 ^ 0)*397 ^ 0 = 788045.
            return ((CategoryId.GetHashCode()*397) ^ (NameZh?.GetHashCode() ?? 0))*397 ^ (Children?.GetHashCode() ?? 0);
        }

        /// <summary>
        /// 判断是否相等
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        protected bool Equals(CategoryEntity other)
        {
            // Weight, NameEn, ParentId and Count are ignored. Children goes through object.Equals,
            // so two null lists match, but two separate lists match only when they are the same
            // instance.
            return CategoryId == other.CategoryId && string.Equals(NameZh, other.NameZh) &&
                   Equals(Children, other.Children);
        }
    }
}
