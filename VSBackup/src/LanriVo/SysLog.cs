/*
 * Writes timestamped error, trace and startup diagnostics by appending text to one log file in the
 * application folder. The static constructor fixes the log and trace-config paths on first use of
 * SysLog, and SetPathToLogs or SetPathToRoot can repoint them later. Every write opens the file,
 * appends and closes it inside a lock on _WriteTraceSection, so entries from different threads do
 * not interleave. Trace output is also filtered by AppSettings.Debug and by category names listed
 * in a trace.config file beside the log.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using LanriVo;
using System.IO;
using System.Collections.Specialized;
using System.Threading;

namespace LanriVo
{
	public sealed class SysLog
	{
        /// <summary>
        /// Values start at 1, so default(Type), which is 0, is not a member. LogTypeToString turns
        /// a member into the text that is matched against trace.config lines.
        /// </summary>
        public enum Type
        {
            Empty = 1,
			LoadRecoverData,
            FillRecoverdataFromDB,
            fmMessage,
			RecoverFilesFromServer,
			RecoveryProviders,
			LiveProtect,
			LocalBackup ,
			UnInstallCleaner,
			XFile ,
			XFileClient,
			VSBackup ,
			VSBackupClient,
			FileWatcher 
        }

        #region Attributes
        private static string _LogFileName = "";
        private static string _TraceConfigPath = "";
        /// <summary>
        /// The config read and the log write use separate locks, so reading the filter does not
        /// wait on appends.
        /// </summary>
        private static object _ReadTraceSection = new Object();
        private static object _WriteTraceSection = new Object();
        #endregion

        #region Constructors

        private SysLog()
        {
        }

        #endregion

        #region Public
        public static string LogFileName
        {
            get { return _LogFileName; }
        }

        /// <summary>
        /// Runs once, before the first use of SysLog. It builds &lt;app
        /// folder&gt;\Logs\&lt;ProductName&gt;_trace.config and &lt;app
        /// folder&gt;\Logs\&lt;ProductName&gt;_&lt;yyyy-MM-dd&gt;_&lt;time&gt;.log. The time uses
        /// the current culture's long time pattern with colons turned into hyphens, so it is legal
        /// in a file name.
        /// </summary>
        static SysLog()
        {
            string logPath = Services.VALSAFENApplicationPath + "\\";
            string commonLogString = Application.ProductName;
            // DateTime.Now is read twice, so the date part and the time part come from separate
            // clock readings.
            string commonLogName = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString("T").Replace(":", "-");

            // Make Logs dir
            DirectoryInfo logsDir;
            // If the Logs folder cannot be checked or created, both files go straight into the
            // application folder with the same name prefix.
            try
            {
                logsDir = new DirectoryInfo(logPath + "Logs");
                if (!logsDir.Exists)
                    logsDir.Create();

                logPath = logPath + "Logs\\" + commonLogString + "_";
            }
            catch 
            {
                logPath = logPath + commonLogString + "_";
            }

            _TraceConfigPath = logPath + "trace.config";
            _LogFileName = logPath + commonLogName + ".log";
        }

        public static void SetPathToRoot()
        {
            SetPathToLogs(Application.ProductName, true);
        }

        /// <summary>
        /// Recomputes both paths with a new prefix and a fresh timestamp, placing them in the
        /// application folder or in its Logs subfolder. Unlike the static constructor, it does not
        /// create the Logs folder, so if that folder is missing later appends fail.
        /// </summary>
        public static void SetPathToLogs(string logFileName, bool storeAtRoot)
        {
            string logPath = Services.VALSAFENApplicationPath + "\\";
            string commonLogString = logFileName;
            string commonLogName = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString("T").Replace(":", "-");
            if (storeAtRoot)
                logPath = logPath + commonLogString + "_";
            else
                logPath = logPath + "Logs\\" + commonLogString + "_";

            _TraceConfigPath = logPath + "trace.config";
            _LogFileName = logPath + commonLogName + ".log";
        }

        private static StringCollection GetDllVersions(string dirName)
        {
            StringCollection result = new StringCollection();
            DirectoryInfo dir = new DirectoryInfo(dirName);
            if (!dir.Exists)
                return result;

            foreach (FileInfo info in dir.GetFiles())
            {
                if (info.Extension.ToLower() == ".dll" || info.Extension.ToLower() == ".ocx" || info.Extension.ToLower() == ".exe")
                {
                    FileVersionInfo infv = FileVersionInfo.GetVersionInfo(info.FullName);
                    result.Add(String.Format("{0} v.{1}", info.FullName, infv.FileVersion));
                }
            }

            return result;
        }

        /// <summary>
        /// Describes the in-process COM server registered for guid by walking
        /// HKEY_CLASSES_ROOT\CLSID\{guid}\InprocServer32. Each missing step returns a message
        /// starting "COM Server &lt;guid&gt; error. " instead of throwing. On success it returns
        /// the guid, the class key's default value when set, the server file path and its file
        /// version.
        /// </summary>
        private static string GetCOMInfo(Guid guid)
        {
            string baseRet = String.Format("COM Server {0} error. ", guid);
            // Guid.ToString gives the hyphenated form without braces, so braces are added to match
            // the key name.
            Microsoft.Win32.RegistryKey rkClsid = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\{" + guid.ToString() + "}");
            if (rkClsid == null)
                return(baseRet + "Guid Not find in register.");

            Microsoft.Win32.RegistryKey rkInproc = rkClsid.OpenSubKey("InprocServer32");
            if (rkInproc == null)
                return (baseRet + "InprocServer32 Not find in register.");

            string file = rkInproc.GetValue("") as string;
            if (file == null)
                return (baseRet + "Not (default) find InprocServer32 key.");

            FileInfo info = new FileInfo(file);
            if (!info.Exists)
                return String.Format("{0}File {1} not exist.", baseRet, info.FullName);

            FileVersionInfo infv = FileVersionInfo.GetVersionInfo(info.FullName);  

            string ret = rkClsid.GetValue("") as string;
            if (ret != null)
                return String.Format("{0} {1} {2} {3}", guid, ret, file, infv.FileVersion);
            
            return String.Format("{0} {1} {2}", guid, file, infv.FileVersion);
        }

        /// <summary>
        /// Appends one block to the log: the start time, the OS and runtime versions, each assembly
        /// loaded in the current AppDomain, binaries in the application folder and its dll
        /// subfolder, and the COM server description.
        /// </summary>
        public static void LogSystemInfo()
        {
            StringBuilder strBuf = new StringBuilder();
            try
            {
                DateTime date = System.DateTime.Now;
                strBuf.Append(date.ToString()); 
                strBuf.Append("  Start Log.");
                strBuf.Append(Environment.NewLine);
                
                strBuf.Append("OSVersion : ");
                strBuf.Append(Environment.OSVersion.ToString());
                strBuf.Append(Environment.NewLine);

                strBuf.Append("FWVersion : ");
                strBuf.Append(Environment.Version.ToString());
                strBuf.Append(Environment.NewLine);
                strBuf.Append(Environment.NewLine);
                
                strBuf.Append("-------------- Loaded Assemblies ---------------------");
                strBuf.Append(Environment.NewLine);

                foreach(System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly.GlobalAssemblyCache)
                        strBuf.Append("  GAC");

                    strBuf.Append(" ");
                    strBuf.Append(assembly.Location);
                    
                    strBuf.Append(" ");
                    strBuf.Append(assembly.ToString());
                    
                    bool hasVersionAttribute = Attribute.IsDefined(assembly, typeof(System.Reflection.AssemblyFileVersionAttribute));
                    if (hasVersionAttribute)
                    {
                        System.Reflection.AssemblyFileVersionAttribute versionAttr = (System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyFileVersionAttribute));
                        if (versionAttr != null)
                        {
                            strBuf.Append(", FileVersion=");
                            strBuf.Append(versionAttr.Version.ToString());
                        }
                    }

                    strBuf.Append(Environment.NewLine);

                }
                strBuf.Append("-------------- DLL Version ---------------------");
                strBuf.Append(Environment.NewLine);

                foreach (string dllstr in GetDllVersions(Services.VALSAFENApplicationPath))
                {
                    strBuf.Append(dllstr);
                    strBuf.Append(Environment.NewLine);
                }


                foreach (string dllstr in GetDllVersions(Services.VALSAFENApplicationPath + "\\dll"))
                {
                    strBuf.Append(dllstr);
                    strBuf.Append(Environment.NewLine);
                }

                strBuf.Append("-------------- COM Version ---------------------");
                strBuf.Append(Environment.NewLine);

                strBuf.Append(GetCOMInfo(new Guid("{5fae29a9-2e83-46f0-bb68-e7ab330eda1b}")));

                strBuf.Append(Environment.NewLine);
                strBuf.Append("------------------------------------------------");
                strBuf.Append(Environment.NewLine);

            }
            catch(Exception okEx)
            { 
                // Ok exception, system info not important.
                LogError(okEx, "Syslog.LogSystemInfo");
            }
            finally
            {
                // The finally block writes whatever was gathered, so a failure partway still logs
                // a partial block, placed after the LogError entry that the catch wrote first. An
                // exception from this write itself is not caught.
                lock (_WriteTraceSection)
                {
                    using (StreamWriter sw = new StreamWriter(_LogFileName, true))
                    {
                        sw.WriteLine(strBuf.ToString());
                        sw.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Each entry has a timestamp with three-digit milliseconds (7 ms prints as 007), the
        /// exception type if any, and msg flattened to one line. It then adds the exception message
        /// and stack trace, or the current stack trace when ex is null. Any failure, including a
        /// null msg, is shown in a message box and not thrown.
        /// </summary>
        public static void LogError(Exception ex, string msg)
        {
            try
            {
                // Aborting threads leave no entry.
                if(ex is System.Threading.ThreadAbortException)
                    return;

                DateTime date = System.DateTime.Now;
                string errMsg = date.ToString() + ":" + date.Millisecond.ToString("D3") + ": ";
                if (ex != null)
                    errMsg += ex.GetType().ToString() + " : ";

                errMsg += msg.Replace("\n", " ").Replace(Environment.NewLine, " ") + Environment.NewLine;

                if(ex!=null)
                    errMsg += "Message = " + ex.Message + Environment.NewLine + ex.StackTrace;
                else
                    errMsg += "StackTrace = " + Environment.StackTrace;

                errMsg += Environment.NewLine;

                lock(_WriteTraceSection)
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_LogFileName, true))
                    {
                        sw.Write(errMsg);
                        sw.Close();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error at LogError. " + exc.Message);
            }
        }
		
		
		/// <summary>
		/// The explicit cases return the member's own name. Members without a case, and undefined
		/// numeric values, fall to ToString, which gives the name or the number. Example:
		/// Type.VSBackup gives "VSBackup", and (Type)99 gives "99".
		/// </summary>
		public static string LogTypeToString(Type type)
		{
			switch(type)
			{
				case Type.Empty:
					return "Empty";
				case Type.LoadRecoverData:
					return "LoadRecoverData";
				case Type.FillRecoverdataFromDB:
					return "FillRecoverdataFromDB";
				case Type.fmMessage:
					return "fmMessage";
				case Type.RecoverFilesFromServer:
					return "RecoverFilesFromServer";
				case Type.RecoveryProviders:
					return "RecoveryProviders";
				case Type.LiveProtect:
					return "LiveProtect";
				case Type.LocalBackup:
					return "LocalBackup";
				case Type.XFile:
					return "XFile";
				case Type.FileWatcher:
					return "FileWatcher";
				default:
					return type.ToString();

			}
		}

        public static void Trace(string msg)
        {
            Trace(Type.Empty, msg);
        }

        /// <summary>
        /// String.Format runs outside any try, so a bad format string throws FormatException to the
        /// caller even when debug is off.
        /// </summary>
        public static void Trace(string msg, params object[] args)
        {
            Trace(Type.Empty, String.Format(msg, args));
        }

        /// <summary>
        /// Writes only when AppSettings.Debug is true. If trace.config exists, its trimmed lines
        /// are the enabled categories, and a message is written only when
        /// LogTypeToString(traceType) matches one exactly, case-sensitive. Without the file, every
        /// category is written. The config is read again on every call.
        /// </summary>
        public static void Trace(Type traceType, string msg)
        {
            // Log only if debug setted
            if (!AppSettings.Debug)
                return;

            try
            {
                if (File.Exists(_TraceConfigPath))
                {
                    StringCollection details = new StringCollection();
                    lock (_ReadTraceSection)
                    {
                        try
                        {
                            using (StreamReader sr = new StreamReader(_TraceConfigPath))
                            {
                                string str;
                                while ((str = sr.ReadLine()) != null)
                                    details.Add(str.Trim());
                            }
                        }
                        catch (Exception e)
                        {
                            // Lines read before the error are kept, so a partial or empty list
                            // usually suppresses the message.
                            LogError(e, "Error at Trace()");
                        }
                    }
                    
                    // Plain Trace(msg) uses Type.Empty, so the config needs a line "Empty" for
                    // those messages to appear.
                    if (!details.Contains(LogTypeToString(traceType)))
                        return;
                }

                // Default state == log
                DateTime date = System.DateTime.Now;
                string traceMsg = date.ToString() + ":" + date.Millisecond.ToString("D3");
                if (traceType != Type.Empty)
                    traceMsg = traceMsg + ": " + traceType + " >> " + msg;
                else
                    traceMsg = traceMsg + " >> " + msg;

                lock (_WriteTraceSection)
                {
                    using (StreamWriter sw = new StreamWriter(_LogFileName, true))
                    {
                        sw.WriteLine(traceMsg);
                        sw.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while filtering or writing is shown to the user, not thrown.
                MessageBox.Show(e.Message);
            }
        }

        #endregion
	}
}
