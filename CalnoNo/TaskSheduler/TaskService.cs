/*
 * Creates, replaces and lists the client's Windows scheduled tasks through the TaskScheduler
 * wrapper. Each save goes through SaveTask. It deletes any task of the same name, then sets the
 * application, the parameters, the application's folder as the working folder, a creator tag and
 * one trigger, and saves the task under the current user name. The creator tag marks each task's
 * kind: online backup, LiveProtect or local backup. The local-backup lists select tasks by that
 * tag.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TaskScheduler;
using LanriVo;

namespace CalnoNo.TaskSheduler
{
	/// <summary>
	/// The scheduled tasks of the client: the online backup of each login (the upload agent), the
	/// local backup sets (the backup runner) and LiveProtect.
	/// </summary>
	public sealed class TaskService
	{
		private TaskService()
		{
		}

		/// <summary>
		/// The online backup task of a login is found by this name, so saving again for the same
		/// login replaces the same task.
		/// </summary>
		public static string GetSOSUATaskName(string login)
		{
			return AppSettings.ApplicationName + " Online Backup " + login;
		}

		public static void DeleteVALSAFENScheduleTask(string taskName)
		{
			new Scheduler().DeleteTask(taskName);
		}

		private static SchedulerTask SaveTask(string name, string application, string parameters, string creator, Trigger trigger, TaskFlags flags, bool hidden)
		{
			Scheduler scheduler = new Scheduler();
			// Deleting first turns every save into a replace, so a changed schedule swaps the old
			// task instead of adding a second one.
			scheduler.DeleteTask(name);
			SchedulerTask task = scheduler.Tasks.NewTask(name);
			task.ApplicationName = application;
			task.Parameters = parameters;
			task.WorkingDirectory = Path.GetDirectoryName(application);
			task.Creator = creator;
			task.Flags = flags;
			task.Hidden = hidden;
			task.Triggers.Add(trigger);
			task.SetAccountInformation(Environment.UserName, null);
			task.Save();
			SysLog.Trace(string.Format("Task {0} saved: {1} {2}", name, application, parameters));
			return task;
		}

		/// <summary>
		/// Schedules the upload agent's backup of the login; null when it cannot be saved (the
		/// owner is told why).
		/// </summary>
		public static SchedulerTask SaveTaskSOSUA(Control owner, string login, TaskTimeBase time, bool runWhenLoggedOff)
		{
			// Only IOException is caught and shown; other exceptions reach the caller.
			try
			{
				return SaveTask(GetSOSUATaskName(login), Path.Combine(Services.VALSAFENApplicationPath, "sosuploadagent.exe"),
					"backupnow \"" + login + "\"", Scheduler.OnlineTasksCreator, time.CreateTrigger(),
					runWhenLoggedOff ? 0 : TaskFlags.RunOnlyIfLoggedOn, false);
			}
			catch (IOException ex)
			{
				SysLog.LogError(ex, "Cannot save the online backup task");
				// An owner that is not a ContainerControl is passed as null.
				NordaRix.VALSAFENMessageBox.Show(owner as ContainerControl, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}

		/// <summary>
		/// Keeps LiveProtect's task for the account (run at logon) and starts LiveProtect now
		/// unless it already runs.
		/// </summary>
		public static void RunLiveProtect(Control owner, Account account, bool hideTask)
		{
			string application = Path.Combine(Services.VALSAFENApplicationPath, "LiveProtect.exe");
			// The login goes unquoted and the application name in quotes; for example "user1
			// \"App\"".
			string parameters = account.Login + " \"" + AppSettings.ApplicationName + "\"";
			SaveTask(AppSettings.ApplicationName + " LiveProtect " + account.Login, application, parameters,
				Scheduler.LiveProtectTaskCreator, new Trigger(TriggerKind.AtLogon, DateTime.Now), TaskFlags.RunOnlyIfLoggedOn, hideTask);
			// Any process named LiveProtect, in any case and for any account, counts as running,
			// and then no second one is started.
			foreach (Process process in Process.GetProcesses())
			{
				if (process.ProcessName.ToUpper() == "LIVEPROTECT")
					return;
			}
			// Starts with the same application and parameters the logon task uses.
			Process.Start(application, parameters);
		}

		public static string GetParametersForLocalBackup(string taskName, string mode, string file)
		{
			// Each part is wrapped in quotes so that names and paths with spaces stay single
			// arguments; for example ("Nightly", "full", "C:\a b.xml") gives "Nightly" "full"
			// "C:\a b.xml", each part in quotes.
			return "\"" + taskName + "\" \"" + mode + "\" \"" + file + "\"";
		}

		public static void SaveTaskLocalBackup(ContainerControl owner, TaskTimeBase time, string taskName, string runnerPath, string mode, string file)
		{
			SaveTask(taskName, runnerPath, GetParametersForLocalBackup(taskName, mode, file), Scheduler.LocalTasksCreator,
				time.CreateTrigger(), 0, false);
		}

		public static ArrayList GetTasksLocalBackup()
		{
			ArrayList result = new ArrayList();
			foreach (SchedulerTask task in new Scheduler().Tasks)
			{
				// Tasks are matched by their creator tag, not by their names.
				if (task.Creator == Scheduler.LocalTasksCreator)
					result.Add(task);
			}
			return result;
		}

		/// <summary>
		/// Upper-case names let callers compare task names without regard to case.
		/// </summary>
		public static StringCollection GetTasksNamesLocalBackupUpper()
		{
			StringCollection result = new StringCollection();
			foreach (SchedulerTask task in GetTasksLocalBackup())
				result.Add(task.Name.ToUpper());
			return result;
		}
	}
}
