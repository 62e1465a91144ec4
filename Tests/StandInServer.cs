/*
 * Starts the server process once per test run and gives tests helpers that upload files through
 * the agent program. EnsureStarted clears the local database file and export folder, copies the
 * server's data into a new temporary folder, and waits until the port answers; later calls return
 * at once. Upload records the files as the login's protect list and runs the agent with backupnow.
 * RunAgent throws with the agent's error output when its exit code is not zero.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
	/// <summary>Starts the stand-in server once for the test run, on a copy of its data, at the URL of SStorage.exe.config.</summary>
	static class StandInServer
	{
		static Process _server;
		public static string DataFolder;

		public static void EnsureStarted()
		{
			// The lock makes sure that concurrent callers start only one server.
			lock (typeof(StandInServer))
			{
				if (_server != null)
					return;
				// The local database and the exports are deleted before the first start, so each
				// run begins without them.
				File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbconfig.mdb"));
				if (Directory.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export")))
					Directory.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export"), true);
				// If something already answers on the port, a new server could not take it, so the
				// run stops here.
				if (PortOpen())
					throw new InvalidOperationException("Port 5083 is taken: stop the other server first");
				// Three levels up from the test output folder is the root that holds the server's
				// build.
				string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
				string serverDir = Path.Combine(root, "stubs", "Server", "bin", "Debug", "net10.0");
				DataFolder = Path.Combine(Path.GetTempPath(), "standin" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(DataFolder);
				// The data is copied so the server's changes leave the original files untouched.
				foreach (string file in Directory.GetFiles(Path.Combine(serverDir, "data")))
					File.Copy(file, Path.Combine(DataFolder, Path.GetFileName(file)));
				ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(serverDir, "Server.dll") + "\" --urls http://127.0.0.1:5083 --data \"" + DataFolder + "\" --parent " + Process.GetCurrentProcess().Id);
				info.UseShellExecute = false;
				info.RedirectStandardOutput = true;
				_server = Process.Start(info);
				// Output is read and discarded so a full pipe cannot block the server.
				_server.OutputDataReceived += delegate { };
				_server.BeginOutputReadLine();
				// The server is killed when the test process exits, and any error from that is
				// ignored.
				AppDomain.CurrentDomain.ProcessExit += delegate { try { _server.Kill(); } catch { } };
				// Polls up to 100 times, 200 ms apart, about 20 seconds in all, before giving up.
				for (int i = 0; i < 100; i++)
				{
					if (PortOpen())
						return;
					Thread.Sleep(200);
				}
				throw new InvalidOperationException("The stand-in server did not start");
			}
		}

		static bool PortOpen()
		{
			try
			{
				// A connection that succeeds means the port is open, and it is closed at once.
				using (new TcpClient("127.0.0.1", 5083))
					return true;
			}
			catch (SocketException)
			{
				return false;
			}
		}

		/// <summary>Uploads the files for the login with the upload agent, as a backup of its protect list does.</summary>
		public static void Upload(string login, string password, params string[] files)
		{
			EnsureStarted();
			new CalnoNo.Account(login, password).Save();
			// The login's earlier protect list is cleared so only these files are backed up.
			CalnoNo.ValsafenClasses.DBManager.ExecuteWithParameters("DELETE FROM tbl_ProtectList WHERE tLogin = ?", login);
			System.Collections.Specialized.StringCollection list = new System.Collections.Specialized.StringCollection();
			list.AddRange(files);
			// The paths are added as files, with an empty folder list.
			CalnoNo.ValsafenClasses.ProtectListsService.AddToProtectLists(login, list, new System.Collections.Specialized.StringCollection());
			RunAgent("backupnow " + login);
		}

		/// <summary>Runs the upload agent from the program folder, as the client starts it.</summary>
		public static void RunAgent(string arguments)
		{
			ProcessStartInfo agent = new ProcessStartInfo("mono", "sosuploadagent.exe " + arguments);
			agent.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
			agent.UseShellExecute = false;
			agent.RedirectStandardError = true;
			Process process = Process.Start(agent);
			// Standard error is read to the end before waiting, so a full pipe cannot stall the
			// agent.
			string errors = process.StandardError.ReadToEnd();
			process.WaitForExit();
			if (process.ExitCode != 0)
				throw new InvalidOperationException(errors);
		}
	}
}
