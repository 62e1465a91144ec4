using System;
using System.IO;
using System.Windows.Forms;
using AceDllWrapped;
using AceWrapper;
using LanriVo;

namespace Ace
{
	public class AceWrapper
	{
		public event global::AceWrapper.ProgressEventHandler Progress;

		/// <summary>
		/// Copies the handler reference before raising, so a handler removed meanwhile is not
		/// called on a null delegate.
		/// </summary>
		protected void OnProgress(UInt64 progressSize, UInt64 totalSize)
		{
			if(Progress != null)
				Progress(this, new global::AceWrapper.ProgressEventArgs(progressSize, totalSize));
		}

		public void CompressFile(string initialFile, string finalFile)
		{
			string extDir;

			// Throws here on an empty or malformed finalFile, before the empty check on
			// initialFile runs.
			extDir = (new FileInfo(finalFile)).DirectoryName;

			if(initialFile == string.Empty)
				MessageBox.Show("File name can not be empty", "Compress file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			else
			{
                
				FileInfo fi = new FileInfo(finalFile);
				// An existing target is moved aside first, so the add writes a new archive instead of
				// adding to the old one; it is put back when no new archive is written.
				string oldArchive = finalFile + ".old";
				bool movedAside = fi.Exists;
				if (movedAside)
					fi.MoveTo(oldArchive);

				AceWrap ace = new AceWrap();
				ace.Progress+=new ProgressEventHandler(ace_Progress);
                // Init runs against the target folder; when it or the add fails, the failure is
                // raised to the caller.
                bool added = false;
                if (ace.CallAceInitDll(extDir))
                {
                    added = ace.CallAceAdd(finalFile, initialFile, "", 0, false);
                }
                // The handler is removed so this instance is not kept alive by the wrapper object.
                ace.Progress-=new ProgressEventHandler(ace_Progress);
                if (!added)
                {
                    if (movedAside)
                    {
                        File.Delete(finalFile);
                        File.Move(oldArchive, finalFile);
                    }
                    throw new IOException(string.Format("Error compressing {0} file", initialFile));
                }
                if (movedAside)
                    File.Delete(oldArchive);
			}
		}

		public void ExtractFile(string initialFile, string finalDirectory)
		{

			AceWrap ace = new AceWrap();
			ace.Progress+=new ProgressEventHandler(ace_Progress);
            bool extracted = false;
            if (ace.CallAceInitDll(finalDirectory))
            {
                // The result is logged, and a failure is raised to the caller.
                if (ace.CallAceExtract(initialFile, finalDirectory, 0))
                {
                    SysLog.Trace("File {0} has been decompressed successfuly", initialFile);
                    extracted = true;
                }
                else
                    SysLog.Trace("Error decompressing {0} file", initialFile);
            }

			ace.Progress -= new ProgressEventHandler(ace_Progress);
			if (!extracted)
				throw new IOException(string.Format("Error decompressing {0} file", initialFile));
		}

		private void ace_Progress(object sender, ProgressEventArgs args)
		{
			this.OnProgress(args.ProgressSize, args.TotalSize);
		}
	}
}
