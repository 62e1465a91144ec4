/*
 * Wraps the ACE extraction DLL for managed callers. The constructor binds four callback delegates,
 * CallAceInitDll hands them to the DLL together with its global settings, and CallAceExtract
 * unpacks a whole archive. During extraction, the DLL's state callback becomes Progress events
 * that carry the bytes done and the file size. The info and request callbacks just answer OK, and
 * the error callback logs and cancels. Each call reports a bool that is true only for the DLL's
 * no-error code; adding to an archive only logs and returns false.
 */
using System;
using System.Runtime.InteropServices;
using AceWrapper;
using LanriVo;

namespace AceDllWrapped
{
	/// <summary>
	/// Drives AceV2.Dll through UnAceFnc: ACEInitDll with the callbacks (progress comes through the
	/// state callback), then ACEExtract. The DLL exports no function to add to an archive.
	/// </summary>
	public class AceWrap
	{
		/// <summary>
		/// Raised from StateProc, on the thread the DLL calls back on, with the processed size and
		/// the size of the current file.
		/// </summary>
		public event ProgressEventHandler Progress;

		// Kept referenced while the DLL may call them.
		private dACEInfoCallback _infoCallback;
		private dACEErrorCallback _errorCallback;
		private dACERequestCallback _requestCallback;
		private dACEStateCallback _stateCallback;

		public AceWrap()
		{
			_infoCallback = new dACEInfoCallback(InfoProc);
			_errorCallback = new dACEErrorCallback(ErrorProc);
			_requestCallback = new dACERequestCallback(RequestProc);
			_stateCallback = new dACEStateCallback(StateProc);
		}

		private Int32 InfoProc(IntPtr info)
		{
			return Callback.ACE_CALLBACK_RETURN_OK;
		}

		private Int32 ErrorProc(IntPtr error)
		{
			// Logs the 32-bit value at byte offset 4 of the error structure, then answers cancel.
			SysLog.Trace(SysLog.Type.Info, "ACE error " + Marshal.ReadInt32(error, 4));
			return Callback.ACE_CALLBACK_RETURN_CANCEL;
		}

		/// <summary>
		/// Requests (overwrite and the like) are answered yes.
		/// </summary>
		private Int32 RequestProc(IntPtr request)
		{
			return Callback.ACE_CALLBACK_RETURN_OK;
		}

		private Int32 StateProc(IntPtr state)
		{
			// The first Int32 of every state structure is its callback type, and only progress
			// states are read further.
			if (Marshal.ReadInt32(state) == Callback.ACE_CALLBACK_TYPE_PROGRESS)
			{
				sACECallbackProgressStruc progress = (sACECallbackProgressStruc)Marshal.PtrToStructure(state, typeof(sACECallbackProgressStruc));
				// Progress data sits behind a second pointer, so it is marshaled in a second step.
				sACEProgressDataStruc data = (sACEProgressDataStruc)Marshal.PtrToStructure(progress.ProgressData, typeof(sACEProgressDataStruc));
				if (Progress != null)
					Progress(this, new ProgressEventArgs(data.FileProcessedSize, data.FileSize));
			}
			return Callback.ACE_CALLBACK_RETURN_OK;
		}

		public bool CallAceInitDll(string tempDir)
		{
			UnAceFnc.sACEInitDllStruc init = new UnAceFnc.sACEInitDllStruc();
			init.GlobalData.MaxArchiveTestBytes = 0x1ffFF;
			init.GlobalData.MaxFileBufSize = 0x2ffFF;
			init.GlobalData.DecryptPassword = "";
			init.GlobalData.TempDir = tempDir;
			init.GlobalData.Reserved1 = new byte[60];
			init.GlobalData.Reserved2 = new byte[56];
			init.GlobalData.Reserved3 = new byte[64];
			init.GlobalData.Comment.Buf = IntPtr.Zero;
			init.GlobalData.InfoCallbackProc = _infoCallback;
			init.GlobalData.ErrorCallbackProc = _errorCallback;
			init.GlobalData.RequestCallbackProc = _requestCallback;
			init.GlobalData.StateCallbackProc = _stateCallback;
			// The settings are copied into unmanaged memory for the call, and the finally block
			// frees that copy whether ACEInitDll returns or throws.
			IntPtr data = Marshal.AllocHGlobal(Marshal.SizeOf(init));
			try
			{
				Marshal.StructureToPtr(init, data, false);
				return UnAceFnc.ACEInitDll(data) == UnAceFnc.ACE_ERROR_NOERROR;
			}
			finally
			{
				Marshal.FreeHGlobal(data);
			}
		}

		public bool CallAceExtract(string archive, string destinationDir, int excludePath)
		{
			UnAceFnc.sACEExtractStruc extract = new UnAceFnc.sACEExtractStruc();
			extract.Files.SourceDir = "";
			// The file list "*" with RecurseSubDirs selects every file in every folder of the
			// archive.
			extract.Files.FileList = "*";
			extract.Files.ExcludeList = "";
			extract.Files.RecurseSubDirs = true;
			extract.Files.Reserved = new byte[60];
			extract.DestinationDir = destinationDir;
			// Passed through as given by the caller.
			extract.ExcludePath = excludePath;
			extract.DecryptPassword = "";
			return UnAceFnc.ACEExtract(archive, ref extract) == UnAceFnc.ACE_ERROR_NOERROR;
		}

		/// <summary>
		/// AceV2.Dll exports no function to add files to an archive: adding is not supported.
		/// </summary>
		public bool CallAceAdd(string archive, string fileList, string password, int level, bool solid)
		{
			// All arguments other than the archive name are ignored.
			SysLog.Trace(SysLog.Type.Info, "Adding to ACE archives is not supported: " + archive);
			return false;
		}
	}
}
