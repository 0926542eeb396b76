using System;
using System.Net;
using ObneTor;

namespace BrimeVik.Tools.Web
{
    public static class WebHtmlOperations
    {
        /// <summary>
        /// Downloads the version's patch (<see cref="PluginVersionInfo.patcherUrl"/>) to <paramref name="path"/>;
        /// false when there is no address or the download fails.
        /// </summary>
        public static bool DownLoadNewVersion(PluginVersionInfo versionInfo, string path)
        {
            if (string.IsNullOrWhiteSpace(versionInfo?.patcherUrl))
                return false;
            try
            {
                using (var client = new WebClient())
                    client.DownloadFile(versionInfo.patcherUrl, path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
