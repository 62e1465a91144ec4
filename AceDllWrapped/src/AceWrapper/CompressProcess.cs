/*
 * Runs one compression on the calling thread through a single Ace.AceWrapper created in the
 * constructor. It raises Starting, then relays Progress while the wrapper reports, then raises
 * Finished.
 */
using System;

namespace AceWrapper
{
	public class CompressProcess
	{
        string _initialFile, _finalFile;
        Ace.AceWrapper _ace;

        public event ProgressEventHandler Progress;
		public event System.EventHandler Starting;
		public event System.EventHandler Finished;

		protected void OnProgress(UInt64 progressSize, UInt64 totalSize)
		{
			if(Progress != null)
				Progress(this, new AceWrapper.ProgressEventArgs(progressSize, totalSize));
		}

		protected void OnStarting()
		{
			if(Starting != null)
				Starting(this, System.EventArgs.Empty);
		}

		protected void OnFinished()
		{
			if(Finished != null)
				Finished(this, System.EventArgs.Empty);
		}

		public CompressProcess(string initialFile, string finalFile)
		{
            _initialFile    = initialFile;
            _finalFile      = finalFile;
            _ace            = new Ace.AceWrapper();
		}

		public void Start()
		{
            OnStarting();
            _ace.Progress   += new ProgressEventHandler(_ace_Progress);

            _ace.CompressFile(_initialFile, _finalFile);
            
            // Removing a newly created delegate works because delegates compare equal by target
            // and method. CompressFile throws an IOException on failure, and the exception leaves
            // this method before the handler is removed and before Finished is raised.
            _ace.Progress   -= new ProgressEventHandler(_ace_Progress);
            OnFinished();
		}

        private void _ace_Progress(object sender, ProgressEventArgs args)
        {
            OnProgress(args.ProgressSize, args.TotalSize);
        }
	}
}
