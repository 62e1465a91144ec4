using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LanriVo;
using NordaRix;
using CalnoNo.ValsafenClasses;

namespace CalnoNo.ValsafenClasses
{
	/// <summary>
	/// What the recovery search looks for: a part of the name, a type (".*" for any), sizes in KB,
	/// and the last backup date.
	/// </summary>
	public class Filter
	{
		public string FileNamePart = string.Empty;
		public string FileType = ".*";
		public long MinSize = 0;
		public long MaxSize = long.MaxValue;
		public DateTime LastDate = DateTime.Today;
	}

	/// <summary>
	/// The login's backed-up versions as the last refresh left them in tbl_Recover.
	/// </summary>
	public sealed class RecoverDB
	{
		private RecoverDB()
		{
		}

		/// <summary>
		/// The days that have backups; none before an account is known.
		/// </summary>
		public static DateTime[] GetBackupDates(Account account)
		{
			ArrayList dates = new ArrayList();
			DataTable table = account == null ? null
				: DBManager.GetDataTableWithParameters("SELECT tDateClient FROM tbl_Recover WHERE id_account = ?", account.id);
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
				{
					DateTime day = ((DateTime)row[0]).Date;
					if (!dates.Contains(day))
						dates.Add(day);
				}
			}
			return (DateTime[])dates.ToArray(typeof(DateTime));
		}

		/// <summary>
		/// The client path of a version, by its vlist key; null when it is not listed.
		/// </summary>
		public static string GetClientFileName(Account account, string vlistKey)
		{
			DataTable table = DBManager.GetDataTableWithParameters("SELECT tClientFname FROM tbl_Recover WHERE id_account = ? AND tVlistpk = ?", account.id, vlistKey);
			return table == null || table.Rows.Count == 0 ? null : (string)table.Rows[0][0];
		}
	}
}

namespace CalnoNo.ServiceManager
{
	/// <summary>
	/// Fetches the login's backed-up file list from the server into tbl_Recover on a worker
	/// thread; Finish is raised on that thread when it ends, also after an error (LastError).
	/// </summary>
	public sealed class LoadRecoveryDataService
	{
		private static bool _isRuning;
		private static string _lastError = string.Empty;

		public static event EventHandler Finish;

		private LoadRecoveryDataService()
		{
		}

		public static bool IsRuning
		{
			get { return _isRuning; }
		}

		public static string LastError
		{
			get { return _lastError; }
		}

		public static Thread GetRecoverDatainThread(Account account)
		{
			_isRuning = true;
			_lastError = string.Empty;
			Thread thread = new Thread(new ThreadStart(delegate { LoadRecoverData(account); }));
			thread.IsBackground = true;
			thread.Start();
			return thread;
		}

		private static void LoadRecoverData(Account account)
		{
			try
			{
				FileVersion[] versions = new Proxy().ReCreateProxy(null, account.Login, account.Password, null).GetFileList();
				DBManager.ExecuteWithParameters("DELETE FROM tbl_Recover WHERE id_account = ?", account.id);
				foreach (FileVersion version in versions)
				{
					// The recovery tree splits paths at backslashes, as they are on Windows.
					DBManager.ExecuteWithParameters("INSERT INTO tbl_Recover (id_account, tSysName, tClientFname, tSpace, nVer, tDateClient, tVlistpk, tDeltapk) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
						account.id, Environment.MachineName, version.FileName.Replace('/', '\\').TrimStart('\\'), (int)((version.Size + 1023) / 1024),
						version.Version, version.DateClient, version.Key, version.Key);
				}
				SysLog.Trace(SysLog.Type.LoadRecoverData, string.Format("{0} versions listed for {1}", versions.Length, account.Login));
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Cannot load the recovery data");
				_lastError = ex.Message;
			}
			finally
			{
				_isRuning = false;
				if (Finish != null)
					Finish(null, EventArgs.Empty);
			}
		}
	}
}

namespace CalnoNo.Delete
{
	/// <summary>
	/// A list of the version keys of several files, one StringCollection a file.
	/// </summary>
	public class StringCollectionCollection : CollectionBase
	{
		public StringCollection this[int index]
		{
			get { return (StringCollection)List[index]; }
		}

		public void Add(StringCollection collection)
		{
			List.Add(collection);
		}
	}

	public sealed class DeleteForm
	{
		private DeleteForm()
		{
		}

		/// <summary>
		/// After the user confirms, deletes those versions on the server and from tbl_Recover; true
		/// when any was deleted.
		/// </summary>
		public static bool DeleteFiles(Form owner, Account account, StringCollectionCollection pkGroups)
		{
			StringCollection keys = new StringCollection();
			foreach (StringCollection group in pkGroups)
			{
				foreach (string key in group)
					keys.Add(key);
			}
			if (keys.Count == 0 || VALSAFENMessageBox.Show(owner, string.Format(SR.DeleteVersions, pkGroups.Count, keys.Count),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return false;
			string[] array = new string[keys.Count];
			keys.CopyTo(array, 0);
			try
			{
				int deleted = new Proxy().ReCreateProxy(null, account.Login, account.Password, null).DeleteVersions(array);
				// The caller reloads its list from tbl_Recover, so the deleted versions leave it too.
				foreach (string key in array)
					DBManager.ExecuteWithParameters("DELETE FROM tbl_Recover WHERE id_account = ? AND tVlistpk = ?", account.id, key);
				return deleted > 0;
			}
			catch (Exception ex)
			{
				SysLog.LogError(ex, "Cannot delete versions on the server");
				VALSAFENMessageBox.Show(owner, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
	}
}

namespace CalnoNo.Recovery
{
	public sealed class RecoverStarter
	{
		private RecoverStarter()
		{
		}

		/// <summary>
		/// Downloads the chosen versions ("vlist?delta" keys) into the target folder, under their
		/// original folders when keepOriginalPath is set.
		/// </summary>
		public static void RecoverFiles(Account account, StringCollection files, string targetPath, bool keepOriginalPath)
		{
			Proxy proxy = new Proxy().ReCreateProxy(null, account.Login, account.Password, null);
			foreach (string file in files)
			{
				string key = file.Split('?')[0];
				string clientName = RecoverDB.GetClientFileName(account, key);
				if (clientName == null)
					continue;
				string target = keepOriginalPath ? Path.Combine(targetPath, clientName.Replace('\\', Path.DirectorySeparatorChar))
					: Path.Combine(targetPath, Path.GetFileName(clientName.Replace('\\', Path.DirectorySeparatorChar)));
				Directory.CreateDirectory(Path.GetDirectoryName(target));
				File.WriteAllBytes(target, proxy.DownloadFile(key));
				SysLog.Trace(SysLog.Type.RecoverFilesFromServer, "Recovered " + target);
			}
		}
	}
}
