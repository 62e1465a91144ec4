/*
 * Maps Environment.OSVersion on the NT platform to a small set of Windows versions: 5.1 is XP and
 * 5.2 is Server 2003. Any 6.x is reported as Vista, so 6.1 also makes IsVista true; every other
 * version is Unsupported.
 */
using System;

namespace VSBackup
{
	/// <summary>Enumeration of the current windows versions.</summary>
	public enum OSVersion { Unsupported, WindowsXP, Windows2003Server, WindowsVista }

	/// <summary>Detects version of the OS.</summary>
	public class OSDetector
	{
		/// <summary>OSVersion current.</summary>
		public static OSVersion GetWindowsVersion
		{
			get
			{			
				OperatingSystem OS = Environment.OSVersion;
				if((OS.Platform == PlatformID.Win32NT) && (OS.Version.Major == 5) && (OS.Version.Minor == 1))
					return OSVersion.WindowsXP;

				if((OS.Platform == PlatformID.Win32NT) && (OS.Version.Major == 5) && (OS.Version.Minor == 2))
					return OSVersion.Windows2003Server;

				if((OS.Platform == PlatformID.Win32NT) && (OS.Version.Major == 6))
					return OSVersion.WindowsVista;

				return OSVersion.Unsupported;
			}
		}

		/// <summary>IsVista</summary>
		public static bool IsVista
		{
			get
			{			
				OSVersion windowsVersion = GetWindowsVersion;
				return windowsVersion == OSVersion.WindowsVista;
			}
		}
	}
}
