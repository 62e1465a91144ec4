/*
 * Copies one file in one of two ways: directly, or from a volume snapshot of its drive when the
 * source cannot be opened for reading. Copy runs on the caller's thread. Cancel, Pause and Resume
 * are meant for another thread: they set the shared _cancel and _pause flags and, under a lock on
 * this object, forward to whichever inner copier or snapshot is live at that moment. The inner
 * objects are stored and cleared under the same lock.
 */
using System;
using System.IO;

namespace VSBackup
{
	/// <summary>  Copy file process object..
	/// </summary>
	public partial class CopyFileProcess
	{
		private string			_oldFileName				= String.Empty;
		private string			_newFileName				= String.Empty;
		private bool			_pause						= false;
		private bool			_cancel						= false;
		private Snapshot		_snapShot					= null;
		private NormalCopyFileProcess	_normalCopyFileProcess	= null;
	
		/// <summary> Gets source file name. </summary>
		public string OldFileName { get { return _oldFileName; } }

		/// <summary> Gets destination file name. </summary>
		public string NewFileName { get { return _newFileName; } }
		
		/// <summary> Occurs repeatedly when copy in a progress. </summary>
		public event CopyProgressEventHandler OnCopyProgress;
		
		/// <summary> Ctor. </summary>
		public CopyFileProcess(string oldFileName, string newFileName)
		{
			_oldFileName = oldFileName;
			_newFileName = newFileName;
		}

		/// <summary> Copies file. </summary>
		/// <returns> It returns the execution result. </returns>
		public CopyResult Copy()
		{
			// Both flags are reset on each call, so a Cancel or Pause left from an earlier copy
			// does not affect this one.
			_pause	= false;
			_cancel	= false;

			// A file that cannot be opened for reading is treated as in use and copied through the
			// snapshot path. The result SuccessVscs tells the caller which path succeeded.
			if (FileStateDetector.IsFileLocked(_oldFileName))
			{
				if (_cancel) return CopyResult.Cancelled;

				VscsCopy();

				if (_cancel) return CopyResult.Cancelled;

				return CopyResult.SuccessVscs; 
			}
			else
			{
				// An IO failure is logged inside; unless cancelled it is raised to the caller.
				bool copied = NormalCopy();

				// On cancel, the inner copier makes the native copy stop and fail, so NormalCopy
				// returns false; this check then reports Cancelled instead of throwing.
				if (_cancel) return CopyResult.Cancelled;

				if (!copied)
					throw new ApplicationException("Copy of file " + _oldFileName + " failed.");

				return CopyResult.Success;
			}
		}

		/// <summary> Cancel the current copy. </summary>
		public void Cancel()
		{
			// The flag is set before the lock is taken, so the polling loops in the snapshot path
			// see it without waiting on the lock.
			_cancel = true;
			lock (this)
				if (_normalCopyFileProcess != null)
					_normalCopyFileProcess.Cancel();
		}

		/// <summary> Pause the current copy. </summary>
		public void Pause()
		{
			_pause = true;
			lock (this)
			{
				if (_normalCopyFileProcess != null)
					_normalCopyFileProcess.Pause();
				if (_snapShot != null)
					_snapShot.Pause();
			}
		}

		/// <summary> Resumes the current copy. </summary>
		public void Resume()
		{
			_pause = false;
			lock (this)
			{
				if (_normalCopyFileProcess != null)
					_normalCopyFileProcess.Resume();
				if (_snapShot != null)
					_snapShot.Resume();
			}
		}

		private void NormalCopy(string oldFileName, string newNameName)
		{
			// The inner copier is stored under the lock so that Cancel, Pause and Resume, called
			// from another thread, can reach it while CopyFile blocks.
			lock(this)
				_normalCopyFileProcess = new NormalCopyFileProcess(oldFileName, newNameName);
			_normalCopyFileProcess.CopyProgress +=new CopyProgressEventHandler(OnCopyProgressInternal);
			_normalCopyFileProcess.CopyFile();
			_normalCopyFileProcess.CopyProgress -=new CopyProgressEventHandler(OnCopyProgressInternal);
			lock(this)
				_normalCopyFileProcess = null;
		}

		private bool NormalCopy()
		{
			try
			{
				NormalCopy(_oldFileName, _newFileName);
				return true;
			}
			catch (IOException ex)
			{
				LanriVo.SysLog.Trace("The process cannot access the file \"{0}\" because it is being used by another process. OR ANOTHER IOException.", _oldFileName);
				LanriVo.SysLog.LogError(ex, "NormalCopy == false");
				return false;
			}
			catch (Exception ex)
			{
				LanriVo.SysLog.LogError(ex, "NormalCopy == false");
				return false;
			}
		}

		private void VscsCopy()
		{
			string deviceName = FileStateDetector.GetDeviceName(_oldFileName);
			if (!FileStateDetector.IsFileLocal(deviceName))
			{
				throw new ApplicationException("Drive " + deviceName + " is not local! Only local locked files are able to backup.");
			}
			if (OSDetector.IsVista)
				VscsCopyVista();
			else
				VscsCopyXP();
		}
		
		private void VscsCopyXP()
		{
			while (!_cancel && _pause) System.Threading.Thread.Sleep(100);
			// Pause is honoured by polling every 100 ms, both before the snapshot is made and
			// again before the copy. A cancel at either point returns without copying.
			if (_cancel) return;

			string deviceName = FileStateDetector.GetDeviceName(_oldFileName);
			// Strips the drive part from the path: "C:\data\a.txt" with device "C:" gives
			// "\data\a.txt", which is then appended to the snapshot's DeviceName.
			string fileNameWithoutDev = _oldFileName.Substring(deviceName.Length, _oldFileName.Length - deviceName.Length);
			lock (this)
				_snapShot = new Snapshot();

			try
			{
				_snapShot.OnCreateProgress +=new SnapshotCreateProgressEventHandler(OnSnapshotCreateProgress);
				_snapShot.MakeNewSnapshot(deviceName + "\\");
				_snapShot.OnCreateProgress -=new SnapshotCreateProgressEventHandler(OnSnapshotCreateProgress);

				while (!_cancel && _pause) System.Threading.Thread.Sleep(100);
				if (_cancel) return;

				NormalCopy(_snapShot.DeviceName + fileNameWithoutDev, _newFileName);
				
			}
			catch (Exception)
			{
				// Errors raised after a cancel are swallowed so that Copy can report Cancelled;
				// any other error propagates.
				if (_cancel) return;
				else
				throw;			
			}
			finally
			{
				// The snapshot is deleted on every exit, including cancel and error. The field is
				// then cleared under the lock so that Pause and Resume no longer reach it.
				_snapShot.Delete();
				lock (this)
					_snapShot = null;
			}
		}

		private void OnSnapshotCreateProgress(string volume, int x)
		{
			OnCopyProgress(_oldFileName, _newFileName, 0, -1);
		}

		private void OnCopyProgressVista(string fileName, int totalTransferredKB, int totalFileSizeKB)
		{
			OnCopyProgress(_oldFileName, _newFileName, totalTransferredKB, totalFileSizeKB);
		}

		protected void OnCopyProgressInternal(string oldFileName, string newFileName, int totalTransferredKB, int totalFileSizeKB)
		{
			if (OnCopyProgress != null)
				OnCopyProgress(oldFileName, newFileName, totalTransferredKB, totalFileSizeKB);
		}

	}
}
