/*
 * Keeps the files watched by a VALSAFENFileWatcher in step with the LiveProtect file list that
 * ProtectListsService returns for Program.Login. InitFileWatching fills the watcher once.
 * RefreshProtect later watches listed files that are not yet watched and unwatches watched files
 * that are no longer listed. The caller owns the same watcher instance and handles its change
 * events.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using LanriVo;
using CalnoNo.ValsafenClasses;

namespace EvriTro
{

	public class FileWatcherManager
	{
        private VALSAFENFileWatcher _axFileWatcher;

        public FileWatcherManager(VALSAFENFileWatcher axFileWatcher)
        {
            _axFileWatcher = axFileWatcher;
        }

        /// <summary>
        /// Only listed paths that exist on disk right now get watched. Missing ones are skipped
        /// without a log entry.
        /// </summary>
        public void InitFileWatching()
        {
            SysLog.Trace( SysLog.Type.Info, "Try to get LiveProtect files from ProtectLists service" );
            StringCollection liveProtectFiles = ProtectListsService.GetLiveProtectFiles( Program.Login );
            SysLog.Trace( SysLog.Type.Info, string.Format( "Result collection contains {0} files", liveProtectFiles.Count ) );
            foreach ( string file in liveProtectFiles )
            {
                if ( File.Exists( file ) )
                {
                    _axFileWatcher.WatchFile( file );
                    SysLog.Trace( SysLog.Type.Info, "File was added for live protecting: " + file );
                }
            }
            SysLog.Trace( SysLog.Type.Info, "Try to get LiveProtect folders from ProtectLists service" );
        }


        public void RefreshProtect()
        {
            SysLog.Trace( SysLog.Type.Info, "RefreshProtect..." );
            RefreshProtectFiles();
        }

        private void RefreshProtectFiles()
        {
            SysLog.Trace( SysLog.Type.Info, "RefreshProtectFiles..." );
            try
            {
                StringCollection curFiles = ProtectListsService.GetLiveProtectFiles( Program.Login );

                // Both tables use lowercased paths as keys, so the removal pass compares names
                // without regard to case. If the list holds two paths that differ only in case,
                // Add throws and the catch ends the refresh.
                Hashtable curHash = new Hashtable();
                Hashtable watchHash = new Hashtable();

                foreach ( string file in curFiles )
                {
                    curHash.Add( file.ToLower(), null );
                    // This lookup uses the path as listed, not lowercased. Unlike
                    // InitFileWatching, it does not check that the file exists.
                    if ( !_axFileWatcher.GetWatchFileList.ContainsKey( file ) )
                    {
                        _axFileWatcher.WatchFile( file );
                    }
                }

                // The watcher's keys are copied into a local table first, so the removal loop
                // below enumerates watchHash and not the watcher's own list.
                foreach ( string file in _axFileWatcher.GetWatchFileList.Keys )
                {
                    watchHash.Add( file.ToLower(), null );
                }

                foreach ( string file in watchHash.Keys )
                {
                    if ( !curHash.ContainsKey( file ) )
                    {
                        // The lowercased key is what gets passed. For example, a watched
                        // "C:\Docs\A.txt" that is no longer listed is unwatched as
                        // "c:\docs\a.txt".
                        _axFileWatcher.UnwatchFile( file );
                    }
                }
            }
            catch ( Exception ex )
            {
                // Any failure, including one from the service call, is logged and swallowed, so
                // the watch set stays as far as the loops got.
                SysLog.LogError( ex, "Error in RefreshProtectFiles" );
            }
        }
	}

}
