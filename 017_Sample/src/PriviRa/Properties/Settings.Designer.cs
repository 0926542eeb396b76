namespace PriviRa.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator",
                                                            "14.0.0.0")]
    internal sealed partial class Settings
    : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance= (( Settings )(global::System.Configuration.ApplicationSettingsBase.Synchronized( new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10:8080/glscommon.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string PriviRa_BRIRODORCommon1_BRIRODORCommon {
            get {
                return (( string )(this["PriviRa_BRIRODORCommon1_BRIRODORCommon"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10:8080/glscommon.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string PriviRa_BRIRODORCommon17_BRIRODORCommon {
            get {
                return ((string)(this["PriviRa_BRIRODORCommon17_BRIRODORCommon"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10:8080/BRIRODORCommon.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string PriviRa_BRIRODORCommon18_BRIRODORCommon {
            get {
                return ((string)(this["PriviRa_BRIRODORCommon18_BRIRODORCommon"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10:8080/glscommon.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string PriviRa_BRIRODORCommon2_BRIRODORCommon {
            get {
                return ((string)(this["PriviRa_BRIRODORCommon2_BRIRODORCommon"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10:8080/glscommon.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string PriviRa_BRIRODORCommon_BRIRODORCommon {
            get {
                return ((string)(this["PriviRa_BRIRODORCommon_BRIRODORCommon"]));
            }
        }
    }
}
