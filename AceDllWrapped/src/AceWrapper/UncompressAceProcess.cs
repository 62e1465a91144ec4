/*
 * Runs one extraction on the calling thread and records the outcome in State instead of throwing.
 * Start moves State from NotStarting to Working, relays progress from a new Ace.AceWrapper, and
 * ends in SuccessfullyComplete or ErrorComplete. Finished is raised in every case, after State
 * already holds the result.
 */
using System;
using AceDllWrapped;

namespace AceWrapper
{
	public class UncompressAceProcess: IUncompressable
	{
		string			_archiveFileName;
		string			_destinationDir;
		UncompressState	_state;

		public string ArchiveFileName
		{
			set{_archiveFileName = value;}
		}

		public string DestinationDir
		{
			set{_destinationDir = value;}
		}

		public UncompressAceProcess(String archiveFile, String finalDirectory)
		{
			_archiveFileName	= archiveFile;
			_destinationDir		= finalDirectory;
			_state				= UncompressState.NotStarting;
		}

		public event ProgressEventHandler Progress;

		protected void OnProgress(UInt64 progressSize, UInt64 totalSize)
		{
			if(Progress != null)
				Progress(this, new AceWrapper.ProgressEventArgs(progressSize, totalSize));
		}

		public event System.EventHandler Starting;

		protected void OnStarting()
		{
			if(Starting != null)
				Starting(this, System.EventArgs.Empty);
		}

		public event System.EventHandler Finished;

		protected void OnFinished()
		{
			if(Finished != null)
				Finished(this, System.EventArgs.Empty);
		}

		public void Start()
		{
            // The bare catch below turns any exception into ErrorComplete, including one thrown by
            // a Starting or Progress handler, and the exception does not reach the caller.
            try 
            {
                _state			= UncompressState.Working;
                OnStarting();

                Ace.AceWrapper ace	= new Ace.AceWrapper();

                // The wrapper is a local variable, so a handler still attached when ExtractFile
                // throws is dropped along with the wrapper.
                ace.Progress		+= new ProgressEventHandler(ace_Progress);
                ace.ExtractFile(_archiveFileName, _destinationDir);
                ace.Progress		-= new ProgressEventHandler(ace_Progress);

                // ExtractFile throws when extraction fails, so this is reached only on success.
                _state = UncompressState.SuccessfullyComplete;
            }
            catch
            {
                _state = UncompressState.ErrorComplete;
            }
            finally
            {
                // State is set before this runs, so Finished handlers that read State see the
                // final outcome.
                OnFinished();
            }
		}

		public UncompressState State
		{
			get{return _state;}
		}

		private void ace_Progress(object sender, ProgressEventArgs args)
		{
			OnProgress(args.ProgressSize, args.TotalSize);
		}
	}
}
