/*
 * Hands queued files to live backup and then launches an external upload agent, launching it again
 * on exit while files remain queued. The static property scans running processes by name. Start
 * writes a snapshot of the queue, removes it, exports pending data, and starts the executable with
 * OnExited attached.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using LanriVo;
using System.Windows.Forms;
using CalnoNo.ValsafenClasses;

namespace EvriTro
{
	public class ValsafenUploadAgentProcess
	{
		/// <summary>
		/// Compares upper-cased process names to a fixed name; ProcessName does not include the
		/// .exe extension. Any failure while enumerating is logged and reported as not running.
		/// </summary>
		public static bool ValsafenUploadAgentIsRuning
		{
			get
			{
				try
				{
					SysLog.Trace(SysLog.Type.LiveProtect,"Setect wether ValsafenUploadAgent is runing");
					foreach (Process theprocess in Process.GetProcesses())
					{
						string str=theprocess.ProcessName.ToUpper();
						SysLog.Trace(SysLog.Type.LiveProtect,String.Format("Process {0} detected", str));
						if(theprocess.ProcessName.ToUpper()=="SOSUPLOADAGENT")
						{
							SysLog.Trace(SysLog.Type.LiveProtect,"ValsafenUploadAgent is runing");
							return true;
						}
					}
					SysLog.Trace(SysLog.Type.LiveProtect,"ValsafenUploadAgent is not runing");
					return false;
				}
				catch(Exception ex)
				{
					SysLog.LogError(ex,"Exception in ValsafenUploadAgentIsRuning");
					return false;
				}
			}
		}

		private StringCollection _filesToProtect=new StringCollection();

		/// <summary>
		/// Keeps a reference to the caller's collection, so files the caller adds later are picked
		/// up by the next Start.
		/// </summary>
		public ValsafenUploadAgentProcess(StringCollection filesToProtect)
		{
			SysLog.Trace(SysLog.Type.LiveProtect,String.Format("Init ValsafenUploadAgent Process: {0} files to protect.", filesToProtect.Count));
			_filesToProtect=filesToProtect;
		}

		public void Start()
		{
			SysLog.Trace(SysLog.Type.LiveProtect,"Try to start ValsafenUploadAgent process");

			if(_filesToProtect!=null && _filesToProtect.Count>0)
			{
				SysLog.Trace(SysLog.Type.LiveProtect,"Write files into LiveBackup: "+_filesToProtect.Count);
				StringCollection toWrite=new StringCollection();
				// The snapshot is taken under SyncRoot and the write runs outside the lock. Only
				// snapshotted entries are removed afterwards, so files added during the write stay
				// queued.
				lock(_filesToProtect.SyncRoot)
				{
					foreach(string file in _filesToProtect)
						toWrite.Add(file);
				}
				LiveProtect.WriteFileIntoLiveBackup(toWrite,Program.Login);
				SysLog.Trace(SysLog.Type.LiveProtect,"Clear FilesToProtect list");
				// The written files are removed, so a restart does not write the same files again.
				lock(_filesToProtect.SyncRoot)
				{
					foreach(string file in toWrite)
						_filesToProtect.Remove(file);
				}
			}

			SysLog.Trace(SysLog.Type.LiveProtect,"Call ExportDataFromtbl_liveBackupFilesToBeProcessed");
			LiveProtect.ExportDataFromtbl_liveBackupFilesToBeProcessed(Program.Login);

			Process process=new Process();
			process.StartInfo.FileName=Application.StartupPath+"\\sosuploadagent.exe";
			// Double quotes are backslash-escaped so that the login stays one quoted argument; a"b
			// becomes backupnow "a\"b" liveprotect.
			string login=String.Format("{0}",Program.Login).Replace("\"","\\\"");
			process.StartInfo.Arguments=String.Format("backupnow \"{0}\" liveprotect",login);
			SysLog.Trace(SysLog.Type.LiveProtect,"Start ValsafenUploadAgent: "+
																				"File name = "+process.StartInfo.FileName+
				                                                        " ;Arguments = "+process.StartInfo.Arguments);
			process.EnableRaisingEvents=true;
			process.Exited+=new EventHandler(OnExited);
			process.Start();
		}

		/// <summary>
		/// Runs when the agent exits. If files were queued in the meantime, Start runs again, and
		/// this repeats until an exit finds the list empty.
		/// </summary>
		private void OnExited(object sender, EventArgs e)
		{
			SysLog.Trace(SysLog.Type.LiveProtect,"Finish ValsafenUploadAgent process");
			
			if(_filesToProtect!=null && _filesToProtect.Count>0)
			{
				SysLog.Trace(SysLog.Type.LiveProtect,String.Format("FilesToProtect list still is not clear: {0} files to protect.", _filesToProtect.Count));
				Start();
			}
		}
	}
}
