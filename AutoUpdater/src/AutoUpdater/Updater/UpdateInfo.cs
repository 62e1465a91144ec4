/*
 * Asks a remote update web service whether a newer client version exists and keeps its answer. The
 * constructor runs the whole query at once. It reads the service address from an "add" entry in
 * SStorage.exe.config and sends the locally installed version with a customer type code. It then
 * stores the returned download address, MD5 hash, server version and compulsory flag in
 * properties. IsNewVersionAvailable compares the stored server version with the local one, so each
 * new instance means another service call.
 */
using System;
using System.Xml;
using LanriVo;
namespace AutoUpdater.Updater
{
    public class UpdateInfo
    {
        private string _serverVersion;
        private string _downloadURL;
        private string _md5Hash;
        private bool _isCompulsoryUpdate;

        public string CurrentVersion
        {
            // Read from Services on every access rather than cached; an empty value stops the
            // service query in the constructor.
            get { return Services.CurrentVersion; }
        }

        public string ServerVersion
        {
            get { return _serverVersion; }
            set { this._serverVersion = value; }
        }

        public string DownloadURL
        {
            get { return _downloadURL; }
            set { this._downloadURL = value; }
        }

        public string DownloadFileName
        {
            get
            {
                // Takes the text after the last slash, e.g. an address ending in /files/setup.zip
                // gives setup.zip, while one ending in a slash gives an empty name.
                string[] strings = this.DownloadURL.Split('/');
                return strings[strings.Length - 1];
            }
        }

        public string Md5Hash
        {
            get { return _md5Hash; }
            set { this._md5Hash = value; }
        }

        public bool IsCompulsoryUpdate
        {
            get { return _isCompulsoryUpdate; }
            set { _isCompulsoryUpdate = value; }
        }

        public UpdateInfo()
        {//get info from update-webservice
            GetInfoFromWebService();
        }

        private void GetInfoFromWebService()
        {
            SysLog.Trace("Get updater info from webservice");
            string url = string.Empty;
            string md5 = string.Empty;
            string serverVersion = string.Empty;
            bool isCompulsoryUpdate = false;
            // When either value is empty, the method returns before any call and leaves all four
            // fields unset, so ServerVersion stays null and IsNewVersionAvailable returns false.
            if (this.CurrentVersion == string.Empty || this.GetUpdateServiceURL() == string.Empty)
            {
                SysLog.LogError(null, "Cannot get current version number in registry");
                return;
            }
            WSUserServices.UserService svc = new WSUserServices.UserService(GetUpdateServiceURL());
            try
            {
                SysLog.Trace(string.Format("Sending client info: version={0}, CustomerTypeCode={1}", CurrentVersion, AppSettings.UpdaterCustomerTypeCode));
                svc.IsThereUpdateForThisVersion4(CurrentVersion, AppSettings.UpdaterCustomerTypeCode, out url, out md5, out serverVersion, out isCompulsoryUpdate);
            }
            catch (Exception e)
            {
                SysLog.LogError(e, "Web-service error at IsThereUpdateForThisVersion4()");
            }
            SysLog.Trace(string.Format("Receive such update info: url={0}, md5={1}, serverVersion={2}, ISCompulsoryUpdate={3}.", url, md5, serverVersion, isCompulsoryUpdate));
            // Results are copied even after a caught service failure; because the locals start
            // empty and false, a call that throws before assigning them leaves ServerVersion
            // empty, and no update is reported.
            this.DownloadURL = url;
            this.Md5Hash = md5;
            this.ServerVersion = serverVersion;
            this.IsCompulsoryUpdate = isCompulsoryUpdate;
        }

        public bool IsNewVersionAvailable()
        {
            SysLog.Trace("Check is new version avaliable..");
            if (this.CurrentVersion == string.Empty || this.ServerVersion == string.Empty)
            {
                return false;
            }
            if (this.CurrentVersion == null || this.ServerVersion == null)
            {
                return false;
            }
            Version localVersion = new Version(CurrentVersion);
            Version serverVersion = new Version(ServerVersion);
            // Version compares its fields numerically, so local 1.2.0 against server 1.10 compares
            // 2 with 10 in the minor field and reports an update.
            if (localVersion.CompareTo(serverVersion) < 0)
            {
                return true;
            }
            return false;
        }

        private string GetUpdateServiceURL()
        {
            return this.GetValueFromConfig("UpdateServiceURL");
        }

        private string GetValueFromConfig(string key)
        {
            string value = string.Empty;
            XmlTextReader reader = new XmlTextReader(@"SStorage.exe.config");
            reader.XmlResolver = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            while (reader.Read())
            {
                // Matches the first element named add, anywhere in the file, whose key attribute
                // equals the requested key; if none matches, the empty default is returned.
                if (reader.Name == "add" && reader.GetAttribute("key") == key)
                {
                    value = reader.GetAttribute("value");
                    break;
                }
            }
            reader.Close();
            if (value == string.Empty) { SysLog.Trace("Couldn't retrieve {0} key using default", key); }
            return value;
        }
    }
}
