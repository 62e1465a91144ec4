/*
 * Stores each login's protect and live-protect paths in tbl_ProtectList, one row per path, marked
 * by bFolder and bLive, and moves them between that table, the chooser's ProtectManager pair and
 * the shell menu. GetProtectList is the only reader. AddPaths inserts only the paths that the
 * stored list of that kind lacks, and SaveProtectLists wipes the login's rows before adding all
 * four lists back from the managers. RightClick acts for Config.LastLogin and does nothing when it
 * is null or empty.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using LanriVo;

namespace CalnoNo.ValsafenClasses
{
	/// <summary>
	/// The protect and live-protect lists of each login, kept in tbl_ProtectList.
	/// </summary>
	public sealed class ProtectListsService
	{
		private ProtectListsService()
		{
		}

		/// <summary>
		/// The paths of a login's list: folders or files, live-protected or not.
		/// </summary>
		public static StringCollection GetProtectList(string login, bool folders, bool live)
		{
			// Stays empty, not null, when the query yields no table, so callers can loop over the
			// result without a check.
			StringCollection result = new StringCollection();
			DataTable table = DBManager.GetDataTableWithParameters("SELECT tPath FROM tbl_ProtectList WHERE tLogin = ? AND bFolder = ? AND bLive = ? ORDER BY tPath",
				login, folders ? 1 : 0, live ? 1 : 0);
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
					result.Add((string)row[0]);
			}
			return result;
		}

		public static StringCollection GetLiveProtectFiles(string login)
		{
			return GetProtectList(login, false, true);
		}

		/// <summary>
		/// Compares against rows of this exact kind only, so a path stored as a file is inserted
		/// again as a folder or as live. Adding each new path to stored also skips repeats inside
		/// paths: {a, a} inserts one row.
		/// </summary>
		private static void AddPaths(string login, StringCollection paths, bool folders, bool live)
		{
			StringCollection stored = GetProtectList(login, folders, live);
			foreach (string path in paths)
			{
				if (stored.Contains(path))
					continue;
				DBManager.ExecuteWithParameters("INSERT INTO tbl_ProtectList (tLogin, tPath, bFolder, bLive) VALUES (?, ?, ?, ?)", login, path, folders ? 1 : 0, live ? 1 : 0);
				stored.Add(path);
			}
		}

		private static void RemovePaths(string login, StringCollection paths, bool folders)
		{
			// bLive is not in the condition, so a path leaves both the plain and the live list of
			// that kind.
			foreach (string path in paths)
				DBManager.ExecuteWithParameters("DELETE FROM tbl_ProtectList WHERE tLogin = ? AND tPath = ? AND bFolder = ?", login, path, folders ? 1 : 0);
		}

		/// <summary>
		/// Fills the chooser's managers with the login's protect and live-protect lists.
		/// </summary>
		public static void LoadToManager(string login, PrinoVik.ProtectManager protect, PrinoVik.ProtectManager liveProtect)
		{
			// Clearing first keeps entries already in the managers from mixing with this login's
			// lists.
			protect.Clear();
			liveProtect.Clear();
			foreach (string folder in GetProtectList(login, true, false))
				protect.AddProtectDir(folder);
			foreach (string file in GetProtectList(login, false, false))
				protect.AddProtectFile(file);
			foreach (string folder in GetProtectList(login, true, true))
				liveProtect.AddProtectDir(folder);
			foreach (string file in GetProtectList(login, false, true))
				liveProtect.AddProtectFile(file);
		}

		/// <summary>
		/// Replaces the login's lists with what the chooser's managers hold.
		/// </summary>
		public static void SaveProtectLists(string login, PrinoVik.ProtectManager protect, PrinoVik.ProtectManager liveProtect)
		{
			// All of the login's rows go first, so paths removed in the managers leave the table.
			// The four AddPaths calls then start from an empty stored list and only drop repeats.
			DBManager.ExecuteWithParameters("DELETE FROM tbl_ProtectList WHERE tLogin = ?", login);
			AddPaths(login, protect.ProtectedFilesNotSorted, false, false);
			AddPaths(login, protect.ProtectedDirsNotSorted, true, false);
			AddPaths(login, liveProtect.ProtectedFilesNotSorted, false, true);
			AddPaths(login, liveProtect.ProtectedDirsNotSorted, true, true);
		}

		public static void AddToProtectLists(string login, StringCollection files, StringCollection folders)
		{
			SysLog.Trace(SysLog.Type.Info, string.Format("Protect {0} files and {1} folders for {2}", files.Count, folders.Count, login));
			AddPaths(login, files, false, false);
			AddPaths(login, folders, true, false);
		}

		public static void RemoveFromProtectLists(string login, StringCollection files, StringCollection folders)
		{
			SysLog.Trace(SysLog.Type.Info, string.Format("Unprotect {0} files and {1} folders for {2}", files.Count, folders.Count, login));
			RemovePaths(login, files, false);
			RemovePaths(login, folders, true);
		}
	}

	/// <summary>
	/// The shell's right-click menu: protects for the last signed-in login.
	/// </summary>
	public sealed class RightClick
	{
		private RightClick()
		{
		}

		public static bool Protect(StringCollection folderList, StringCollection fileList)
		{
			if (Config.LastLogin == null || Config.LastLogin == string.Empty)
				return false;
			ProtectListsService.AddToProtectLists(Config.LastLogin, fileList, folderList);
			return true;
		}

		/// <summary>
		/// The protected folders and files of the last signed-in login, one per line.
		/// </summary>
		public static string GetProtectedFilesList()
		{
			if (Config.LastLogin == null || Config.LastLogin == string.Empty)
				return string.Empty;
			// Folders come first, then files, each sorted by tPath. When there are no rows, the
			// result is an empty string.
			StringCollection paths = ProtectListsService.GetProtectList(Config.LastLogin, true, false);
			foreach (string file in ProtectListsService.GetProtectList(Config.LastLogin, false, false))
				paths.Add(file);
			string[] lines = new string[paths.Count];
			paths.CopyTo(lines, 0);
			return string.Join(Environment.NewLine, lines);
		}
	}
}
