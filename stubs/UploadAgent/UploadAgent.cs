// Stand-in for the outside upload agent, sosuploadagent.exe (not the project's code).
// "backupnow <login> liveprotect" uploads the files the client exported for that login (Export\<login>.liveprotect);
// "backupnow <login>" uploads every file of the login's protect lists. Each file goes to the stand-in server,
// signed in with the account saved in the client's local database.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using CalnoNo;
using CalnoNo.ValsafenClasses;
using LanriVo;

namespace UploadAgent
{
	[System.Web.Services.WebServiceBinding(Name = "UserServiceSoap", Namespace = Ns)]
	class FileService : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.service-vendor.example/UMS/UserService";

		public FileService()
		{
			Url = AppSettings.UrlWSUserService;
			// Uploads are sent at once, without waiting for "100 Continue" first.
			System.Net.ServicePointManager.Expect100Continue = false;
		}

		[SoapDocumentMethod(Ns + "/UploadFile", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int UploadFile(string UserName, string Password, string FileName, DateTime DateClient, byte[] Content)
		{
			return (int)Invoke("UploadFile", new object[] { UserName, Password, FileName, DateClient, Content })[0];
		}
	}

	static class Program
	{
		static int Main(string[] args)
		{
			// Started as "<folder>\sosuploadagent.exe", the program's folder is not the application base here:
			// the client's assemblies are loaded from the folder of this file.
			string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
			AppDomain.CurrentDomain.AssemblyResolve += delegate(object sender, ResolveEventArgs e)
			{
				string file = Path.Combine(folder, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
				return File.Exists(file) ? System.Reflection.Assembly.LoadFrom(file) : null;
			};
			return Run(args);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static int Run(string[] args)
		{
			if (args.Length < 2 || args[0] != "backupnow")
			{
				Console.Error.WriteLine("usage: sosuploadagent backupnow <login> [liveprotect]");
				return 2;
			}
			string login = args[1];
			StringCollection files = new StringCollection();
			if (args.Length > 2 && args[2] == "liveprotect")
			{
				string export = LiveProtect.ExportFile(login);
				if (File.Exists(export))
				{
					files.AddRange(File.ReadAllLines(export));
					File.Delete(export);
				}
			}
			else
			{
				files.AddRange(ToArray(ProtectListsService.GetProtectList(login, false, false)));
				foreach (string folder in ProtectListsService.GetProtectList(login, true, false))
				{
					if (Directory.Exists(folder))
						files.AddRange(Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
				}
			}

			Account account = new Account(login);
			FileService service = new FileService();
			int failed = 0;
			StringCollection done = new StringCollection();
			foreach (string file in files)
			{
				if (!File.Exists(file) || done.Contains(file))
					continue;
				done.Add(file);
				try
				{
					int version = service.UploadFile(login, account.Password, file, DateTime.Now, File.ReadAllBytes(file));
					Console.WriteLine("uploaded {0} (version {1})", file, version);
				}
				catch (Exception ex)
				{
					failed++;
					Console.Error.WriteLine("cannot upload {0}: {1}", file, ex.Message);
				}
			}
			return failed == 0 ? 0 : 1;
		}

		static string[] ToArray(StringCollection list)
		{
			string[] result = new string[list.Count];
			list.CopyTo(result, 0);
			return result;
		}
	}
}
