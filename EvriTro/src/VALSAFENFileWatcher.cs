/*
 * Turns raw FileSystemWatcher notifications for individually watched files into higher-level
 * modify, remove and rename events. WatchFile creates one watcher per file, keyed by lower-cased
 * path, and sends its notifications to private handlers. A modification is debounced: its path is
 * parked in _currentlyChangingFiles while a delegate sleeps ChangeSpan milliseconds on a
 * thread-pool thread, and the callback then clears the entry and raises FileModified. Deletes and
 * renames of spreadsheet files are also delayed, and the outcome depends on whether the file
 * exists once the delay ends.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

using LanriVo;

namespace EvriTro
{
	public class VALSAFENFileWatcher
	{
		public event FileCreatedEventHandler FileCreated;
		public event FileModifiedEventHandler FileModified;
		public event FileRenamedEventHandler FileRenamed;
		public event FileRemovedEventHandler FileRemoved;
		public event FolderCreatedEventHandler FolderCreated;
		public event FolderMovedEventHandler FolderMoved;
		public event FolderDeletedEventHandler FolderDeleted;
		public event FolderChangedEventHandler FolderChanged;

		/// <summary>
		/// Maps each lower-cased path to the FileSystemWatcher observing it; WatchFile and
		/// UnwatchFile keep the map and the watchers in step.
		/// </summary>
		Hashtable _watchedFiles=new Hashtable();
		Hashtable _watchedFolders=new Hashtable();
		
		private int _changeSpan = 6000;
		
		
		/// <summary>
		/// Holds full paths, in the case the watcher reported, whose delayed FileModified is still
		/// pending. It also serves as its own lock object.
		/// </summary>
		Hashtable _currentlyChangingFiles=new Hashtable();
		/// <summary>
		/// Only the keys matter here. The lookup uses FileInfo.Extension as it is, and Hashtable
		/// compares case-sensitively, so ".DOC" does not match.
		/// </summary>
		Hashtable _officeExtensions=new Hashtable();
		Hashtable _excelFiles=new Hashtable();

		public VALSAFENFileWatcher()
		{
			_officeExtensions.Add(".doc",null);
			_officeExtensions.Add(".docx",null);
			_officeExtensions.Add(".ppt",null);
		}

		public ICollection WatchedFiles{get{return _watchedFiles.Keys;}}
		public Hashtable GetWatchFileList{get{return _watchedFiles;}}

		public int ChangeSpan
		{
			get{return _changeSpan;}
			set{_changeSpan=value;}
		}
		
		/// <summary>
		/// Keys the path lower-cased and ignores it if already watched. The watcher gets the folder
		/// and the exact file name as given, so it only sees that one file.
		/// </summary>
		public void WatchFile(string fileName)
		{
			FileInfo given=new FileInfo(fileName);
			fileName=fileName.ToLower();
			if(_watchedFiles.ContainsKey(fileName))
			{
				return;
			}
			FileInfo fi=new FileInfo(fileName);
			// The extension comes from the lowered path, so "Book.XLSX" is recorded as a
			// spreadsheet too.
			if(fi.Extension==".xls"||fi.Extension==".xlsx")
			{
				if(!_excelFiles.ContainsKey(fileName))
				{
					_excelFiles.Add(fileName,null);
				}
			}

			FileSystemWatcher watcher=new FileSystemWatcher();
			watcher.Path=given.DirectoryName;
			watcher.Filter=given.Name;
			watcher.Changed += new FileSystemEventHandler(OnFileChanged);
			watcher.Deleted +=new FileSystemEventHandler(OnFileDeleted);
			watcher.Renamed += new RenamedEventHandler(OnFileRenamed);
			watcher.EnableRaisingEvents=true;
			_watchedFiles.Add(fileName,watcher);
		}

		/// <summary>
		/// The name is lowered like WatchFile's key; it must be watched, or the cast yields null and
		/// disabling it throws.
		/// </summary>
		public void UnwatchFile(string fileName)
		{
			fileName=fileName.ToLower();
			FileSystemWatcher watcher=(FileSystemWatcher)_watchedFiles[fileName];
			watcher.EnableRaisingEvents=false;
			_watchedFiles.Remove(fileName);
		}

		/// <summary>
		/// Disables every watcher before clearing the map; _excelFiles and pending debounce entries
		/// are left unchanged.
		/// </summary>
		public void ClearWatchFileList()
		{
			foreach(FileSystemWatcher watcher in _watchedFiles.Values)
			{
				watcher.EnableRaisingEvents=false;
			}
			_watchedFiles.Clear();
		}


		public ICollection WatchedFolders{get{return _watchedFolders.Keys;}}

		/// <summary>
		/// Collapses a burst of Changed notifications into one FileModified. The first notification
		/// records the path and starts the sleep, and later ones for that path are dropped until
		/// RemoveChangedFile runs. With ChangeSpan 6000, changes at 0 s, 1 s and 2 s give one event
		/// at about 6 s.
		/// </summary>
		private void OnFileChanged(object sender,FileSystemEventArgs args)
		{
			if(FileModified==null)return;
			FileModifiedEventArgs fe=new FileModifiedEventArgs();
			fe.fileName=args.FullPath;
			lock(_currentlyChangingFiles)
			{
				SysLog.Trace(SysLog.Type.Global,"Checking if "+fe.fileName+" Initialized");
				if(_currentlyChangingFiles.Contains(fe.fileName))
				{
					SysLog.Trace(SysLog.Type.Global,fe.fileName+" is already being watched, terminating...");
					return;
				}
				_currentlyChangingFiles.Add(fe.fileName,null);
				SysLog.Trace(SysLog.Type.Global,fe.fileName+" Initialized");
				// The delegate is passed as the state object so that the callback can call
				// EndInvoke on it.
				SleepTimeModifiedDelegate stmg=new SleepTimeModifiedDelegate(SleepTimeModified);
				stmg.BeginInvoke(fe,new AsyncCallback(RemoveChangedFile),stmg);
			}
		}

		FileModifiedEventArgs SleepTimeModified(FileModifiedEventArgs a)
		{
			System.Threading.Thread.Sleep(ChangeSpan);
			return(a);
		}

		FileRenamedEventArgs SleepTimeRenamed(FileRenamedEventArgs a)
		{
			System.Threading.Thread.Sleep(ChangeSpan);
			return(a);
		}


		private delegate FileModifiedEventArgs SleepTimeModifiedDelegate(FileModifiedEventArgs a);
		private delegate FileRenamedEventArgs SleepTimeRenamedDelegate(FileRenamedEventArgs a);

		/// <summary>
		/// Runs on the thread-pool thread after the sleep. The entry is removed before the event is
		/// raised, so a change seen while subscribers run opens a new window.
		/// </summary>
		private void RemoveChangedFile(IAsyncResult ar)
		{
			SleepTimeModifiedDelegate stmg=(SleepTimeModifiedDelegate)ar.AsyncState;
			FileModifiedEventArgs fe=stmg.EndInvoke(ar);
			lock(_currentlyChangingFiles)
			{
				SysLog.Trace(SysLog.Type.Global,"Removing "+fe.fileName+" from hashtable");
				_currentlyChangingFiles.Remove(fe.fileName);
			}
			SysLog.Trace(SysLog.Type.Global,"Writing about "+fe.fileName +" change");
			FileModified(fe);
		}


		/// <summary>
		/// A non-spreadsheet delete drops the watch and reports the removal at once. A spreadsheet
		/// delete is deferred, and ThrowExcelEvent decides the outcome.
		/// </summary>
		private void OnFileDeleted(object sender,FileSystemEventArgs args)
		{
			if(FileRemoved==null)return;
			FileRemovedEventArgs fe=new FileRemovedEventArgs();
			fe.fileName=args.FullPath;
			FileInfo fi=new FileInfo(args.FullPath);
			if(_excelFiles.ContainsKey(fi.FullName.ToLower()))
			{
				FileModifiedEventArgs fme=new FileModifiedEventArgs();
				fme.fileName=fi.FullName;
				SleepTimeModifiedDelegate stmg=new SleepTimeModifiedDelegate(SleepTimeModified);
				stmg.BeginInvoke(fme,new AsyncCallback(ThrowExcelEvent),stmg);
			}else
			{
				UnwatchFile(args.FullPath);
				FileRemoved(fe);
			}
		}

		/// <summary>
		/// After the delay, a missing file is reported as removed and its watch is dropped. A file
		/// that exists again is reported as modified.
		/// </summary>
		private void ThrowExcelEvent(IAsyncResult ar)
		{
			SleepTimeModifiedDelegate stmg=(SleepTimeModifiedDelegate)ar.AsyncState;
			FileModifiedEventArgs fme=stmg.EndInvoke(ar);
			if(!System.IO.File.Exists(fme.fileName))
			{
				FileRemovedEventArgs frea=new FileRemovedEventArgs();
				frea.fileName=fme.fileName;
				UnwatchFile(frea.fileName);
				FileRemoved(frea);
			}else if(FileModified!=null)
			{
				FileModified(fme);
			}
		}

		/// <summary>
		/// Takes one of three branches. An office file renamed to .tmp is debounced into a
		/// FileModified for the old name. A spreadsheet rename is rechecked after the delay. Any
		/// other watched file renamed to a non-.tmp name moves its watch and raises FileRenamed at
		/// once.
		/// </summary>
		private void OnFileRenamed(object sender,RenamedEventArgs args)
		{
			if(FileRenamed==null)return;
			FileRenamedEventArgs fe=new FileRenamedEventArgs();
			fe.oldName=args.OldFullPath;
			fe.newName=args.FullPath;
			FileInfo f=new FileInfo(args.OldFullPath);
			FileInfo fiNew=new FileInfo(args.FullPath);
			SysLog.Trace(SysLog.Type.Global,args.OldFullPath+"-->"+args.FullPath);
			//need write event about office files temp update
			if(_officeExtensions.Contains(f.Extension) && fiNew.Extension==".tmp")
			{
				FileModifiedEventArgs fme=new FileModifiedEventArgs();
				lock(_currentlyChangingFiles)
				{
					// This shares the table with OnFileChanged, so a pending change on the same
					// path suppresses this rename.
					if(_currentlyChangingFiles.Contains(f.FullName))
					{
						return;
					}
					_currentlyChangingFiles.Add(f.FullName,null);
					fme.fileName=f.FullName;
					SleepTimeModifiedDelegate stmg=new SleepTimeModifiedDelegate(SleepTimeModified);
					stmg.BeginInvoke(fme,new AsyncCallback(RemoveOfficeFile),stmg);
				}
			}
			else if(_excelFiles.ContainsKey(f.FullName.ToLower()))
			{
				FileRenamedEventArgs fReNew=new FileRenamedEventArgs();
				fReNew.oldName=f.FullName;
				fReNew.newName=fiNew.FullName;
				SleepTimeRenamedDelegate stmr=new SleepTimeRenamedDelegate(SleepTimeRenamed);
				stmr.BeginInvoke(fReNew,new AsyncCallback(ThrowRenamedExcelEvent),stmr);

				return;
			}
			else if(fiNew.Extension!=".tmp" && _watchedFiles.Contains(f.FullName.ToLower()))
			{
				// The new path is watched before the old one is dropped; UnwatchFile lowers the
				// old name to find its key.
				WatchFile(args.FullPath);
				UnwatchFile(fe.oldName);
				FileRenamed(fe);
			}
		}

		/// <summary>
		/// If the new name exists after the delay, the watch follows the rename. Otherwise the
		/// event is reported as a modification of the old name.
		/// </summary>
		private void ThrowRenamedExcelEvent(IAsyncResult ar)
		{
			SleepTimeRenamedDelegate stmg=(SleepTimeRenamedDelegate)ar.AsyncState;
			FileRenamedEventArgs fre=stmg.EndInvoke(ar);
			if(System.IO.File.Exists(fre.newName))
			{
				WatchFile(fre.newName);
				UnwatchFile(fre.oldName);
				FileRenamed(fre);
			}else
			{
				FileModifiedEventArgs fme=new FileModifiedEventArgs();
				fme.fileName=fre.oldName;
				if(FileModified!=null)FileModified(fme);
			}
		}

		/// <summary>
		/// Clears the entry and calls WatchFile on the original name, which returns immediately if
		/// the lower-cased path is still a key. It then reports the modification.
		/// </summary>
		private void RemoveOfficeFile(IAsyncResult ar)
		{
			SleepTimeModifiedDelegate stmg=(SleepTimeModifiedDelegate)ar.AsyncState;
			FileModifiedEventArgs fe=stmg.EndInvoke(ar);
			lock(_currentlyChangingFiles)
			{
				_currentlyChangingFiles.Remove(fe.fileName);
			}
			WatchFile(fe.fileName);
			fe.fileName=fe.fileName;
			if(FileModified!=null)FileModified(fe);
		}

		/// <summary>
		/// File.Exists is checked when the event is handled: an existing file goes through the
		/// OnFileChanged debounce, and any other path is reported as a folder change. The trace
		/// runs only when the chosen branch has a subscriber.
		/// </summary>
		private void OnFolderOrFileChanged(object sender,FileSystemEventArgs args)
		{
			if(File.Exists(args.FullPath))
			{
				if(FileModified==null)return;
				OnFileChanged(this,(FileSystemEventArgs)args);
			}else 
			{
				if(FolderChanged==null)return;
				FolderChangedEventArgs fe=new FolderChangedEventArgs();
				fe.folderName=args.FullPath;
				FolderChanged(fe);
			}
			SysLog.Trace(SysLog.Type.Global,args.FullPath+": "+args.ChangeType.ToString());
		}

		private void OnFolderOrFileCreated(object sender,FileSystemEventArgs args)
		{
			if(File.Exists(args.FullPath))
			{
				if(FileCreated==null)return;
				FileCreatedEventArgs fe=new FileCreatedEventArgs();
				fe.fileName=args.FullPath;
				FileCreated(fe);
			}else
			{
				if(FolderCreated==null)return;
				FolderCreatedEventArgs fe=new FolderCreatedEventArgs();
				fe.folderName=args.FullPath;
				FolderCreated(fe);
			}
		}

		/// <summary>
		/// File.Exists would be false for any deleted path, so every delete is reported as a folder
		/// delete.
		/// </summary>
		private void OnFolderOrFileDeleted(object sender,FileSystemEventArgs args)
		{
			if(FolderDeleted==null)return;
			FolderDeletedEventArgs fe=new FolderDeletedEventArgs();
			fe.folderName=args.FullPath;
			FolderDeleted(fe);
			SysLog.Trace(SysLog.Type.Global,args.FullPath+": "+args.ChangeType.ToString());
		}

		private void OnFolderRenamed(object sender,RenamedEventArgs args)
		{
			if(File.Exists(args.FullPath))
			{
				if(FileRenamed==null)return;
				FileRenamedEventArgs fe=new FileRenamedEventArgs();
				fe.oldName=args.OldFullPath;
				fe.newName=args.FullPath;
				FileRenamed(fe);
			}
			else
			{
				if(FolderMoved==null)return;
				FolderMovedEventArgs fe=new FolderMovedEventArgs();
				fe.oldName=args.OldFullPath;
				fe.newName=args.FullPath;
				FolderMoved(fe);
			}						
		}
	}
}
