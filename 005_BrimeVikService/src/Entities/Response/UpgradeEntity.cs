/*
 * Result of an upgrade check: whether a newer cloud version exists, its description, the host to
 * download from, and the UpgradeType. All five values are read by their camelCase wire names.
 */
using BrimeVik.Core.Entities.Business;
using System.Runtime.Serialization;

namespace BrimeVik.Service.Entities.Response
{
    [DataContract]
    public class UpgradeEntity
    {
        [DataMember(Name = "cloudVersion")]
        public string CloudVersion { get; set; }

        [DataMember(Name = "description")] public string Description { get; set; }
        [DataMember(Name = "downloadHost")]
        public string DownloadHost { get; set; }

        [DataMember(Name = "hasUpgrade")]
        public bool HasUpgrade { get; set; }
        [DataMember(Name = "upgradeType")]
        public UpgradeType UpgradeType { get; set; }
    }
}
