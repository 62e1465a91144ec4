/*
 * Light snapshot of a FileInfo: full path, length and last write time are copied once in
 * SetValues, and Name is derived from the path.
 */
using System;
using System.IO;

namespace PrinoVik.FSProviders
{
	public class SmallFileInfo
	{
		private string _fullName;
		private long _length;
		private DateTime _lastWriteTime;

		public SmallFileInfo()
		{
		}

		public SmallFileInfo(FileInfo fi)
		{
			SetValues(fi);
		}

		/// <summary>
		/// Length keeps its previous value, 0 on a new object, when the file no longer exists or
		/// vanishes between the check and the read.
		/// </summary>
		public void SetValues(FileInfo fi)
		{
			_fullName = fi.FullName;
			_lastWriteTime = fi.LastWriteTime;
			try
			{
				if (fi.Exists)
				{
					_length = fi.Length;
				}
			}
			catch (FileNotFoundException ex)
			{
				LanriVo.SysLog.LogError(ex, "Deleting file.");
			}
		}
		
		public string FullName
		{
			get
			{
				return _fullName;
			}
		}
		
		public long Length
		{
			get
			{
				return _length;
			}
		}

		/// <summary>
		/// Text after the last separator, e.g. C:\A\b.txt gives b.txt; on an object from the
		/// default constructor _fullName is null and this throws.
		/// </summary>
		public string Name
		{
			get
			{
				int pos = _fullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
				if (pos != -1)
				{
					return _fullName.Substring(pos + 1, _fullName.Length - pos - 1);
				}
				return _fullName;
			}
		}

		public DateTime LastWriteTime
		{
			get
			{
				return _lastWriteTime;
			}
		}
	}
}
