namespace Jalvinor.TRM.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Minimal")]
        public global::Jalvinor.CF.OTDR.Logic.LogLevels LogLevel
        {
            get { return ((global::Jalvinor.CF.OTDR.Logic.LogLevels)(this["LogLevel"])); }
            set { this["LogLevel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SaveAsConvertDialogStyle
        {
            get { return ((int)(this["SaveAsConvertDialogStyle"])); }
            set { this["SaveAsConvertDialogStyle"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSaveAsStyleChooser
        {
            get { return ((bool)(this["ShowSaveAsStyleChooser"])); }
            set { this["ShowSaveAsStyleChooser"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool End1Checked
        {
            get { return ((bool)(this["End1Checked"])); }
            set { this["End1Checked"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ImportFolder
        {
            get { return ((string)(this["ImportFolder"])); }
            set { this["ImportFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OutputFolder
        {
            get { return ((string)(this["OutputFolder"])); }
            set { this["OutputFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string JobName
        {
            get { return ((string)(this["JobName"])); }
            set { this["JobName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string End1Name
        {
            get { return ((string)(this["End1Name"])); }
            set { this["End1Name"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string End2Name
        {
            get { return ((string)(this["End2Name"])); }
            set { this["End2Name"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CableName
        {
            get { return ((string)(this["CableName"])); }
            set { this["CableName"] = value; }
        }
    }
}
