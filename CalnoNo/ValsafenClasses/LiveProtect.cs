using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using LanriVo;

namespace CalnoNo.ValsafenClasses
{
	/// <summary>
	/// Changed live-protected files wait in tbl_liveBackupFilesToBeProcessed until they are exported
	/// for the upload agent, one path a line, to Export\&lt;login&gt;.liveprotect in the client's folder.
	/// </summary>
	public sealed class LiveProtect
	{
		private LiveProtect()
		{
		}

		public static string ExportFile(string login)
		{
			return Path.Combine(Path.Combine(Services.VALSAFENApplicationPath, "Export"), login + ".liveprotect");
		}

		public static void WriteFileIntoLiveBackup(string fileName, string login)
		{
			DBManager.ExecuteWithParameters("INSERT INTO tbl_liveBackupFilesToBeProcessed (tLogin, tFileName, tDateChanged) VALUES (?, ?, ?)",
				login, fileName, DateTime.Now);
		}

		public static void WriteFileIntoLiveBackup(StringCollection files, string login)
		{
			foreach (string file in files)
				WriteFileIntoLiveBackup(file, login);
		}

		/// <summary>
		/// Appends the login's waiting files to its export file and takes them off the table.
		/// </summary>
		public static void ExportDataFromtbl_liveBackupFilesToBeProcessed(string login)
		{
			DataTable table = DBManager.GetDataTableWithParameters("SELECT id, tFileName FROM tbl_liveBackupFilesToBeProcessed WHERE tLogin = ? ORDER BY id", login);
			if (table == null || table.Rows.Count == 0)
				return;
			Directory.CreateDirectory(Path.GetDirectoryName(ExportFile(login)));
			using (StreamWriter writer = File.AppendText(ExportFile(login)))
			{
				foreach (DataRow row in table.Rows)
				{
					writer.WriteLine((string)row["tFileName"]);
					DBManager.ExecuteWithParameters("DELETE FROM tbl_liveBackupFilesToBeProcessed WHERE id = ?", row["id"]);
				}
			}
			SysLog.Trace(SysLog.Type.LiveProtect, string.Format("Exported {0} files for {1}", table.Rows.Count, login));
		}
	}
}
