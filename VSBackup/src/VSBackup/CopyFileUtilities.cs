/*
 * Wraps the Win32 CopyFileEx call, which copies a file and calls a progress routine as data is
 * written. The routine's return value decides whether the copy continues or stops.
 */
using System;
using System.Runtime.InteropServices;

namespace VSBackup
{
	internal class CopyFileUtilities
	{
		internal delegate CopyFileCallbackAction
		   CopyProgressRoutine(
			  long totalFileSize,
			  long totalBytesTransferred,
			  long streamSize,
			  long streamBytesTransferred,
			  int streamNumber,
			  int callbackReason,
			  IntPtr sourceFile,
			  IntPtr destinationFile,
			  IntPtr data
		   );

		[DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		private static extern bool CopyFileEx(
			string lpExistingFileName,
			string lpNewFileName,
			CopyProgressRoutine lpProgressRoutine,
			IntPtr lpData,
			ref Boolean pbCancel,
			CopyFileOptions dwCopyFlags
		);

		internal static void CopyFile(string source, string destination, 
			CopyFileOptions options, CopyProgressRoutine callback)
		{
			if (source == null)
				throw new ArgumentNullException("source");
			if (destination == null)
				throw new ArgumentNullException("destination");
			// Only FailIfDestinationExists, Restartable and AllowDecryptedDestination may be set;
			// any other bit throws ArgumentOutOfRangeException.
			if ((options & ~(CopyFileOptions.FailIfDestinationExists |
				CopyFileOptions.Restartable | CopyFileOptions.AllowDecryptedDestination)) != 0)
				throw new ArgumentOutOfRangeException("options");
			bool cancel = false;
			// The cancel flag passed here stays false, so stopping a copy relies on the callback's
			// return value. A false result, including a cancelled copy, becomes an IOException
			// carrying the last Win32 error text, which SetLastError makes available.
			if (!CopyFileEx(source, destination, callback,
				IntPtr.Zero, ref cancel, options))
				throw new System.IO.IOException(new
					System.ComponentModel.Win32Exception().Message);
		}
	}
}
