using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using BrimeVik.Core;
using BrimeVik.Core.Folders;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service.User;
using BrimeVik.UI.Models;
using Newtonsoft.Json;
using ObneTor;
using ObneTor.Service;

namespace BrimeVik.UI.Managers
{
    /// <summary>
    /// What the views ask of the family server beyond plain queries: the version tags a Revit
    /// version opens, and a family's file downloaded for placing.
    /// </summary>
    public class BimServer
    {
        private IList<PmTag> _versionTags;

        public static BimServer Instance { get; } = new BimServer();

        /// <summary>
        /// Ids of the version tags whose year is at most the given Revit version; every version tag
        /// when the version is null. The tags are read once.
        /// </summary>
        public async Task<List<string>> GetCompatibleVersionTags(int? revitVersion)
        {
            if (_versionTags == null)
            {
                _versionTags = await CRUDInterface<PmTag>.Find(JsonConvert.SerializeObject(new { where = new { type = "version" } }));
            }
            return (_versionTags ?? new List<PmTag>())
                .Where(t => revitVersion == null || (int.TryParse(Regex.Match(t.name ?? "", @"\d+").Value, out int v) && v <= revitVersion))
                .Select(t => t.id).ToList();
        }

        /// <summary>
        /// Asks the server for the file's download address as the signed-in user, then downloads it
        /// into the content folder; null, with a pop-up message, when the user's points don't cover
        /// it or the download fails.
        /// </summary>
        public async Task<string> DownloadFamily(RfaFileEntity rfaFile)
        {
            var url = await ObneTorEx.GetDownLoadUrl(rfaFile.Id, UserManager.Manager.User?.Id);
            if (url == ObneTorEx.IntegralNotEnough)
            {
                MessageManager.Manager.Show("积分不足，无法下载" + rfaFile.Name, MessageType.Error);
                return null;
            }
            var localPath = ContentFolder.Default.BuildRfaFilePath(SyvitixRuntime.CurrentRuntime.RevitVersion, rfaFile.RfaPath ?? rfaFile.Id, rfaFile.Name);
            bool downloaded;
            try
            {
                downloaded = !string.IsNullOrEmpty(url) && await ObneTorEx.DownloadUrlFileTask(url, localPath) && File.Exists(localPath);
            }
            catch (System.Exception)
            {
                downloaded = false;
            }
            if (!downloaded)
            {
                MessageManager.Manager.Show("下载失败：" + rfaFile.Name, MessageType.Error);
                return null;
            }
            return localPath;
        }
    }
}
