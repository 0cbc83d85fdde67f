namespace Faktura.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=devbox.example\\sqlexpress;Initial Catalog=AIRLINE;Integrated Security=True")]
        public string AIRLINEConnectionString {
            get {
                return ((string)(this["AIRLINEConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=devbox.example\\SQLEXPRESS;Initial Catalog=InfraSQL;Integrated Security=True")]
        public string InfraSQLConnectionString {
            get {
                return ((string)(this["InfraSQLConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=devbox.example\\sqlexpress;Initial Catalog=CRMDalnetro;Integrated Security=True")]
        public string CRMDalnetroConnectionString {
            get {
                return ((string)(this["CRMDalnetroConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=sqlhost2.example\\SQLExpress;Initial Catalog=EM_SQL_FPN;Integrated Security=True")]
        public string EM_SQL_FPNConnectionString {
            get {
                return ((string)(this["EM_SQL_FPNConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=devbox.example\\sqlexpress2017;Initial Catalog=EM_SQL;Integrated Security" +
            "=True")]
        public string EM_SQLConnectionString {
            get {
                return ((string)(this["EM_SQLConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=devbox.example\\SQLEXPRESS2017;Initial Catalog=FPN_EM;Integrated Security=" +
            "True")]
        public string FPN_EMConnectionString {
            get {
                return ((string)(this["FPN_EMConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=sqlhost3.example\\SQLE2017;Initial Catalog=Melvonia_Valvolin;Integrated Security=True")]
        public string Melvonia_ValvolinConnectionString {
            get {
                return ((string)(this["Melvonia_ValvolinConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Data Source=devbox.example\SQLEXPRESS2017;Initial Catalog=BelrevelCzynsz;Integrated Security=True;Connect Timeout=30;Encrypt=False;TrustServerCertificate=False")]
        public string BelrevelCzynszConnectionString {
            get {
                return ((string)(this["BelrevelCzynszConnectionString"]));
            }
        }
    }
}
