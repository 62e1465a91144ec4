/*
 * Contract for a decompression job. Its archive and destination are set through write-only
 * properties, it is run by Start, and it is followed through State and three events.
 */
using System;

namespace AceWrapper
{
	public enum UncompressState
	{
		SuccessfullyComplete	= 0,
		ErrorComplete			= 1,
		Working					= 2,
		NotStarting				= 3
	}

	public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);

	public interface IUncompressable
	{
		// Properties
		string ArchiveFileName
		{
			set;
		}

		string DestinationDir
		{
			set;
		}

		UncompressState State
		{
			get;
		}

		// Events
		event ProgressEventHandler Progress;

		event System.EventHandler Starting;

		event System.EventHandler Finished;

		// Methods
		void Start();
	}
}
