using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace LanriVo
{
	public sealed class Services
	{
		static private Random _randObj = new Random();
		private Services()
		{
		}

		public static DateTime GetRandomTime(DateTime leftBountTime, DateTime rightBountTime)
		{
			TimeSpan differenceInTime = rightBountTime - leftBountTime;

			//创建随机数
			double randTotalSeconds = _randObj.NextDouble() * differenceInTime.TotalSeconds;

			return leftBountTime.AddSeconds(randTotalSeconds);
		}

		public static string AssemblyParh
		{
			get
			{
				return Assembly.GetAssembly(typeof(Services)).Location;
			}
		}

		public static string VALSAFENApplicationPath
		{
			get
			{
				// get path of the assembly, where are placed update files
				FileInfo fi;
			
				fi = new FileInfo(AssemblyParh);
				return fi.DirectoryName;
			}
		}

		public static void FW11_GDI_BugFix()
		{
			// get rid of the exception thrown by framework 1.1 and above like
			//
			//	at System.Drawing.Pen.UpdateGdipPen()
			//	at System.Drawing.Pen.Finalize()
			//	at System.Drawing.Pen.Dispose(Boolean disposing)
			//	at System.Drawing.PenType4.Dispose(Boolean disposing)
			//	at System.Drawing.Pen.Dispose()
			const uint MCW_EM =0x0008001f;
			const uint _EM_INVALID = 0x00000010;
			//Drawing in C# might result in a floating point error.  
			//To avoid this error, use this line in your code.  

			// Calling the function 
			_controlfp(MCW_EM, _EM_INVALID);
		}

		[DllImport("msvcrt.dll")]
		public static extern uint _controlfp (uint controlword, uint mask);

		// get VALSAFEN version from the registry
		public static string CurrentVersion
		{
			get
			{
				try 
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\VALSAFEN");
					if (rk == null)
						return string.Empty;
					return (string)rk.GetValue("Version");
				}
				catch(System.Security.SecurityException ex)
				{
					SysLog.LogError(ex, "You don't have permissions to access version registry key");
					return string.Empty;
				}
				catch(ObjectDisposedException ex)
				{
					SysLog.LogError(ex, "Registry key containing version number is closed.");
					return string.Empty;
				}
				catch(ArgumentNullException ex)
				{
					SysLog.LogError(ex, "Cannot obtain version number. Registry key entry is empty");
					return string.Empty;
				}
				catch(UnauthorizedAccessException ex)
				{
					SysLog.LogError(ex, "You don't have permissions to access version registry key");
					return string.Empty;
				}
			}
		}
	}
}
