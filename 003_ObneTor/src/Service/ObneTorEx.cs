/*
 * Fetches component-family type data and model download links over HTTP, and downloads files to
 * disk. GetRfaFamilyTypes and GetDownLoadUrl both depend on the shared static GBimUri base or on
 * PmModelFiles, and GetRfaFamilyTypes reads text through GetUrlContent, which logs failures and
 * returns an empty string instead of throwing. DownloadUrlFile carries each caller's callbacks in
 * a DownloadInfo passed as the WebClient user state, so one static completion handler can serve
 * every download.
 */
#region usings

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Web.Script.Serialization;
using ObneTor.Service;

#endregion

namespace ObneTor.Service
{

    public class ObneTorEx
    {
        /// <summary>
        /// Base address that relative rfa paths are resolved against; it must be set before
        /// GetRfaFamilyTypes runs.
        /// </summary>
        public static Uri GBimUri { get; set; }


        /// <summary>
        /// 通过rfa路径获取族类型数据
        /// </summary>
        /// <param name="rfaPath"></param>
        /// <returns></returns>
        public static async Task<List<FamilyType>> GetRfaFamilyTypes(string rfaPath)
        {

            // Runs on a pool thread because GetUrlContent blocks on the request; every failure is
            // logged and yields null rather than an exception.
            return await Task.Run<List<FamilyType>>(() =>
            {
                try
                {
                    // The last three characters of the path are swapped for "json", so "x/y.rfa"
                    // requests "x/y.json" relative to GBimUri.
                    var json = GetUrlContent(new Uri(GBimUri, rfaPath.Substring(0, rfaPath.Length - 3) + "json").ToString());
                    FENRIMEXFamilyJsonModel fm = new JavaScriptSerializer().Deserialize<FENRIMEXFamilyJsonModel>(json);
                    if (fm != null)
                    {
                        return fm.Family.FamilyTypes;
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Trace.TraceError("GetRfaFamilyTypes error:" + rfaPath + " - " + ex.ToString());
                    return null;
                }
              
            });
           

        }
        
        public static string GetUrlContent(string url)
        {
            string result = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                // Timeout is in milliseconds, so the request gives up after 30 seconds.
                req.Timeout = 30000;
                req.Method = "GET";
                req.UserAgent = "Mozilla/4.0";
                req.Headers.Add("Accept-Encoding", "gzip, deflate");
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                string charset = resp.Headers["Content-Type"];
                // Group 1 captures the charset name from the Content-Type header, tolerating
                // spaces and one optional quote before it.
                Regex charsetRe = new Regex(@"charset\s*=\s*[\W]?\s*([\w-]+)", RegexOptions.IgnoreCase);
                //gzip
                if (resp.ContentEncoding.ToLower() == "gzip")
                {
                    using (Stream respStream = resp.GetResponseStream())
                    {
                        using (GZipStream gzipStream = new GZipStream(respStream, CompressionMode.Decompress))
                        {
                            if (charsetRe.IsMatch(charset))
                            {
                                Encoding encoding = Encoding.GetEncoding(charsetRe.Match(charset).Groups[1].Value.Trim());
                                using (StreamReader sr = new StreamReader(gzipStream, encoding))
                                {
                                    result = sr.ReadToEnd();
                                }
                            }
                            else
                            {
                                using (StreamReader sr = new StreamReader(gzipStream, Encoding.UTF8))
                                {
                                    result = sr.ReadToEnd();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Responses that are not gzip-encoded are always read as UTF-8; only the gzip
                    // path honours the header charset.
                    using (Stream respStream = resp.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(respStream, Encoding.UTF8))
                        {
                            result = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only traced, so callers get an empty string on failure.
                Trace.TraceError("getting info error from " + url + "-" + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// 获取模型下载URL
        /// </summary>
        /// <param name="modelFileId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static async Task<string> GetDownLoadUrl(string modelFileId, string userId)
        {
            var dateTimeNow = DateTime.Now;
            Encoding encoding = Encoding.GetEncoding("gb2312");
            //编码MODELFILEID+USERID+YYYYMMDD
            string MODELFILEID_USERID_YYYYMMDD = modelFileId + userId + dateTimeNow.ToString("yyyy") + (dateTimeNow.Month - 1) + dateTimeNow.Day;
            byte[] byte1 = encoding.GetBytes(MODELFILEID_USERID_YYYYMMDD);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Lowercase hex MD5 of the gb2312 bytes, 32 characters with the dashes removed.
            string ocs = BitConverter.ToString(md5.ComputeHash(byte1)).Replace("-", "").ToLower();
            var val = await PmModelFiles.download(modelFileId, ocs);
            Debugger.Log(0, "", "--------------------------获取文件下载路径用时---------------" + (DateTime.Now - dateTimeNow).ToString() +
                   "----------------------------\r\n");
            if (val != null)
            {
                string filepath = val.Value<String>("type");
                // When the type equals IntegralNotEnough, that value is returned instead of a URL,
                // so callers can compare the result against the constant.
                if (filepath != IntegralNotEnough)
                {
                    filepath = val.Value<String>("url");
                }
                return filepath;
            }
            // An empty string signals that no response object came back.
            return "";
        }

        public static void DownloadUrlFile(string url, string localPath,
       Action<string> downloadCompleteHandler, Action downloadFailHandler)
        {
            // Failures thrown while starting the download, such as a malformed URI, reach the fail
            // handler directly; later failures arrive through Wc_DownloadFileCompleted.
            try
            {
                DownloadInfo dInfo = new DownloadInfo
                {
                    LocalPath = localPath,
                    DownloadCompleteHandler = downloadCompleteHandler,
                    DownloadFailHandler = downloadFailHandler,
                };

                WebClient wc = new WebClient();
                wc.DownloadFileCompleted += Wc_DownloadFileCompleted;
                wc.DownloadFileAsync(new System.Uri(url), localPath, dInfo);
            }
            catch (Exception)
            {
                downloadFailHandler.Invoke();
            }
        }
        private static void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            var dInfo = e.UserState as DownloadInfo;
            // A cancelled or failed download calls only the fail handler; the complete handler
            // receives the local path.
            if (e.Error != null || e.Cancelled)
            {
                dInfo.DownloadFailHandler.Invoke();
                return;
            }
            dInfo.DownloadCompleteHandler.Invoke(dInfo.LocalPath);
        }

        public static async Task<bool> DownloadUrlFileTask(string url, string localPath)
        {
            WebClient wc = new WebClient();
            var ta = wc.DownloadFileTaskAsync(new System.Uri(url), localPath);
            // Awaiting rethrows any download error, so this method either throws or returns true.
            await ta;
            return ta.IsCompleted;
        }
        public const string IntegralNotEnough = "not enouth";

        private class DownloadInfo
        {
            public string LocalPath { get; set; }
            public Action<string> DownloadCompleteHandler;
            public Action DownloadFailHandler;
        }
    }

 
}
