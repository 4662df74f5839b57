using System.Configuration;

namespace EvtaDex.SharePoint.Portal.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

        public Settings()
        {
        }

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://bdcserver.example/_vti_bin/businessdatacatalog.asmx")]
        public string METAViewer_businessdatacatalog_BdcWebService
        {
            get { return (string)this["METAViewer_businessdatacatalog_BdcWebService"]; }
        }
    }
}
