namespace CoordinateSystemManager.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Name of a UI culture to use instead of the system's, for instance "da-DK"; empty keeps the system's.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ForceUICulture
        {
            get
            {
                return ((string)(this["ForceUICulture"]));
            }
        }

        /// <summary>
        /// The coordinate system database that the editor opens; a relative path is taken from the program's folder.
        /// The GeoData folder lies beside this file.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data\\Current.csd")]
        public string CurrentCSDFile
        {
            get
            {
                return ((string)(this["CurrentCSDFile"]));
            }
        }
    }
}
