/*
 * Carries the machine, user and add-in details reported for an install event, and
 * InstallMeg.WriteInstallInfo serializes one of these with Json.NET as its request body. Each
 * property only wraps its private field, and each JsonProperty attribute sets the JSON key, so the
 * mixed casing (version, UserName, addinid) is what the server sees; renaming a C# property leaves
 * its key unchanged. Because every field starts non-null, all keys are written unless a caller
 * sets a property to null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service
{
    public class InstallInfo
    {
        /// <summary>
        /// NullValueHandling.Ignore drops this key from the JSON only when the value is null; an
        /// empty string is still written as "".
        /// </summary>
        [JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
        public string version { get { return m_version; } set { m_version = value; } }

        [JsonProperty("mac", NullValueHandling = NullValueHandling.Ignore)]
        public string mac { get { return m_mac; } set { m_mac = value; } }

        [JsonProperty("UserName", NullValueHandling = NullValueHandling.Ignore)]
        public string UserName { get { return m_userName; } set { m_userName = value; } }

        [JsonProperty("DiskID", NullValueHandling = NullValueHandling.Ignore)]
        public string DiskID { get { return m_diskID; } set { m_diskID = value; } }

        [JsonProperty("CpuID", NullValueHandling = NullValueHandling.Ignore)]
        public string CpuID { get { return m_cpuID; } set { m_cpuID = value; } }

        [JsonProperty("SystemType", NullValueHandling = NullValueHandling.Ignore)]
        public string SystemType { get { return m_systemType; } set { m_systemType = value; } }

        [JsonProperty("SystemName", NullValueHandling = NullValueHandling.Ignore)]
        public string SystemName { get { return m_systemName; } set { m_systemName = value; } }

        /// <summary>
        /// Every value is a string, so numeric data such as total physical memory has to be
        /// formatted by the caller before it is assigned.
        /// </summary>
        [JsonProperty("TotalPhysicalMemory", NullValueHandling = NullValueHandling.Ignore)]
        public string TotalPhysicalMemory { get { return m_totalPhysicalMemory; } set { m_totalPhysicalMemory = value; } }

        [JsonProperty("MotherBoardID", NullValueHandling = NullValueHandling.Ignore)]
        public string MotherBoardID { get { return m_motherBoardID; } set { m_motherBoardID = value; } }

        [JsonProperty("installFrom", NullValueHandling = NullValueHandling.Ignore)]
        public string installFrom { get { return m_installFrom; } set { m_installFrom = value; } }
        
        [JsonProperty("revitVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string revitVersion { get { return m_revitVersion; } set { m_revitVersion = value; } }
        
        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string type { get { return m_type; } set { m_type = value; } }
        
        [JsonProperty("failedInfo", NullValueHandling = NullValueHandling.Ignore)]
        public string failedInfo { get { return m_failedInfo; } set { m_failedInfo = value; } }
        
        [JsonProperty("addinid", NullValueHandling = NullValueHandling.Ignore)]
        public string addinid { get { return m_addinid; } set { m_addinid = value; } }
        
        [JsonProperty("loginid", NullValueHandling = NullValueHandling.Ignore)]
        public string loginid { get { return m_loginid; } set { m_loginid = value; } }
        
        [JsonProperty("loginname", NullValueHandling = NullValueHandling.Ignore)]
        public string loginname { get { return m_loginname; } set { m_loginname = value; } }

        [JsonProperty("upgradeUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string upgradeUrl { get { return m_upgradeUrl; } set { m_upgradeUrl = value; } }

        /// <summary>
        /// These defaults hold until a caller assigns a value; version starts as revit2014, so a
        /// sender that never sets it still reports that value.
        /// </summary>
        private string m_version = "revit2014";
        private string m_mac = "";
        private string m_userName = "";
        private string m_diskID = "";
        private string m_cpuID = "";
        private string m_systemType = "";
        private string m_systemName = "";
        private string m_totalPhysicalMemory = "";
        private string m_motherBoardID = "";
        private string m_installFrom = "";
        private string m_revitVersion = "";
        /// <summary>
        /// type starts as install and failedInfo as empty, so a report that sets neither is written
        /// with type install and failedInfo as an empty string.
        /// </summary>
        private string m_type = "install";
        private string m_failedInfo = "";
        private string m_addinid = "";
        private string m_loginid = "";
        private string m_loginname = "";
        private string m_upgradeUrl = "";

    }
}
