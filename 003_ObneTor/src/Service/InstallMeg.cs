/*
 * Describes one installation event as a set of string fields and reports it to the server.
 * InstallInfo holds the fields, and each property is backed by a private field with a default
 * value. WriteInstallInfo serializes one InstallInfo to JSON and POSTs it to the PmPluginCounts
 * endpoint through Gateway.PerformRequest. It reduces the outcome to a bool, so callers learn only
 * whether a reply came back.
 */
using ObneTor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace ObneTor.Service
{
    /// <summary>
    /// Every backing field starts non-null, so a new instance serializes every key;
    /// NullValueHandling.Ignore drops a key only after a caller sets that property to null.
    /// </summary>
    public class InstallInfo
    {
        /// <summary>
        /// Unlike the other fields, this one has a non-empty default, so "revit2014" is sent unless
        /// the caller overwrites version.
        /// </summary>
        private string m_version = "revit2014";

        [JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
        public string version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        private string m_mac = "";

        [JsonProperty("mac", NullValueHandling = NullValueHandling.Ignore)]
        public string mac
        {
            get { return m_mac; }
            set { m_mac = value; }
        }

        private string m_userName = "";

        [JsonProperty("UserName", NullValueHandling = NullValueHandling.Ignore)]
        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        private string m_diskID = "";

        [JsonProperty("DiskID", NullValueHandling = NullValueHandling.Ignore)]
        public string DiskID
        {
            get { return m_diskID; }
            set { m_diskID = value; }
        }

        private string m_cpuID = "";

        [JsonProperty("CpuID", NullValueHandling = NullValueHandling.Ignore)]
        public string CpuID
        {
            get { return m_cpuID; }
            set { m_cpuID = value; }
        }




        private string m_systemType = "";

        [JsonProperty("SystemType", NullValueHandling = NullValueHandling.Ignore)]
        public string SystemType
        {
            get { return m_systemType; }
            set { m_systemType = value; }
        }

        private string m_systemName = "";

        [JsonProperty("SystemName", NullValueHandling = NullValueHandling.Ignore)]
        public string SystemName
        {
            get { return m_systemName; }
            set { m_systemName = value; }
        }

        private string m_totalPhysicalMemory = "";

        [JsonProperty("TotalPhysicalMemory", NullValueHandling = NullValueHandling.Ignore)]
        public string TotalPhysicalMemory
        {
            get { return m_totalPhysicalMemory; }
            set { m_totalPhysicalMemory = value; }
        }


        private string m_motherBoardID = "";

        [JsonProperty("MotherBoardID", NullValueHandling = NullValueHandling.Ignore)]
        public string MotherBoardID
        {
            get { return m_motherBoardID; }
            set { m_motherBoardID = value; }
        }

        private string m_installFrom = "";

        [JsonProperty("installFrom", NullValueHandling = NullValueHandling.Ignore)]
        public string installFrom
        {
            get { return m_installFrom; }
            set { m_installFrom = value; }
        }

        private string m_revitVersion = "";



        [JsonProperty("revitVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string revitVersion
        {
            get { return m_revitVersion; }
            set { m_revitVersion = value; }
        }

        /// <summary>
        /// Defaults to "install"; a caller reporting any other kind of event has to set type
        /// explicitly, or the record goes out labelled as an install.
        /// </summary>
        private string m_type = "install";

        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        private string m_failedInfo = "";

        [JsonProperty("failedInfo", NullValueHandling = NullValueHandling.Ignore)]
        public string failedInfo
        {
            get { return m_failedInfo; }
            set { m_failedInfo = value; }
        }

        private string m_addinid = "";

        [JsonProperty("addinid", NullValueHandling = NullValueHandling.Ignore)]
        public string addinid
        {
            get { return m_addinid; }
            set { m_addinid = value; }
        }

        private string m_loginid = "";

        [JsonProperty("loginid", NullValueHandling = NullValueHandling.Ignore)]
        public string loginid
        {
            get { return m_loginid; }
            set { m_loginid = value; }
        }

        private string m_loginname = "";

        [JsonProperty("loginname", NullValueHandling = NullValueHandling.Ignore)]
        public string loginname
        {
            get { return m_loginname; }
            set { m_loginname = value; }
        }


        private string m_upgradeUrl = "";

        [JsonProperty("upgradeUrl", NullValueHandling = NullValueHandling.Ignore)]
        public string upgradeUrl
        {
            get { return m_upgradeUrl; }
            set { m_upgradeUrl = value; }
        }
    }

    /// <summary>
    /// The class inherits CRUDInterface&lt;PmUser&gt;, but its own member is static, so
    /// WriteInstallInfo is called on the type without creating an instance.
    /// </summary>
    public class InstallMeg : CRUDInterface<PmUser>
    {

        /// <summary>
        /// Returns true only when the gateway hands back a non-null JObject. Any exception, from
        /// serialization or from the request, is caught and discarded and yields false, so a caller
        /// cannot tell a failed request from an empty reply.
        /// </summary>
        public static async Task<bool> WriteInstallInfo(InstallInfo installInfo)
        {
            bool result = false;
            try
            {
                // A relative path, with null passed as the last argument to PerformRequest, so no
                // extra key/value parameters accompany the request.
                var _url = @"PmPluginCounts";

                var _body = "";



                // JSON key names come from the JsonProperty attributes rather than the C# names,
                // so the body mixes casings such as "version", "UserName" and "CpuID".
                _body = Newtonsoft.Json.JsonConvert.SerializeObject(installInfo);
                var data = await Gateway.PerformRequest<JObject>(_url, _body, "POST", null).ConfigureAwait(false);
                // The reply's content is never inspected; any non-null object counts as success.
                if (data != null)
                {
                    result = true;
                }
            }
            catch (Exception)
            {

            }

            // Still false here if anything in the try block threw before result was set.
            return result;

        }






    }

}
