/*
 * Tests sign-in, account status and quota, saved account settings and the parameterised database
 * helpers against the local test server and database.
 */
using System;
using System.Data;
using CalnoNo;
using CalnoNo.ValsafenClasses;
using Xunit;

namespace Tests
{
	public class CalnoNoTests
	{
		public CalnoNoTests()
		{
			StandInServer.EnsureStarted();
		}

		[Fact]
		public void SignsInAsAKnownAccountAndReadsStatusAndQuota()
		{
			string message;
			Assert.Equal(AuthenticationResult.Ok, new Proxy().AuthenticationUser("demo", "demo123", null, out message));
			Account account = new Account("demo", "demo123");
			Assert.Equal(AccountStatus.Active, account.ConvertAccountStatus(account.GetAccountStatus()));
			// Quota and e-mail come from the status call just made.
			Assert.Equal(1048576, account.AvialableSpace);
			Assert.Equal("demo@example.com", account.EmailAddress);
		}

		[Fact]
		public void RefusesAWrongPasswordAndReportsAnExpiredAccount()
		{
			string message;
			Assert.Equal(AuthenticationResult.Unauthorized, new Proxy().AuthenticationUser("demo", "wrong", null, out message));
			// An unknown login gets the same Unauthorized result as a wrong password.
			Assert.Equal(AuthenticationResult.Unauthorized, new Proxy().AuthenticationUser("nobody", "demo123", null, out message));
			Account expired = new Account("expired", "expired123");
			Assert.Equal(AccountStatus.Expired, expired.ConvertAccountStatus(expired.GetAccountStatus()));
		}

		[Fact]
		public void UnreachableServerIsAConnectionError()
		{
			// Port 1 on the loopback address has no listener, so the call fails to connect and
			// must still fill in the message.
			Proxy proxy = new Proxy().ReCreateProxy(null, "demo", "demo123", "http://127.0.0.1:1/UserService.asmx");
			string message;
			Assert.Equal(AuthenticationResult.ErrorConnection, proxy.AuthenticationUser("demo", "demo123", null, out message));
			Assert.NotEqual(string.Empty, message);
		}

		[Fact]
		public void AccountSettingsAreSavedPerLogin()
		{
			Account account = new Account("saver", "secret");
			// The apostrophe checks that the value is stored intact rather than broken by quoting.
			account.EmailAddress = "o'brien@example.com";
			account.EmailReport = true;
			account.RecoveryPath = "/tmp/restore";
			account.Save();

			Account saved = new Account("saver");
			Assert.Equal(account.id, saved.id);
			Assert.Equal("secret", saved.Password);
			Assert.Equal("o'brien@example.com", saved.EmailAddress);
			Assert.True(saved.EmailReport);
			Assert.Equal("/tmp/restore", saved.RecoveryPath);
			// Each login has its own id.
			Assert.NotEqual(account.id, new Account("other").id);
		}

		[Fact]
		public void DatabaseBindsParametersAndGivesNullWithoutATable()
		{
			DBManager.ExecuteWithParameters("INSERT INTO tbl_Recover (id_account, tClientFname, tSpace, tDateClient) VALUES (?, ?, ?, ?)",
				77, "/home/o'neil/report_1.doc", 12, new DateTime(2026, 1, 2, 10, 0, 0));
			// Values bind in order to the ? marks; the search term passes through WrapedLike
			// before % is added around it, and the apostrophe in the path must match intact.
			DataTable table = DBManager.GetDataTableWithParameters(
				"select tClientFname from tbl_Recover where id_account = ? and tDateClient <= ? and tClientFname like ? and tSpace >= ? and tSpace <= ?",
				77, new DateTime(2026, 1, 2, 23, 59, 59), "%" + DBManager.WrapedLike("report_1") + "%", 0, 100);
			Assert.Equal("/home/o'neil/report_1.doc", (string)table.Rows[0][0]);
			// An end time earlier than the row's time leaves no match.
			Assert.Equal(0, DBManager.GetDataTableWithParameters("select tClientFname from tbl_Recover where id_account = ? and tDateClient <= ?", 77, new DateTime(2026, 1, 1)).Rows.Count);

			// A missing table and a statement that returns no rows, such as UPDATE, both give null
			// rather than an empty table.
			Assert.Null(DBManager.GetDataTableWithParameters("SELECT * FROM tbl_Missing"));
			Assert.Null(DBManager.GetDataTableWithParameters("UPDATE tbl_Recover SET nVer = 1 WHERE id_account = ?", 77));
			Assert.Equal(1, DBManager.GetDataTableWithParameters("SELECT TOP 1 Version FROM tbl_properties").Rows.Count);
			// % and * are wrapped in brackets so they match literally, while _ is left as it is:
			// a%b*c_d becomes a[%]b[*]c_d.
			Assert.Equal("a[%]b[*]c_d", DBManager.WrapedLike("a%b*c_d"));
		}
	}
}
