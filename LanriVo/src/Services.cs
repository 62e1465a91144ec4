/*
 * Static helpers for the application: a random moment between two times, the assembly's location
 * and folder, a call into the C runtime's floating-point control word, and the version string read
 * from the local machine registry. The private constructor leaves static members as the only
 * access.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace LanriVo
{
	/// <summary>
	/// Стандартные сервисы приложения.
	/// </summary>
	public sealed class Services
	{
		private Services()
		{
		}

		[DllImport("msvcrt.dll")]
		public static extern uint _controlfp(uint controlword, uint mask);
		
		/// <summary>
		/// One generator serves every GetRandomTime call, so all calls draw from the same sequence.
		/// </summary>
		private static Random _randObj = new Random();

		public static DateTime GetRandomTime(DateTime leftBountTime, DateTime rightBountTime)
		{
			TimeSpan delta = rightBountTime - leftBountTime;

			// NextDouble lies in [0, 1), so for a 60-second span the result runs from the left
			// bound to just under 60 seconds later. If the right bound comes first, the offset is
			// negative.
			double rand = _randObj.NextDouble() * delta.TotalSeconds;

			return leftBountTime.AddSeconds(rand);
		}
		
		/// <summary>
		/// Путь к сборке.
		/// </summary>
		public static string AssemblyParh
		{
			get
			{
				return Assembly.GetAssembly(typeof(Services)).Location;
			}
		}

		/// <summary>
		/// Путь к приложению VALSAFEN.
		/// </summary>
		public static string VALSAFENApplicationPath
		{
			get
			{
				return new FileInfo(AssemblyParh).DirectoryName;
			}
		}

		public static void FW11_GDI_BugFix()
		{
			Services._controlfp(0x0008001F, 0x00000010);
		}

		/// <summary>
		/// Возвращает текущую версию VALSAFEN из реестра.
		/// </summary>
		public static string CurrentVersion
		{
			get
			{
				try
				{
					RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\VALSAFEN");
					// A missing key gives an empty string. A missing Version value makes GetValue
					// return null, which the cast passes through as null.
					if(key == null)
						return string.Empty;
					return (string)key.GetValue("Version");
				}
				catch(SecurityException ex)
				{
					// Each caught failure is logged and then reported as an empty string, the same
					// as a missing key.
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
