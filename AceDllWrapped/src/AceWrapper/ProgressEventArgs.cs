/*
 * Immutable pair of counts, progress and total, fixed in the constructor and passed with each
 * Progress event.
 */
using System;

namespace AceWrapper
{
	public class ProgressEventArgs : EventArgs
	{
		private UInt64 _progressSize;
		private UInt64 _totalSize;

		public ProgressEventArgs(UInt64 progressSize, UInt64 totalSize)
		{
			_progressSize = progressSize;
			_totalSize = totalSize;
		}

        public UInt64 ProgressSize
		{
			get{ return _progressSize; }
		}

        public UInt64 TotalSize
		{
			get{ return _totalSize; }
		}

	}
}
