/*
 * Implements the right-click protect COM class and the localized strings used across this
 * assembly. Protect sorts paths into folders and files, passes both to RightClick.Protect and
 * reports the result in a message box. Failures there and in GetProtectedFilesList are logged and
 * absorbed, not thrown to the COM caller.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NordaRix;
using CalnoNo;
using CalnoNo.ValsafenClasses;
using LanriVo;

namespace ValsafenClientApi {
    [GuidAttribute("AA9D2F91-F759-4b99-96B0-3F7F4F2D6377")]
    public class RightClickProtect : IRightClickProtect {

        #region Functions

        public string ProtectMenuName {
            get {
                // The resource text is a format pattern, so the application caption fills any {0}
                // placeholder in it.
                return string.Format(SR.RightClickProtectMenuName, AppSettings.ApplicationCaption);

            }
        }

        public void Protect(string[] pathList) {
            try {
                StringCollection fileList, folderList;
                SeparateFilesFolders(pathList, out fileList, out folderList);
                // RightClick.Protect takes folders first; a false result shows no message, and
                // only an exception reaches the error dialog.
                if (RightClick.Protect(folderList, fileList))
                    VALSAFENMessageBox.Show(null, "File(s) successfully protected", ProtectMenuName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            } catch (Exception ex) {
                SysLog.LogError(ex, "RightClickProtect.Protect");
                VALSAFENMessageBox.Show(null, "Error while trying to protect file(s)", ProtectMenuName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public string GetProtectedFilesList() {
            try {
                return RightClick.GetProtectedFilesList();
            } catch (Exception ex) {
                SysLog.LogError(ex, "RightClickProtect.GetProtectedFilesList error");
                // An error gives an empty string, so callers cannot tell a failure from an empty
                // list.
                return string.Empty;
            }
        }
        #endregion

        #region Static functions

        private static void SeparateFilesFolders(string[] pathList, out StringCollection fileList, out StringCollection folderList) {
            fileList = new StringCollection();
            folderList = new StringCollection();
            foreach (var path in pathList) {
                var dir = new DirectoryInfo(path);
                // Exists is false both for files and for missing paths, so an existing C:\Data
                // goes to folders while a deleted C:\Old.txt goes to files.
                if (dir.Exists) {
                    folderList.Add(path);
                } else {
                    fileList.Add(path);
                }
            }
        }

        private static void ConvertFilesFolders(string[] filesArray, string[] foldersArray, out StringCollection fileList, out StringCollection folderList) {
            fileList = new StringCollection();
            folderList = new StringCollection();
            foreach (var path in filesArray)
                fileList.Add(path);
            foreach (var path in foldersArray)
                folderList.Add(path);
        }

        #endregion

    }

    internal sealed class SR
    {
        private SR() { }

        static ResourceManager _rm = new ResourceManager(typeof(SR));

        /// <summary>
        /// Read once when SR is first used, so a later change to the thread's UI culture is ignored
        /// unless this field is reassigned.
        /// </summary>
        public static CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

        public static string SS_ACCOUNT_EXPIRED
        {
            get { return _rm.GetString("SS_Account_Expired", ci); }
        }

        public static string SS_LOGIN_SERVER_ERROR
        {
            get { return _rm.GetString("SS_Login_SERVER_ERROR", ci); }
        }

        public static string SS_LOGIN_PASSWORD_INCORRECT
        {
            get { return _rm.GetString("SS_Login_PasswordIncorrect", ci); }
        }

        public static string RightClickProtectMenuName
        {
            get { return _rm.GetString("RightClickProtectMenuName", ci); }
        }
    }
}
