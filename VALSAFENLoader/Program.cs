using System;
using System.Diagnostics;
using System.IO;

namespace VALSAFENLoader
{
	/// <summary>
	/// Starts SStorage.exe from this folder; with no arguments it opens the last login's wizard.
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
			Process.Start(Path.Combine(folder, "SStorage.exe"), string.Join(" ", args));
		}
	}
}
