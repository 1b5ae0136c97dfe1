namespace SybeNix.Main.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14" +
        ".0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://files.vendor.example/WebServices/ZetaUploaderCommunication.asmx")]
        public string SybeNix_ZetaUploader_ZetaUploaderCommunication {
            get {
                return ((string)(this["SybeNix_ZetaUploader_ZetaUploaderCommunication"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.product.example/modules/3.0/Backend/WebServices/CheckUpdate.asmx")]
        public string sybenix_core_CheckUpdate_CheckUpdate {
            get {
                return ((string)(this["sybenix_core_CheckUpdate_CheckUpdate"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://files.vendor.example/WebServices/Pinger.asmx")]
        public string sybenix_core_ZetaUploaderPinger_Pinger {
            get {
                return ((string)(this["sybenix_core_ZetaUploaderPinger_Pinger"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.product.example/modules/3.0/Backend/WebServices/DynamicCodeLoader.asmx")]
        public string sybenix_core_DynamicCodeLoader_DynamicCodeLoader {
            get {
                return ((string)(this["sybenix_core_DynamicCodeLoader_DynamicCodeLoader"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.product.example/modules/3.0/Backend/WebServices/MiscHelper.asmx")]
        public string sybenix_core_MiscHelper_MiscHelper {
            get {
                return ((string)(this["sybenix_core_MiscHelper_MiscHelper"]));
            }
        }
    }
}
