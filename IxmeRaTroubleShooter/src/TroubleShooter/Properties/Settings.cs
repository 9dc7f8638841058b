namespace IxmeRa.ExcelAddin.Properties {
    
    
    /// <summary>
    /// The trouble-shooter's copy of the one add-in setting that the admin web-service proxy it
    /// builds (IxmeRaExcelAddin/src/AdminWebServices) reads: the service URL. The add-in's own
    /// Settings (002/src/Properties/Settings.Designer.cs) holds its other settings and needs the
    /// add-in's assemblies; it is built with the add-in. The value comes from
    /// IxmeRa.TroubleShooter.exe.config (src/TroubleShooter/App.config), which points at the
    /// licence-server stand-in on this machine.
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
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:18731/services.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string IxmeRa_ExcelAddin_AdminWebServices_IxmeRaAdminServices {
            get {
                return ((string)(this["IxmeRa_ExcelAddin_AdminWebServices_IxmeRaAdminServices"]));
            }
        }
    }
}
