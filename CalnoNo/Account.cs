using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using LanriVo;
using NordaRix;
using CalnoNo.ValsafenClasses;

namespace CalnoNo
{
	/// <summary>
	/// An account of the service: its credentials and settings are kept in the local database
	/// (tbl_Account), its status and quota come from the server.
	/// </summary>
	public class Account
	{
		private int _id;
		private string _login;
		private string _password;
		private string _emailAddress;
		private bool _emailReport;
		private string _recoveryPath;
		private long _avialableSpace = -1;

		/// <summary>
		/// The account signed in with these credentials.
		/// </summary>
		public Account(string login, string password)
		{
			_login = login;
			Load();
			_password = password;
		}

		/// <summary>
		/// The account as saved on this computer.
		/// </summary>
		public Account(string login)
		{
			_login = login;
			Load();
		}

		private void Load()
		{
			DataTable table = DBManager.GetDataTableWithParameters("SELECT id, tPassword, tEmail, bEmailReport, tRecoveryPath FROM tbl_Account WHERE tLogin = ?", _login);
			if (table == null || table.Rows.Count == 0)
			{
				DBManager.ExecuteWithParameters("INSERT INTO tbl_Account (tLogin) VALUES (?)", _login);
				table = DBManager.GetDataTableWithParameters("SELECT id, tPassword, tEmail, bEmailReport, tRecoveryPath FROM tbl_Account WHERE tLogin = ?", _login);
			}
			DataRow row = table.Rows[0];
			_id = Convert.ToInt32(row["id"]);
			_password = row["tPassword"] as string;
			_emailAddress = row["tEmail"] as string;
			_emailReport = row["bEmailReport"] != DBNull.Value && Convert.ToInt32(row["bEmailReport"]) != 0;
			_recoveryPath = row["tRecoveryPath"] as string;
		}

		public int id
		{
			get { return _id; }
		}

		public string Login
		{
			get { return _login; }
		}

		public string Password
		{
			get { return _password; }
		}

		public string EmailAddress
		{
			get { return _emailAddress; }
			set { _emailAddress = value; }
		}

		public bool EmailReport
		{
			get { return _emailReport; }
			set { _emailReport = value; }
		}

		/// <summary>
		/// Where recovered files go by default: the saved one, else the default folder of the
		/// settings, else the user's documents.
		/// </summary>
		public string RecoveryPath
		{
			get
			{
				if (_recoveryPath == null || _recoveryPath == string.Empty)
					return AppSettings.DefaultFolder != null ? AppSettings.DefaultFolder : Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				return _recoveryPath;
			}
			set { _recoveryPath = value; }
		}

		/// <summary>
		/// The space the server gives this account, in KB; 0 when the server cannot be asked.
		/// </summary>
		public long AvialableSpace
		{
			get
			{
				if (_avialableSpace < 0)
				{
					try
					{
						GetAccountStatus();
					}
					catch (Exception ex)
					{
						SysLog.LogError(ex, "Cannot read the account's space");
						_avialableSpace = 0;
					}
				}
				return _avialableSpace;
			}
		}

		/// <summary>
		/// Asks the server for the account; returns its status as the server gives it.
		/// </summary>
		public string GetAccountStatus()
		{
			AccountInfo info = new Proxy().ReCreateProxy(null, _login, _password, null).GetAccountInfo();
			_avialableSpace = info.AvailableSpace;
			if (_emailAddress == null || _emailAddress == string.Empty)
				_emailAddress = info.EmailAddress;
			return info.Status;
		}

		public AccountStatus ConvertAccountStatus(string status)
		{
			try
			{
				return (AccountStatus)Enum.Parse(typeof(AccountStatus), status, true);
			}
			catch (ArgumentException)
			{
				return AccountStatus.Inactive;
			}
		}

		public void Save()
		{
			DBManager.ExecuteWithParameters("UPDATE tbl_Account SET tPassword = ?, tEmail = ?, bEmailReport = ?, tRecoveryPath = ? WHERE id = ?",
				_password, _emailAddress, _emailReport ? 1 : 0, _recoveryPath, _id);
		}

		/// <summary>
		/// Tells the user that the account has expired, with a link to renew it.
		/// </summary>
		public void ShowExpired()
		{
			VALSAFENMessageBox.Show(null, SR.AccountExpired, AppSettings.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning,
				SR.RenewAccount, new LinkLabelLinkClickedEventHandler(OnRenewClicked));
		}

		private void OnRenewClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (AppSettings.UrlUpgrade != null)
				Process.Start(AppSettings.UrlUpgrade);
		}
	}
}
