using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using LanriVo;

namespace CalnoNo.ValsafenClasses
{
	/// <summary>
	/// The local database, dbconfig.mdb in the client's folder: an SQLite file, created from
	/// dbconfig.sql when it is missing. Queries take positional ? parameters.
	/// </summary>
	public sealed class DBManager
	{
		private static object _lock = new object();

		private DBManager()
		{
		}

		public static string DatabaseFile
		{
			get { return Path.Combine(Services.VALSAFENApplicationPath, "dbconfig.mdb"); }
		}

		private static SqliteConnection Open()
		{
			bool create = !File.Exists(DatabaseFile);
			SqliteConnection connection = new SqliteConnection("Data Source=" + DatabaseFile);
			connection.Open();
			if (create)
			{
				using (SqliteCommand command = connection.CreateCommand())
				{
					command.CommandText = File.ReadAllText(Path.Combine(Services.VALSAFENApplicationPath, "dbconfig.sql"));
					command.ExecuteNonQuery();
				}
			}
			return connection;
		}

		private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, object[] args)
		{
			SqliteCommand command = connection.CreateCommand();
			// The Access form "SELECT TOP n ..." is read as "SELECT ... LIMIT n".
			Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
			if (top.Success)
				sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
			command.CommandText = sql;
			foreach (object arg in args)
				command.Parameters.Add(new SqliteParameter(DbType.Object, arg == null ? DBNull.Value : arg));
			return command;
		}

		/// <summary>
		/// Runs a query; null when it gives no table (no columns, or it fails).
		/// </summary>
		public static DataTable GetDataTableWithParameters(string sql, params object[] args)
		{
			lock (_lock)
			{
				try
				{
					using (SqliteConnection connection = Open())
					using (SqliteCommand command = CreateCommand(connection, sql, args))
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						if (reader.FieldCount == 0)
							return null;
						DataTable table = new DataTable();
						table.Load(reader);
						return table;
					}
				}
				catch (SqliteException ex)
				{
					SysLog.LogError(ex, "Query failed: " + sql);
					return null;
				}
			}
		}

		/// <summary>
		/// Runs a statement and returns the number of rows it changed.
		/// </summary>
		public static int ExecuteWithParameters(string sql, params object[] args)
		{
			lock (_lock)
			{
				using (SqliteConnection connection = Open())
				using (SqliteCommand command = CreateCommand(connection, sql, args))
					return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Wraps the characters a DataTable LIKE pattern treats as wildcards or brackets in [ ], so
		/// they match themselves.
		/// </summary>
		public static string WrapedLike(string value)
		{
			if (value == null)
				return null;
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			foreach (char c in value)
			{
				if (c == '[' || c == ']' || c == '*' || c == '%')
					result.Append('[').Append(c).Append(']');
				else
					result.Append(c);
			}
			return result.ToString();
		}
	}
}
