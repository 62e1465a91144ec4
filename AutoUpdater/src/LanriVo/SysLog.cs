/*
 * Writes timestamped error and trace entries to a log file made once per run. The static
 * constructor builds the file's path from the application folder, the product name and the start
 * time. LogError always writes. Trace writes only when AppSettings.Debug is on, and if a
 * trace.config file exists, only for the types listed in it. LogSystemInfo appends an environment
 * report. Every append takes one lock and reopens the file, and failures inside logging show a
 * message box instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.Threading;

using System.Security.Permissions;
using System.Collections.Specialized;

namespace LanriVo
{
	public sealed class SysLog
	{
		/// <summary>
		/// Full path of the current log file; every write appends to it.
		/// </summary>
		private static string _LogFileName;
		/// <summary>
		/// Path of the optional file that lists enabled trace types, one per line.
		/// </summary>
		private static string _TraceConfigPath;
		private static object _ReadTraceSection;
		/// <summary>
		/// Serializes appends to the log file across threads; LogError, Trace and LogSystemInfo all
		/// take it.
		/// </summary>
		private static object _WriteTraceSection;

		private SysLog()
		{
		}

		public static string LogFileName
		{
			get
			{
				return SysLog._LogFileName;
			}
		}

		static SysLog()
		{
            _LogFileName    = "";
            _TraceConfigPath= "";

            _ReadTraceSection  = new object();
            _WriteTraceSection = new object();

			// Example: with product name Updater and a current-culture time of 14:05:09, the log
			// becomes <app folder>\Logs\Updater_<yyyy-MM-dd>_14-05-09.log and the trace config
			// becomes <app folder>\Logs\Updater_trace.config.
			string result = Services.VALSAFENApplicationPath + @"\";
			string appName = System.Windows.Forms.Application.ProductName;
			string time = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString("T").Replace(":","-");
			
			try
			{
				DirectoryInfo dir = new DirectoryInfo(result + "Logs");
				if (!dir.Exists)
				{
					dir.Create();
				}
				result = result + @"Logs\" + appName + "_";
			}
			catch
			{
				// If the Logs folder cannot be created, both files sit directly in the application
				// folder.
				result = result + appName + "_";
			}
			
			_TraceConfigPath = result + "trace.config";
			_LogFileName	= result + time + ".log";
		}

		public static void SetPathToLogs(string logFileName)
		{
			SetPathToLogs(Services.VALSAFENApplicationPath + @"\Logs", logFileName);
		}

		/// <summary>
		/// Unlike the static constructor, this does not create the folder. If the folder is
		/// missing, every later write fails and ends in a message box.
		/// </summary>
		public static void SetPathToLogs(string logFolder, string logFileName)
		{
			string result = logFolder + "\\" + logFileName + "_";

			_TraceConfigPath = result + "trace.config";
			string time = DateTime.Now.ToString("yyyy-MM-dd") + "_" + DateTime.Now.ToString("T").Replace(":","-");
			_LogFileName	= result + time + ".log";
		}
		
		static StringCollection GetDllVersions(string dirName)
		{
			StringCollection result = new StringCollection();

			DirectoryInfo di = new DirectoryInfo(dirName);
			if (!di.Exists)
			{
				return result;
			}

			FileInfo[] files = di.GetFiles();

			foreach(FileInfo fi in files)
			{
				if (fi.Extension.ToLower() != ".dll" 
					&&  fi.Extension.ToLower() != ".ocx"
					&&  fi.Extension.ToLower() != ".exe")
				{
					continue;
				}

				FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(fi.FullName); 
				result.Add(string.Format("{0} v.{1}", fi.FullName, fvi.FileVersion));
			}

			return result;
		}

		/// <summary>
		/// Resolves the COM class through HKEY_CLASSES_ROOT\CLSID\{guid}\InprocServer32 to its
		/// server file and that file's version. When a lookup step fails, it returns the prefix
		/// "COM Server &lt;guid&gt; error. " followed by the failing step.
		/// </summary>
		static string GetCOMInfo(Guid guid)
		{
			string result = string.Format("COM Server {0} error. ", guid);
			
			// find registry entry
			Microsoft.Win32.RegistryKey  rk = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\{"+guid.ToString()+"}" );
			if (rk == null)
			{
				return result + "Guid Not find in register.";
			}

			Microsoft.Win32.RegistryKey rk2 = rk.OpenSubKey(@"InprocServer32" );
			if (rk2 == null)
			{
				return result + "InprocServer32 Not find in register.";
			}
			
			// get file path
			string file = rk2.GetValue("") as string;
			if (file == null) 
			{
				return result + "Not (default) find InprocServer32 key.";
			}
			
			// get file version
			FileInfo fi = new FileInfo(file);
			if (!fi.Exists)
			{
				return string.Format("{0}File {1} not exist.", result, fi.FullName);
			}
			
			FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(fi.FullName); 

			// get com name
			string comName = rk.GetValue("") as string;
			if (comName != null)
			{
				return string.Format("{0} {1} {2} {3}", guid, comName, file, fvi.FileVersion);
			}
			return string.Format("{0} {1} {2}", guid, file, fvi.FileVersion);
		}

		/// <summary>
		/// Gathers the text first and writes it in one append. If gathering throws, the error is
		/// logged and the partial report is still written.
		/// </summary>
		public static void LogSystemInfo()
		{
			StringBuilder s = new StringBuilder();

			try
			{
				DateTime dt = DateTime.Now;
				s.Append(dt.ToString());
				s.Append("  Start Log.");
				s.Append(System.Environment.NewLine);

				s.Append("OSVersion : "	); s.Append(System.Environment.OSVersion.ToString()	);	s.Append(System.Environment.NewLine);
				s.Append("FWVersion : "	); s.Append(System.Environment.Version.ToString()	);	s.Append(System.Environment.NewLine);

				s.Append(System.Environment.NewLine);
		
				//产生每个装载的文件集名字和它的装载文件名!
				s.Append( "-------------- Loaded Assemblies ---------------------");	s.Append(System.Environment.NewLine);
				foreach (Assembly a in System.AppDomain.CurrentDomain.GetAssemblies())
				{
					if (a.GlobalAssemblyCache)
					{
						s.Append("  GAC");
					}
					s.Append(" "); 				s.Append(a.Location);
					s.Append(" "); 				s.Append(a);
					bool f = System.Attribute.IsDefined(a, typeof(AssemblyFileVersionAttribute));
					if (f) 
					{
						AssemblyFileVersionAttribute objAttributes1 = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyFileVersionAttribute));
						if (objAttributes1 != null)
						{
							s.Append(", FileVersion="); 			s.Append(objAttributes1.Version);
						}
					}
					s.Append(System.Environment.NewLine);
				}
			
				// print dll version
				s.Append( "-------------- DLL Version ---------------------");		s.Append(System.Environment.NewLine);
				foreach (string str in GetDllVersions(Services.VALSAFENApplicationPath))
				{
					s.Append(str);		s.Append(System.Environment.NewLine);
				}

				foreach (string str in GetDllVersions(Services.VALSAFENApplicationPath + @"\dll"))
				{
					s.Append(str);		s.Append(System.Environment.NewLine);
				}

				// print com version
				s.Append( "-------------- COM Version ---------------------");		s.Append(System.Environment.NewLine);
				s.Append(GetCOMInfo(new Guid("{5fae29a9-2e83-46f0-bb68-e7ab330eda1b}")));
				s.Append(System.Environment.NewLine);
				s.Append( "------------------------------------------------");	s.Append(System.Environment.NewLine);
			
			}
			catch(Exception ex)
			{
				LogError(ex, "Syslog.LogSystemInfo");
			}

			lock(_WriteTraceSection)
			{
				using(StreamWriter sw = new StreamWriter(_LogFileName, true))
				{
					sw.WriteLine(s.ToString());
					sw.Close();
				}
			}
		}


		/// <summary>
		/// A ThreadAbortException is dropped silently. An entry holds the timestamp with
		/// milliseconds, the exception type, and the message on one line. After that comes the
		/// exception message and stack trace, or the current stack trace when ex is null. A null
		/// msg throws inside the try, so it ends in the message box.
		/// </summary>
		public static void LogError(Exception ex, string msg)					
		{
			try 
			{
				if (ex is System.Threading.ThreadAbortException)
				{
					return;
				}
				
				// Generate log entry text
				DateTime dt = DateTime.Now;
				string toLog = dt.ToString() + ":" + dt.Millisecond.ToString("D3") + ": "; 
				if (ex != null)
				{
                    toLog = toLog + ex.GetType().ToString() + " : ";				
				}
				
				toLog = toLog + msg.Replace("\n", " ").Replace(System.Environment.NewLine, " ") + System.Environment.NewLine; 
				if(ex != null)
				{
					toLog = toLog + "Message = " + ex.Message + System.Environment.NewLine + ex.StackTrace;
				}
				else 
				{
					toLog = toLog + "StackTrace = " + Environment.StackTrace;
				}
				toLog += System.Environment.NewLine;

				// write message to log file
				lock (_WriteTraceSection)
				{
					StreamWriter w = new StreamWriter(_LogFileName,true);
					w.Write(toLog);			
					w.Close();
				}
			}
			catch(Exception ex2)
			{
				// Any failure while logging, such as a missing folder or a locked file, is shown
				// to the user instead of being rethrown.
				System.Windows.Forms.MessageBox.Show("Error at LogError. " + ex2.Message);
			}
		}

        public static void Trace(string msg)
        {
            Trace(SysLog.Type.Empty, msg);
        }

        /// <summary>
        /// msg is a format string. A wrong argument count throws FormatException here, outside the
        /// logging try, so it reaches the caller.
        /// </summary>
        public static void Trace(string msg, params object[] args)
        {
            Trace(SysLog.Type.Empty, string.Format(msg, args));
        }

		/// <summary>
		/// With Debug off, nothing is written. With no trace.config, every type is written.
		/// Otherwise the type's LogTypeToString name must equal one trimmed line of the file, and
		/// if reading fails partway, only the lines read before the failure count.
		/// </summary>
		public static void Trace(SysLog.Type traceType, string msg)
		{
			if (!AppSettings.Debug)
			{
				return;
			}

			try
			{
				if (File.Exists(_TraceConfigPath))
				{
					StringCollection types = new StringCollection();

					lock(_ReadTraceSection)
					{
						try
						{
							using (StreamReader sr = new StreamReader(_TraceConfigPath))
							{
								string str;
								while((str = sr.ReadLine()) != null)
								{
									types.Add(str.Trim());
								}
							}
						}
						catch(Exception ex)
						{
							LogError(ex, "Error at Trace()");
						}	
					}
					
					if (!types.Contains(SysLog.LogTypeToString(traceType)))
					{
						return;
					}
				}
			

				DateTime d = DateTime.Now;
				string str1 = d.ToString() + ":" + d.Millisecond.ToString("D3");

				// Untyped traces from the shorter overloads omit the type label, giving
				// "<time>:<ms> >> msg" instead of "<time>:<ms>: Type >> msg".
				if (traceType != SysLog.Type.Empty)
				{
					str1 = str1 + ": " + traceType + " >> " + msg;
				}
				else
				{
					str1 = str1 + " >> " + msg;
				}

				// write message to log file
				lock (_WriteTraceSection)
				{
					using(StreamWriter w = new StreamWriter(_LogFileName, true))
					{                        
						w.WriteLine(str1);
						w.Close();
					}
				}
			}
			catch(Exception ex2)
			{
				System.Windows.Forms.MessageBox.Show(ex2.Message);
			}
		}

		/// <summary>
		/// The listed cases return the member name as written. Every other member falls back to
		/// ToString(), which also yields its name, so each named member maps to its own name.
		/// </summary>
		public static string LogTypeToString(SysLog.Type type)
		{
			switch(type)
			{
				case SysLog.Type.Empty:						return "Empty";
				case SysLog.Type.LoadRecoverData:			return "LoadRecoverData";
				case SysLog.Type.FillRecoverdataFromDB:		return "FillRecoverdataFromDB";
				case SysLog.Type.fmMessage:					return "fmMessage";
				case SysLog.Type.RecoverFilesFromServer:	return "RecoverFilesFromServer";
				case SysLog.Type.RecoveryProviders:			return "RecoveryProviders";
				case SysLog.Type.LiveProtect:				return "LiveProtect";
				case SysLog.Type.LocalBackup:				return "LocalBackup";
				case SysLog.Type.XFile:						return "XFile";
				case SysLog.Type.FileWatcher:				return "FileWatcher";
			}
			return type.ToString();
		}

		/// <summary>
		/// Numbering starts at 1, so default(Type), which is 0, is not a named member, and
		/// LogTypeToString renders it as "0".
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
			LocalBackup,
			UnInstallCleaner,
			XFile,
			XFileClient,
			VSBackup,
            VSBackupClient,
			FileWatcher,
			Info,
			Global,
			Msg,
			Debug
		}
	}
}
