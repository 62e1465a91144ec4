/*
 * Signs in and then starts one of four wizards. Login, password and wizard name come from the
 * command line; with no arguments it uses the last login, that login's saved password and the
 * online backup wizard. Sign-in goes through ClientAPI.Login, the account is saved, and the chosen
 * wizard form is built and run until it closes, after which its finish result is logged. Exit
 * codes are 0 after the wizard closes, 1 for a failed sign-in, 2 for bad arguments or an unknown
 * wizard name, and 3 when the local wizard cannot open.
 */
using System;
using System.Windows.Forms;
using CalnoNo;
using CyveTix;
using CyveTix.Backup;
using LocalBackup;
using LanriVo;
using NordaRix;
using ValsafenClientApi;

[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
[assembly: System.Reflection.AssemblyFileVersion("1.0.0.0")]

namespace SStorage
{
	/// <summary>
	/// SStorage &lt;login&gt; &lt;password&gt; backup|recovery|localbackup|localrestore: signs in and
	/// opens that wizard. With no
	/// arguments it opens the online backup wizard for the last login's saved account.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			SysLog.SetPathToLogs("SStorage");
			string login, password, job;
			// No arguments without a last login, or any argument count other than zero or three,
			// ends with the usage message and code 2.
			if (args.Length == 0 && Config.LastLogin != null)
			{
				login = Config.LastLogin;
				password = new Account(login).Password;
				job = "backup";
			}
			else if (args.Length == 3)
			{
				login = args[0];
				password = args[1];
				job = args[2];
			}
			else
			{
				VALSAFENMessageBox.Show(null, "Usage: SStorage <login> <password> backup|recovery|localbackup|localrestore", AppSettings.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 2;
			}

			Account account;
			try
			{
				ClientAPI client = ClientAPI.Login(login, password);
				// A null client ends with code 1 and no message.
				if (client == null)
					return 1;
				account = ClientAPI.Account;
			}
			catch (ValsafenApiException ex)
			{
				SysLog.LogError(ex, "Sign-in refused");
				VALSAFENMessageBox.Show(null, ex.Message, AppSettings.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 1;
			}
			account.Save();

			WizardForm form;
			switch (job)
			{
				case "backup":
					form = OnlineWizardFactory.Instance.CreateOnlineBackupWizardForm();
					OnlineBackupContainer container = (OnlineBackupContainer)form.WizardContainer;
					container.Account = account;
					container.FillTreeView();
					break;
				case "recovery":
					form = OnlineWizardFactory.Instance.CreateRecoveryBackupWizardForm(account);
					break;
				case "localbackup":
				case "localrestore":
					try
					{
						LocalBackupStepForm local = new LocalBackupStepForm();
						if (job == "localbackup")
							local.LoadBackupUI();
						else
							local.LoadRestoreUI();
						form = local;
					}
					catch (Exception ex)
					{
						// The local-backup wizard is an ActiveX control, which needs Windows.
						SysLog.LogError(ex, "Cannot open the local-backup wizard");
						new ShowException(ex).ShowDialog();
						return 3;
					}
					break;
				default:
					VALSAFENMessageBox.Show(null, "Unknown wizard: " + job, AppSettings.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return 2;
			}
			// Blocks until the wizard form closes.
			Application.Run(form);
			SysLog.Trace("Wizard finished: " + form.FinishResult);
			return 0;
		}
	}
}
