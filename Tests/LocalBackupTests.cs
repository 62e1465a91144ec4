/*
 * Tests the LocalBackup wizard and its scheduled tasks: LocalBackupContainer.Parse reading the
 * command line that TaskService builds, the BackupTime page's name check, and the ScheduleSet page
 * listing and deleting saved tasks. The wizard pages are internal, so the helpers create them and
 * call their members through reflection. Message boxes raised by the pages are answered by
 * UiHelper.OnForm callbacks, and each watcher is stopped before the next one is set.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CalnoNo.TaskSheduler;
using LocalBackup;
using NordaRix;
using TaskScheduler;
using Xunit;

namespace Tests
{
	public class LocalBackupTests
	{
		[Fact]
		public void ParseReadsTheRunnerCommandLine()
		{
			string mode, file;
			// The parameters TaskService writes for a task are read back as the quoted mode
			// followed by the file.
			LocalBackupContainer.Parse(TaskService.GetParametersForLocalBackup("Docs", "incremental", "/backups/docs.lbk"), out mode, out file);
			Assert.Equal("incremental", mode);
			Assert.Equal("/backups/docs.lbk", file);

			LocalBackupContainer.Parse("\"full\" \"/b/x.lbk\"", out mode, out file);
			Assert.Equal("full", mode);
			Assert.Equal("/b/x.lbk", file);

			// A single unquoted value is taken as the file, and the mode falls back to default.
			LocalBackupContainer.Parse("/b/only.lbk", out mode, out file);
			Assert.Equal("default", mode);
			Assert.Equal("/b/only.lbk", file);
		}

		/// <summary>
		/// These flags reach public and non-public instance members, because the pages' members are
		/// not all public.
		/// </summary>
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>The wizard's pages are internal: they are made and driven through reflection.</summary>
		static Control Page(string name)
		{
			// Passing true lets Activator use a non-public constructor.
			return (Control)Activator.CreateInstance(typeof(LocalBackupContainer).Assembly.GetType("LocalBackup." + name), true);
		}

		static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
		}

		static void SetName(Control time, string name)
		{
			time.GetType().GetProperty("ScheduleName", Any).SetValue(time, name, null);
		}

		[Fact]
		public void ScheduleNameMustBeGivenAndNotTakenUnlessReplaced()
		{
			// A task named Taken Set is saved first, so the page has an existing name to refuse.
			TaskService.SaveTaskLocalBackup(null, new TaskTimeBase(Frequency.Daily, DateTime.Today.AddHours(2), 1, 0), "Taken Set", "/opt/runner.exe", "full", "/b/taken.lbk");
			using (Form form = new Form())
			{
				Control time = Page("BackupTime");
				form.Controls.Add(time);
				form.Show();
				string message = null;
				// Each box that appears is closed with Cancel as its result.
				DialogResult answer = DialogResult.Cancel;
				// The callback records the box's text before closing it, so a null message
				// afterwards means no box appeared.
				Timer watch = UiHelper.OnForm<VALSAFENMessageBox>(box =>
				{
					message = UiHelper.Find(box, "lblTextMessage").Text;
					box.DialogResult = answer;
					box.Close();
				});
				SetName(time, "");
				Assert.False((bool)Call(time, "AllowNext"));
				Assert.NotNull(message);
				watch.Stop();

				message = null;
				watch = UiHelper.OnForm<VALSAFENMessageBox>(box =>
				{
					message = UiHelper.Find(box, "lblTextMessage").Text;
					box.DialogResult = answer;
					box.Close();
				});
				// The lower-case form of an existing name is refused, so the name check ignores
				// case.
				SetName(time, "taken set");
				Assert.False((bool)Call(time, "AllowNext"));
				Assert.Contains("already exists", message);
				watch.Stop();

				SetName(time, "Fresh Set");
				Assert.True((bool)Call(time, "AllowNext"));
			}
			// The saved task is deleted so later runs do not find it.
			new Scheduler().DeleteTask("Taken Set");
		}

		[Fact]
		public void ScheduleSetListsAndDeletesTheSavedLocalTasks()
		{
			// All tasks with the local creator are removed first, so the list holds only the two
			// saved here.
			new Scheduler().DeleteAll(Scheduler.LocalTasksCreator);
			TaskTimeBase weekly = new TaskTimeBase(Frequency.Weekly, DateTime.Today.AddHours(3), 1, DaysOfTheWeek.Monday);
			TaskService.SaveTaskLocalBackup(null, weekly, "Photos", "/opt/runner.exe", "full", "/b/photos.lbk");
			TaskService.SaveTaskLocalBackup(null, weekly, "Music", "/opt/runner.exe", "full", "/b/music.lbk");
			using (Form form = new Form())
			{
				Control set = Page("ScheduleSet");
				form.Controls.Add(set);
				form.Show();
				Call(set, "LoadData");
				ListView list = (ListView)UiHelper.Find(set, "ltvBackupSets");
				Assert.Equal(2, list.Items.Count);

				list.Items[0].Selected = true;
				string deleted = list.Items[0].Text;
				// The confirmation box is answered with OK so the delete goes ahead.
				UiHelper.OnForm<VALSAFENMessageBox>(box => ((Button)UiHelper.Find(box, "btnOkCancel_OK")).PerformClick());
				// The menu handler is called directly, with the page itself as the sender.
				Call(set, "mnuDeleteSelected_Click", set, EventArgs.Empty);
				Assert.Equal(1, list.Items.Count);
				// The deleted entry is gone from both the list and the scheduler, and exactly one
				// local task remains.
				Assert.Null(new Scheduler().LoadTask(deleted));
				Assert.Single(TaskService.GetTasksLocalBackup());
			}
			new Scheduler().DeleteAll(Scheduler.LocalTasksCreator);
		}
	}
}
