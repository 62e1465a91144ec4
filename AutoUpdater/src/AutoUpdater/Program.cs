/*
 * Updates the installed program when the update service offers a newer version. Every step is
 * reported through Tell, which writes to the console and the log and shows a balloon tip. Main
 * returns 0 when there is nothing to do or the update finished, and 1 when the download, the check
 * or the unpacking failed. Before unpacking, Update saves and deletes the scheduled tasks and
 * copies the user database aside. After unpacking it restores the database when the new one allows
 * it, and it restores the tasks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AceWrapper;
using AutoUpdater.Updater;
using CalnoNo.ValsafenClasses;
using LanriVo;

namespace AutoUpdater
{
	/// <summary>
	/// Checks the update service for a newer version; when there is one it downloads the package,
	/// checks its MD5, keeps the scheduled tasks and the local database, and unpacks it into the
	/// program folder. Run from the program folder (it reads SStorage.exe.config there).
	/// </summary>
	public class Program
	{
		private static NotifyIcon _icon;

		private static void Tell(string text)
		{
			Console.WriteLine(text);
			SysLog.Trace(text);
			_icon.ShowBalloonTip(3000, AURes.IconMessages.UtilityName, text, ToolTipIcon.Info);
		}

		[STAThread]
		public static int Main(string[] args)
		{
			SysLog.SetPathToLogs("AutoUpdater");
			_icon = new NotifyIcon();
			_icon.Text = AURes.IconMessages.UtilityName;
			try
			{
				return Update();
			}
			finally
			{
				// The tray icon is disposed in finally, even when Update throws.
				_icon.Dispose();
			}
		}

		private static int Update()
		{
			Tell(AURes.UserMessages.CheckingForUpdates);
			UpdateInfo info = new UpdateInfo();
			if (!info.IsNewVersionAvailable())
			{
				Tell(AURes.UserMessages.NoUpdatesAvailable);
				return 0;
			}
			Tell(AURes.UserMessages.NewVersionAvailable + " " + info.ServerVersion);

			string package = Path.Combine(Path.GetTempPath(), info.DownloadFileName);
			DownloadAgent agent = new DownloadAgent(info.DownloadURL, package);
			agent.Progress += delegate(object sender, CalnoNo.ValsafenClasses.ProgressEventArgs e)
			{
				Tell(string.Format(AURes.IconMessages.Progress, e.ProgressRead));
			};
			Tell(AURes.UserMessages.DownloadingUpdate);
			agent.Start();
			Tell(AURes.UserMessages.IntegrityCheck);
			// The download result is tested first, so the MD5 is computed only on a completed
			// download.
			if (agent.Result != DownloadResult.Successfully || !md5.Verify(package, info.Md5Hash))
			{
				Tell(AURes.MessageBoxes.DownloadFailed);
				return 1;
			}

			Tell(AURes.UserMessages.Updating);
			ScheduleOperations.GetScheduledTasks();
			ScheduleOperations.SaveTasksToFile(Path.Combine(Services.VALSAFENApplicationPath, "ScheduledTasks.xml"));
			// The tasks are deleted before the files are replaced and are restored only after the
			// unpacking.
			ScheduleOperations.DeleteVALSAFENScheduledTasks();
			string database = Path.Combine(Path.GetTempPath(), "dbconfig.mdb.bak");
			DBUpdate.CreateCopyOfDatabase(database);

			UncompressZipProcess unzip = new UncompressZipProcess(package, Services.VALSAFENApplicationPath);
			unzip.Start();

			if (File.Exists(database))
			{
				// The saved user database is put back only when the new XML document validates and
				// CompareVersions gives anything other than 2; otherwise the user is told and the
				// new database stays.
				if (DBUpdate.ValidateXmlDocument(DBUpdate.GetXmlDocument()) && DBUpdate.CompareVersions() != 2)
					DBUpdate.ReplaceUserDatabase(database);
				else
					Tell(AURes.MessageBoxes.DbNotCompatible);
			}
			// Runs before the unpack state is checked, so the tasks come back even when unpacking
			// failed.
			ScheduleOperations.RestoreScheduledTasks();
			if (unzip.State != UncompressState.SuccessfullyComplete)
			{
				Tell(AURes.MessageBoxes.DownloadFailed);
				return 1;
			}
			Tell(AURes.UserMessages.UpdateFinished);
			return 0;
		}
	}
}
