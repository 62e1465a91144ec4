/*
 * Holds one file path with its list of versions and an index selecting the current one; the file
 * name is derived lazily from the path and recomputed after the path changes.
 */
using System;

namespace PrinoVik.RecoveryProviders
{

	/// <summary>
	/// Recovery file information.
	/// </summary>
	public class RecoverFileInfo
	{
		string fullPath;
		string fileName;
		bool invalidFileName = true;
		int currentIndex = 0;
		VersionInfoCollection versions = null;

		#region Constructor
      /// <summary>
      /// Default constructot
      /// </summary>
      public RecoverFileInfo() { }
		#endregion
		
		#region Public
		public string FullPath
		{
			get
			{
				return this.fullPath;
			}
			set
			{
				this.fullPath = value;
				this.invalidFileName = true;
			}
		}
		public string FileName
		{
			get
			{
				if (invalidFileName)
				{
					// Takes the text after the last backslash, e.g. "C:\docs\a.txt" gives "a.txt";
					// a path without a backslash is the whole name.
					int pos = this.fullPath.LastIndexOf("\\");
					if (pos != -1)
					{
						this.fileName = this.fullPath.Substring(pos + 1, this.fullPath.Length - pos - 1); 
					}
					else
					{
						this.fileName = this.fullPath;
					}
					invalidFileName = false;
				}
				
			return this.fileName;
			}
		}

		public int CurrentIndex
		{
			get
			{
				return this.currentIndex;
			}
			set
			{
				this.currentIndex = value;
			}
		}

		public VersionInfo CurrentVersion
		{
			get
			{
				// Reads the field directly, not Versions, so at least one version must be added
				// first.
				return this.versions[this.currentIndex];
			}
			set
			{
				int index = -1;
				// Matches by reference, so only an object already in the list can become current.
				foreach(VersionInfo vInfo in this.versions)
				{
					index++;
					if (vInfo == value)
					{
						this.currentIndex = index;
						return;
					}
				}
				throw new System.ArgumentException("Version not found.", "value");
			}
		}

		public VersionInfoCollection Versions
		{
			get
			{
				if (versions == null)
				{
					versions = new VersionInfoCollection(this);
				}
				return versions;
			}
		}
		
		public override string ToString()
		{
			return this.FullPath;
		}
		#endregion 
	}
}
