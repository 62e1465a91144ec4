using System;
using System.Threading;

namespace VSBackup
{
	/// <summary> Copies file. </summary>
	public class NormalCopyFileProcess
	{
		private string						_source;
		private string						_destination;
		private int							_raiseCopyProgressMilisecondInterval;
		private DateTime					_lastRaiseEvent			= DateTime.MinValue;
		private bool						_pause					= false;
		private bool						_cancel					= false;
		
		/// <summary> Occurs repeatedly when copy is in a progress. </summary>
		public event CopyProgressEventHandler CopyProgress;

		/// <summary> Ctor. </summary>
		public NormalCopyFileProcess(string source, string destination)
		{
			_source						= source;
			_destination				= destination;
			_raiseCopyProgressMilisecondInterval = 100;
		}
		
		/// <summary> Miliseconds to raise OnCopyProgress event. </summary>
		public int RaiseCopyProgressMilisecondInterval
		{
			get { return _raiseCopyProgressMilisecondInterval; }
			set { _raiseCopyProgressMilisecondInterval = value; } 
		}
		
		/// <summary> Copies file. </summary>
        public void CopyFile()
		{
			_pause	= false;
			_cancel	= false;
			// Only AllowDecryptedDestination is passed, so an existing destination is overwritten
			// at the native level.
			CopyFileUtilities.CopyFile(_source, _destination, CopyFileOptions.AllowDecryptedDestination, new CopyFileUtilities.CopyProgressRoutine(CopyFileCallbackMethod));
		}

		/// <summary> Pause the current copy. </summary>
		public void Pause()
		{
			_pause = true;
		}

		/// <summary> Resumes the current copy. </summary>
		public void Resume()
		{
			_pause = false;
		}

		/// <summary> Cancels the current copy. </summary>
		public void Cancel()
		{
			_cancel = true;
		}

		private CopyFileCallbackAction CopyFileCallbackMethod(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, int streamNumber, int callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data)
		{
			while (!_cancel && _pause) System.Threading.Thread.Sleep(100);
			if (_cancel) return  CopyFileCallbackAction.Cancel;

			// Throttles events to one per interval; the first always fires because the last time
			// starts at MinValue.
			if ((DateTime.Now - _lastRaiseEvent).TotalMilliseconds > _raiseCopyProgressMilisecondInterval)
			{
				// Sizes are whole kilobytes, e.g. 5,000 bytes reports as 4; files over about 2 TB
				// overflow the int.
				OnCopyProgress(_source, _destination, (int)(totalBytesTransferred/1024), (int)(totalFileSize/1024));
				_lastRaiseEvent = DateTime.Now;			
			}

			return CopyFileCallbackAction.Continue;
		}

		protected void OnCopyProgress(string oldFileName, string newFileName, int transferredKB, int fileSizeKB)
		{
			if (CopyProgress != null)
				CopyProgress(oldFileName, newFileName, transferredKB, fileSizeKB);
		}
    }
}
