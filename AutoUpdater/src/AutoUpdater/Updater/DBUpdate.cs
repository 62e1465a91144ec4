using System;
using System.Data;
using CalnoNo.ValsafenClasses;
using LanriVo;
using System.Xml;
using System.IO;
using System.Diagnostics;


namespace AutoUpdater.Updater
{
    public sealed class DBUpdate
    {
        /// <summary>
        /// retreive is there some update available.
        /// (method isn't bullet-proof- exception can be thrown)
        /// </summary>
        public static bool IsThereUpdatesAvailable
        {
            get
            {
                UpdateInfo updateInfo = new UpdateInfo();
                if (updateInfo.IsNewVersionAvailable())
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Retrieve current DB Version.
        /// Any fucking shit can be in output (throw exception, return empty VS, and so on...)
        /// </summary>
        public static string DatabaseVersion
        {
            get
            {
                return GetDatabaseVersion();
            }
        }

        /// <summary>
        /// Create full copy of database under specified path
        /// </summary>
        /// <param name="target"></param>
        public static void CreateCopyOfDatabase(string target)
        {
            if (File.Exists("dbconfig.mdb"))
                File.Copy("dbconfig.mdb", target, true);
        }

        public static void ReplaceUserDatabase(string source)
        {
            File.Copy(source, "dbconfig.mdb", true);
        }


        /// <summary>
        /// Retrieve current DB version form private source
        /// </summary>
        /// <returns></returns>
        private static string GetDatabaseVersion()
        {
            DataTable dt = DBManager.GetDataTableWithParameters(
                @"SELECT TOP 1 Version
						FROM tbl_properties");

            if (dt != null)
            {
                string version = (string)dt.Rows[0]["Version"];
                if (IsVersionValid(version))
                    return version;
            }

            return String.Empty;
        }

        private static string GetBinariesVersion()
        {
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo("SStorage.exe");
            return fvi.FileVersion;
        }

        private static bool IsVersionValid(string version)
        {
            try
            {
                new Version(version);
            }
            catch (ArgumentException e)
            {
                SysLog.LogError(e, "Version has fewer than two components or more than four components.");
                return false;
            }
            catch (System.FormatException e)
            {
                SysLog.LogError(e, "At least one component of version does not parse to an integer.");
                return false;
            }
            catch (OverflowException e)
            {
                SysLog.LogError(e, "At least one component of version represents a number greater than MaxValue.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// retrieve 1 if binary version is greater, 2 if less (3 if equal).
        /// </summary>
        /// <returns></returns>
        public static int CompareVersions()
        {
            Version binariesVersion = new Version(GetBinariesVersion());
            string dbVersionText = GetDatabaseVersion();
            Version dbVersion = String.IsNullOrEmpty(dbVersionText) ? new Version(0, 0) : new Version(dbVersionText);

            if (binariesVersion > dbVersion)
                return 1;
            if (binariesVersion < dbVersion)
                return 2;
            return 3;
        }

        /// <summary>
        /// Retrieve XmlDocument from externapackXML File "OleDbpack.xml";
        /// </summary>
        /// <returns></returns>
        public static XmlDocument GetXmlDocument()
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load("OleDbpack.xml");
            return document;
        }

        /// <summary>
        /// Validate incoming XmlDocument through XSD Schema.
        /// </summary>
        /// <returns></returns>
        public static bool ValidateXmlDocument(XmlDocument doc)
        {
            //we can't just give doc to XmlValidator (type mismatch) - convert into string then
            if (XmlValidator.IsXmlValid(XmlToString(doc)))
            {
                return true;
            }
            return false;
        }

        private static string XmlToString(XmlDocument doc)
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xtw = new XmlTextWriter(sw);
            doc.WriteTo(xtw);
            return sw.ToString();
        }
    }
}
