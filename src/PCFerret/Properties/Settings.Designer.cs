namespace PCFerret.Properties
{
    /// <summary>
    /// The program's user settings. Each one is saved per user by Save() and read back at the next
    /// start.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool GeneralCheckForUpdatesOnStartup
        {
            get { return (bool)this["GeneralCheckForUpdatesOnStartup"]; }
            set { this["GeneralCheckForUpdatesOnStartup"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool FFBTLongWaitWarning
        {
            get { return (bool)this["FFBTLongWaitWarning"]; }
            set { this["FFBTLongWaitWarning"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTDll
        {
            get { return (bool)this["FFBTDll"]; }
            set { this["FFBTDll"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTPyd
        {
            get { return (bool)this["FFBTPyd"]; }
            set { this["FFBTPyd"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTMUI
        {
            get { return (bool)this["FFBTMUI"]; }
            set { this["FFBTMUI"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTTLB
        {
            get { return (bool)this["FFBTTLB"]; }
            set { this["FFBTTLB"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTSYS
        {
            get { return (bool)this["FFBTSYS"]; }
            set { this["FFBTSYS"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTOCX
        {
            get { return (bool)this["FFBTOCX"]; }
            set { this["FFBTOCX"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTAX
        {
            get { return (bool)this["FFBTAX"]; }
            set { this["FFBTAX"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTRLL
        {
            get { return (bool)this["FFBTRLL"]; }
            set { this["FFBTRLL"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTDIC
        {
            get { return (bool)this["FFBTDIC"]; }
            set { this["FFBTDIC"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTETL
        {
            get { return (bool)this["FFBTETL"]; }
            set { this["FFBTETL"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTMSI
        {
            get { return (bool)this["FFBTMSI"]; }
            set { this["FFBTMSI"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTDAT
        {
            get { return (bool)this["FFBTDAT"]; }
            set { this["FFBTDAT"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTKIC
        {
            get { return (bool)this["FFBTKIC"]; }
            set { this["FFBTKIC"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTMSM
        {
            get { return (bool)this["FFBTMSM"]; }
            set { this["FFBTMSM"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("False")]
        public bool FFBTMSP
        {
            get { return (bool)this["FFBTMSP"]; }
            set { this["FFBTMSP"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("")]
        public string ADSFileDir
        {
            get { return (string)this["ADSFileDir"]; }
            set { this["ADSFileDir"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("*.*")]
        public string ADSFiles
        {
            get { return (string)this["ADSFiles"]; }
            set { this["ADSFiles"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool ADSSubDir
        {
            get { return (bool)this["ADSSubDir"]; }
            set { this["ADSSubDir"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool IncludeDirADS
        {
            get { return (bool)this["IncludeDirADS"]; }
            set { this["IncludeDirADS"] = value; }
        }

        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("True")]
        public bool IncludeZI
        {
            get { return (bool)this["IncludeZI"]; }
            set { this["IncludeZI"] = value; }
        }
    }
}
