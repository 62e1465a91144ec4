/*
 * Holds helpers for the login screens. Global starts a backup now by launching the upload agent
 * and keeps the number of upload threads per login in tbl_Account. WaitBox shows a modeless
 * "please wait" form until the caller disposes it. MessageWithUpgrateLink warns that a selection
 * does not fit the account's space and offers a link that opens the upgrade page for that login.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LanriVo;
using NordaRix;
using CalnoNo.ValsafenClasses;

namespace CalnoNo
{
	/// <summary>
	/// Per-login upload settings and the start of a backup now.
	/// </summary>
	public sealed class Global
	{
		private Global()
		{
		}

		/// <summary>
		/// Starts the upload agent's backup of the account's protect lists now.
		/// </summary>
		public static void StartScheduledBackup(Form owner, Account account)
		{
			SysLog.Trace("Start the backup of " + account.Login);
			// The login is quoted so that a name with spaces reaches the agent as one argument.
			Process.Start(Path.Combine(Services.VALSAFENApplicationPath, "sosuploadagent.exe"), "backupnow \"" + account.Login + "\"");
		}

		public static void WriteNumberOfAsyncThreads(string login, int threads)
		{
			// Constructing the Account runs its Load, which inserts a tbl_Account row for an
			// unknown login, so the UPDATE has a row to change.
			new Account(login);
			DBManager.ExecuteWithParameters("UPDATE tbl_Account SET nAsyncThreads = ? WHERE tLogin = ?", threads, login);
		}

		public static int ReadNumberOfAsyncThreads(string login)
		{
			DataTable table = DBManager.GetDataTableWithParameters("SELECT nAsyncThreads FROM tbl_Account WHERE tLogin = ?", login);
			// Gives 15 when the login has no row or the query fails.
			return table == null || table.Rows.Count == 0 ? 15 : Convert.ToInt32(table.Rows[0][0]);
		}
	}

	/// <summary>
	/// A "please wait" box shown while the returned object is not disposed.
	/// </summary>
	public sealed class WaitBox : Form
	{
		private WaitBox(string text)
		{
			Label label = new Label();
			label.Text = text;
			label.Dock = DockStyle.Fill;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Controls.Add(label);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Size = new System.Drawing.Size(260, 80);
			this.Text = AppSettings.ApplicationCaption;
		}

		public static IDisposable ShowBox(string text, Form owner)
		{
			WaitBox box = new WaitBox(text);
			if (owner != null)
			{
				box.Owner = owner;
				box.StartPosition = FormStartPosition.CenterParent;
			}
			// Show, not ShowDialog, so the call returns and the caller can do its work while the
			// box is up.
			box.Show();
			// Paints the box at once, before the caller's work can hold the UI thread.
			box.Refresh();
			// Disposing the returned form closes it.
			return box;
		}
	}

	/// <summary>
	/// Tells that the selection does not fit the account's space, with a link to upgrade it.
	/// </summary>
	public class MessageWithUpgrateLink
	{
		private Account _account;

		public MessageWithUpgrateLink(Account account)
		{
			_account = account;
		}

		private void Show(Form owner, string text)
		{
			VALSAFENMessageBox.Show(owner, text, AppSettings.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning,
				SR.UpgradeAccount, new LinkLabelLinkClickedEventHandler(OnUpgradeClicked));
		}

		private void OnUpgradeClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (AppSettings.UrlUpgrade != null)
				Process.Start(AppSettings.UrlUpgrade + "?login=" + Uri.EscapeDataString(_account.Login));
		}

		public void ShowExceeded(Form owner, long quotaBytes, long selectedBytes)
		{
			// The selected size is the first format argument and the quota the second.
			Show(owner, string.Format(SR.SpaceExceeded, PrinoVik.FileInfoService.SizeOfFile(selectedBytes), PrinoVik.FileInfoService.SizeOfFile(quotaBytes)));
		}

		public void ShowRunning(Form owner, long quotaBytes)
		{
			Show(owner, string.Format(SR.SpaceStillCalculating, PrinoVik.FileInfoService.SizeOfFile(quotaBytes)));
		}
	}
}
