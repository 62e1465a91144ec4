/*
 * Checks LanriVo's static helpers: settings read from SStorage.exe.config in the program folder,
 * the version read from the registry, SysLog writing its trace file, and the shell file-info call.
 */
using System;
using System.IO;
using LanriVo;
using Xunit;

namespace Tests
{
	public class LanriVoTests
	{
		[Fact]
		public void AppSettingsReadsTheConfigBesideThePrograms()
		{
			Assert.True(File.Exists(Path.Combine(Services.VALSAFENApplicationPath, "SStorage.exe.config")));
			Assert.Equal("VALSAFEN", AppSettings.ApplicationName);
			Assert.Equal("VALSAFEN Online Backup", AppSettings.ApplicationCaption);
			Assert.True(AppSettings.EnableLiveProtect);
			Assert.False(AppSettings.EnableSound);
			Assert.Equal(ConfigurationType.BelneTia, AppSettings.ConfigurationType);
		}

		[Fact]
		public void CurrentVersionIsEmptyWithoutTheVersionKey()
		{
			// CreateSubKey opens the key or creates it, and DeleteValue with false does not throw
			// when Version is already absent, so the test also holds on a fresh machine.
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\VALSAFEN").DeleteValue("Version", false);
			Assert.True(string.IsNullOrEmpty(Services.CurrentVersion));
		}

		[Fact]
		public void SysLogWritesTracesIntoTheChosenLogFile()
		{
			// A new, uniquely named folder keeps this run's log apart from any earlier one.
			string folder = Path.Combine(Path.GetTempPath(), "syslog" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			SysLog.SetPathToLogs(folder, "Test");
			SysLog.Trace(SysLog.Type.Info, "traced line");
			SysLog.LogError(new InvalidOperationException("broken"), "while testing");

			string log = File.ReadAllText(SysLog.LogFileName);
			// Backslashes become forward slashes before the comparison, so the check holds
			// whichever separator SysLog uses. The file name is the folder plus the given prefix
			// and an underscore.
			Assert.StartsWith(Path.Combine(folder, "Test_"), SysLog.LogFileName.Replace('\\', '/'));
			Assert.Contains("traced line", log);
			Assert.Contains("broken", log);
		}

		[Fact]
		public void ShellFileInfoGivesTheTypeNameFromTheExtension()
		{
			ImageService.SHFILEINFO info = ImageService.GetIconInfo("/tmp/report.txt", ImageService.SHGFI.SHGFI_TYPENAME | ImageService.SHGFI.USEFILEATTRIBUTES);
			Assert.Equal("TXT File", info.szTypeName);
			// With USEFILEATTRIBUTES and no icon flag, the file need not exist and no icon handle
			// comes back.
			Assert.Equal(IntPtr.Zero, info.hIcon);
			Services.FW11_GDI_BugFix();
		}
	}
}
