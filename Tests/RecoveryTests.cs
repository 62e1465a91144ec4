/*
 * Tests online recovery against the server. The constructor uploads two files, then uploads a
 * changed report.doc again, so the server holds two versions of the report and one of the notes.
 * Recovery data is then loaded for the account, and the tests search it, restore one version and
 * delete another. A random token prefixes the file names so searches match only this instance's
 * files.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CalnoNo;
using CalnoNo.Delete;
using CalnoNo.Recovery;
using CalnoNo.ServiceManager;
using CalnoNo.ValsafenClasses;
using CyveTix.Recovery;
using NordaRix;
using NordaRix.ValidatorControls;
using Xunit;

namespace Tests
{
	public class RecoveryTests
	{
		readonly string _folder;
		readonly Account _account;
		/// <summary>
		/// The t plus eight hex characters makes each instance's file names unique.
		/// </summary>
		readonly string _token = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);

		public RecoveryTests()
		{
			_folder = Path.Combine(Path.GetTempPath(), "recover" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(_folder);
			File.WriteAllBytes(Path.Combine(_folder, _token + "report.doc"), Filled(3000, 1));
			File.WriteAllBytes(Path.Combine(_folder, _token + "notes.txt"), Filled(100, 2));
			StandInServer.Upload("recover", "recover123", Path.Combine(_folder, _token + "report.doc"), Path.Combine(_folder, _token + "notes.txt"));
			File.WriteAllBytes(Path.Combine(_folder, _token + "report.doc"), Filled(2500, 3));
			StandInServer.Upload("recover", "recover123", Path.Combine(_folder, _token + "report.doc"));
			_account = new Account("recover", "recover123");
			// The load runs on its own thread. Join waits for it, and an empty LastError shows
			// that it succeeded.
			LoadRecoveryDataService.GetRecoverDatainThread(_account).Join();
			Assert.Equal(string.Empty, LoadRecoveryDataService.LastError);
		}

		/// <summary>
		/// Each byte is the seed plus the index modulo 7, so the content depends on both seed and
		/// length. For example, seed 1 gives 1 to 7 for indexes 0 to 6 and starts again at 1 for
		/// index 7.
		/// </summary>
		static byte[] Filled(int length, byte value)
		{
			byte[] bytes = new byte[length];
			for (int i = 0; i < length; i++)
				bytes[i] = (byte)(value + i % 7);
			return bytes;
		}

		/// <summary>
		/// Sets the text of a private control field on the given object.
		/// </summary>
		static void SetField(object owner, string name, string text)
		{
			((Control)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner)).Text = text;
		}

		/// <summary>Searches as step 2 does, with the filter the search fields build.</summary>
		int Search(string name, string size, int compare)
		{
			SearchFiles search = new SearchFiles();
			SetField(search, "txtFilename", name);
			SetField(search, "txtSize", size);
			((ComboBox)search.GetType().GetField("cmbCompare", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search)).SelectedIndex = compare;
			OnlineRecoveryStep2 step2 = new OnlineRecoveryStep2();
			step2.UserAccount = _account;
			// LoadData returns the number of matching versions.
			return step2.LoadData(search.SearchFilter);
		}

		[Fact]
		public void SearchByNameAndSizeFindsExactlyTheMatchingVersions()
		{
			// Both report versions match by name, and with size 3 and compare index 0 both still
			// match.
			Assert.Equal(2, Search(_token + "report", "", 0));
			Assert.Equal(2, Search(_token + "report", "3", 0));
			Assert.Equal(1, Search(_token + "notes", "2", 2));
			Assert.Equal(0, Search(_token + "notes", "1", 1));
			// The token alone matches all three uploaded versions.
			Assert.Equal(3, Search(_token, "", 0));
		}

		string KeyOf(string fileName, int version)
		{
			// Lists the account's files on the server and returns the key of the entry matching
			// both name and version, or null if none matches.
			foreach (FileVersion file in new Proxy().ReCreateProxy(null, "recover", "recover123", null).GetFileList())
			{
				if (file.FileName == fileName && file.Version == version)
					return file.Key;
			}
			return null;
		}

		[Fact]
		public void RestoreWritesTheChosenVersionWithAndWithoutItsFolders()
		{
			string key = KeyOf(Path.Combine(_folder, _token + "report.doc"), 1);
			string target = Path.Combine(_folder, "restored");
			// The entry is the key joined to itself with a question mark. With false, the file is
			// restored directly into the target folder.
			RecoverStarter.RecoverFiles(_account, new StringCollection { key + "?" + key }, target, false);
			Assert.Equal(Filled(3000, 1), File.ReadAllBytes(Path.Combine(target, _token + "report.doc")));

			// With true, the original folders are kept, so the file lands under the target
			// followed by its full source path.
			RecoverStarter.RecoverFiles(_account, new StringCollection { key + "?" + key }, target, true);
			Assert.Equal(Filled(3000, 1), File.ReadAllBytes(target + _folder + "/" + _token + "report.doc"));
		}

		[Fact]
		public void DeletedVersionIsNoLongerListed()
		{
			string key = KeyOf(Path.Combine(_folder, _token + "report.doc"), 2);
			StringCollectionCollection groups = new StringCollectionCollection();
			groups.Add(new StringCollection { key });
			// The confirmation box is answered Yes so the delete goes through.
			UiHelper.OnForm<VALSAFENMessageBox>(box => ((Button)UiHelper.Find(box, "btnYesNo_Yes")).PerformClick());
			Assert.True(DeleteForm.DeleteFiles(null, _account, groups));

			// Only version 2 is gone: version 1 remains, and the search now finds one report
			// version.
			Assert.Null(KeyOf(Path.Combine(_folder, _token + "report.doc"), 2));
			Assert.NotNull(KeyOf(Path.Combine(_folder, _token + "report.doc"), 1));
			Assert.Equal(1, Search(_token + "report", "", 0));
		}
	}
}
