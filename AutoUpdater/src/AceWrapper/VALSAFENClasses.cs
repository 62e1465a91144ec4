/*
 * Declares the contract for an archive extraction job: set the archive and destination, call
 * Start, then follow the Progress, Starting and Finished events and the resulting State.
 */
using System;

using Xceed.Zip;
using Xceed.FileSystem;

namespace AceWrapper
{
	#region Enums and Interfaces

	public interface IUncompressable
	{
		string ArchiveFileName {set;}
		string DestinationDir {set;}
		UncompressState State {get;}

		event ProgressEventHandler Progress;
		event EventHandler Starting;
		event EventHandler Finished;

		void Start();
	}

	public enum UncompressState
	{
		SuccessfullyComplete,
		ErrorComplete,
		Working,
		NotStarting
	}

	public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);

	#endregion
}
