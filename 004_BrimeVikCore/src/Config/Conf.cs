/*
 * Holds one environment's settings: a name, a description, seven service addresses, a debug mode
 * and two flags. It also builds, on first use, a default set that serves as the production
 * fallback. ConfMgr deserializes a JSON array of these objects and fills blank addresses from
 * Default. It then hands out the first entry whose IsActive is true, or Default when none is.
 * Default is one shared instance that callers receive by reference, so any change to it is seen by
 * every later reader, including the address filling in ConfMgr.
 */
using System.Text;

namespace BrimeVik.Core.Config
{
    /// <summary>
    /// 配置
    /// </summary>
    public class Conf
    {
        /// <summary>
        /// Like the other private fields here, this is reached only through its property, which is
        /// also the member that JSON deserialization and the default initializer assign.
        /// </summary>
        private string _name;

        /// <summary>
        /// 是否生效
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// 配置名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _description;

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _gbimUrl;

        /// <summary>
        /// GBIM地址
        /// </summary>
        public string GBIM_URL
        {
            get { return _gbimUrl; }
            set { _gbimUrl = value; }
        }


        private string _pridemexHomeUrl;

        /// <summary>
        /// HOME地址
        /// </summary>
        public string PRIDEMEX_HOME_URL
        {
            get { return _pridemexHomeUrl; }
            set { _pridemexHomeUrl = value; }
        }

        private string _pridemexHomeDisplayUrl;

        /// <summary>
        /// PRIDEMEX HOME VIEW URL
        /// </summary>
        public string PRIDEMEX_HOME_DISPLAY_URL
        {
            get { return _pridemexHomeDisplayUrl; }
            set { _pridemexHomeDisplayUrl = value; }
        }

        private string _pridemexCompanyHomeUrl;

        /// <summary>
        /// 企业主页
        /// </summary>
        public string PRIDEMEX_COMPANY_HOME_URL
        {
            get { return _pridemexCompanyHomeUrl; }
            set { _pridemexCompanyHomeUrl = value; }
        }

        private string _pridemexCompanyHomeDisplayUrl;

        /// <summary>
        /// 公司主页文字URL
        /// </summary>
        public string PRIDEMEX_COMPANY_HOME_DISPLAY_URL
        {
            get { return _pridemexCompanyHomeDisplayUrl; }
            set { _pridemexCompanyHomeDisplayUrl = value; }
        }

        private string _pridemexApiUrl;

        /// <summary>
        /// API地址
        /// </summary>
        public string PRIDEMEX_API_URL
        {
            get { return _pridemexApiUrl; }
            set { _pridemexApiUrl = value; }
        }

        private string _promotionActivityUrl;

        /// <summary>
        /// 有礼活动地址
        /// </summary>
        public string PROMOTION_ACTIVITY_URL
        {
            get { return _promotionActivityUrl; }
            set { _promotionActivityUrl = value; }
        }

        /// <summary>
        /// Default sets this to DebugEnum.None; entries loaded from file keep whatever the file
        /// gives, since ConfMgr never copies this value from Default.
        /// </summary>
        private DebugEnum _debugMode;

        /// <summary>
        /// 上报开关
        /// </summary>
        public DebugEnum DEBUGMODE
        {
            get { return _debugMode; }
            set { _debugMode = value; }
        }

        /// <summary>
        /// 服务器是否不可用
        /// </summary>
        public bool IsDead { get; set; }

        private static Conf _default;

        /// <summary>
        /// 默认配置
        /// </summary>
        public static Conf Default
        {
            get
            {
                // Built on the first read and cached, so every later read returns that same
                // object.
                if (_default == null)
                {
                    // IsActive and IsDead stay false here, so Constants.IsActive reports false
                    // whenever no file entry is active and this fallback is in use. Name and
                    // Description are not among the values ConfMgr copies into loaded entries.
                    _default = new Conf
                    {
                        GBIM_URL = "https://service.example/",
                        PRIDEMEX_HOME_URL = "https://www.portal.example/",
                        PRIDEMEX_HOME_DISPLAY_URL = "www.portal.example",
                        PRIDEMEX_COMPANY_HOME_URL = "https://enterprise.portal.example/",
                        PRIDEMEX_COMPANY_HOME_DISPLAY_URL = "enterprise.portal.example",
                        PRIDEMEX_API_URL = "https://www.portal.example/api/",
                        PROMOTION_ACTIVITY_URL = "https://www.portal.example/main-page/activity",
                        Name = "production",
                        Description = "正式环境",
                        DEBUGMODE = DebugEnum.None
                    };
                }
                return _default;
            }
        }

        /// <summary>
        /// OverRide
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            // Each property becomes one line of the form Name=value; a null string prints as
            // nothing after the equals sign, e.g. a missing description gives the line
            // Description=.
            stringBuilder.AppendLine($"{nameof(IsActive)}={IsActive}");
            stringBuilder.AppendLine($"{nameof(Name)}={Name}");
            stringBuilder.AppendLine($"{nameof(Description)}={Description}");
            stringBuilder.AppendLine($"{nameof(GBIM_URL)}={GBIM_URL}");
            stringBuilder.AppendLine($"{nameof(PRIDEMEX_HOME_URL)}={PRIDEMEX_HOME_URL}");
            stringBuilder.AppendLine($"{nameof(PRIDEMEX_HOME_DISPLAY_URL)}={PRIDEMEX_HOME_DISPLAY_URL}");
            stringBuilder.AppendLine($"{nameof(PRIDEMEX_COMPANY_HOME_URL)}={PRIDEMEX_COMPANY_HOME_URL}");
            stringBuilder.AppendLine($"{nameof(PRIDEMEX_COMPANY_HOME_DISPLAY_URL)}={PRIDEMEX_COMPANY_HOME_DISPLAY_URL}");
            stringBuilder.AppendLine($"{nameof(PRIDEMEX_API_URL)}={PRIDEMEX_API_URL}");
            stringBuilder.AppendLine($"{nameof(PROMOTION_ACTIVITY_URL)}={PROMOTION_ACTIVITY_URL}");
            stringBuilder.AppendLine($"{nameof(DEBUGMODE)}={DEBUGMODE}");
            stringBuilder.AppendLine($"{nameof(IsDead)}={IsDead}");
            return stringBuilder.ToString();
        }
    }
}
