/*
 * Loads UI images and icons from files under an images folder in the application path and hands
 * them out through static properties. Some properties name a file directly, while others name a
 * settings key that GetImageFromSettings or GetIconFromSettings turns into a file name through
 * AppSettings.GetSettings. Either way the name reaches GetImageFromFile or GetIconFromFile, which
 * load it once through LoadImageFile or LoadIconFile. The result, null included, is kept in two
 * tables keyed by file name. Failures are logged and returned as null, so callers receive null
 * rather than an exception.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;

namespace LanriVo
{
	public sealed class ImageResource
	{
		#region Private Variables
		/// <summary>
		/// Built on the first read of ImagesPath and never recomputed afterwards.
		/// </summary>
		static private String _ImagesPath = null;
		/// <summary>
		/// File names already attempted. A name is marked before loading, so a missing or
		/// unloadable file hits the disk only once and later calls return the cached null.
		/// </summary>
		static Hashtable tbl_key_Called = new Hashtable();
		/// <summary>
		/// File name to loaded object, holding Image and Icon values alike, and null for failed
		/// loads. Each file name should therefore go through only one of GetImageFromFile and
		/// GetIconFromFile, since the other method's cast of the cached value throws and its catch
		/// returns null.
		/// </summary>
		static Hashtable tbl_key_Image = new Hashtable();
		#endregion

		public static String ImagesPath
		{
			get
			{
				// Example: with the ImagesPath setting missing or all spaces the folder is the
				// application path plus "\Images"; with "Art" it is that path plus "\Art". The
				// value is trimmed only for the test, not when used.
				if (_ImagesPath == null)
				{
					String path = AppSettings.ImagePath;
					if (path == null || path.Trim().Length == 0)
					{
						path = "Images";
					}
					_ImagesPath = Services.VALSAFENApplicationPath + "\\" + path;
				}
				return _ImagesPath;
			}
		}

		#region Image Properties

		/// <summary>
		/// Fixed file paths under IxroTix_Wizard, not taken from settings, so renaming a file there
		/// requires a code change.
		/// </summary>
		public struct IxroTix
		{
			/// <summary>
			/// Each getter passes a path relative to ImagesPath to GetImageFromFile, so the first
			/// read loads from disk and later reads return the same cached Image instance.
			/// </summary>
			public static Image Background
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_Backgroundforsteps_w_name.jpg");}
			}
			public static Image Logo
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_logo.png");}
			}

			public static Image Clock
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_IconClock.png");}
			}
			
			public static Image Info
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_IconInfo.png");}
			}

			public static Image ButtonClose_Active
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonClose_Active.png");}
			}
			public static Image ButtonClose_Normal
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonClose_Normal.png");}
			}
			public static Image ButtonMin_Active
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonMin_Active.png");}
			}
			public static Image ButtonMin_Normal
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonMin_Normal.png");}
			}

			public static Image ButtonSkip_Active
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonSkip_Active.png");}
			}

			public static Image ButtonSkip_Disabled
			{
				// Extensions differ within this set, GIF for the disabled states and some others,
				// PNG for most; each path must match the file on disk exactly, extension included,
				// as it is also the cache key.
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonSkip_Disabled.gif");}
			}

			public static Image ButtonSkip_Normal
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonSkip_Normal.png");}
			}

#region Back Button
			public static Image ButtonBack_Active
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonBack_Active.png");}
			}
			public static Image ButtonBack_Disabled
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonBack_Disabled.gif");}
			}
			public static Image ButtonBack_Normal
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonBack_Normal.png");}
			}
#endregion

#region Next Button
			public static Image ButtonNext_Active
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonNext_Active.png");}
			}
			public static Image ButtonNext_Disabled
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonNext_Disabled.gif");}
			}
			public static Image ButtonNext_Normal
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonNext_Normal.png");}
			}
#endregion
#region Finish Button
			public static Image ButtonFinish_Active
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonFinish_Active.gif");}
			}
			public static Image ButtonFinish_Disabled
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonFinish_Disabled.gif");}
			}
			public static Image ButtonFinish_Normal
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_ButtonFinish_Normal.png");}
			}
#endregion

			#region USER CONTROLS

#region CheckBox
			/// <summary>
			/// Checkbox and radio images each come in four states, checked or unchecked crossed
			/// with enabled or disabled, and each reads null if its file is absent.
			/// </summary>
			public static Image CheckBox_CheckedDisabled
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbox_on_disabled.png");}
			}
			public static Image CheckBox_Checked
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbox_on.png");}
			}
			public static Image CheckBox_NoCheckedDisabled
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbox_off_disabled.png");}
			}
			public static Image CheckBox_NoChecked
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbox_off.png");}
			}
#endregion
#region RadioButton
			public static Image RadioButton_CheckedDisabled
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbullet_on_disabled.png");}
			}
			public static Image RadioButton_Checked
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbullet_on.png");}
			}
			public static Image RadioButton_NoCheckedDisabled
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbullet_off_disabled.png");}
			}
			public static Image RadioButton_NoChecked
			{
				get {return GetImageFromFile(@"IxroTix_Wizard\BT_checkbullet_off.png");}
			}
#endregion

			#endregion
		}

		/// <summary>
		/// From here most properties go through setting keys, so the configured value, a file name
		/// relative to ImagesPath, decides which file is shown.
		/// </summary>
		public static Image LocalBackupBackground
		{
			get {return GetImageFromSettings("LB.FinishScreen");}
		}

		public static Image ClassicViewLogo
		{
			get {return GetImageFromSettings("ClassicView_Logo");}
		}

		public static Image SplashImage
		{
			get 
			{
				// IsV3Release selects a separate v3-prefixed key. Caching is by file name, not
				// key, so two keys naming the same file share one cached Image.
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.SplashScreen"); 
				return GetImageFromSettings("SplashScreen"); 
			}
		}

		public static Image MessageImage
		{
			get
			{
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.MessageScreen"); 
				return GetImageFromSettings("MessageScreen"); 
			}
		}

		#region WIZARDS IMAGES
		public static Image WizardLogo
		{
			get {return GetImageFromSettings("Wizards.Logo");}
		}

		public static Image WizardBackground
		{
			get 
			{ 
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.Wizards.Background"); 
				return GetImageFromSettings("Wizards.Background"); 
			}
		}

#region ClassicView PushButton
		/// <summary>
		/// Active and Normal variants are separate keys; a missing key gives null without reaching
		/// the catch in GetImageFromSettings.
		/// </summary>
		public static Image WizardClassicViewButtonActive
		{
			get {return GetImageFromSettings("Wizards.ClassicViewButton_Active");}
		}
		public static Image WizardClassicViewButtonNormal
		{
			get {return GetImageFromSettings("Wizards.ClassicViewButton_Normal");}
		}
#endregion

#region Cancel PushButton
		public static Image WizardCancelButtonNormal
		{
			get {return GetImageFromSettings("Wizards.CancelButton_Normal");}
		}
		public static Image WizardCancelButtonActive
		{
			get {return GetImageFromSettings("Wizards.CancelButton_Active");}
		}
#endregion

#region Next PushButton
		public static Image WizardNextButtonNormal
		{
			get {return GetImageFromSettings("Wizards.NextButton_Normal");}
		}
		public static Image WizardNextButtonActive
		{
			get {return GetImageFromSettings("Wizards.NextButton_Active");}
		}
#endregion

#region Prev PushButton
		public static Image WizardPrevButtonNormal
		{
			get {return GetImageFromSettings("Wizards.PrevButton_Normal");}
		}
		public static Image WizardPrevButtonActive
		{
			get {return GetImageFromSettings("Wizards.PrevButton_Active");}
		}
		public static Image WizardPrevButtonDisabled
		{
			get {return GetImageFromSettings("Wizards.PrevButton_Disabled");}
		}
#endregion

#region Finish PushButton
		public static Image WizardFinishButtonNormal
		{
			get {return GetImageFromSettings("Wizards.FinishButton_Normal");}
		}
		public static Image WizardFinishButtonActive
		{
			get {return GetImageFromSettings("Wizards.FinishButton_Active");}
		}
#endregion

#endregion

#region LaunchForm Images
		/// <summary>
		/// The online backup and online recover pairs and LaunchFormLocalBackupNormal switch keys
		/// on IsV3Release; the remaining launch form properties read only their LaunchForm key.
		/// </summary>
		public static Image LaunchFormBackground
		{
			get {return GetImageFromSettings("LaunchForm.Background");}
		}

		public static Image LaunchFormLogo
		{
			get {return GetImageFromSettings("LaunchForm.Logo");}
		}

		public static Image LaunchFormOnlineBackupNormal
		{
			get 
			{ 
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.OnlineBackup_Normal"); 
				return GetImageFromSettings("LaunchForm.OnlineBackup_Normal");
			}
		}
		public static Image LaunchFormOnlineBackupActive
		{
			get 
			{
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.OnlineBackup_Active"); 

				return GetImageFromSettings("LaunchForm.OnlineBackup_Active");
			}
		}
		public static Image LaunchFormOnlineRecoverNormal
		{
			get 
			{ 
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.OnlineRecover_Normal"); 
				return GetImageFromSettings("LaunchForm.OnlineRecover_Normal");
			}
		}
		public static Image LaunchFormOnlineRecoverActive
		{
			get 
			{ 
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.OnlineRecover_Active"); 

				return GetImageFromSettings("LaunchForm.OnlineRecover_Active");
			}
		}

		public static Image LaunchFormLocalBackupNormal
		{
			get 
			{ 
				if (AppSettings.IsV3Release)
					return GetImageFromSettings("v3.LocalBackup_Normal"); 

				return GetImageFromSettings("LaunchForm.LocalBackup_Normal");
			}
		}
		public static Image LaunchFormLocalBackupActive
		{
			get {return GetImageFromSettings("LaunchForm.LocalBackup_Active");}
		}
		public static Image LaunchFormLocalRecoverNormal
		{
			get {return GetImageFromSettings("LaunchForm.LocalRecover_Normal");}
		}
		public static Image LaunchFormLocalRecoverActive
		{
			get {return GetImageFromSettings("LaunchForm.LocalRecover_Active");}
		}
		public static Image LaunchFormMessageAreaNormal
		{
			get {return GetImageFromSettings("LaunchForm.MessageArea_Normal");}
		}
		public static Image LaunchFormMessageAreaActive
		{
			get {return GetImageFromSettings("LaunchForm.MessageArea_Active");}
		}

		public static Image LaunchFormAdvancedButtonNormal
		{
			get {return GetImageFromSettings("LaunchForm.AdvancedButton_Normal");}
		}

		public static Image LaunchFormAdvancedButtonActive
		{
			get {return GetImageFromSettings("LaunchForm.AdvancedButton_Active");}
		}

		public static Image LaunchFormCloseActive
		{
			get {return GetImageFromSettings("LaunchForm.Close_Active");}
		}

		public static Image LaunchFormCloseNormal
		{
			get {return GetImageFromSettings("LaunchForm.Close_Normal");}
		}
#endregion

#region Common Images

		/// <summary>
		/// HomePageBackground reads the v3.HomePage key whatever IsV3Release says.
		/// </summary>
		public static Image WaitAjaxBig
		{
			get {return GetImageFromSettings("WaitAjaxBig");}
		}

		public static Image Refresh
		{
			get {return GetImageFromSettings("Refresh");}
		}

		public static Image WaitAjaxSmall
		{
			get {return GetImageFromSettings("WaitAjaxSmall");}
		}

		public static Image HomePageBackground
		{
			get {return GetImageFromSettings("v3.HomePage");}
		}



#endregion
		#endregion

		#region Get Images from file
		
		/// <summary>
		/// Get Image from path in the application settings
		/// if there is a error return null
		/// </summary>
		/// <param name="keyName">Key name in the settings</param>
		/// <returns>Image readed from disk</returns>
		/// <example>I.e. GetImageFromSettings("OnlineBackup_Normal")</example>
		public static Image GetImageFromSettings(String keyName)
		{
			// Declared outside the try so the catch can log it. An absent key gives a null
			// fileName, which GetImageFromFile catches and logs itself, returning null, so here
			// the trace line records "(null)" and this catch is not reached.
			String fileName = null;
			try
			{
				fileName = AppSettings.GetSettings(keyName);
				Image img = GetImageFromFile(fileName);
				SysLog.Trace("Load image keyName = \"{0}\" ; image = {1}", keyName, (img == null) ? "(null)" : "(not null)");
				return img;

			}
			catch (Exception exc)
			{
				// fileName is still null only when GetSettings itself threw, for example on a null
				// keyName.
				if (fileName == null)
				{
					fileName = "(null)";
				}

				SysLog.LogError(exc ,string.Format("ImageService.GetImage(key = {0}); filename = {1}", keyName, fileName));
				return null;
			}
		}

		public static Icon GetIconFromSettings(String keyName)
		{
			// Same flow as GetImageFromSettings, through GetIconFromFile and the same cache
			// tables.
			String fileName = null;
			try
			{
				fileName = AppSettings.GetSettings(keyName);
				Icon icon = GetIconFromFile(fileName);
				SysLog.Trace("Load icon keyName = \"{0}\" ; icon = {1}", keyName, (icon == null) ? "(null)" : "(not null)");
				return icon;

			}
			catch (Exception exc)
			{
				if (fileName == null)
				{
					fileName = "(null)";
				}

				SysLog.LogError(exc ,string.Format("ImageService.GetIconFromSettings(key = {0}); filename = {1}", keyName, fileName));
				return null;
			}
		}

		/// <summary>
		/// Get image from File
		/// and save in cache if it is the first time
		/// When the file not exists return null
		/// When have a error return null
		/// </summary>
		/// <param name="fileName">relative path name inside the Images directory</param>
		/// <returns>Image or null</returns>
		public static Image GetImageFromFile(String fileName)
		{
			try
			{
				// The marker table decides whether to load, because a failed load stores null in
				// tbl_key_Image and must not be retried. The marker is set before loading, so if
				// LoadImageFile throws past its own catch, the name stays marked with no image
				// entry and reads as null afterwards. A null fileName makes the Hashtable indexer
				// throw ArgumentNullException, which the catch below handles.
				if (tbl_key_Called[fileName] == null)
				{
					tbl_key_Called[fileName] = true; 
					Image img = LoadImageFile(fileName);
					SysLog.Trace("Load image file = \"{0}\" to cache = {1}", fileName, (img == null) ? "(null)" : "(not null)");
					tbl_key_Image[fileName] = img;
				}
				// Example: the first call for "a.png" loads and stores it, and a second call comes
				// straight here for the same Image object; if the file was absent, both calls
				// return null and only the first checks the disk.
				return (Image) tbl_key_Image[fileName];

			}
			catch (Exception exc)
			{
				SysLog.LogError(exc ,string.Format("ImageService.GetImageFromFile({0})", fileName));
				return null;
			}
		}

		public static Icon GetIconFromFile(String fileName)
		{
			try
			{
				// Same marker and object tables as GetImageFromFile, so the Icon cast fails if
				// this name was first cached as an Image.
				if (tbl_key_Called[fileName] == null)
				{
					tbl_key_Called[fileName] = true;
					Icon icon = LoadIconFile(fileName);
					SysLog.Trace("Load image file = \"{0}\" to cache = {1}", fileName, (icon == null) ? "(null)" : "(not null)");
					tbl_key_Image[fileName] = icon;
				}
				return (Icon) tbl_key_Image[fileName];

			}
			catch (Exception exc)
			{
				SysLog.LogError(exc ,string.Format("ImageService.GetImageFromFile({0})", fileName));
				return null;
			}
		}

		///<summary>
		/// Create a image null when not exists
		///</summary>
		///<param name="fileName">relative path name inside the Images directory</param>
		///<return>image from file; null when has a exception; null when not exists </return>
		private static Image LoadImageFile(String fileName)
		{
			// fileName is joined to ImagesPath with a backslash, so names with subfolders, as in
			// the nested structs, resolve beneath it. If FileInfo rejects the path, it throws
			// here, outside the try, and the caller's catch returns null.
			FileInfo fi = new FileInfo(ImagesPath + "\\" + fileName);
			if (fi.Exists)
			{
				try
				{
					// Image.FromFile throws for a file that exists but is not a readable image;
					// that is logged and turned into null.
					Image img = Image.FromFile(fi.FullName);
					return img;
				}
				catch (Exception exc)
				{
					SysLog.LogError(exc, string.Format("Cannot load image from file {0}", fileName));
					return null;
				}
			}
			return null;
		}

		/// <summary>
		/// Create a Icon null when not exists
		/// </summary>
		/// <param name="fileName">relative path name inside the Images directory</param>
		/// <returns>Icon from file; null when has a exception; null when not exists </returns>
		private static Icon LoadIconFile(String fileName)
		{
			FileInfo fi = new FileInfo(ImagesPath + "\\" + fileName);
			if (fi.Exists)
			{
				try
				{
					// The Icon constructor throws for a file that is not a valid icon; logged and
					// turned into null as for images.
					Icon icon = new Icon(fi.FullName);
					return icon;
				}
				catch (Exception exc)
				{
					SysLog.LogError(exc, string.Format("Cannot load icon from file {0}", fileName));
					return null;
				}
			}
			return null;
		}
		#endregion

		#region Private constructor
		private ImageResource()
		{}
		#endregion

		#region Extended properties

		/// <summary>
		/// LiveProtectIcon and LocalBackupIcon read the same keys as the AppSettings properties of
		/// those names, which return the configured file names instead of loaded icons.
		/// </summary>
		public static Icon AppIcon
		{
			get { return GetIconFromSettings("AppIcon"); }
		}

		public static Icon LiveProtectIcon
		{
			get { return GetIconFromSettings("LiveProtectIcon"); }
		}
		public static Icon LocalBackupIcon
		{
			get { return GetIconFromSettings("LocalBackupIcon"); }
		}
		#endregion

		#region BelneTia Custom
		/// <summary>
		/// Fixed paths under Belnetia_Wizard. The nested HomePage images, unlike these, are looked
		/// up through setting keys.
		/// </summary>
		public struct Belnetia
		{
			/// <summary>
			/// Each getter resolves under the Belnetia_Wizard folder of ImagesPath and is cached
			/// like the IxroTix set.
			/// </summary>
			public static Image Background{get{return GetImageFromFile(@"Belnetia_Wizard\Background.jpg");}}

			#region Cancel Button
			public static Image ButtonCancel_Active{get{return GetImageFromFile(@"Belnetia_Wizard\Cancel_Active.gif");}}
			public static Image ButtonCancel_Disabled{get{return GetImageFromFile(@"Belnetia_Wizard\Cancel_Disabled.gif");}}
			public static Image ButtonCancel_Normal{get{return GetImageFromFile(@"Belnetia_Wizard\Cancel_Normal.gif");}}
			#endregion

			#region Back Button
			public static Image ButtonBack_Active{get{return GetImageFromFile(@"Belnetia_Wizard\Back_Active.gif");}}
			public static Image ButtonBack_Disabled{get{return GetImageFromFile(@"Belnetia_Wizard\Back_Disabled.gif");}}
			public static Image ButtonBack_Normal{get{return GetImageFromFile(@"Belnetia_Wizard\Back_Normal.gif");}}
			#endregion

			#region Next Button
			public static Image ButtonNext_Active{get{return GetImageFromFile(@"Belnetia_Wizard\Next_Active.gif");}}
			public static Image ButtonNext_Disabled{get{return GetImageFromFile(@"Belnetia_Wizard\Next_Disabled.gif");}}
			public static Image ButtonNext_Normal{get{return GetImageFromFile(@"Belnetia_Wizard\Next_Normal.gif");}}
			#endregion

			#region Finish Button
			public static Image ButtonFinish_Active{get{return GetImageFromFile(@"Belnetia_Wizard\Finish_Active.gif");}}
			public static Image ButtonFinish_Disabled{get{return GetImageFromFile(@"Belnetia_Wizard\Finish_Disabled.gif");}}
			public static Image ButtonFinish_Normal{get{return GetImageFromFile(@"Belnetia_Wizard\Finish_Normal.gif");}}
			#endregion

			#region Home Page
			/// <summary>
			/// Every key has the Belnetia. prefix and each Active and Normal pair is read
			/// separately, so one can load while the other comes back null.
			/// </summary>
			public struct HomePage
			{
				public static Image BelnetiaBackground
				{
					get { return GetImageFromSettings("Belnetia.Background"); }
				}

				public static Image BackupOnline_Active
				{
					get { return GetImageFromSettings("Belnetia.BackupOnline_Active"); }
				}
				public static Image BackupOnline_Normal
				{
					get { return GetImageFromSettings("Belnetia.BackupOnline_Normal"); }
				}

				public static Image RestoreOnline_Active
				{
					get { return GetImageFromSettings("Belnetia.RestoreOnline_Active"); }
				}
				public static Image RestoreOnline_Normal
				{
					get { return GetImageFromSettings("Belnetia.RestoreOnline_Normal"); }
				}

				public static Image BackupLocally_Active
				{
					get { return GetImageFromSettings("Belnetia.BackupLocally_Active"); }
				}
				public static Image BackupLocally_Normal
				{
					get { return GetImageFromSettings("Belnetia.BackupLocally_Normal"); }
				}

				public static Image RestoreLocally_Active
				{
					get { return GetImageFromSettings("Belnetia.RestoreLocally_Active"); }
				}
				public static Image RestoreLocally_Normal
				{
					get { return GetImageFromSettings("Belnetia.RestoreLocally_Normal"); }
				}

				public static Image Close_Active
				{
					get { return GetImageFromSettings("Belnetia.Close_Active"); }
				}
				public static Image Close_Normal
				{
					get { return GetImageFromSettings("Belnetia.Close_Normal"); }
				}

				public static Image Help_Active
				{
					get { return GetImageFromSettings("Belnetia.Help_Active"); }
				}
				public static Image Help_Normal
				{
					get { return GetImageFromSettings("Belnetia.Help_Normal"); }
				}

				public static Image SwitchUser_Active
				{
					get { return GetImageFromSettings("Belnetia.SwitchUser_Active"); }
				}
				public static Image SwitchUser_Normal
				{
					get { return GetImageFromSettings("Belnetia.SwitchUser_Normal"); }
				}
				public static Image ChangePassword_Active
				{
					get { return GetImageFromSettings("Belnetia.ChangePassword_Active"); }
				}
				public static Image ChangePassword_Normal
				{
					get { return GetImageFromSettings("Belnetia.ChangePassword_Normal"); }
				}

				#endregion
			}
		}
		#endregion
	}
}
