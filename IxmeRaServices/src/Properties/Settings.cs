namespace IxmeRa.Services.Properties {
    
    
    /// <summary>
    /// The settings of the licence layer: the URL of the licence server's web service
    /// (WebServices.LicenceServices). It is an application setting, so the program that hosts the
    /// layer names it in its own configuration (IxmeRa.Services.Utility.exe.config, from
    /// IxmeRaServicesUtility/src/App.config); the default is the licence server's address.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://license-server.example/services.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string IxmeRa_Services_WebServices_LicenceServices {
            get {
                return ((string)(this["IxmeRa_Services_WebServices_LicenceServices"]));
            }
        }
    }
}
