using System;
using System.Resources;

namespace PrinoVik 
{ 
	/// <summary>
	/// Localized strings read from the "PrinoVik.SR" resource in this assembly; the class is not
	/// instantiable.
	/// </summary>
	internal sealed class SR 
	{ 
		/// <summary>
		/// Private constructor keeps this a static-only holder.
		/// </summary>
		private SR() { } 

		/// <summary>
		/// One shared manager serves all lookups; GetString returns null when a key is absent.
		/// </summary>
		private static ResourceManager _rm = new ResourceManager("PrinoVik.SR", typeof(SR).Assembly); 

        /// <summary>
        ///   Looks up a localized string similar to bytes.
        /// </summary>
        public static string size_bytes
        {
            get {
                return _rm.GetString("size_bytes");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kb.
        /// </summary>
        public static string size_Kb
        {
            get {
                return _rm.GetString("size_Kb");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mb.
        /// </summary>
        public static string size_Mb
        {
            get {
                return _rm.GetString("size_Mb");
            }
        }

        
        /// <summary>
        ///   Looks up a localized string similar to Gb.
        /// </summary>
        public static string size_Gb
        {
            get {
                return _rm.GetString("size_Gb");
            }
        }

		/// <summary>
		/// Looks up a localized string for the terabyte size unit.
		/// </summary>
		public static string size_Tb
		{
			get {
				return _rm.GetString("size_Tb");
			}
		}
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string lv_Name 
        {
            get {
                return _rm.GetString("lv_Name");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size.
        /// </summary>
        public static string lv_Size
        {
            get {
                return _rm.GetString("lv_Size");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string lv_Type
        {
            get {
                return _rm.GetString("lv_Type");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Modified.
        /// </summary>
        public static string lv_DateModified
        {
            get {
                return _rm.GetString("lv_DateModified");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload Date.
        /// </summary>
        public static string lv_DateUpload
        {
            get {
                return _rm.GetString("lv_DateUpload");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string lv_Version
        {
            get {
                return _rm.GetString("lv_Version");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common Files and Folders.
        /// </summary>
        public static string Common_Files_and_Folders
        {
            get {
                return _rm.GetString("Common_Files_and_Folders");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string telling that the files are live-protected (shown as it is, not formatted).
        /// </summary>
        public static string ProtectManager_FilesLiveProtected
        {
            get {
                // Resource key uses a dot, unlike the property name.
                return _rm.GetString("ProtectManager.FilesLiveProtected");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version {0}, {1}, {2}: the version, its upload date and its size.
        /// </summary>
        public static string RecoveryInfoFormat
        {
            get {
                return _rm.GetString("RecoveryInfoFormat");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version {0}.
        /// </summary>
        public static string RecoveryInfoShortFormat
        {
            get {
                return _rm.GetString("RecoveryInfoShortFormat");
            }
        }
    } 
} 
