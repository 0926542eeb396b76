/*
 * Offers the active environment's settings as static members, calling
 * ConfMgr.Instance.GetActiveConf on each access so values follow the latest reload. The static
 * constructor subscribes to ConfMgr's ConfChanged. On each later reload the handler first forwards
 * the event to Constants' own subscribers, then pushes the API address and the HTTP debug switch
 * into Gateway. The static constructor runs on the first use of any member here, so reloads before
 * that point are neither forwarded nor applied to Gateway. The load done inside ConfMgr's
 * constructor never is.
 */
using System;
using BrimeVik.Core.Folders;
using ObneTor;

namespace BrimeVik.Core.Config
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Constants
    {
        /// <summary>配置改变事件</summary>
        public static event Action<ConfMgr> ConfChanged;

        static Constants()
        {
            // Reading Instance here may itself create ConfMgr and load the file before this
            // handler is attached.
            ConfMgr.Instance.ConfChanged += Instance_ConfChanged;
        }

        /// <summary>
        /// Subscribers of Constants.ConfChanged run before Gateway is updated, so during their call
        /// Gateway still holds the previous address and debug mode.
        /// </summary>
        private static void Instance_ConfChanged(ConfMgr obj)
        {
            if (ConfChanged != null)
            {
                ConfChanged(obj);
            }
            // new Uri needs an absolute address; a non-blank value that is not one throws
            // UriFormatException, which leaves ReloadConfig because its outer catch rethrows.
            Gateway.SetServerBaseURL(new Uri(PRIDEMEX_API_URL));
            Gateway.SetDebugMode(DebugHTTP);
        }

        /// <summary>当前配置是否生效</summary>
        public static bool IsActive
        {
            get
            {
                // False whenever the fallback Conf.Default is in use, because that object never
                // sets IsActive; true means an entry from config.json is active.
                return ConfMgr.Instance.GetActiveConf().IsActive;
            }
        }

        /// <summary>GBIM地址</summary>
        public static string GBIM_URL
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().GBIM_URL;
            }
        }

        /// <summary>
        /// 常量配置文件所在目录
        /// </summary>
        /// <returns></returns>
        public static string GetConfDir()
        {
            // The path helpers delegate to ConfMgr and do not depend on which entry is active.
            return ConfMgr.Instance.GetConfDir();
        }

        /// <summary>数据库所在路径</summary>
        public static string GetDbPath()
        {
            return ConfMgr.Instance.GetDbPath();
        }

        /// <summary>
        /// Rfa临时文件目录
        /// </summary>
        /// <returns></returns>
        public static string GetTmpRfaStore()
        {
            return ConfMgr.Instance.GetTmpRfaStore();
        }

        /// <summary>
        /// 数据库加密Key所在路径
        /// </summary>
        /// <returns></returns>
        public static string GetEncryptDbPath()
        {
            return ConfMgr.Instance.GetEncryptDbPath();
        }

        /// <summary>PRIDEMEX HOME URL</summary>
        public static string PRIDEMEX_HOME_URL
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().PRIDEMEX_HOME_URL;
            }
        }

        /// <summary>PRIDEMEX HOME VIEW URL</summary>
        public static string PRIDEMEX_HOME_DISPLAY_URL
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().PRIDEMEX_HOME_DISPLAY_URL;
            }
        }

        /// <summary>PRIDEMEX COMPANY HOME URL</summary>
        public static string PRIDEMEX_COMPANY_HOME_URL
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().PRIDEMEX_COMPANY_HOME_URL;
            }
        }
        
        /// <summary>公司主页文字URL</summary>
        public static string PRIDEMEX_COMPANY_HOME_DISPLAY_URL
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().PRIDEMEX_COMPANY_HOME_DISPLAY_URL;
            }
        }

        /// <summary>PRIDEMEX 数据API地址</summary>
        public static string PRIDEMEX_API_URL
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().PRIDEMEX_API_URL;
            }
        }

        /// <summary>配置名称</summary>
        public static string Name
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().Name;
            }
        }

        /// <summary>配置描述</summary>
        public static string Description
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().Description;
            }
        }

        /// <summary>手机号有礼活动地址</summary>
        public static string PROMOTION_ACTIVITY_URL
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().PROMOTION_ACTIVITY_URL;
            }
        }

        /// <summary>
        /// DEBUG 模式
        /// </summary>
        public static DebugEnum DEBUGMODE
        {
            get
            {
                return ConfMgr.Instance.GetActiveConf().DEBUGMODE;
            }
        }

        /// <summary>
        /// HTTP请求及响应是否打印错误
        /// </summary>
        public static bool DebugHTTP
        {
            get
            {
                // HasFlag is true only when every bit of the given member is also set in
                // DEBUGMODE. Each switch below follows the same rule with its own member and
                // fetches the active entry again on every read.
                return DEBUGMODE.HasFlag(DebugEnum.HTTP);
            }
        }

        /// <summary>
        /// SYVITIX unmanaged Dtrace
        /// </summary>
        public static bool DebugDTrace
        {
            get
            {
                return DEBUGMODE.HasFlag(DebugEnum.DTrace);
            }
        }

        /// <summary>
        /// 打印耗时
        /// </summary>
        public static bool DebugPerformance
        {
            get
            {
                return DEBUGMODE.HasFlag(DebugEnum.Performance);
            }
        }

        /// <summary>
        /// Http业务日志
        /// </summary>
        public static bool DebugHttpBussinuess
        {
            get
            {
                return DEBUGMODE.HasFlag(DebugEnum.HttpBusiness);
            }
        }

        /// <summary>
        /// 重要业务日志
        /// </summary>
        public static bool DebugBussinuess
        {
            get
            {
                return DEBUGMODE.HasFlag(DebugEnum.Business);
            }
        }

        /// <summary>
        /// 细节业务日志
        /// </summary>
        public static bool DebugBusinessDetail
        {
            get
            {
                return DEBUGMODE.HasFlag(DebugEnum.BusinessDetail);
            }
        }

        /// <summary>
        /// Http结果日志
        /// </summary>
        public static bool DebugHttpBusinessResult
        {
            get
            {
                return DEBUGMODE.HasFlag(DebugEnum.HttpBusinessResult);
            }
        }
    }
}
