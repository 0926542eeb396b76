/*
 * Loads the list of environment settings from config.json in the content root folder and exposes
 * the entry marked active. It also builds the other file paths the core uses from that same
 * folder. The singleton's constructor runs ReloadConfig, which replaces the cached array, fills
 * blank addresses of each entry from Conf.Default and then raises ConfChanged. Nothing can
 * subscribe before construction ends, so that first load raises the event to no one. GetActiveConf
 * reads the cached array on every call, so a later reload takes effect for all callers at once.
 */
using System;
using System.Collections.Generic;
using BrimeVik.Core.Folders;
using Newtonsoft.Json;
using System.IO;

namespace BrimeVik.Core.Config
{
    /// <summary>
    /// 控制配置配置
    /// </summary>
    public class ConfMgr : IDisposable
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static ConfMgr _instance;

        /// <summary>
        /// 获取ConfMgr实例
        /// </summary>
        public static ConfMgr Instance
        {
            get
            {
                // Created on first access; since the constructor already reads the file, that
                // first read of Instance does disk I/O.
                if (_instance == null)
                {
                    _instance = new ConfMgr();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 配置改变事件
        /// </summary>
        public event Action<ConfMgr> ConfChanged;

        private Conf[] _confs = new Conf[0];

        /// <summary>
        /// 构造并加载配置
        /// </summary>
        public ConfMgr()
        {
            ReloadConfig();
        }

        /// <summary>
        /// 配置文件路径
        /// </summary>
        /// <returns></returns>
        public string GetConfPath()
        {
            // Every path method resolves against GetConfDir on each call, so a change of the
            // content root is picked up without reloading.
            return Path.Combine(GetConfDir(), "config.json");
        }

        /// <summary>
        /// 配置文件所在目录
        /// </summary>
        /// <returns></returns>
        public string GetConfDir()
        {
            return ContentFolder.Default.RootPath;
        }

        /// <summary>
        /// 数据库路径
        /// </summary>
        /// <returns></returns>
        public string GetDbPath()
        {
            return Path.Combine(GetConfDir(), "DownLoadedFiledata.db");
        }

        /// <summary>
        /// Rfa临时文件目录
        /// </summary>
        /// <returns></returns>
        public string GetTmpRfaStore()
        {
            return Path.Combine(GetConfDir(), "Temp");
        }

        /// <summary>
        /// 数据库加密Key所在路径
        /// </summary>
        /// <returns></returns>
        public string GetEncryptDbPath()
        {
            return Path.Combine(GetConfDir(), "ModelEncryptData.db");
        }

        /// <summary>
        /// 重新加载配置文件并触发配置改变事件
        /// </summary>
        public void ReloadConfig()
        {
            try
            {
                var path = GetConfPath();
                // Cleared before reading so a missing or unreadable file leaves no entries from
                // the previous load and GetActiveConf falls back to the default.
                _confs = new Conf[0];
                if (System.IO.File.Exists(path))
                {
                    // Read and parse errors are swallowed here so that ConfChanged below is still
                    // raised.
                    try
                    {
                        var jsonText = System.IO.File.ReadAllText(path);
                        var setting = new JsonSerializerSettings
                        {
                            Formatting = Formatting.Indented,
                            NullValueHandling = NullValueHandling.Ignore
                        };
                        // A file holding the JSON literal null deserializes to null, which becomes
                        // an empty array so the loop and GetActiveConf need no null check.
                        _confs = JsonConvert.DeserializeObject<Conf[]>(jsonText, setting) ?? new Conf[0];
                        var defaultConf = Conf.Default;
                        foreach (var conf in _confs)
                        {
                            // Only blank addresses are filled; a non-blank value from the file is
                            // kept as it is.
                            AssignRequiredFields(conf, defaultConf);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Raised whether or not a file was found or parsed, so subscribers such as
                // Constants refresh after every reload. An exception thrown by a handler is
                // outside the inner try and leaves this method.
                if (ConfChanged != null)
                {
                    ConfChanged(this);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 用默认配置补全缺失的地址
        /// </summary>
        /// <param name="target"></param>
        /// <param name="src"></param>
        private void AssignRequiredFields(Conf target, Conf src)
        {
            // A value counts as missing when it is null, empty or only whitespace. For example, an
            // entry with IsActive true and PRIDEMEX_API_URL set to spaces receives every blank
            // address from the default, including that one. Name, Description, DEBUGMODE, IsActive
            // and IsDead are never copied.
            if (string.IsNullOrWhiteSpace(target.GBIM_URL))
                target.GBIM_URL = src.GBIM_URL;

            if (string.IsNullOrWhiteSpace(target.PRIDEMEX_HOME_URL))
                target.PRIDEMEX_HOME_URL = src.PRIDEMEX_HOME_URL;

            if (string.IsNullOrWhiteSpace(target.PRIDEMEX_HOME_DISPLAY_URL))
                target.PRIDEMEX_HOME_DISPLAY_URL = src.PRIDEMEX_HOME_DISPLAY_URL;

            if (string.IsNullOrWhiteSpace(target.PRIDEMEX_COMPANY_HOME_URL))
                target.PRIDEMEX_COMPANY_HOME_URL = src.PRIDEMEX_COMPANY_HOME_URL;

            if (string.IsNullOrWhiteSpace(target.PRIDEMEX_COMPANY_HOME_DISPLAY_URL))
                target.PRIDEMEX_COMPANY_HOME_DISPLAY_URL = src.PRIDEMEX_COMPANY_HOME_DISPLAY_URL;

            if (string.IsNullOrWhiteSpace(target.PRIDEMEX_API_URL))
                target.PRIDEMEX_API_URL = src.PRIDEMEX_API_URL;

            if (string.IsNullOrWhiteSpace(target.PROMOTION_ACTIVITY_URL))
                target.PROMOTION_ACTIVITY_URL = src.PROMOTION_ACTIVITY_URL;
        }

        /// <summary>
        /// 获取生效的配置，没有时返回默认配置
        /// </summary>
        /// <returns>生效的配置</returns>
        public Conf GetActiveConf()
        {
            // File order decides: the first entry with IsActive true wins and any later active
            // entry is ignored.
            foreach (var conf in _confs)
            {
                if (conf.IsActive)
                {
                    return conf;
                }
            }
            // Also reached when the file was missing or unreadable, since _confs is then empty.
            return Conf.Default;
        }

        /// <summary>
        /// 将默认配置写入配置文件
        /// </summary>
        /// <param name="file">指定的文件路径</param>
        public void Save(string file = null)
        {
            try
            {
                // Always writes Conf.Default as a one-element array, never the entries loaded from
                // file, and omits null properties. The written entry has IsActive false, so
                // reloading that file still leaves GetActiveConf on the default.
                var str = JsonConvert.SerializeObject(new List<Conf> { Conf.Default }, typeof(List<Conf>),
                    new JsonSerializerSettings
                    {
                        Formatting = Formatting.Indented,
                        NullValueHandling = NullValueHandling.Ignore
                    });
                var path = GetConfPath();
                if (file != null)
                {
                    // An explicit file argument replaces config.json; a relative path is resolved
                    // against the current directory when its folder is created.
                    path = file;
                }
                try
                {
                    // If the folder cannot be created, for example without sufficient rights, the
                    // method returns without writing anything.
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                }
                catch (Exception)
                {
                    // Silence exception while saving config file
                    // Under Non-sudo mode
                    return;
                }
                // Failures while writing are swallowed by the outer catch, so callers get no
                // signal that saving failed.
                System.IO.File.WriteAllText(path, str);
            }
            catch (Exception)
            {
                // write config error will not influence main functionality of SDK
                // just silence it and go on
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {

        }
    }
}
