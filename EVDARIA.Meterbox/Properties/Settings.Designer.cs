namespace EVDARIA.Meterbox.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string file_name {
            get {
                return ((string)(this["file_name"]));
            }
            set {
                this["file_name"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string company_name {
            get {
                return ((string)(this["company_name"]));
            }
            set {
                this["company_name"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string operator_name {
            get {
                return ((string)(this["operator_name"]));
            }
            set {
                this["operator_name"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string test_address {
            get {
                return ((string)(this["test_address"]));
            }
            set {
                this["test_address"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string operator_sn {
            get {
                return ((string)(this["operator_sn"]));
            }
            set {
                this["operator_sn"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string logo_source {
            get {
                return ((string)(this["logo_source"]));
            }
            set {
                this["logo_source"] = value;
            }
        }
    }
}
