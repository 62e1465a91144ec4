/*
 * Keeps three client settings as static fields, which are read from tbl_Config once, when the
 * class is first used. The booleans are stored as "true" or "false", so a missing or any other
 * value reads as false. Changes to the fields reach the database only through Save, which writes
 * all three.
 */
using System;
using System.Data;
using CalnoNo.ValsafenClasses;

namespace CalnoNo
{
	/// <summary>
	/// The client's own settings (auto login, last login, hidden tasks), kept in tbl_Config.
	/// </summary>
	public sealed class Config
	{
		public static bool AutoLogin = Read("AutoLogin") == "true";
		public static string LastLogin = Read("LastLogin");
		public static bool HideTask = Read("HideTask") == "true";

		private Config()
		{
		}

		private static string Read(string key)
		{
			DataTable table = DBManager.GetDataTableWithParameters("SELECT tValue FROM tbl_Config WHERE tKey = ?", key);
			// A missing key, a failed query or a non-string value gives null.
			return table == null || table.Rows.Count == 0 ? null : table.Rows[0][0] as string;
		}

		private static void Write(string key, string value)
		{
			DBManager.ExecuteWithParameters("INSERT OR REPLACE INTO tbl_Config (tKey, tValue) VALUES (?, ?)", key, value);
		}

		public static void Save()
		{
			Write("AutoLogin", AutoLogin ? "true" : "false");
			Write("LastLogin", LastLogin);
			Write("HideTask", HideTask ? "true" : "false");
		}
	}
}
