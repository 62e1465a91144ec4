/*
 * Extracts a zip archive into a folder with the Xceed Zip library, implementing IUncompressable.
 * Start runs synchronously on the caller's thread. It raises Starting, forwards the library's byte
 * progress callbacks as Progress events, sets State to the outcome, and raises Finished from a
 * finally block, so Finished fires after an error as well.
 */
using System;

using Xceed.Zip;
using Xceed.FileSystem;

using LanriVo;

using AceWrapper;

namespace CalnoNo.ValsafenClasses
{
	public class UncompressZipProcess:IUncompressable
	{
		private string _archiveFileName;
		private string _destinationDir;
		/// <summary>
		/// Moves from NotStarting to Working, then to SuccessfullyComplete or ErrorComplete;
		/// Finished handlers read it to tell success from failure.
		/// </summary>
		private UncompressState _state;

		public string ArchiveFileName
		{
			set
			{
				_archiveFileName = value;
			}
		}

		public string DestinationDir
		{
			set
			{
				_destinationDir = value;
			}
		}

		// Events
		public event AceWrapper.ProgressEventHandler Progress;
		public event EventHandler Starting;
		public event EventHandler Finished;
		
		// Properties
		public UncompressState State
		{
			get
			{
				return _state;
			}
		}

		// Event triggers
		protected void OnProgress(ulong progressSize, ulong totalSize)
		{
			if (Progress!=null)
			{
				Progress(this, new AceWrapper.ProgressEventArgs(progressSize, totalSize));
			}
		}

		protected void OnStarting()
		{
			if (Starting != null)
			{
				Starting(this, EventArgs.Empty);
			}
		}

		protected void OnFinished()
		{
			if (Finished != null)
			{
				Finished(this, EventArgs.Empty);
			}
		}

		public UncompressZipProcess(string archiveFile, string finalDirectory)
		{
			_archiveFileName = archiveFile;
			_destinationDir = finalDirectory;

			_state = UncompressState.NotStarting;
		}

		/// <summary>
		/// Reports the bytes of the file currently being extracted, so Progress starts again from
		/// zero for each file rather than covering the whole archive.
		/// </summary>
		public void zipEvents_ByteProgression(object sender, ByteProgressionEventArgs e)
		{
			OnProgress((ulong)e.CurrentFileBytes.Processed, (ulong)e.CurrentFileBytes.Total);
		}

		public void Start()
		{
			_state = UncompressState.Working;
			OnStarting();
			SysLog.Trace(SysLog.Type.RecoverFilesFromServer, string.Format("Unzipping '{0}' file", _archiveFileName));

			try
			{
				// Set before any zip object is created.
				Xceed.Zip.Licenser.LicenseKey = "<XCEED_ZIP_LICENSE_KEY>";
				ZipEvents zipEvents = new ZipEvents();
				zipEvents.ByteProgression += new ByteProgressionEventHandler(zipEvents_ByteProgression);
				
				DiskFile diskFile = new DiskFile(_archiveFileName);
				DiskFolder diskFolder = new DiskFolder(_destinationDir);
				ZipArchive zipArchive = new ZipArchive(diskFile);
				
				//Copies the files from the zip archive (zipArchive) to the destination folder (diskFolder)
				zipArchive.CopyFilesTo(zipEvents,null,diskFolder,true,true,null);
				_state = UncompressState.SuccessfullyComplete;
			}
			catch (Exception ex)
			{
				// Errors are logged and recorded in State rather than rethrown, so callers never
				// see the exception itself.
				SysLog.LogError(ex, "Error unzipping file at UnZipFile(string ZippedFile, string Destination)");
				SysLog.Trace(SysLog.Type.RecoverFilesFromServer, "Error unzipping file: " + ex.Message);
				_state = UncompressState.ErrorComplete;
			}
			finally
			{
				OnFinished();
			}
		}
	}
}
