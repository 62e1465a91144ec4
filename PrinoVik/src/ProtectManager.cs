/*
 * Keeps the protected folders and files as two string lists, where a folder entry covers every
 * path that starts with it. Adding a folder folds any entries beneath it into that one entry.
 * Removing a path under a protected folder splits that folder into its remaining contents by
 * walking the tree through the data provider. With RecursiveTop set, a parent whose folders and
 * files are all protected is folded into one folder entry, repeating upward. Changes raise
 * ChangeValue for the path and ChangeState for the node whose check state changes, and StateDir
 * derives that state.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;

namespace PrinoVik
{
	public class ProtectManager
	{
		/// <summary>
		/// Loops over copies so entries can be removed mid-loop; folders get both events with
		/// isFile false, files with true.
		/// </summary>
		public void Clear()
		{
			StringCollection dirs = this.ProtectedDirsNotSorted;
			foreach ( string dir in dirs )
			{
				this.protect_dirs.Remove(dir);
				this.OnChangeState(dir,false);
				this.OnChangeValue(dir,false);
			}

			StringCollection files = this.ProtectedFilesNotSorted;
			foreach ( string file in files )
			{
				this.protect_files.Remove(file);
				this.OnChangeState(file,true);
				this.OnChangeValue(file,true);
			}
		}

		public void AddProtectDir(string dirPath)
		{
			// Empty input is ignored; the stored folder ends in one separator, so a\ does not
			// prefix-match the sibling ab\.
			if ( dirPath.Length == 0 ) return;
			this.AddPath(SeppAdd(dirPath),false);
		}

		public void AddProtectFile(string filePath)
		{
			if ( filePath.Length == 0 ) return;
			// Files are stored without a trailing separator, the form that IsProtectFile and the
			// Contains checks compare against.
			this.AddPath(SeppRemove(filePath),true);
		}

		public void RemoveProtectDir(string dirPath)
		{
			if ( dirPath.Length == 0 ) return;
			this.RemovePath(SeppAdd(dirPath),false);
		}

		public void RemoveProtectFile(string filePath)
		{
			if ( filePath.Length == 0 ) return;
			this.RemovePath(SeppRemove(filePath),true);
		}

		/// <summary>
		/// Tests only file entries, by plain string prefix.
		/// </summary>
		public bool IsAnyProtectedFilesInside(string dirPath)
		{
			for(int i=0;i<this.protect_files.Count;i++)
			{
				string file = this.protect_files[i];
				if ( file.IndexOf(dirPath) == 0 ) return true;
			}
			return false;
		}

		/// <summary>
		/// Deletes remove_path itself (exact match, files only) and every folder or file entry that
		/// begins with it; i-- re-reads the same index after Remove shifts later entries down.
		/// </summary>
		private void RemoveMyselfAndSubpaths(string remove_path, bool isFile)
		{
			if ( isFile ) this.protect_files.Remove(remove_path);
			for(int i=0;i<this.protect_dirs.Count;i++)
			{
				string dir = this.protect_dirs[i];
				if ( dir.IndexOf(remove_path) == 0 )
				{
					this.protect_dirs.Remove(dir);
					i--;
				}
			}
			for(int i=0;i<this.protect_files.Count;i++)
			{
				string file = this.protect_files[i];
				if ( file.IndexOf(remove_path) == 0 )
				{
					this.protect_files.Remove(file);
					i--;
				}
			}
		}

		private void RemovePath(string path, bool isFile)
		{
			this.RemoveMyselfAndSubpaths(path,isFile);

			// Looks for a protected folder that still covers path after its own entries are gone.
			string parent_node = null;
			foreach(string dir in this.protect_dirs)
			{
				if ( path.IndexOf(dir) == 0 )
				{
					parent_node = dir;
					break;
				}
			}
			// No covering folder, so dropping the entries is the whole change.
			if ( parent_node == null )
			{
				this.OnChangeState(path,isFile);
				this.OnChangeValue(path,isFile);
				return;
			}

			// Replaces the covering folder with its contents, walking down toward path. At each
			// level every child folder and file is protected again except the one leading to path,
			// which becomes the next node. E.g. with a\ protected, removing a\b\c.txt adds a\'s
			// other folders and files, then everything in b\ but c.txt, and stops when node equals
			// path.
			this.protect_dirs.Remove(parent_node);
			string node = parent_node;
			while( path != node && node != null )
			{
				string parent = null;
				StringCollection col = this.iData.GetChildsForNode(node);
				foreach(string dir in col)
				{
					if ( path.IndexOf(dir) == 0 )
					{
						parent = dir;
						continue;
					}
					this.protect_dirs.Add(dir);
				}

				ArrayList items = this.iData.GetItemsForNode(node);
				foreach(object item in items)
				{
					// The item's Tag string is taken as its file path and compared exactly with
					// path.
					string file = this.iData.GetSubItemsForItem(item).Tag.ToString();
					if ( isFile && path == file )
					{
						parent = file;
						continue;
					}
					this.protect_files.Add(file);
				}
				// If no child leads toward path, parent stays null and the walk ends.
				node = parent;
			}
			// ChangeState goes to the former covering folder, whose node is no longer fully
			// checked.
			this.OnChangeState(parent_node,isFile);
			this.OnChangeValue(path,isFile);
		}

		private void AddPath(string path, bool isFile)
		{
			// Nothing to do when a protected folder already covers path.
			foreach(string dir in this.protect_dirs)
			{
				if ( path.IndexOf(dir) == 0 ) 
					return;
			}
			if ( isFile && this.protect_files.Contains(path) )
				return;

			if ( isFile )
				this.protect_files.Add(path);
			else
			{
				// Entries beneath the new folder are dropped first, since the new entry covers
				// them.
				this.RemoveMyselfAndSubpaths(path,isFile);
				this.protect_dirs.Add(path);
			}
			this.OnChangeValue(path,isFile);

			if ( this.recursiveTop )
			{
				// Walks up the parents: from a\b\ p becomes a\, then the root prefix, stopping
				// once no separator remains. A parent collapses into one folder entry only when
				// every child folder is in protect_dirs and every item in protect_files, by exact
				// string.
				string p = SeppRemove(path);
				int index = p.LastIndexOfAny(Separators);
				while( index != -1 )
				{
					p = p.Substring(0,index+1);
					bool all_in = true;
					StringCollection col = this.iData.GetChildsForNode(p);
					foreach(string dir in col)
					{
						if ( !this.protect_dirs.Contains(dir) ) 
						{
							all_in = false;
							break;
						}
					}
					if ( !all_in ) break;

					ArrayList items = this.iData.GetItemsForNode(p);
					foreach(object item in items)
					{
						string file = this.iData.GetSubItemsForItem(item).Tag.ToString();
						if ( !this.protect_files.Contains(file) ) 
						{
							all_in = false;
							break;
						}
					}
					if ( !all_in ) break;

					// The parent's inner entries give way to the parent itself, reported to
					// ChangeState as a folder.
					this.RemoveMyselfAndSubpaths(p,isFile);
					this.protect_dirs.Add(p);
					this.OnChangeState(p,false);
					p = SeppRemove(p);
					index = p.LastIndexOfAny(Separators);
				}
			}
			this.OnChangeState(path,isFile);
		}

		/// <summary>
		/// Folder separators: the backslash of the recovery tree's paths and this system's one.
		/// </summary>
		public static readonly char[] Separators = { '\\', System.IO.Path.DirectorySeparatorChar };

		/// <summary>
		/// Appends the system separator unless the path already ends with either separator; an
		/// empty path becomes just the separator.
		/// </summary>
		public static string SeppAdd(string path)
		{
			if ( path.Length != 0 && Array.IndexOf(Separators, path[path.Length-1]) >= 0 ) return path;
			return path + System.IO.Path.DirectorySeparatorChar;
		}
		/// <summary>
		/// Strips at most one trailing separator.
		/// </summary>
		public static string SeppRemove(string path)
		{
			if ( path.Length == 0 ) return path;
			if ( Array.IndexOf(Separators, path[path.Length-1]) >= 0 ) return path.Substring(0,path.Length-1);
			return path;
		}

		public CheckState StateNode(TreeNode node)
		{
			return this.StateDir((string)node.Tag);
		}

		/// <summary>
		/// Skips the first eight characters of the tag; a tag of exactly eight yields
		/// Indeterminate, and a shorter one makes Substring throw.
		/// </summary>
		public CheckState StateSpetialNode(TreeNode node)
		{
			string node_path = (string)node.Tag;
			node_path = node_path.Substring(8, node_path.Length - 8);
			if ( node_path.Length == 0 ) return CheckState.Indeterminate;
			return StateDir(node_path);
		}

		/// <summary>
		/// Checked when dir or an ancestor is a protected folder, Indeterminate when a protected
		/// folder or file lies beneath it, otherwise Unchecked.
		/// </summary>
		public CheckState StateDir(string dir)
		{
			dir = SeppAdd(dir);
			if ( this.IsProtectDir(dir) )
				return CheckState.Checked;
			foreach(string prot in this.protect_dirs)
			{
				if ( prot.IndexOf(dir) == 0 )
					return CheckState.Indeterminate;
			}
			foreach(string prot in this.protect_files)
			{
				if ( prot.IndexOf(dir) == 0 )
					return CheckState.Indeterminate;
			}
			return CheckState.Unchecked;
		}

		public bool IsProtectDir(string dir)
		{
			dir = SeppAdd(dir);
			foreach(string prot in this.protect_dirs)
			{
				if ( dir.IndexOf(prot) == 0 )
					return true;
			}
			return false;
		}

		/// <summary>
		/// A file is protected when a folder entry prefixes it or it is listed exactly.
		/// </summary>
		public bool IsProtectFile(string file)
		{
			foreach(string prot in this.protect_dirs)
			{
				if ( file.IndexOf(prot) == 0 )
					return true;
			}
			return this.protect_files.Contains(file);
		}

		/// <summary>
		/// Folder entries; each covers every path beginning with it.
		/// </summary>
		private StringCollection protect_dirs = new StringCollection();
		private StringCollection protect_files = new StringCollection();

		/// <summary>
		/// Must be set before RemovePath splits a folder or RecursiveTop walks upward, as both
		/// query it.
		/// </summary>
		private ITreeDataProvider iData = null;
		
		/// <summary>
		/// When true, AddPath folds fully protected parents into folder entries.
		/// </summary>
		private bool recursiveTop = false;

		public ProtectManager()
		{
		}

		public class ProtectEventArgs : EventArgs
		{
			private string _path;
			private bool _isFile;

			public ProtectEventArgs(string path, bool isFile)
			{
				this._path = path;
				this._isFile = isFile;
			}

			public string Path
			{
				get { return this._path; }
			}

			public bool IsFile
			{
				get { return this._isFile; }
			}
		}
		/// <summary>
		/// ChangeState names the node whose check state changed; ChangeValue names the path that
		/// was added or removed.
		/// </summary>
		public delegate void ChangeStateEventHandler (
			Object sender, ProtectEventArgs e);
		public event ChangeStateEventHandler ChangeState;
		public event ChangeStateEventHandler ChangeValue;

		protected virtual void OnChangeState (string path, bool isFile)
		{
			if (ChangeState != null)
			{
				// Invokes the delegates. 
				ProtectEventArgs e = new ProtectEventArgs(path, isFile);
				ChangeState (this, e);
			}
		}

		protected virtual void OnChangeValue (string path, bool isFile)
		{
			if (ChangeValue != null)
			{
				// Invokes the delegates. 
				ProtectEventArgs e = new ProtectEventArgs(path, isFile);
				ChangeValue (this, e);
			}
		}

		/// <summary>
		/// Returns a copy, so callers such as Clear can change the manager while enumerating it.
		/// </summary>
		public StringCollection ProtectedDirsNotSorted
		{
			get
			{
				StringCollection ret = new StringCollection();
				foreach( string dir in this.protect_dirs )
					ret.Add(dir);
				return ret;
			}
		}

		public StringCollection ProtectedFilesNotSorted
		{
			get
			{
				StringCollection ret = new StringCollection();
				foreach( string file in this.protect_files )
					ret.Add(file);
				return ret;
			}
		}

		/// <summary>
		/// Insertion sort: each entry goes before the first collected entry that String.Compare
		/// ranks greater (result 1), so equal strings keep their order; cost grows with the square
		/// of the count.
		/// </summary>
		public StringCollection SortedProtectedDirs
		{
			get
			{
				StringCollection col = new StringCollection();
				foreach( string dir in this.protect_dirs )
				{
					int index = 0;
					foreach(string p in col)
					{
						if ( String.Compare(p,dir) == 1 ) 
							break;
						index++;
					}
					col.Insert(index,dir);
				}
				return col;
			}
		}

		/// <summary>
		/// Same ordering as SortedProtectedDirs, over the file entries.
		/// </summary>
		public StringCollection SortedProtectedFiles
		{
			get
			{
				StringCollection col = new StringCollection();
				foreach( string file in this.protect_files )
				{
					int index = 0;
					foreach(string p in col)
					{
						if ( String.Compare(p,file) == 1 ) 
							break;
						index++;
					}
					col.Insert(index,file);
				}
				return col;
			}
		}

		public ITreeDataProvider DataProvider
		{
			get { return this.iData; }
			set { this.iData = value; }
		}

		public bool RecursiveTop
		{
			get { return this.recursiveTop; }
			set { this.recursiveTop = value; }
		}
	}
}
