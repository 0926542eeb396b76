/*
 * Defines plain data shapes for plugin update details. A version record carries download,
 * installer, patcher and upgrader links, message texts with optional window sizes, and a list of
 * extensions, each with a name, version and url.
 */
using System.Collections.Generic;

namespace ObneTor
{
    public class Extension
    {
        public string name { get; set; }
        public string version { get; set; }
        public string url { get; set; }
    }

    public class PluginVersionInfo
    {  
        public string versionNumber { get; set; }
        public string url { get; set; }
        public string versionDescription { get; set; }
        public string installerUrl { get; set; }
        public string patcherUrl { get; set; }
        public string upgraderVersionNumber { get; set; }
        public string upgraderUrl { get; set; }
        public string messageForNewUpdate { get; set; }
        public string messageForNoUpdate { get; set; }
        /// <summary>
        /// These sizes are nullable, so an absent value stays null instead of becoming zero.
        /// </summary>
        public double? messageWindowTotalWidth { get; set; }
        public double? messageWindowTotalHeight { get; set; }
        public double? messageBlockHeight { get; set; }
        public List<Extension> extensions { get; set; }
        //本地版本信息
        public string currentVersionNumber { get; set; }
    }
}
