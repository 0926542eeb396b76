/*
 * Site-wide metadata (contact details, group links and upload rules) is loaded once into a static
 * cache. The first read of Meta downloads JSON from Resources.MetaPath, deserializes it with
 * Json.NET using the DataMember names as keys, and saves a copy to meta.json. If the download or
 * the parse throws, the getter reads that saved copy instead.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using BrimeVik.Core.Entities.Misc;
using BrimeVik.Core.Properties;
using BrimeVik.Tools;
using BrimeVik.Tools.Serialization;

namespace BrimeVik.Core.Config
{
    [DataContract]
    public class GlobalMeta
    {
        private static string _metaCachePath;
        private static GlobalMeta _meta;

        [DataMember(Name = "address")]
        public string Address { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }

        [DataMember(Name = "fax")]
        public string Fax { get; set; }

        [DataMember(Name = "gdp")]
        public string Gdp { get; set; }

        [DataMember(Name = "gdpUrl")]
        public string GdpUrl { get; set; }

        [DataMember(Name = "homePage")]
        public string HomePage { get; set; }

        [DataMember(Name = "phone")]
        public string Phone { get; set; }

        [DataMember(Name = "qqGroup")]
        public string QQGroup { get; set; }

        [DataMember(Name = "qqLink")]
        public string QQLink { get; set; }

        [DataMember(Name = "uploadRegulations")]
        public Text[] UploadRegulations { get; set; }

        /// <summary>
        /// The path is built on first use from the runtime folder and reused after that.
        /// </summary>
        private static string MetaCachePath => _metaCachePath ?? (_metaCachePath = SyvitixRuntime.CurrentRuntime.RuntimeFolder + "/meta.json");

        public static GlobalMeta Meta
        {
            get
            {
                if (_meta == null)
                {
                    try
                    {
                        using (var client = new WebClient())
                        {
                            var data = Encoding.UTF8.GetString(client.DownloadData(Resources.MetaPath));
                            // A blank download leaves _meta null without trying the saved file,
                            // because no exception is raised.
                            if (!string.IsNullOrWhiteSpace(data))
                            {
                                _meta = JsonSerializer.GetSerializer(JsonSerializeType.JsonDotNet)
                                    .Deserialize<GlobalMeta>(data);
                                // The file write runs on a task that is not awaited, so the getter
                                // returns without waiting on disk.
                                Task.Factory.StartNew(() => File.WriteAllText(MetaCachePath, data));
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Reached when the download or the parse throws; a failure to read the
                        // saved file is swallowed.
                        try
                        {
                            _meta = JsonSerializer.GetSerializer(JsonSerializeType.JsonDotNet)
                                .Deserialize<GlobalMeta>(File.ReadAllText(MetaCachePath));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Null when both sources failed; since _meta is still null, the next read tries
                // the download again.
                return _meta;
            }
        }
    }
}
