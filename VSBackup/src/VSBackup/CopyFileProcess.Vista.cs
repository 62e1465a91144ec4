using System;
using System.Threading;
using VSBackupVista;

namespace VSBackup
{
	public partial class CopyFileProcess
	{
		/// <summary>
		/// Copies a locked file through the Vista shadow-copy helper, VSBackupVista's CVSBackup,
		/// reporting its progress; a failed copy throws with the helper's message.
		/// </summary>
		private void VscsCopyVista()
		{
			while (!_cancel && _pause) Thread.Sleep(100);
			if (_cancel) return;
			CVSBackupClass vista = new CVSBackupClass();
			vista.OnVistaProgress += new _IVSBackupEvents_OnVistaProgressEventHandler(OnCopyProgressVista);
			try
			{
				int success;
				string message;
				vista.CopyFileW(_oldFileName, _newFileName, out success, out message);
				if (success == 0)
					throw new ApplicationException(message);
			}
			finally
			{
				vista.OnVistaProgress -= new _IVSBackupEvents_OnVistaProgressEventHandler(OnCopyProgressVista);
			}
		}
	}
}
