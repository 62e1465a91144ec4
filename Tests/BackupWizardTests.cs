/*
 * Drives the online backup wizard through its pages as a user would, against the local test
 * server, then checks what finishing stored. Controls are reached through the container panel's
 * first child and, for private fields, by reflection. Next clicks the button with a timer ready to
 * answer any message box, so a null result means no box appeared.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalnoNo;
using CalnoNo.TaskSheduler;
using CalnoNo.ValsafenClasses;
using CyveTix;
using CyveTix.Backup;
using NordaRix;
using TaskScheduler;
using Xunit;

namespace Tests
{
	public class BackupWizardTests
	{
		public BackupWizardTests()
		{
			StandInServer.EnsureStarted();
		}

		static WizardForm OpenWizard(Account account)
		{
			WizardForm form = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
			OnlineBackupContainer container = (OnlineBackupContainer)form.WizardContainer;
			container.Account = account;
			container.FillTreeView();
			form.Show();
			// Lets pending window messages run so the first page is built before a test touches
			// it.
			WizardTests.Pump(() => false, 1);
			return form;
		}

		static OnlineBackupStep1 Step1(WizardForm form)
		{
			return (OnlineBackupStep1)form.WizardContainer.ContainerPanel.Controls[0];
		}

		static object Field(object owner, string name)
		{
			// Walks up the base types because a private field declared in a base class is not
			// found through the derived type.
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (field != null)
					return field.GetValue(owner);
			}
			return null;
		}

		/// <summary>Clicks Next, answering any message box; returns its text.</summary>
		static string Next(WizardForm form)
		{
			string message = null;
			// The timer answers any box with OK and keeps its text; it is stopped once the click
			// has been handled.
			Timer watch = UiHelper.AnswerOk(text => message = text);
			form.WizardContainer.NextButton.PerformClick();
			WizardTests.Pump(() => false, 1);
			watch.Stop();
			return message;
		}

		[Fact]
		public void FinishingStoresListsScheduleAndSettingsAndBacksUpTheFiles()
		{
			string root = Path.Combine(Path.GetTempPath(), "backup" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "docs"));
			File.WriteAllText(Path.Combine(root, "docs", "a.txt"), "alpha");
			File.WriteAllText(Path.Combine(root, "notes.txt"), "notes");
			Account account = new Account("backer", "backer123");
			account.GetAccountStatus();

			using (WizardForm form = OpenWizard(account))
			{
				PrinoVik.ProtectManager protect = Step1(form).ucDirsAndFilesProtect.ProtectManager;
				// The folder is given with a trailing slash, the form in which the stored protect
				// list is checked below.
				protect.AddProtectDir(Path.Combine(root, "docs") + "/");
				protect.AddProtectFile(Path.Combine(root, "notes.txt"));
				Step1(form).chkAuto.Checked = false;
				Assert.Null(Next(form));

				OnlineBackupSheduler step2 = (OnlineBackupSheduler)form.WizardContainer.ContainerPanel.Controls[0];
				((CheckBox)Field(step2, "chkAllow")).Checked = true;
				((BaseSheduleEdit)Field(step2, "ucSheduleEdit")).SetValue(new TaskTimeBase(Frequency.Weekly, DateTime.Today.AddHours(21), 1, DaysOfTheWeek.Wednesday));
				Assert.Null(Next(form));

				OnlineBackupStep3 step3 = (OnlineBackupStep3)form.WizardContainer.ContainerPanel.Controls[0];
				((RadioButton)Field(step3.UcRadioSpeedControl, "rdoCorporate")).Checked = true;
				((CheckBox)Field(step3, "chkAutomatic")).Checked = true;
				Assert.Null(Next(form));

				// The last page enables Next only later, so the test waits for it before
				// finishing.
				WizardTests.Pump(() => form.WizardContainer.NextButton.Enabled, 20);
				Assert.True(form.WizardContainer.NextButton.Enabled);
				Assert.Null(Next(form));
			}

			Assert.True(ProtectListsService.GetProtectList("backer", true, false).Contains(Path.Combine(root, "docs") + "/"));
			Assert.True(ProtectListsService.GetProtectList("backer", false, false).Contains(Path.Combine(root, "notes.txt")));
			SchedulerTask task = new Scheduler().LoadTask(TaskService.GetSOSUATaskName("backer"));
			Assert.Equal(Frequency.Weekly, TaskTimeBase.CreateTaskTime(task.Triggers[0]).TaskFrequency);
			// Choosing the corporate speed on the third page is stored as 20 asynchronous threads
			// for the login.
			Assert.Equal(20, Global.ReadNumberOfAsyncThreads("backer"));
			Account saved = new Account("backer");
			Assert.True(saved.EmailReport);
			Assert.Equal("backer@example.com", saved.EmailAddress);

			string index = Path.Combine(StandInServer.DataFolder, "files", "backer", "index.tsv");
			// The backup runs after the wizard closes, so the server's index for the login is
			// polled until both file names appear.
			WizardTests.Pump(() => File.Exists(index) && File.ReadAllText(index).Contains("notes.txt") && File.ReadAllText(index).Contains("a.txt"), 30);
			Assert.Contains(Path.Combine(root, "docs", "a.txt"), File.ReadAllText(index));
			Assert.Contains(Path.Combine(root, "notes.txt"), File.ReadAllText(index));
			TaskService.DeleteVALSAFENScheduleTask(TaskService.GetSOSUATaskName("backer"));
		}

		[Fact]
		public void SelectionOverTheQuotaIsRefusedAtNext()
		{
			string file = Path.Combine(Path.GetTempPath(), "big" + Guid.NewGuid().ToString("N") + ".bin");
			// A 300 KB file puts the selection over the small account's quota, so Next keeps the
			// first page and turns chkAuto back on.
			File.WriteAllBytes(file, new byte[300 * 1024]);
			Account account = new Account("small", "small123");
			account.GetAccountStatus();
			using (WizardForm form = OpenWizard(account))
			{
				Step1(form).ucDirsAndFilesProtect.ProtectManager.AddProtectFile(file);
				Step1(form).chkAuto.Checked = false;
				Next(form);
				Assert.IsType<OnlineBackupStep1>(form.WizardContainer.ContainerPanel.Controls[0]);
				Assert.True(Step1(form).chkAuto.Checked);
			}
			File.Delete(file);
		}
	}
}
