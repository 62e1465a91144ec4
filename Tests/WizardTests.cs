/*
 * UI tests drive the recovery wizard and the program's entry point against the server that the
 * constructor starts, reading outcomes from the wizard's step index and controls and from dialog
 * text. Pump keeps the WinForms message loop running so that background loading and dialogs can
 * progress while a test waits. The callbacks given to UiHelper.AnswerOk record the text they are
 * handed, so a test can assert whether a message appeared and what it said.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CalnoNo;
using CalnoNo.ServiceManager;
using CyveTix;
using CyveTix.Recovery;
using NordaRix;
using Xunit;

namespace Tests
{
	public class WizardTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so this runs before each one.
		/// </summary>
		public WizardTests()
		{
			StandInServer.EnsureStarted();
		}

		/// <summary>
		/// Pump does not fail on timeout; it just returns, and the asserts that follow catch the
		/// failure. With 20 seconds and 50 ms sleeps, it makes at most about 400 passes.
		/// </summary>
		internal static void Pump(Func<bool> done, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		[Fact]
		public void RecoveryWizardRunsItsStepsInOrderAndStopsWhereNextIsRefused()
		{
			string folder = Path.Combine(Path.GetTempPath(), "wiz" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "wizard-report.txt"), "report");
			StandInServer.Upload("wizard", "wizard123", Path.Combine(folder, "wizard-report.txt"));

			Account account = new Account("wizard", "wizard123");
			using (WizardForm form = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(account))
			{
				form.Show();
				// Waits for the recovery data load to finish before the first step is checked.
				Pump(() => form.CurrentStep == 0 && !LoadRecoveryDataService.IsRuning, 20);
				Assert.Equal(0, form.CurrentStep);
				Assert.IsType<OnlineRecoveryStep1>(form.WizardContainer.ContainerPanel.Controls[0]);

				string unexpected = null;
				// Any dialog shown while this timer runs means Next hit an error.
				System.Windows.Forms.Timer watch = UiHelper.AnswerOk(text => unexpected = text);
				form.Next();
				watch.Stop();
				Assert.Null(unexpected);
				Assert.Equal(1, form.CurrentStep);
				OnlineRecoveryStep2 step2 = (OnlineRecoveryStep2)form.WizardContainer.ContainerPanel.Controls[0];

				string refusal = null;
				UiHelper.AnswerOk(text => refusal = text);
				// Nothing is protected yet, so Next is refused and the wizard stays on step 1.
				form.Next();
				Assert.Equal(1, form.CurrentStep);
				Assert.NotNull(refusal);

				// Every tree node's Tag path is protected, so the next Next is accepted.
				foreach (TreeNode node in ((PrinoVik.DirsAndFilesProtect)step2.Controls[0]).TreeViewControl.Nodes)
					((PrinoVik.DirsAndFilesProtect)step2.Controls[0]).ProtectManager.AddProtectDir((string)node.Tag);
				watch = UiHelper.AnswerOk(text => unexpected = text);
				form.Next();
				watch.Stop();
				Assert.Null(unexpected);
				Assert.Equal(2, form.CurrentStep);
				Assert.Equal("Finish", form.WizardContainer.NextButton.Text);
				form.Back();
				Assert.Equal(1, form.CurrentStep);
				form.Close();
			}
		}

		[Fact]
		public void RecoveryLoadErrorIsShownWithTheServersText()
		{
			File.AppendAllText(Path.Combine(StandInServer.DataFolder, "accounts.tsv"), "braces\tbraces123\tActive\t1048576\tb@example.com\n");
			Directory.CreateDirectory(Path.Combine(StandInServer.DataFolder, "files", "braces"));
			// A version number the server cannot read: its error quotes it, braces and all.
			File.WriteAllText(Path.Combine(StandInServer.DataFolder, "files", "braces", "index.tsv"), "k\t/a.txt\t{1}\t2026-01-01T00:00:00Z\t5\n");
			string shown = null;
			UiHelper.AnswerOk(text => shown = text);
			using (WizardForm form = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(new Account("braces", "braces123")))
			{
				form.Show();
				Pump(() => shown != null, 20);
				form.Close();
			}
			// The dialog text is read only after the form is closed.
			Assert.Contains("{1}", shown);
		}

		[Fact]
		public void StartRefusesAWrongPassword()
		{
			string message = null;
			UiHelper.AnswerOk(text => message = text);
			// Main returns 1 for the refused login, and no WizardForm may be left open.
			Assert.Equal(1, SStorage.Program.Main(new[] { "demo", "wrong", "backup" }));
			Assert.Contains("incorrect", message);
			foreach (Form form in Application.OpenForms)
				Assert.IsNotType<WizardForm>(form);
		}
	}
}
