using System.Configuration;

namespace EnterpriseDT.Net.FtpServer.Properties
{
    /// <summary>
    /// The bootstrapper's application settings; MsgBox keeps its show-again list here.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The one settings instance shared by the application
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Comma-separated tags of the messages the user asked not to see again
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ShowAgainTags
        {
            get { return (string)this["ShowAgainTags"]; }
            set { this["ShowAgainTags"] = value; }
        }
    }
}
