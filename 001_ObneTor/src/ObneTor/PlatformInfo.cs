/*
 * Holds a platform name, platform version and plugin version for serialisation with
 * Newtonsoft.Json. Each property is written under a camel-case key, and a property that is null is
 * left out of the JSON instead of being written as null.
 */
using Newtonsoft.Json;

namespace ObneTor
{
    public class PlatformInfo
    {
        private string _platform;
        private string _platformVersion;
        private string _pluginVersion;

        #region JSON fields

        [JsonProperty("platform", NullValueHandling = NullValueHandling.Ignore)]
        public string Platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        [JsonProperty("platformVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string PlatformVersion
        {
            get { return _platformVersion; }
            set { _platformVersion = value; }
        }

        [JsonProperty("pluginVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string PluginVersion
        {
            get { return _pluginVersion; }
            set { _pluginVersion = value; }
        }
        #endregion

        public PlatformInfo()
        {
        }

        /// <summary>
        /// Leaves the plugin version null, so that key is omitted when this object is serialised.
        /// </summary>
        public PlatformInfo(string platform, string platformVersion)
        {
            _platform = platform;
            this._platformVersion = platformVersion;
        }
        /// <summary>
        /// Chains to the two-argument constructor for platform and version, then adds the plugin
        /// version.
        /// </summary>
        public PlatformInfo(string platform, string platformVersion, string pluginVersion)
            : this(platform, platformVersion)
        {
            _pluginVersion = pluginVersion;
        }
    }
}
