/*
 * Answers two questions about a source file: whether it can be opened for reading, and whether its
 * drive is a local fixed disk as reported by WMI's Win32_LogicalDisk class. GetDeviceName supplies
 * the drive name, such as "C:", that IsFileLocal compares against.
 */
using System;
using System.IO;
using System.Management;

namespace VSBackup
{
	/// <summary> Detect File Lock. </summary>
	public class FileStateDetector
    {
		private const uint DRIVE_FIXED = 3;

		/// <summary> Returns device name. Example D:, E: </summary>
		public static string GetDeviceName(string fileName)
		{
			try
			{
				FileInfo fileInfo = new FileInfo(fileName);
				string deviceName = fileInfo.Directory.Root.ToString();
				// Drops the trailing separator from the root, so "C:\" becomes "C:", the form
				// compared against DeviceID.
				deviceName = deviceName.Substring(0, deviceName.Length -1);
				return deviceName;
			}
			catch (Exception ex)
			{
				LanriVo.SysLog.LogError(ex, "Can't detect device name: " + fileName);
				throw new ApplicationException("Can't detect device name of source file");
			}
		}

		/// <summary> Returns true if file is locked. </summary>
		public static bool IsFileLocked(string fileName)
		{
			FileInfo file = new FileInfo(fileName);
			FileStream stream = null;

			try
			{
				// Any IOException on opening counts as locked; if the stream does open, it is
				// closed at once.
				stream = file.OpenRead();
				return false;
			}
			catch (IOException)
			{
				return true;
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}
		}

		/// <summary> Returns true if volume is ready to backup. </summary>
		public static bool IsFileLocal(string volume)
		{
			try
			{
				ManagementClass mgmtClass = new ManagementClass("Win32_LogicalDisk");
				ManagementObjectCollection moc = mgmtClass.GetInstances();
				foreach(ManagementObject mo in moc)
				{
					object deviceIDObj = mo["DeviceID"];
					if (deviceIDObj != null && deviceIDObj.ToString() == volume)
					{
						object driveTypeObj = mo["DriveType"];
						if (driveTypeObj == null)
						{
							LanriVo.SysLog.LogError(null, "Can't detect drive type to detect whether drive is local or not: " + volume);
							return true;
						}
						// DriveType 3 means a fixed disk, and other known types return false. An
						// unknown type, a missing value, a drive that is not found, or an error
						// all end in true.
						uint driveType = (uint)driveTypeObj;
						if (driveType == 0)
						{
							LanriVo.SysLog.LogError(null, "Unknown drive type. Can't detect whether drive is local or not: " + volume);
							return true;
						}
						return driveType == DRIVE_FIXED;
					}
				}
				LanriVo.SysLog.LogError(null, "Can't find drive to detect whether drive is local or not: " + volume);
				
			}
			catch (Exception ex)
			{
				LanriVo.SysLog.LogError(ex, "Error while detecting whether drive is local or not: " + volume);
			}
			// return supposition
			return true;
		}
	}
}
