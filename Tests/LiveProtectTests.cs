/*
 * Drives the LiveProtect program end to end: a file marked live in tbl_ProtectList is watched by
 * MainForm, its change is recorded and exported for the login, and the upload agent then sends it
 * to the server. Other tests cover VALSAFENFileWatcher reporting a deletion, the per-login export
 * of recorded files, and Program.Main refusing a wrong argument count. WizardTests.Pump waits for
 * work done by other threads or timers while the UI thread keeps running.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalnoNo;
using CalnoNo.ValsafenClasses;
using EvriTro;
using NordaRix;
using Xunit;

namespace Tests
{
	public class LiveProtectTests
	{
		public LiveProtectTests()
		{
			StandInServer.EnsureStarted();
		}

		[Fact]
		public void ChangedLiveProtectedFileIsRecordedAndUploadedByTheAgent()
		{
			string folder = Path.Combine(Path.GetTempPath(), "lp" + Guid.NewGuid().ToString("N"), "MixedCase");
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "Doc.txt");
			File.WriteAllText(file, "first");
			new Account("demo", "demo123").Save();
			// bFolder 0 and bLive 1 mark this single file, not a folder, for live protection under
			// the login.
			DBManager.ExecuteWithParameters("INSERT INTO tbl_ProtectList (tLogin, tPath, bFolder, bLive) VALUES (?, ?, 0, 1)", "demo", file);
			Program.Login = "demo";
			Program.AppName = "VALSAFEN";

			using (MainForm form = new MainForm())
			{
				Assert.Equal("VALSAFEN LiveProtect", form.Text);
				form.Show();
				// DoEvents lets the form's startup work run before the file is changed.
				Application.DoEvents();
				File.AppendAllText(file, " second");

				// The test host is not the program's folder, so the agent it starts there is not found:
				// the export it was handed is uploaded by starting the agent from the program's folder.
				string export = LiveProtect.ExportFile("demo");
				// Waits, up to the given limit, until the export exists and names the changed
				// file.
				WizardTests.Pump(() => File.Exists(export) && File.ReadAllText(export).Contains(file), 20);
				Assert.Contains(file, File.ReadAllText(export));
				form.Close();
			}
			StandInServer.RunAgent("backupnow demo liveprotect");
			// The server's index for the login lists each uploaded file, so finding the path there
			// shows the upload happened.
			Assert.Contains(file, File.ReadAllText(Path.Combine(StandInServer.DataFolder, "files", "demo", "index.tsv")));
		}

		[Fact]
		public void DeletedWatchedFileInAFolderWithCapitalsIsReportedAndUnwatched()
		{
			string folder = Path.Combine(Path.GetTempPath(), "lp" + Guid.NewGuid().ToString("N"), "Cap");
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, "Report.txt");
			File.WriteAllText(file, "report");
			VALSAFENFileWatcher watcher = new VALSAFENFileWatcher();
			string removed = null;
			// The handler stores the path the watcher reports, and Pump then waits for it on this
			// thread.
			watcher.FileRemoved += args => removed = args.fileName;
			watcher.WatchFile(file);

			File.Delete(file);
			WizardTests.Pump(() => removed != null, 10);
			Assert.Equal(file, removed);
			// A removed file is dropped from WatchedFiles, so nothing is left being watched.
			Assert.Empty(watcher.WatchedFiles);
		}

		[Fact]
		public void ExportHandsTheLoginsRecordedFilesToTheAgent()
		{
			LiveProtect.WriteFileIntoLiveBackup(new StringCollection { "/data/a.doc", "/data/b.doc" }, "exporter");
			LiveProtect.WriteFileIntoLiveBackup("/data/other.doc", "someone-else");
			// Only the given login's rows are exported, and those rows leave the table while the
			// other login's row stays.
			LiveProtect.ExportDataFromtbl_liveBackupFilesToBeProcessed("exporter");

			Assert.Equal(new[] { "/data/a.doc", "/data/b.doc" }, File.ReadAllLines(LiveProtect.ExportFile("exporter")));
			// The ternary turns the row count into null or a string, so Assert.Null passes only
			// when no row for the exporter is left.
			Assert.Null(DBManager.GetDataTableWithParameters("SELECT id FROM tbl_liveBackupFilesToBeProcessed WHERE tLogin = ?", "exporter").Rows.Count == 0 ? null : "left");
			Assert.NotEqual(0, DBManager.GetDataTableWithParameters("SELECT id FROM tbl_liveBackupFilesToBeProcessed WHERE tLogin = ? AND tFileName = ?", "someone-else", "/data/other.doc").Rows.Count);
			// The export file is removed so that a later run starts without it.
			File.Delete(LiveProtect.ExportFile("exporter"));
		}

		[Fact]
		public void WrongArgumentCountShowsTheErrorAndEndsWithoutAForm()
		{
			string shown = null;
			UiHelper.AnswerOk(text => shown = text);
			// Main is not public, so it is found and called through reflection with a single
			// argument.
			MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			main.Invoke(null, new object[] { new string[] { "only-login" } });

			Assert.Contains("Wrong parameters count", shown);
			// No MainForm may be open after Main returns.
			foreach (Form form in Application.OpenForms)
				Assert.IsNotType<MainForm>(form);
		}
	}
}
