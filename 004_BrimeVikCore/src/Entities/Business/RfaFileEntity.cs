using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    // rfaFile {
    //    name (string, optional): 真实名称 ,
    //    rfaId (integer, optional): RFA族Id ,
    //    id (integer, optional): RFA文件Id ,
    //    categoryId (integer, optional): 族分类 ,
    //    versions (Array[integer], optional): 版本列表 ,
    //    origin (RfaSource, optional),
    //    favorites (boolean, optional): 是否已收藏
    // }
    /// <summary>
    /// 族文件实体
    /// </summary>
    [DataContract]
    public class RfaFileEntity
    {
        /// <summary>
        /// 族类型Id
        /// </summary>
        [DataMember(Name = "categoryId")]
        public int? CategoryId { get; set; }

        /// <summary>
        /// 是否收藏
        /// </summary>
        [DataMember(Name = "favorites")]
        public bool Favourites { get; set; }

        /// <summary>
        /// 族文件Id
        /// </summary>
        [DataMember(Name = "id")]
        public long? Id { get; set; }

        /// <summary>
        /// 真实名称
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 族Id
        /// </summary>
        [DataMember(Name = "rfaId")]
        public long? RfaId { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        [DataMember(Name = "origin")]
        public RfaSource Source { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        [DataMember(Name = "versions")]
        public int[] Versions { get; set; }
    }
}
