/*
 * Reads key/value settings and optional server-address overrides once from an XML config file,
 * then serves them through static read-only properties. The static constructor loads the file,
 * fills _appSettings from the appSettings element and _overrideServer from an enabled
 * ForceUseBackupServerOverride element. Both passes use GetEnabledElement to skip disabled or
 * non-element nodes. String properties read through GetSettings, boolean ones through
 * GetSettingsBoolean, and GetServerOverride maps an address through the override table. Several
 * properties return fixed values and ignore the file.
 */
namespace LanriVo {
    using System;
    using System.Xml;
    using System.Collections;

    public sealed class AppSettings
    {
        /// <summary>
        /// Maps each setting key to its raw string value; when a key appears twice, the later entry
        /// wins.
        /// </summary>
        private static Hashtable _appSettings;
        /// <summary>
        /// Stays null unless an enabled override element exists, and GetServerOverride treats null
        /// as overrides switched off.
        /// </summary>
        private static Hashtable _overrideServer;

        static AppSettings() 
        {
            // Created before the try block, so lookups return null rather than failing even if the
            // file cannot be loaded.
            _appSettings = new Hashtable();
            _overrideServer = null;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // If loading or parsing throws, both loaders are skipped and the catch only logs,
                // leaving no settings and no overrides.
                xmlDoc.Load(AppSettingsFile);
                LoadAppSettings(xmlDoc);
                // Runs only after LoadAppSettings returns normally; an exception there also leaves
                // overrides disabled.
                LoadOverrideServer(xmlDoc);
            }
            catch (Exception ex)
            {
                SysLog.LogError(ex, "AppSettings.ctor");
            }
        }

        /// <summary>
        /// Returns null for a null node, for non-element nodes such as comments or text, and for
        /// elements whose enable attribute equals "false" in any letter case; any other enable
        /// value, even empty, keeps the element.
        /// </summary>
        private static XmlElement GetEnabledElement(XmlNode node)
        {
            if (node == null) 
            {
                return null;
            }
            XmlElement elem = node as XmlElement;
            if (elem == null)
            {
                return null;
            }
            if (!elem.HasAttribute("enable")) 
            {
                return elem;
            }
            string val = node.Attributes.GetNamedItem("enable").Value;
            if (val.ToLower() == "false") 
            {
                return null;
            }
            return elem;
        }

        private static void LoadAppSettings(XmlDocument xmlDoc)
        {
            // Uses only the first appSettings element in the document; if there is none, root is
            // null and the loop throws into the constructor's catch.
            XmlNode root = xmlDoc.GetElementsByTagName("appSettings").Item(0);
            foreach (XmlNode node in root)
            {
                XmlElement elem = GetEnabledElement(node);
                // Entries missing either key or value are skipped silently rather than stored as
                // null.
                if ((elem == null) || !elem.HasAttribute("key") || !elem.HasAttribute("value"))
                {
                    continue;
                }
                string key = node.Attributes.GetNamedItem("key").Value;
                string val = node.Attributes.GetNamedItem("value").Value;
                _appSettings[key] = val;
            }
        }

        private static void LoadOverrideServer(XmlDocument xmlDoc)
        {
            XmlNodeList list = xmlDoc.GetElementsByTagName("ForceUseBackupServerOverride");
            // The override section is optional, so its absence returns early and leaves
            // _overrideServer null.
            if (list.Count < 1) 
            {
                return;
            }
            XmlNode root = list.Item(0);
            XmlElement rootElem = GetEnabledElement(root);
            if (rootElem == null) 
            {
                return;
            }
            // Created only once the section itself is enabled, so an enabled but empty section
            // still turns overriding on with no mappings.
            _overrideServer = new Hashtable();
            foreach (XmlNode node in rootElem.ChildNodes) 
            {
                XmlElement elem = GetEnabledElement(node);
                if ((elem == null) || !elem.HasAttribute("fromServer") || !elem.HasAttribute("toServer"))
                {
                    continue;
                }
                string from = node.Attributes.GetNamedItem("fromServer").Value;
                string to   = node.Attributes.GetNamedItem("toServer").Value;
                // Keys are compared as exact strings, so an address must match fromServer
                // character for character, including case.
                _overrideServer[from] = to;

            }
        }
        private AppSettings()
        {
        }
  
        private static string AppSettingsFile
        {
            // Builds the path by appending a fixed file name to the folder from
            // Services.VALSAFENApplicationPath.
            get { return Services.VALSAFENApplicationPath + @"\SStorage.exe.config"; }
        }
        /// <summary>
        /// Returns null for any key that was not loaded.
        /// </summary>
        public static string GetSettings(string nameSection)
        {
            return (string)_appSettings[nameSection];
        }
        /// <summary>
        /// A missing key yields defaultValue; a present value goes to Convert.ToBoolean, which
        /// accepts "true" or "false" in any case and throws FormatException on anything else, such
        /// as "1".
        /// </summary>
        private static bool GetSettingsBoolean(string nameSection, bool defaultValue)
        {
            object settings = GetSettings(nameSection);
            if (settings != null)
            {
                return Convert.ToBoolean(settings);
            }
            return defaultValue;
        }
        /// <summary>
        /// Missing boolean settings default to false.
        /// </summary>
        private static bool GetSettingsBoolean(string nameSection)
        {
            return GetSettingsBoolean(nameSection, false);
        }


        public static string DefaultFolder
        {
            get { return GetSettings("DefaultFolder"); }
        }

        public static string StandardIcon
        {
            get { return GetSettings("StandardIcon"); }
        }

        public static string LiveProtectIcon
        {
            get { return GetSettings("LiveProtectIcon"); }
        }

        public static string LocalBackupIcon
        {
            get { return GetSettings("LocalBackupIcon"); }
        }

        public static bool EnableLiveProtect
        {
            get { return GetSettingsBoolean("EnableLiveProtect"); }
        }
        public static bool EnableAutoUpdate
        {
            get { return GetSettingsBoolean("EnableAutoUpdate"); }
        }

        public static string UpdaterCustomerTypeCode
        {
            get { return GetSettings("UpdaterCustomerTypeCode"); }
        }


        public static bool ShowLanguageMenu
        {
            get { return GetSettingsBoolean("ShowLanguageMenu"); }
        }

        public static bool ShowWizardMenu
        {
            get { return GetSettingsBoolean("ShowWizardMenu"); }
        }

        public static bool EncryptPassword
        {
            get { return GetSettingsBoolean("EncryptPassword"); }
        }

        /// <summary>
        /// Fixed at false regardless of the config file.
        /// </summary>
        public static bool ShowLocalBackup
        {
            get { return false; }
        }
        public static bool ShowSplash
        {
            get { return GetSettingsBoolean("ShowSplash"); }
        }

        public static bool EnableTrialAccountCreation
        {
            get { return GetSettingsBoolean("EnableTrialAccountCreation"); }
        }
        
        public static string ApplicationName
        {
            get { return GetSettings("ApplicationName"); }
        }


        public static string CustomerTypeCode
        {
            get { return GetSettings("CustomerTypeCode"); }
        }


        public static string ApplicationCaption
        {
            get { return GetSettings("ApplicationCaption"); }
        }

        public static bool IsV3Release
        {
            get { return false; }
        }

        public static ConfigurationType ConfigurationType
        {
            get { return ConfigurationType.BelneTia; }
        }

        public static string UrlWSUsers
        {
            get { return GetSettings("UrlWSUsers"); }
        }

        public static string UrlWSUserService
        {
            get { return GetSettings("UrlWSUserService"); }
        }

        public static string UrlUpgrade
        {
            get { return GetSettings("UrlUpgrade"); }
        }
        public static string UrlPMUOrder
        {
            get { return GetSettings("UrlPMUOrder"); }
        }

        public static bool Debug
        {
            // Unlike the other flags, Debug defaults to true when the key is absent.
            get { return GetSettingsBoolean("Debug", true); }
        }


        public static string ImagePath
        {
            get { return GetSettings("ImagesPath"); }
        }

        /// <summary>
        /// For example, with an enabled mapping fromServer="a" toServer="b", passing "a" returns
        /// "b", while "A" or any unmapped address comes back unchanged; a null input returns null
        /// without logging.
        /// </summary>
        public static string GetServerOverride(string fromServer)
        {
            if (fromServer == null)
            {
                return null;
            }
            if (_overrideServer == null)
            {
                SysLog.Trace("ServerOverride disabled. Using url {0}.", new object[] { fromServer });
                return fromServer;
            }
            // A missing key in the Hashtable yields null, which is treated as no override.
            object to = _overrideServer[fromServer];
            if (to == null)
            {
                SysLog.Trace("ServerOverride enabled. Url {0} not override.", new object[] { fromServer });
                return fromServer;
            }
            SysLog.Trace("Override UserIp from {0} to {1}.", new object[] { fromServer, to });
            return (string)to;
        }

        public static string UrlOnlineHelp
        {
            get { return GetSettings("UrlOnlineHelp"); }
        }


        public static string UrlMyAccountPage
        {
            get { return GetSettings("UrlMyAccountPage"); }
        }
       
        public static string UrlBetaFeedback
        {
            get { return GetSettings("BetaFeedbackURL"); }
        }
        
        public static string UrlOnlineSupport
        {
            get { return GetSettings("UrlOnlineSupport"); }
        }
        
        public static bool EnableSound
        {
            get { return GetSettingsBoolean("EnableSound", false); }
        }

        
        public static string TimeFormat
        {
            // A 12-hour clock with an AM/PM marker; 14:05 formats as "02:05 PM" under an English
            // culture.
            get { return "hh:mm tt"; }
        }
        
        public static string ShortDateFormat
        {
            get { return "MM/dd/yyyy"; }
        }
        
        public static string LongDateFormat
        {
            get { return "dddd dd MMMM yyyy"; }
        }

        
        public static string TempDir
        {
            get { return GetSettings("TempDir"); }
        }
    }

}
