using System;
using System.Collections;
using System.Xml;

namespace LanriVo
{
	/// <summary>
	/// Type of configuration.
	/// </summary>
	public enum ConfigurationType {FENTEDOR}

	/// <summary>
	/// AppSettings provides supporting for SStorage.exe.config.
	/// </summary>
	public sealed class AppSettings
	{
		/// <summary>
		/// Initializes the AppSettings.
		/// </summary>
        static AppSettings()
        {
			// A failure anywhere here is logged and swallowed, so every setting then reads as null
			// or its default and overrides stay disabled.
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
                // The file is read once per process from the folder given by Services.MileRo;
                // later edits are not seen until restart.
                xmlDoc.Load(AppSettingsFile);
                LoadAppSettings(xmlDoc);
                // Runs after the app settings load, and only sets the override table when an
                // enabled override section exists.
                LoadOverrideServer(xmlDoc);
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "AppSettings.ctor");
			}
        }

        /// <summary>
        /// Starts empty rather than null so lookups still work when loading fails.
        /// </summary>
        private static Hashtable _appSettings = new Hashtable();
        /// <summary>
        /// Null means overrides are disabled, which GetServerOverride treats differently from an
        /// empty table.
        /// </summary>
        private static Hashtable _overrideServer = null;

        /// <summary> Returns new element if and only if enabled. </summary>
        private static XmlElement GetEnabledElement(XmlNode node)
        {
            // Returns the element unless it is null, not an element, or has enable set to "false"
            // in any letter case; any other enable value, or none, counts as enabled.
            if (node == null) return null;
            XmlElement element = node as XmlElement;
            if (element == null) return null;
            if (! element.HasAttribute("enable")) return element;

            string value = element.Attributes.GetNamedItem("enable").Value;
            if (value.ToLower() == "false") return null;

            return element;
        }

        private static void LoadAppSettings(XmlDocument xmlDoc)
        {
            // Only the first appSettings element is read; if there is none, Item(0) is null and
            // the load fails into the static catch.
            XmlNode appSettings = xmlDoc.GetElementsByTagName("appSettings").Item(0);
            foreach (XmlNode node in appSettings)
            {
                XmlElement element = GetEnabledElement(node);
                // Entries lacking either key or value are skipped; a repeated key keeps the last
                // value in document order.
                if (element != null)
                if (element.HasAttribute("key") && element.HasAttribute("value"))
                {
                    string key = node.Attributes.GetNamedItem("key").Value;
                    string value = node.Attributes.GetNamedItem("value").Value;
                    _appSettings[key] = value;
                }
            }
        }

        private static void LoadOverrideServer(XmlDocument xmlDoc)
        {
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("ForceUseBackupServerOverride");
            // Only the first ForceUseBackupServerOverride element is used; later ones are ignored.
            if (nodeList.Count < 1) return;

            XmlNode node = nodeList.Item(0);
            XmlElement element = GetEnabledElement(node);
            if (element == null) return;

            // Created only after the section is known to be enabled, so an enabled but empty
            // section still switches to override mode with no mappings.
            _overrideServer = new Hashtable();

            foreach (XmlNode tag in element.ChildNodes)
            {
                XmlElement tagElement = GetEnabledElement(tag);
                if (tagElement != null)
                if (tagElement.HasAttribute("fromServer") && tagElement.HasAttribute("toServer"))
                {
                    string fromServer = tagElement.Attributes.GetNamedItem("fromServer").Value;
                    string toServer = tagElement.Attributes.GetNamedItem("toServer").Value;
                    // Matching is exact and case sensitive on fromServer; a repeated fromServer
                    // keeps the last toServer.
                    _overrideServer[fromServer] = toServer;
                }
            }
        }

        /// <summary> Location of the config file. </summary>
        private static string AppSettingsFile
        {
			get
			{
				return Services.MileRo + @"\SStorage.exe.config";
			}
        }


        private AppSettings()
        {
        }

        /// <summary>
        /// Returns the value of the app setting with the given key.
        /// </summary>
        /// <param name="nameSection">Key of the setting to retrieve the value from</param>
        /// <returns>Value of the setting with key nameSection</returns>
        public static string GetSettings(string nameSection)
        {
            return (string)_appSettings[nameSection];
        }

		/// <summary>
		/// Missing keys give defaultValue; a present value that is not "true" or "false" makes
		/// Convert.ToBoolean throw FormatException to the caller.
		/// </summary>
		private static bool GetSettingsBoolean(string nameSection, bool defaultValue)
		{
			object settings = GetSettings(nameSection);
			if (settings != null)
				return Convert.ToBoolean(settings);
			else
				return defaultValue;
		}

		/// <summary>
		/// Missing keys read as false.
		/// </summary>
		private static bool GetSettingsBoolean(string nameSection)
		{
			return GetSettingsBoolean(nameSection, false);
		}

		/// <summary>
		/// The default folder to display when the browse folder dialog box is displayed.
		/// </summary>
		public static string DefaultFolder { get { return GetSettings("DefaultFolder"); } }
		
		/// <summary>
		/// Standard icon.
		/// </summary>
		public static string StandardIcon { get { return GetSettings("StandardIcon"); } }

		/// <summary>
		/// Live protect icon.
		/// </summary>
		public static string LiveProtectIcon { get { return GetSettings("LiveProtectIcon"); } }

		/// <summary>
		/// Local backup icon.
		/// </summary>
		public static string LocalBackupIcon { get { return GetSettings("LocalBackupIcon"); } }

		/// <summary>
		/// Enable Live protect.
		/// </summary>
		public static bool EnableLiveProtect { get { return GetSettingsBoolean("EnableLiveProtect"); } }

		/// <summary>
		/// Enable languages menu.
		/// </summary>
		public static bool ShowLanguageMenu { get { return GetSettingsBoolean("ShowLanguageMenu"); } }

		/// <summary>
		/// Enable wizards menu.
		/// </summary>
		public static bool ShowWizardMenu { get { return GetSettingsBoolean("ShowWizardMenu"); } }

		/// <summary>
		/// Enables password encryption.
		/// </summary>
		public static bool EncryptPassword { get { return GetSettingsBoolean("EncryptPassword"); } }

		/// <summary>
		/// Enables Local Backup in Live Protect.
		/// </summary>
		public static bool ShowLocalBackup
		{
			get
			{
				// Fixed at false regardless of the configuration file.
				return false;
			}
		}

		/// <summary>
		/// Show splash at application startup.
		/// </summary>
		public static bool ShowSplash { get { return GetSettingsBoolean("ShowSplash"); } }

		/// <summary>
		/// Modal dialogs in wizards.
		/// </summary>
		public static bool IsModalWizards { get { return GetSettingsBoolean("IsModalWizards"); } }

		/// <summary>
		/// Gets the AppName from the config file.
		/// </summary>
		public static string ApplicationName { get { return GetSettings("ApplicationName"); } }

		/// <summary>
		/// Gets the CustomerTypeCode from the config file.
		/// </summary>
		public static string CustomerTypeCode { get { return GetSettings("CustomerTypeCode"); } }

		/// <summary>
		/// Gets the ApplicationCaption from the config file.
		/// </summary>
		public static string ApplicationCaption { get { return GetSettings("ApplicationCaption"); } }

		/// <summary>
		/// Gets whether this is a V3 release.
		/// </summary>
		public static bool IsV3Release { get { return false; } }

		/// <summary>
		/// Gets configuration type.
		/// </summary>
		public static ConfigurationType ConfigurationType {
			get { return ConfigurationType.FENTEDOR; } }

		/// <summary>
		/// Gets the UrlWSUsers from the config file.
		/// </summary>
		public static string UrlWSUsers { get { return GetSettings("UrlWSUsers"); } }

		/// <summary>
		/// Gets the UrlWSUserService from the config file.
		/// </summary>
		public static string UrlWSUserService { get { return GetSettings("UrlWSUserService"); } }

		/// <summary>
		/// Gets the UrlUpgrate from the config file.
		/// </summary>
		public static string UrlUpgrate { get { return GetSettings("UrlUpgrate"); } }

		/// <summary>
		/// Gets the UrlPMUOrder from the config file.
		/// </summary>
		public static string UrlPMUOrder { get { return GetSettings("UrlPMUOrder"); } }

		/// <summary>
		/// Gets is debug.
		/// </summary>
		public static bool Debug { get { return GetSettingsBoolean("Debug", true); } }

        /// <summary>
        /// Get resources images path.
        /// </summary>
        public static string ImagePath { get { return GetSettings("ImagesPath"); } }

        /// <summary>
        /// Returns null for null input, otherwise the mapped server, or the input unchanged when
        /// overrides are disabled or the server has no mapping.
        /// </summary>
        public static string GetServerOverride(string fromServer)
        {
            if (fromServer == null) return null;

            if (_overrideServer == null)
            {
                SysLog.Trace("ServerOverride disabled. Using url {0}.", fromServer);
                return fromServer;
            }

            object toServer = _overrideServer[fromServer];
            if (toServer == null)
            {
                SysLog.Trace("ServerOverride enabled. Url {0} not override.", fromServer);
                return fromServer;
            }

            SysLog.Trace("Override UserIp from {0} to {1}.", fromServer, toServer);
            return (string)toServer;
        }

		/// <summary>
		/// Gets online help url.
		/// </summary>
		public static string UrlOnlineHelp { get { return GetSettings("UrlOnlineHelp"); } }

		/// <summary>
		/// Gets online support url.
		/// </summary>
		public static string UrlOnlineSupport { get { return GetSettings("UrlOnlineSupport"); } }

		/// <summary>
		/// Gets timeformat.
		/// </summary>
		public static string TimeFormat { get { return "hh:mm tt"; } }
	
		/// <summary>
		/// Gets shortdateformat.
		/// </summary>
		public static string ShortDateFormat { get { return "MM/dd/yyyy"; } }

		/// <summary>
		/// Gets longdateformat.
		/// </summary>
		public static string LongDateFormat { get { return "dddd dd MMMM yyyy"; } }

		/// <summary>
		/// Gets temp directory.
		/// </summary>
		public static string TempDir { get { return GetSettings("TempDir"); } }
	}
}
