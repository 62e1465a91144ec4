/*
 * One recovery record: a file's full path with version number, size, upload date and VlistPK; the
 * file name is cut lazily from the path after the last backslash and recomputed after the path
 * changes. The version is 1 unless set.
 */
using System;

namespace PrinoVik.RecoveryProviders
{

	/// <summary>
	/// Description of RecoveryInfo.
	/// </summary>
	public class RecoveryInfo
	{
		string fullPath;
		string fileName;
		bool invalidFileName = true;
		int version = 1;

      #region Public
      public long Size = 0;
		public DateTime DateUpload;
		public string VlistPK;
		
      public int Version
		{
			get
			{
				return this.version;
			}
			set
			{
				this.version = value;
			}
		}
		
      public string FullPath
		{
			get
			{
				return this.fullPath;
			}
			set
			{
				fullPath = value;
				invalidFileName = true;
			}
		}
		
      public string FileName
		{
			get
			{
				if (invalidFileName)
				{
					int pos = fullPath.LastIndexOf("\\");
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
				
				return fileName;
			}
		}
      #endregion
   }
}
