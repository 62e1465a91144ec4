/*
 * Turns a flat list of recovery records into a folder tree of files with their versions, and
 * serves that tree to a tree and list view through the tree and version provider interfaces.
 * FillData rebuilds all three stores: the root folders, a table from folder tag to folder node,
 * and a table from full path to file entry. The view then asks for root and child folder tags, the
 * files in a folder, their column texts and each file's versions. The current version chosen for
 * each file drives the recover list and the selected size, filtered by the protect manager.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;

namespace PrinoVik.RecoveryProviders
{

	/// <summary>
	/// Data Provider for Recover
	/// </summary>
	public class RecoverDataProvider : Component, ITreeDataProvider, IVersionProvider
	{

		/// <summary>
		/// Top-level folder nodes, whose tags are the first path segment plus a backslash, e.g.
		/// "C:\".
		/// </summary>
		private HierarchyCollection Nodes = new HierarchyCollection();
		/// <summary>
		/// Folder tag (cumulative path ending in a backslash) to its Hierarchy node; the view's
		/// tags are looked up here.
		/// </summary>
		private Hashtable tbl_tag_Node = new Hashtable();
		/// <summary>
		/// Full file path to its RecoverFileInfo, one entry per distinct path; the source for
		/// GetRecoverList and GetSelectedSize.
		/// </summary>
		private Hashtable tbl_tag_File = new Hashtable();

		public RecoverDataProvider()
		{
		}


		#region ITreeDataProvider Members
		string ITreeDataProvider.GetSpecialRootNodeName()
		{
			return String.Empty;
		}

		StringCollection ITreeDataProvider.GetSpecialNodes()
		{
			return new StringCollection();
		}
		#endregion
		
      /// <summary>
      /// Fills the interenal data by param.
      /// </summary>
      /// <param name="recoverList">The data for filling.</param>
      public void FillData(RecoveryInfoCollection recoverList)
		{
         // The stores are replaced rather than cleared, so each call starts from an empty tree.
         Nodes = new HierarchyCollection();
         tbl_tag_Node = new Hashtable();
         tbl_tag_File = new Hashtable();

			foreach(RecoveryInfo info in recoverList)
			{
				string path = info.FullPath;
				// Trailing backslashes are trimmed before splitting, e.g. "C:\docs\a.txt" gives
				// ["C:","docs","a.txt"]; a record with fewer than two segments has no folder and
				// is skipped.
				string[] arrPath = path.TrimEnd("\\".ToCharArray()).Split("\\".ToCharArray());
				if (arrPath.Length >= 2)
				{	
					Hierarchy currentNode = null;
					StringBuilder subpath = new StringBuilder(path.Length);
					// Walks every segment but the last (the file name), building tags "C:\" then
					// "C:\docs\"; an existing node is reused, otherwise a new one is attached to
					// the previous node or, at the first level, to the roots.
					for(int i = 0; i < arrPath.Length-1; i++)
					{
						subpath.Append(arrPath[i]);
						subpath.Append(@"\");
						
						string newTag = subpath.ToString();
						if(tbl_tag_Node.ContainsKey(newTag))
						{
							currentNode = (Hierarchy)tbl_tag_Node[newTag];
						}
						else
						{
							Hierarchy newNode = new Hierarchy();
							newNode.Tag = newTag;
							tbl_tag_Node.Add(newNode.Tag, newNode);
							if (currentNode == null)
							{
								Nodes.Add(newNode);
							}
							else
							{
								currentNode.SubHierarhy.Add(newNode);
							}
							currentNode = newNode;
						}
					}
					
					// FileName
					RecoverFileInfo currentFile = null;
					// Repeated records for the same full path are found here, so they become
					// versions of one entry instead of new files.
					foreach(RecoverFileInfo fi in currentNode.Items)
					{
						if (fi.FullPath == info.FullPath)
						{
							currentFile = fi;
							break;
						}
					}

					VersionInfo vInfo = new VersionInfo();
					vInfo.Version = info.Version;
					vInfo.VlistPK = info.VlistPK;
					vInfo.Size = info.Size;
					vInfo.DateUpload = info.DateUpload;

					// Versions
					if (currentFile == null)
					{
						currentFile = new RecoverFileInfo();
						currentFile.FullPath = info.FullPath;
                  // Only new files are registered, which keeps one table entry per path.
                  tbl_tag_File.Add(currentFile.FullPath, currentFile);
						currentFile.Versions.Add(vInfo);
						currentNode.Items.Add(currentFile);
					}
					else
					{
						// Inserts before the first version with a lower number, keeping the list
						// in descending order; e.g. [5,3] plus 4 gives idx 1 and [5,4,3], and an
						// equal number goes after the existing ones. The current index stays 0
						// while filling, so each file's current version is its highest.
						int idx = 0;
						foreach(VersionInfo cVer in currentFile.Versions)
						{
							if (cVer.Version < vInfo.Version)
							{
								break;
							}
							idx++;
						}
						currentFile.Versions.Insert(idx, vInfo);
					}
				}
			}
		}

      /// <summary>
      /// Using current and protected setting return the list of
      /// fileinfo for recover.
      /// </summary>
      /// <param name="pmanager">Desccioption of protected files.</param>
      /// <returns>The list of file for recover.</returns>
      public StringCollection GetRecoverList(ProtectManager pmanager)
		{
			StringCollection result = new StringCollection();
			// Each file the protect manager marks contributes the VlistPK of its chosen current
			// version, in hashtable order.
			foreach(RecoverFileInfo fInfo in this.tbl_tag_File.Values)
			{
				if (pmanager.IsProtectFile(fInfo.FullPath))
				{
					result.Add(fInfo.CurrentVersion.VlistPK);
				}
			}
			return result;
		}

      /// <summary>
      /// Using current and protected setting return filesize
      /// of selected (protected) for recovery file(s).
      /// </summary>
      /// <param name="pmanager">Desccioption of protected files.</param>
      /// <returns>The size selected files.</returns>
      public long GetSelectedSize(ProtectManager pmanager)
		{
			long result = 0;
			// Sums the size of the chosen current version only, so changing a file's version
			// changes the total.
			foreach(RecoverFileInfo fInfo in this.tbl_tag_File.Values)
			{
				if (pmanager.IsProtectFile(fInfo.FullPath))
				{
					result += fInfo.CurrentVersion.Size;
				}
			}
			return result;
		}
		#region ITreeDataProvider Members

		StringCollection ITreeDataProvider.GetRootNodes()
		{
			StringCollection result = new StringCollection();
			foreach(Hierarchy folder in Nodes)
			{
				result.Add(folder.Tag);
			}
			return result;
		}

		StringCollection ITreeDataProvider.GetChildsForNode(object tag)
		{
			// An unknown tag gives an empty list rather than an exception.
			Hierarchy currentNode = (Hierarchy)tbl_tag_Node[tag];
			if (currentNode == null) 
			{
				return new StringCollection();
			}
			StringCollection result = new StringCollection();
			foreach(Hierarchy folder in currentNode.SubHierarhy)
			{
				result.Add(folder.Tag);
			}
			return result;
		}

		StringCollection ITreeDataProvider.GetColumnNames()
		{
			StringCollection result = new StringCollection();
			result.Add(SR.lv_Name);
			result.Add(SR.lv_Size);
			result.Add(SR.lv_Version);
			result.Add(SR.lv_Type);
			result.Add(SR.lv_DateModified);
			return result;
		}

		int ITreeDataProvider.GetColumnWidth(string columnName)
		{
			// Known column names get fixed widths; any name not matched here falls through to 60.
			if (columnName == SR.lv_Name)
			{
				return 100;
			}
			if (columnName == SR.lv_Size)
			{
				return 50;
			}
			if (columnName == SR.lv_Version)
			{
				return 50;
			}
			if (columnName == SR.lv_Type)
			{
				return 100;
			}
			if (columnName == SR.lv_DateUpload)
			{
				return 70;
			}
				
			return 60;
		}

		public bool UseChache { get { return false;} }

		ListViewItemData ITreeDataProvider.GetSubItemsForItem(object item)
		{
			RecoverFileInfo fileInfo = (RecoverFileInfo)item;
			// The five sub-items follow the column order from GetColumnNames: name, size, version,
			// type, date.
			ListViewItemData itemData = new ListViewItemData(5);
			itemData.SubItems[0] = fileInfo.FileName;
			itemData.Tag = fileInfo;
			itemData.SubItems[1] = FileInfoService.SizeOfFile(fileInfo.CurrentVersion.Size);
			itemData.SubItems[2] = fileInfo.CurrentVersion.ToStringShort();
			
			string fileName = fileInfo.FileName;
			string fileExt = String.Empty;
			// The extension is the text after the last dot, e.g. "report.tar.gz" gives "gz"; a
			// name without a dot gives an empty extension.
			int dotPos = fileName.LastIndexOf(".");
			if (dotPos != -1)
			{
				fileExt = fileName.Substring(dotPos + 1, fileName.Length - dotPos - 1);
			}
			itemData.SubItems[3] = FileInfoService.TypeOfFile_ByFileExt(fileExt);
			// Fixed month/day/year format with a 12-hour clock.
			itemData.SubItems[4] = fileInfo.CurrentVersion.DateUpload.ToString("MM/dd/yyyy hh:mm tt");

			return itemData;
		}

		ArrayList ITreeDataProvider.GetItemsForNode(object tag)
		{
			Hierarchy currentNode = (Hierarchy)tbl_tag_Node[tag];
			ArrayList result = new ArrayList();
			if (currentNode == null)
			{
				return result;
			}
			foreach(RecoverFileInfo fileInfo in currentNode.Items)
			{
				result.Add(fileInfo);
			}
			return result;
		}
		#endregion


		#region IVersionProvider Members

		int IVersionProvider.GetVersionColumn()
		{
			// Index 2 is the version column in GetColumnNames, where the view offers the version
			// choice.
			return 2;
		}

		ArrayList IVersionProvider.GetVersionsForItem(object item)
		{
			RecoverFileInfo fileInfo = (RecoverFileInfo)item;
			ArrayList result = new ArrayList();
			foreach(VersionInfo vInfo in fileInfo.Versions)
			{
				result.Add(vInfo);
			}
			return result;
		}

		object IVersionProvider.GetCurrentVersion(object item)
		{
			RecoverFileInfo fileInfo = (RecoverFileInfo)item;
			return fileInfo.CurrentVersion;
		}

		void IVersionProvider.SetCurrentVersion(object item, object currentVersion)
		{
			RecoverFileInfo fileInfo = (RecoverFileInfo)item;
			VersionInfo version = (VersionInfo)currentVersion;
			// Throws ArgumentException if the object is not one of this file's versions; a new
			// choice changes what GetRecoverList and GetSelectedSize report.
			fileInfo.CurrentVersion = version;
            
		}
		#endregion

	}
}
