namespace AutoUpdater {
    using System.Globalization;
    using System.Reflection;
    using System.Resources;

    internal sealed class AURes {
        public static CultureInfo Culture;

        private static ResourceManager _rm = new ResourceManager("AutoUpdater.AURes", typeof(AURes).Assembly);

        private AURes() {
        }
        
        internal struct IconMessages {
            public static string Downloading {
                get {
                    return _rm.GetString("IconMessages.Downloading", Culture);
                }
            }
            public static string Progress {
                get {
                    return _rm.GetString("IconMessages.Progress", Culture);
                }
            }
            public static string Uninstalling {
                get {
                    return _rm.GetString("IconMessages.Uninstalling", Culture);
                }
            }
            public static string Updating {
                get {
                    return _rm.GetString("IconMessages.Updating", Culture);
                }
            }
            public static string UtilityName {
                get {
                    return _rm.GetString("IconMessages.UtilityName", Culture);
                }
            }
        }

        internal struct UserMessages {
            public static string CheckingFolders {
                get {
                    return _rm.GetString("UserMessages.CheckingFolders", Culture);
                }
            }
            public static string DownloadingUpdate {
                get {
                    return _rm.GetString("UserMessages.DownloadingUpdate", Culture);
                }
            }
            public static string CheckingForUpdates {
                get {
                    return _rm.GetString("UserMessages.CheckingForUpdates", Culture);
                }
            }
            public static string NoUpdatesAvailable {
                get {
                    return _rm.GetString("UserMessages.NoUpdatesAvailable", Culture);
                }
            }
            public static string ApplicationUpdated {
                get {
                    return _rm.GetString("UserMessages.ApplicationUpdated", Culture);
                }
            }
            public static string NewVersionAvailable {
                get {
                    return _rm.GetString("UserMessages.NewVersionAvailable", Culture);
                }
            }
            public static string Uninstalling {
                get {
                    return _rm.GetString("UserMessages.Uninstalling", Culture);
                }
            }
            public static string UninstallFinished {
                get {
                    return _rm.GetString("UserMessages.UninstallFinished", Culture);
                }
            }
            public static string Updating {
                get {
                    return _rm.GetString("UserMessages.Updating", Culture);
                }
            }
            public static string UpdateFinished {
                get {
                    return _rm.GetString("UserMessages.UpdateFinished", Culture);
                }
            }
            public static string IntegrityCheck {
                get {
                    return _rm.GetString("UserMessages.IntegrityCheck", Culture);
                }
            }
        }
        
        internal struct CommonMessages {
        }

        internal struct MessageBoxes {
            public static string Header {
                get {
                    return _rm.GetString("MessageBoxes.header", Culture);
                }
            }
            public static string DownloadUpdate {
                get {
                    return _rm.GetString("MessageBoxes.downloadUpdate", Culture);
                }
            }
            public static string DbNotCompatible {
                get {
                    return _rm.GetString("MessageBoxes.dbNotCompatible", Culture);
                }
            }
            public static string InstallUpdate {
                get {
                    return _rm.GetString("MessageBoxes.installUpdate", Culture);
                }
            }
            public static string PleaseClose {
                get {
                    return _rm.GetString("MessageBoxes.pleaseClose", Culture);
                }
            }
            public static string DownloadFailed {
                get {
                    return _rm.GetString("MessageBoxes.DownloadFailed", Culture);
                }
            }
        }
    }
}
