namespace CuttingLink.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public int Disp_MaxCutData {
            get {
                return ((int)(this["Disp_MaxCutData"]));
            }
            set {
                this["Disp_MaxCutData"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Operation_Server {
            get {
                return ((bool)(this["Operation_Server"]));
            }
            set {
                this["Operation_Server"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Disp_InitialForm {
            get {
                return ((bool)(this["Disp_InitialForm"]));
            }
            set {
                this["Disp_InitialForm"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255.255.255.255")]
        public string Search_BroadcastAddress {
            get {
                return ((string)(this["Search_BroadcastAddress"]));
            }
        }
    }
}
