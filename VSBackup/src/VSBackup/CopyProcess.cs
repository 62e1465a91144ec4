/*
 * Runs a batch of file copies on a background thread and reports them through start, progress,
 * complete and error events. CopyFile and CopyFiles validate the names, refill the shared
 * _copyFileProcesses table with one CopyFileProcess per pair, and start a new thread. That thread
 * copies each entry in turn and empties the table when it ends. Cancel and Pause act between files
 * through _cancelled and _pauseEvent, and inside the current file through _currentFileProcess,
 * which the thread sets under the table's lock.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections;

namespace VSBackup
{
	/// <summary> CopyProcess copies file(s).
	/// </summary>
	public class CopyProcess
    {
		private Hashtable				_copyFileProcesses		= new Hashtable();
		private Thread					_copyThread				= null;
		private CopyFileProcess			_currentFileProcess		= null;
		private volatile bool			_cancelled				= false;
		private ManualResetEvent		_pauseEvent				= new ManualResetEvent(true);
		
		/// <summary> Returns true when copy is in progress. </summary>
		public bool IsActive
		{
			get 
			{ 
				// A run counts as active only while its thread is alive; a finished thread object
				// stays in the field but reads as inactive.
				lock(this) return _copyThread != null && _copyThread.IsAlive;
			}
		}

		/// <summary> Occurs when copy is starting. </summary>
        public event CopyStartEventHandler		OnCopyStart;

		/// <summary> Occurs repeatedly when copy is in a progress. </summary>
		public event CopyProgressEventHandler	OnCopyProgress;
		
		/// <summary> Occurs when copy is complete. </summary>
		public event CopyCompleteEventHandler	OnCopyComplete;
		
		/// <summary> Occurs when an error has accrued. </summary>
		public event CopyErrorEventHandler		OnCopyError;
		
		/// <summary> Starts copy a single file. </summary>
		public void CopyFile(string oldFileName, string newFileName)
		{
			if (IsActive)
			{
				OnCopyError(oldFileName, newFileName, CopyError.IncorrectUsage, "Copy is in process");
				return;
			}
			
			if (!SourceDestFileCheck(oldFileName, newFileName))
				return;

			ClearCopyList();
			AddFileToCopyList(oldFileName, newFileName);
			Start();
		}

		/// <summary> Starts copy multiple files. </summary>
		public void CopyFiles(string[] oldFileNames, string[] newFileNames)
		{
			if (IsActive)
			{
				OnCopyError("", "", CopyError.IncorrectUsage, "Copy is in process");
				return;
			}
			
			// The two arrays pair up by index, so unequal lengths are refused before anything is
			// checked or queued.
			if (oldFileNames.Length != newFileNames.Length)
			{
				OnCopyError("", "", CopyError.IncorrectUsage, "Incorrect amount of file names");
				return;
			}
			
			// Every pair is checked before the list is touched, so one bad pair stops the whole
			// request with nothing queued.
			for(int i = 0; i < oldFileNames.Length; i++)
			{
				if (!SourceDestFileCheck(oldFileNames[i], newFileNames[i]))
					return;
			}

			try
			{
				ClearCopyList();
				for (int i = 0; i < oldFileNames.Length; i++)
				{
					AddFileToCopyList(oldFileNames[i], newFileNames[i]);
				}
			}
			catch (Exception ex)
			{
				string ex2 = "Can't add files to copy list.";
				LanriVo.SysLog.LogError(ex, ex2);
				
				OnCopyError("", "", CopyError.General, ex2 +" "+ ex.Message);
			}

			Start();
		}
		
		/// <summary>
		/// Checks run in this order: the source exists, the destination path parses, the
		/// destination does not exist, and the destination folder exists. The first failure raises
		/// OnCopyError with IncorrectUsage and returns false.
		/// </summary>
		private bool SourceDestFileCheck(string sourceName, string destinationName)
		{
			//Check source
			if(!File.Exists(sourceName)) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "File not found. Enter corrent source file name.");
				return false;
			}
			
			//Check destination 
			FileInfo destinationInfo = null;
			try
			{
				// The FileInfo constructor is what validates the path text; each exception type it
				// can throw is mapped to its own message.
				destinationInfo = new FileInfo(destinationName);
			}
			catch(PathTooLongException) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Pathname or filename is longer than the system-defined maximum length.");
				return false;
			}
			catch(ArgumentNullException) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Incorrect destination name.");
				return false;
			}
			catch(System.Security.SecurityException) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "You dont have required permission to write to this destination.");
				return false;
			}
			catch(ArgumentException) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Wrong destination name.");
				return false;
			}
			catch(UnauthorizedAccessException) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "You dont have required permission to write to this destination.");
				return false;
			}
			catch(NotSupportedException) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Destination filename contains a colon (:) in the middle of the string.");
				return false;
			}
			
			if(File.Exists(destinationName)) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Destination filename already exists - delete it and try again.");
				return false;
			}
		
			// DirExists turns any exception into false, so a folder that cannot be read is
			// reported as missing.
			if(!DirExists(destinationInfo.DirectoryName)) 
			{
				OnCopyError(sourceName, destinationName, CopyError.IncorrectUsage, "Destination folder does not exist");
				return false;
			}

			return true;
		}
		
		private void AddFileToCopyList(string oldFileName, string newFileName)
		{
			try
			{
				LanriVo.SysLog.Trace(LanriVo.SysLog.Type.VSBackup, "Start to add file to copy list: oldFileName=" + oldFileName + ", newFileName=" + newFileName);
			
				lock(_copyFileProcesses)
				{
					// Entries are keyed by the two names joined together, so adding the same pair
					// twice keeps a single entry.
					if (_copyFileProcesses.ContainsKey(oldFileName + newFileName)) return;
					CopyFileProcess fileProcess = new CopyFileProcess(oldFileName, newFileName);
					// Progress from each file is passed on to this object's OnCopyProgress
					// handlers.
					fileProcess.OnCopyProgress +=new CopyProgressEventHandler(OnCopyProgress);
					_copyFileProcesses.Add(oldFileName + newFileName, fileProcess);
				}

				LanriVo.SysLog.Trace(LanriVo.SysLog.Type.VSBackup, "Finish to add file to copy list: oldFileName=" + oldFileName + ", newFileName=" + newFileName);
			}
			catch (Exception ex)
			{
				string ex2 = "Can't add file " + oldFileName + " to copy list to " + newFileName + ".";
				LanriVo.SysLog.LogError(ex, ex2);

				OnCopyError(oldFileName, newFileName, CopyError.General, ex2 + " " + ex.Message);
			}
		}

		/// <summary>
		/// Unsubscribes each entry from progress forwarding before dropping it. This runs before a
		/// new list is built and again when the copy thread ends.
		/// </summary>
		private void ClearCopyList()
		{
			lock (_copyFileProcesses)
			{
				foreach (CopyFileProcess fileProcess in _copyFileProcesses.Values)
				{
					fileProcess.OnCopyProgress -=new CopyProgressEventHandler(OnCopyProgress);
				}

				_copyFileProcesses.Clear();
			}
		}

		private void Start()
		{
			try
			{
				LanriVo.SysLog.Trace(LanriVo.SysLog.Type.VSBackup, "Start to start copy thread");
			
				lock (this)
				{
					// Resets the cancel flag and opens the pause gate so that a cancel or pause
					// left from the previous run does not stop this one; each run gets a new
					// thread.
					_cancelled = false;
					_pauseEvent.Set();
					ThreadStart threadStart = new ThreadStart(CopyThread);
					_copyThread				= new Thread(threadStart);

					_copyThread.Start();
				}

				LanriVo.SysLog.Trace(LanriVo.SysLog.Type.VSBackup, "Finish to start copy thread");
			}
			catch (Exception ex)
			{
				string ex2 = "Can't start copy thread.";
				LanriVo.SysLog.LogError(ex, ex2);
				
				OnCopyError("", "", CopyError.General, ex2 +" "+ ex.Message);
			}
		}

		/// <summary> Cancel the current copy. </summary>
		public void Cancel()
		{
			if (!IsActive) return;

			try
			{
				lock(_copyFileProcesses)
				{
					// The flag stops the thread before its next file, and Cancel on the current
					// entry stops the file now being copied.
					_cancelled = true;
					if (_currentFileProcess != null)
					{
						_currentFileProcess.Cancel();
					}
				}
				// Opening the gate wakes a thread held by Pause so it can see the cancel flag and
				// leave the loop.
				_pauseEvent.Set();
			}
			catch (Exception ex)
			{
				string ex2 = "Can't abort copy thread.";
				LanriVo.SysLog.LogError(ex, ex2);
				
				OnCopyError("", "", CopyError.General, ex2 +" "+ ex.Message);
			}
		}

		/// <summary> Pause the current copy. </summary>
		public void Pause()
		{
			if (!IsActive) return;

			try
			{
				// The copy thread is held before its next file and the inner copier is paused; Resume reverses this.
				_pauseEvent.Reset();
				// Pausing the current entry freezes the file already being copied, not just the
				// start of the next one.
				if (_currentFileProcess != null)
				{
					_currentFileProcess.Pause();
				}
			}
			catch (Exception ex)
			{
				string ex2 = "Can't pause copy thread.";
				LanriVo.SysLog.LogError(ex, ex2);
				
				OnCopyError("", "", CopyError.General, ex2 +" "+ ex.Message);
			}
		}

		/// <summary> Resumes the current copy. </summary>
		public void Resume()
		{
			if (!IsActive) return;

			try
			{
				_pauseEvent.Set();
				if (_currentFileProcess != null)
				{
					_currentFileProcess.Resume();
				}
			}
			catch (Exception ex)
			{
				string ex2 = "Can't resume copy thread.";
				LanriVo.SysLog.LogError(ex, ex2);
				
				OnCopyError("", "", CopyError.General, ex2 +" "+ ex.Message);
			}
		}

		private void CopyThread()
		{
			string oldFileName	= string.Empty;
			string newFileName	= string.Empty;
			try
			{
				LanriVo.SysLog.Trace(LanriVo.SysLog.Type.VSBackup, "Start copy thread");

				// Entries are taken in the Hashtable's own enumeration order, which need not match
				// the order in which they were added.
				foreach (CopyFileProcess fileProcess in _copyFileProcesses.Values)
				{
					// Each file waits at the pause gate, then checks for cancel, before it is set
					// as current and copied.
					_pauseEvent.WaitOne();
					if (_cancelled) break;
					lock (_copyFileProcesses)

						_currentFileProcess = fileProcess;
					oldFileName = fileProcess.OldFileName;
					newFileName = fileProcess.NewFileName;
					
					OnCopyStart(oldFileName, newFileName);
					// Copy returns Success, SuccessVscs or Cancelled, or throws. A cancelled file
					// still fires OnCopyComplete, and the loop then stops at its next cancel
					// check.
					CopyResult result = fileProcess.Copy();
					OnCopyComplete(oldFileName, newFileName, result);
				}

				LanriVo.SysLog.Trace(LanriVo.SysLog.Type.VSBackup, "Finish copy thread");
			}
			catch (Exception ex)
			{
				// Any exception ends the whole run: the remaining files are not copied, and a
				// single OnCopyError names the file that was in progress.
				string ex1 = "Error during " + oldFileName + " file copy to " + newFileName + ".";
				LanriVo.SysLog.LogError(ex, ex1);
				
				OnCopyError(oldFileName, newFileName, CopyError.General, ex.Message);
			}
			finally
			{
				// The list is emptied whether the run finished, was cancelled or failed, so the
				// next CopyFile or CopyFiles starts from an empty table.
				ClearCopyList();
			}
		}

		private static bool DirExists(string sDirName)
		{ 
			try
			{
				return Directory.Exists(sDirName);
			}
			catch (Exception)
			{
				return false;
			}
		}
    }
}
