/*
 * Tests TaskService and Scheduler on real scheduled tasks: an online backup task that is saved,
 * read back, replaced and deleted; local backup tasks listed and removed by creator; and the
 * SheduleEdit control returning the schedule it was given.
 */
using System;
using CalnoNo.TaskSheduler;
using TaskScheduler;
using Xunit;

namespace Tests
{
	public class SchedulingTests
	{
		[Fact]
		public void OnlineTaskIsSavedLoadedBackReplacedAndDeleted()
		{
			// GetSOSUATaskName derives the task's name from the login, and that name is used to
			// load the task back.
			string name = TaskService.GetSOSUATaskName("scheduler-user");
			DateTime friday = new DateTime(2026, 12, 18, 22, 30, 0);
			// This schedule runs weekly with interval 1 on Monday and Friday, and its start gives
			// the 10:30 PM time in the text checked below.
			TaskTimeBase weekly = new TaskTimeBase(Frequency.Weekly, friday, 1, DaysOfTheWeek.Friday | DaysOfTheWeek.Monday);
			// The last argument false leaves RunOnlyIfLoggedOn set on the task, and true clears it
			// below.
			SchedulerTask saved = TaskService.SaveTaskSOSUA(null, "scheduler-user", weekly, false);

			SchedulerTask loaded = new Scheduler().LoadTask(name);
			Assert.Equal(Scheduler.OnlineTasksCreator, loaded.Creator);
			Assert.Contains("backupnow \"scheduler-user\"", loaded.Parameters);
			Assert.Equal(TaskFlags.RunOnlyIfLoggedOn, loaded.Flags & TaskFlags.RunOnlyIfLoggedOn);
			// The trigger read back converts into a schedule whose text equals the saved one.
			Assert.Equal(weekly.ToString(), TaskTimeBase.CreateTaskTime(loaded.Triggers[0]).ToString());
			Assert.Equal("every week on Monday, Friday at 10:30 PM", weekly.ToString());
			// The next run lies ahead, falls on one of the two chosen days, and matches what the
			// saved task reported.
			Assert.True(loaded.NextRunTime > DateTime.Now);
			Assert.True(loaded.NextRunTime.DayOfWeek == DayOfWeek.Monday || loaded.NextRunTime.DayOfWeek == DayOfWeek.Friday);
			Assert.Equal(saved.NextRunTime, loaded.NextRunTime);

			// Saving again for the same login replaces the task, which then has one daily trigger.
			TaskService.SaveTaskSOSUA(null, "scheduler-user", new TaskTimeBase(Frequency.Daily, friday, 2, 0), true);
			loaded = new Scheduler().LoadTask(name);
			Assert.Equal(Frequency.Daily, TaskTimeBase.CreateTaskTime(loaded.Triggers[0]).TaskFrequency);
			Assert.Equal(1, loaded.Triggers.Count);
			Assert.Equal((TaskFlags)0, loaded.Flags & TaskFlags.RunOnlyIfLoggedOn);

			TaskService.DeleteVALSAFENScheduleTask(name);
			Assert.Null(new Scheduler().LoadTask(name));
		}

		[Fact]
		public void LocalBackupTasksAreListedAndDeleteAllKeepsOtherCreatorsTasks()
		{
			TaskTimeBase daily = new TaskTimeBase(Frequency.Daily, DateTime.Today.AddHours(3), 1, 0);
			TaskService.SaveTaskLocalBackup(null, daily, "Docs Set", "/opt/runner.exe", "full", "/backups/docs.lbk");
			TaskService.SaveTaskSOSUA(null, "keeper", daily, false);

			// Names are listed upper-cased, so the check looks for DOCS SET.
			Assert.True(TaskService.GetTasksNamesLocalBackupUpper().Contains("DOCS SET"));
			SchedulerTask local = new Scheduler().LoadTask("Docs Set");
			// Local tasks pass the set name, mode and file, each quoted, to the runner named as
			// the application.
			Assert.Equal("\"Docs Set\" \"full\" \"/backups/docs.lbk\"", local.Parameters);
			Assert.Equal("/opt/runner.exe", local.ApplicationName);

			// DeleteAll removes only tasks with the given creator, so the online keeper task
			// stays.
			new Scheduler().DeleteAll(Scheduler.LocalTasksCreator);
			Assert.Empty(TaskService.GetTasksLocalBackup());
			Assert.NotNull(new Scheduler().LoadTask(TaskService.GetSOSUATaskName("keeper")));
			TaskService.DeleteVALSAFENScheduleTask(TaskService.GetSOSUATaskName("keeper"));
		}

		[Fact]
		public void EditorReturnsTheScheduleSetIntoIt()
		{
			SheduleEdit editor = new SheduleEdit();
			int changes = 0;
			// ValueChanged must fire at least once while SetValue fills the editor.
			editor.ValueChanged += delegate { changes++; };
			TaskTimeBase set = new TaskTimeBase(Frequency.Weekly, new DateTime(2027, 1, 4, 7, 15, 0), 2, DaysOfTheWeek.Tuesday);
			editor.SetValue(set);

			TaskTimeBase back = editor.GetValue();
			Assert.Equal(Frequency.Weekly, back.TaskFrequency);
			Assert.Equal(set.StartTime, back.StartTime);
			Assert.Equal(2, back.Interval);
			Assert.Equal(DaysOfTheWeek.Tuesday, back.Days);
			Assert.True(changes > 0);

			// For a one-time schedule, the editor drops the days and the short text is once-only.
			editor.SetValue(new TaskTimeBase(Frequency.Once, new DateTime(2027, 2, 1, 9, 0, 0), 1, DaysOfTheWeek.Monday));
			Assert.Equal(Frequency.Once, editor.GetValue().TaskFrequency);
			Assert.Equal((DaysOfTheWeek)0, editor.GetValue().Days);
			Assert.Equal("once-only", editor.GetValue().ToShortString());
		}
	}
}
