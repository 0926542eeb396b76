using System.Runtime.Serialization;

namespace BrimeVik.Core.Entities.Business
{
    /// <summary>
    /// 升级实体
    /// </summary>
    [DataContract]
    public class UpgradeEntity
    {
        /// <summary>
        /// 版本字符串
        /// </summary>
        [DataMember(Name = "cloudVersion")]
        public string CloudVersion { get; set; }

        /// <summary>
        /// Readme内容
        /// </summary>
        [DataMember(Name = "description")]
        public string Description { get; set; }

        /// <summary>
        /// 下载域名
        /// </summary>
        [DataMember(Name = "downloadHost")]
        public string DownloadHost { get; set; }

        /// <summary>
        /// 是否有升级
        /// </summary>
        [DataMember(Name = "hasUpgrade")]
        public bool HasUpgrade { get; set; }

        /// <summary>
        /// 升级类型
        /// </summary>
        [DataMember(Name = "upgradeType")]
        public UpgradeType UpgradeType { get; set; }
    }
}
