// Stand-in for Xceed Zip for .NET (not the vendor's code): only the members UncompressZipProcess calls.
// Unzipping is handed to System.IO.Compression; the licence key is only kept, nothing checks it.
using System;
using System.IO;
using System.IO.Compression;

namespace Xceed.Zip
{
	public sealed class Licenser
	{
		private Licenser()
		{
		}

		public static string LicenseKey { get; set; }
	}

	public class ByteProgression
	{
		public long Processed { get; internal set; }
		public long Total { get; internal set; }
	}

	public class ByteProgressionEventArgs : EventArgs
	{
		private readonly ByteProgression _currentFileBytes = new ByteProgression();

		public ByteProgression CurrentFileBytes
		{
			get { return _currentFileBytes; }
		}
	}

	public delegate void ByteProgressionEventHandler(object sender, ByteProgressionEventArgs e);

	public class ZipEvents
	{
		public event ByteProgressionEventHandler ByteProgression;

		internal void OnByteProgression(long processed, long total)
		{
			if (ByteProgression != null)
			{
				ByteProgressionEventArgs args = new ByteProgressionEventArgs();
				args.CurrentFileBytes.Processed = processed;
				args.CurrentFileBytes.Total = total;
				ByteProgression(this, args);
			}
		}
	}

	public class ZipArchive
	{
		private readonly Xceed.FileSystem.DiskFile _file;

		public ZipArchive(Xceed.FileSystem.DiskFile file)
		{
			_file = file;
		}

		/// <summary>
		/// Copies every entry into the folder (with its subfolders when recursive), replacing
		/// existing files when replaceExistingFiles; progress is reported per file.
		/// </summary>
		public void CopyFilesTo(ZipEvents events, object userParams, Xceed.FileSystem.DiskFolder destinationFolder,
			bool recursive, bool replaceExistingFiles, object filesToCopy)
		{
			using (System.IO.Compression.ZipArchive zip = ZipFile.OpenRead(_file.FullName))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					string name = recursive ? entry.FullName : entry.Name;
					if (name.Length == 0 || name.EndsWith("/"))
						continue;
					string target = Path.Combine(destinationFolder.FullName, name);
					if (File.Exists(target) && !replaceExistingFiles)
						continue;
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, replaceExistingFiles);
					if (events != null)
						events.OnByteProgression(entry.Length, entry.Length);
				}
			}
		}
	}
}

namespace Xceed.FileSystem
{
	public class DiskFile
	{
		public DiskFile(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; private set; }
	}

	public class DiskFolder
	{
		public DiskFolder(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; private set; }
	}
}
