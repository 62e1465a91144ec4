/*
 * Reads the application's XML config file once, in the static constructor, into two static tables.
 * One holds key/value pairs from the enabled children of the first appSettings element. The other
 * is an optional server-rename table from the first ForceUseBackupServerOverride element. The
 * properties read string or Boolean values from the first table by fixed key, a few return
 * constants, and GetServerOverride maps one server string to another through the second table. If
 * loading throws, the error is logged and whatever was stored so far stays, so unread settings
 * come back as null or their Boolean default.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Resources;
using System.Collections;

namespace LanriVo
{
	public enum ConfigurationType
	{
		BelneTia,
		IxroTix
	}

	public sealed class AppSettings
	{
		/// <summary>
		/// Setting key to value, both as read from attributes; a later duplicate key replaces an
		/// earlier one.
		/// </summary>
		private static Hashtable _appSettings = new Hashtable();
		/// <summary>
		/// Stays null unless the override element exists and is enabled; a null table and an empty
		/// one both make GetServerOverride return its input, differing only in the trace message.
		/// </summary>
		private static Hashtable _overrideServer = null;

		/// <summary>
		/// Runs once, before the first member access. LoadAppSettings goes first, so if it throws,
		/// the override table is skipped too. One such case is a missing appSettings element, where
		/// Item(0) yields null and the foreach throws.
		/// </summary>
		static AppSettings()
		{
	
			try 
			{
				XmlDocument xmldoc = new XmlDocument();
				xmldoc.Load(AppSettingsFile);
				LoadAppSettings(xmldoc);
				LoadOverrideServer(xmldoc);
			}
			catch (Exception exc)
			{
				LanriVo.SysLog.LogError(exc, "AppSettings.ctor");
			}
		}

		/// <summary>
		/// Shared filter for both loaders. Null and non-element nodes such as text, comments or
		/// whitespace give null, and an element without an enable attribute is kept. An element
		/// whose enable is "false" in any letter case, such as "False", is dropped, while any other
		/// enable value, including "0" or "no", keeps it.
		/// </summary>
		private static XmlElement GetEnabledElement(XmlNode node)
		{
			if (node == null)
			{
				return null;
			}

			XmlElement el = node as XmlElement;
			if (el == null)
			{
				return null;
			}

			if (! el.HasAttribute("enable"))
			{
				return el;
			}

			String attr = node.Attributes.GetNamedItem("enable").Value;
			if (attr.ToLower() == "false")
			{
				return null;
			}

			return el;
		}

		private static void LoadAppSettings(XmlDocument xmlDoc)
		{
			XmlNode appKeys = xmlDoc.GetElementsByTagName("appSettings").Item(0);
			// Only direct children are visited; an element missing either key or value is ignored,
			// and an empty value attribute is stored as an empty string, not null.
			foreach (XmlNode node in appKeys)
			{
				XmlElement el = GetEnabledElement(node);
				if (el == null)
				{
					continue;
				}

				if ((! el.HasAttribute("key")) || (! el.HasAttribute("value")))
				{
					continue;
				}

				String key = node.Attributes.GetNamedItem("key").Value; 
				String val = node.Attributes.GetNamedItem("value").Value;
				_appSettings[key] = val;
			}

		}

		private static void LoadOverrideServer(XmlDocument xmlDoc)
		{
			XmlNodeList nodelist = xmlDoc.GetElementsByTagName("ForceUseBackupServerOverride");
			if (nodelist.Count < 1)
			{
				return;
			}

			XmlNode node = nodelist.Item(0);
			XmlElement el = GetEnabledElement(node);
			if (el == null)
			{
				return;
			}

			// Created only after the outer element passes GetEnabledElement, so enable="false"
			// there turns all overrides off, while single children can still be disabled one by
			// one.
			_overrideServer = new Hashtable();
			
			foreach (XmlNode childNode in el.ChildNodes)
			{
				XmlElement elchild = GetEnabledElement(childNode);
				if (elchild == null)
				{
					continue;
				}

				if ((! elchild.HasAttribute("fromServer")) || (! elchild.HasAttribute("toServer")))
				{
					continue;
				}


				String fromValue = elchild.Attributes.GetNamedItem("fromServer").Value; 
				String toValue = elchild.Attributes.GetNamedItem("toServer").Value;
				// Hashtable string keys compare case-sensitively, so the caller's string must
				// match fromServer exactly; a repeated fromServer keeps the last toServer.
				_overrideServer[fromValue] = toValue;
			}
		}

		private AppSettings(){}

		#region Config values
		private static String AppSettingsFile
		{
			get 
			{
				return Services.VALSAFENApplicationPath + "\\SStorage.exe.config";
			}
		}

		public static String GetSettings(String nameSection)
		{
			// Returns null for an absent key; a null name makes the Hashtable indexer throw
			// ArgumentNullException.
			return (String) _appSettings[nameSection];
		}

		private static Boolean GetSettingsBoolean(String nameSection, Boolean defaultValue)
		{
			// Convert.ToBoolean accepts true or false in any letter case; any other text throws
			// FormatException to the caller instead of falling back to defaultValue.
			Object sett = GetSettings(nameSection);
			if (sett != null)
			{
				return System.Convert.ToBoolean(sett);
			}

			return defaultValue;
		}

		private static Boolean GetSettingsBoolean(String nameSection)
		{
			return GetSettingsBoolean(nameSection, false);
		}


		public static String DefaultFolder
		{
			get {return GetSettings("DefaultFolder");}
		}
		public static String StandardIcon
		{
			get {return GetSettings("StandardIcon");}
		}
		public static String LiveProtectIcon
		{
			get {return GetSettings("LiveProtectIcon");}
		}
		public static String LocalBackupIcon  
		{
			get {return GetSettings("LocalBackupIcon");}
		}

		public static Boolean EnableLiveProtect
		{
			get {return GetSettingsBoolean("EnableLiveProtect");}
		}

		public static Boolean EnableAutoUpdate
		{
			get {return GetSettingsBoolean("EnableAutoUpdate");}
		}

		public static String UpdaterCustomerTypeCode
		{
			get {return GetSettings("UpdaterCustomerTypeCode");}
		}

		public static Boolean ShowLanguageMenu
		{
			get {return GetSettingsBoolean("ShowLanguageMenu");}
		}

		public static Boolean ShowWizardMenu
		{
			get {return GetSettingsBoolean("ShowWizardMenu");}
		}

		public static Boolean EncryptPassword
		{
			get {return GetSettingsBoolean("EncryptPassword");}
		}

		public static Boolean ShowLocalBackup
		{
			get {return false;}
		}

		public static Boolean ShowSplash
		{
			get {return GetSettingsBoolean("ShowSplash");}
		}
		
		public static Boolean EnableTrialAccountCreation
		{
			get {return GetSettingsBoolean("EnableTrialAccountCreation");}
		}
		
		public static String ApplicationName
		{
			get {return GetSettings("ApplicationName");}
		}
		
		public static String CustomerTypeCode
		{
			get {return GetSettings("CustomerTypeCode");}
		}

		public static String ApplicationCaption
		{
			get {return GetSettings("ApplicationCaption");}
		}

		public static Boolean IsV3Release
		{
			get { return false; }
		}

		public static ConfigurationType ConfigurationType
		{
			get { return ConfigurationType.BelneTia; }
		}

		public static String UrlWSUsers
		{
			get { return GetSettings("UrlWSUsers");}
		}

		public static String UrlWSUserService
		{
			get { return GetSettings("UrlWSUserService");}
		}

		public static String UrlUpgrade
		{
			get { return GetSettings("UrlUpgrade");}
		}

		public static String UrlPMUOrder
		{
			get { return GetSettings("UrlPMUOrder");}
		}

		public static Boolean Debug
		{
			get
			{
				// Unlike the other flags, a missing Debug key reads as true.
				return GetSettingsBoolean("Debug", true);
			}
		}

		public static String ImagePath
		{
			get 
			{
				return GetSettings("ImagesPath");
			}
		}

		/// <summary>
		/// Example: with an enabled table mapping "a" to "b", input "a" returns "b" and input "c"
		/// returns "c"; without a table every non-null input comes back unchanged.
		/// </summary>
		public static String GetServerOverride(String fromServer)
		{
			if (fromServer == null)
				return null;

			if (_overrideServer == null)
			{
				SysLog.Trace("ServerOverride disabled. Using url {0}.", fromServer);
				return fromServer;
			}
			
			Object toServer = _overrideServer[fromServer];
			if (toServer == null)
			{
				SysLog.Trace("ServerOverride enabled. Url {0} not override.", fromServer);
				return fromServer;
			}
			
			SysLog.Trace("Override UserIp from {0} to {1}.", fromServer, toServer);
			return (String)toServer;
		}

		public static String UrlOnlineHelp
		{
			get { return GetSettings("UrlOnlineHelp");}
		}

		public static String UrlMyAccountPage
		{
			get { return GetSettings("UrlMyAccountPage");}
		}

		public static String UrlBetaFeedback
		{
			get { return GetSettings("BetaFeedbackURL"); }
		}

		public static String UrlOnlineSupport
		{
			get { return GetSettings("UrlOnlineSupport");}
		}

		public static Boolean EnableSound
		{
			get {return GetSettingsBoolean("EnableSound", false);}
		}

		public static String TimeFormat
		{
			get {return @"hh:mm tt";}
		}

		public static String ShortDateFormat
		{
			get {return @"MM/dd/yyyy";}
		}

		public static String LongDateFormat
		{
			get {return @"dddd dd MMMM yyyy";}
		}

		public static String TempDir
		{
			get { return GetSettings("TempDir");}
		}
		#endregion
	}
}
