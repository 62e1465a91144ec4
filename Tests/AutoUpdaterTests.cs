using System;
using System.IO;
using System.IO.Compression;
using AutoUpdater;
using CalnoNo.TaskSheduler;
using Microsoft.Win32;
using TaskScheduler;
using Xunit;

namespace Tests
{
	public class AutoUpdaterTests
	{
		public AutoUpdaterTests()
		{
			StandInServer.EnsureStarted();
			Registry.LocalMachine.CreateSubKey(@"SOFTWARE\VALSAFEN").SetValue("Version", "1.0.0.0");
			// Main runs with the base directory as its working directory, the same folder where
			// the tests look for unpacked files.
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
		}

		static void Publish(string version, string fileInPackage)
		{
			string packages = Path.Combine(StandInServer.DataFolder, "packages");
			Directory.CreateDirectory(packages);
			string zip = Path.Combine(packages, "update-" + version + ".zip");
			// ZipFile.Open in Create mode fails on an existing file, so any earlier package of the
			// same version is removed first.
			File.Delete(zip);
			using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
			using (StreamWriter writer = new StreamWriter(archive.CreateEntry(fileInPackage).Open()))
				writer.Write("version " + version);
			File.WriteAllText(Path.Combine(StandInServer.DataFolder, "update.tsv"), version + "\t" + Path.GetFileName(zip) + "\tfalse\n");
		}

		[Fact]
		public void NewerVersionIsDownloadedVerifiedAndUnpackedKeepingTheTasks()
		{
			string unpacked = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updated-readme.txt");
			File.Delete(unpacked);
			// A scheduled task saved before the update must still load afterwards.
			TaskService.SaveTaskLocalBackup(null, new TaskTimeBase(Frequency.Daily, DateTime.Today.AddHours(4), 1, 0), "Kept Set", "/opt/runner.exe", "full", "/b/kept.lbk");
			Publish("1.2.0.0", "updated-readme.txt");

			Assert.Equal(0, Program.Main(new string[0]));
			Assert.Equal("version 1.2.0.0", File.ReadAllText(unpacked));
			Assert.NotNull(new Scheduler().LoadTask("Kept Set"));
			new Scheduler().DeleteTask("Kept Set");
		}

		[Fact]
		public void NoUpdateWhenTheVersionsAreEqual()
		{
			string unpacked = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "same-version.txt");
			File.Delete(unpacked);
			Publish("1.0.0.0", "same-version.txt");
			Assert.Equal(0, Program.Main(new string[0]));
			Assert.False(File.Exists(unpacked));
		}

		[Fact]
		public void PackageWhoseMd5DoesNotMatchIsRefused()
		{
			string file = Path.Combine(Path.GetTempPath(), "package" + Guid.NewGuid().ToString("N") + ".zip");
			File.WriteAllText(file, "package bytes");
			Assert.True(md5.Verify(file, md5.CalculateMD5Hash(file)));
			// Verification fails for a hash other than the file's and for a file that does not
			// exist.
			Assert.False(md5.Verify(file, "00112233445566778899AABBCCDDEEFF"));
			Assert.False(md5.Verify(file + ".missing", md5.CalculateMD5Hash(file)));
		}
	}
}
