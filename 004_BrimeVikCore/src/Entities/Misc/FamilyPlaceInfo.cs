using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Misc
{
    /// <summary>
    /// 族实体信息(用于使用JS放置族)
    /// </summary>
    [DataContract]
    public class FamilyPlaceInfo
    {
        /// <summary>
        /// 族类别
        /// </summary>
        [DataMember(Name = "g_c_family_type")]
        public string FamilyType { get; set; }

        /// <summary>
        /// 族本地文件id
        /// </summary>
        [DataMember(Name = "g_c_rfa_file_id")]
        public long? RfaFileId { get; set; }

        /// <summary>
        /// 族在线Id
        /// </summary>
        [DataMember(Name = "g_c_rfa_id")]
        public long? RfaId { get; set; }

        /// <summary>
        /// 族名
        /// </summary>
        [DataMember(Name = "g_c_rfa_name")]
        public string RfaName { get; set; }
    }
}
