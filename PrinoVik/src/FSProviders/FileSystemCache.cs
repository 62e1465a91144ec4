/*
 * Process-wide static cache of file-system listings: subfolder lists with subtree sizes per
 * folder, file entries with their byte total per folder, single-file sizes by path, and the drive
 * list. Each lookup fills its table on the first request and afterwards returns the stored object,
 * so changes on disk stay unseen until Clear replaces the tables; Clear leaves the drive list
 * alone. Read failures are logged and cached as empty or zero results. GetCachedFolders stores
 * subfolder paths with a trailing separator, and callers that recurse use those strings as keys.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Management;

namespace PrinoVik.FSProviders
{
    #region Файловый кеш
    public class FileSystemCache
    {
        //INFO: Файловый кеш

        private static Hashtable _cacheDirs = new Hashtable();
        /// <summary>
        /// Folder path to its Files entry.
        /// </summary>
        private static Hashtable _cacheFiles = new Hashtable();
        /// <summary>
        /// File path to its boxed long size.
        /// </summary>
        private static Hashtable _cacheFilesSize = new Hashtable();
        /// <summary>
        /// Null until the first GetLogicalAndNetworkDisks call.
        /// </summary>
        private static StringCollection _logicalAndNetworkDisks = null;

        /// <summary>
        /// Private constructor: the class is used only through its static members.
        /// </summary>
        private FileSystemCache()
        {
        }

        #region Работа с информацией Файлов
        /// <summary>
        /// Returns the cached Files for dirname or lists the folder once. Any failure yields an
        /// empty list with size 0 that is still cached, so the folder is not retried until Clear.
        /// Example: files of 10 and 25 bytes give size 35.
        /// </summary>
        private static Files GetCachedFiles(string dirname)
        {
            Files res = (Files)_cacheFiles[dirname];
            long s = 0;

            if (res != null)
            {
                return res;
            }

            DirectoryInfo di = new DirectoryInfo(dirname);

            res = new Files();

            try
            {
                FileInfo[] fia = di.GetFiles();

                SmallFileInfo[] sff = new SmallFileInfo[fia.Length];

                for (int i = 0; i < fia.Length; i++)
                {
                    sff[i] = new SmallFileInfo(fia[i]);
                }

                res.list = sff;
            }
            catch (UnauthorizedAccessException ex)
            {
                LanriVo.SysLog.Trace(string.Format("Unauthorized Access to folder {0}: {1}", dirname, ex.Message));
                res.list = new SmallFileInfo[0];
            }
            catch (DirectoryNotFoundException ex)
            {
                LanriVo.SysLog.Trace(string.Format("Directory {0} Not Found: {1}", dirname, ex.Message));
                res.list = new SmallFileInfo[0];
            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error getting files at SaveToCacheFiles()");
                res.list = new SmallFileInfo[0];
            }

            // A file whose length could not be read contributes 0.
            foreach (SmallFileInfo si in res.list)
                s += si.Length;

            res.size = s;

            _cacheFiles[dirname] = res;
            return res;
        }

        /// <summary>
        /// Builds a new collection of full paths on every call.
        /// </summary>
        public static StringCollection GetFiles(string dirname)
        {
            Files res_files = GetCachedFiles(dirname);

            StringCollection res = new StringCollection();

            foreach (SmallFileInfo f in res_files.list)
            {
                res.Add(f.FullName);
            }
            return res;
        }

        /// <summary>
        /// Returns the cached array itself, not a copy.
        /// </summary>
        public static SmallFileInfo[] GetFileInfos(string dirname)
        {
            return GetCachedFiles(dirname).list;
        }
        #endregion

        #region Работа с информацией папок

        /// <summary>
        /// Trims trailing separators and returns the path up to and including the last remaining
        /// separator. For example, C:\A\B\ gives C:\A\, while C:\ trims to C:, has no separator and
        /// gives an empty string.
        /// </summary>
        private static string GetParentDir(string dir)
        {
            dir = dir.TrimEnd(new char[] { System.IO.Path.DirectorySeparatorChar });
            int ind = dir.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

            if (ind < 1)
            {
                return string.Empty;
            }
            return dir.Substring(0, ind + 1);
        }

        /// <summary>
        /// Drops dirname from its parent's cached subfolder list by building a new Dirs and
        /// replacing the entry, so a caller still enumerating the old list is not disturbed. The
        /// parent's cached size is kept.
        /// </summary>
        private static void RemoveDirFromCache(string dirname)
        {
            string pdir = GetParentDir(dirname);

            if (pdir != string.Empty)
            {
                Dirs parent = (Dirs)_cacheDirs[pdir];

                if (parent != null && parent.list != null)
                {
                    Dirs nparent = new Dirs();

                    foreach (string d in parent.list)
                    {
                        // Exact string match, so removal succeeds only when dirname is in the same
                        // form as stored in the parent list, with its trailing separator.
                        if (d != dirname)
                            nparent.list.Add(d);
                    }
                    nparent.size = parent.size;

                    _cacheDirs[pdir] = nparent;
                }
            }
        }

        /// <summary>
        /// Subfolder paths of one folder plus the combined total of those subfolders, excluding the
        /// folder's own files; -1 means not yet computed.
        /// </summary>
        internal class Dirs
        {
            public StringCollection list = new StringCollection();
            public long size = -1;
        }

        /// <summary>
        /// Returns the cached subfolder list, reading it once. On access-denied or IO errors the
        /// folder is also removed from its parent's cached list, and an empty Dirs is cached for
        /// it.
        /// </summary>
        internal static Dirs GetCachedFolders(string dirname)
        {
            Dirs res = (Dirs)_cacheDirs[dirname];
            if (res != null)
            {
                return res;
            }

            res = new Dirs();

            DirectoryInfo di = new DirectoryInfo(dirname);

            DirectoryInfo[] subdirs = new DirectoryInfo[0];

            try
            {
                subdirs = di.GetDirectories();
            }
            catch (UnauthorizedAccessException ex)
            {
                RemoveDirFromCache(dirname);
                LanriVo.SysLog.Trace(string.Format("Unauthorized Access to folder {0}: {1}", dirname, ex.Message));
            }
            catch (IOException ex)
            {
                RemoveDirFromCache(dirname);
                LanriVo.SysLog.Trace(string.Format("IO Exception to folder {0}: {1}", dirname, ex.Message));
            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error getting directories at SaveToCacheFolders()");
            }

            foreach (DirectoryInfo sd in subdirs)
            {
                // Entries whose name is blank after trimming are logged and left out.
                if (sd.Name.Trim() == string.Empty)
                {
                    LanriVo.SysLog.LogError(null, "Unsupported folder name: " + sd.Name + " in " + dirname);
                    continue;
                }

                try
                {
                    // The trailing separator matches the form GetParentDir returns, so these paths
                    // also work as parent keys.
                    string p = sd.FullName + System.IO.Path.DirectorySeparatorChar;
                    res.list.Add(p);
                }
                catch (Exception ex)
                {
                    LanriVo.SysLog.LogError(ex, "Enable to cache folder info in " + dirname);
                }
            }

            // Cached even after a failed read, so the folder is not listed again until Clear.
            _cacheDirs[dirname] = res;
            return res;
        }

        /// <summary>
        /// Returns the cache's own collection; changes to it by a caller change the cache.
        /// </summary>
        public static StringCollection GetDirs(string dirname)
        {
            return GetCachedFolders(dirname).list;
        }
        #endregion

        #region Диски
        /// <summary>
        /// Queries WMI Win32_LogicalDisk once and keeps DeviceID values such as C:. If the whole
        /// query fails, the empty collection stays cached and is returned on every later call.
        /// </summary>
        public static StringCollection GetLogicalAndNetworkDisks()
        {
            if (_logicalAndNetworkDisks != null)
            {
                return _logicalAndNetworkDisks;
            }

            _logicalAndNetworkDisks = new StringCollection();

            try
            {
                ManagementClass _mcLogicalDisk = new ManagementClass("Win32_LogicalDisk");
                ManagementObjectCollection _mocLogicalDisks = _mcLogicalDisk.GetInstances();

                foreach (ManagementObject _moLogicalDisk in _mocLogicalDisks)
                {
                    try
                    {
                        // A failure on one disk skips only that disk.
                        uint drive_type = (uint)_moLogicalDisk["DriveType"];

                        //INFO: Локальный или сетевой диск
                        if ((drive_type != 3) && (drive_type != 4))
                        {
                            continue;
                        }

                        string drive_name = _moLogicalDisk["DeviceID"].ToString();
                        _logicalAndNetworkDisks.Add(drive_name);

                        LanriVo.SysLog.Trace(string.Format("Load disc: {0}", drive_name));
                    }
                    catch (Exception ex)
                    {
                        LanriVo.SysLog.LogError(ex, "Not load some discs.");
                    }
                }
            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Not load all discs.");
            }

            return _logicalAndNetworkDisks;
        }
        #endregion

        #region Размер папки и файлов

        /// <summary>
        /// Synchronous form of the FSCacheProcess folder walk, without abort checks; it shares the
        /// same cached Dirs.size values, so either one can reuse subtree totals the other computed.
        /// </summary>
        public static long GetFolderSize(string dirname)
        {
            Dirs di = GetCachedFolders(dirname);
            long r_sum = GetFilesSizeOfFolder(dirname);

            if (di.size != -1)
            {
                return di.size + r_sum;
            }

            long sum = 0;

            foreach (string d in di.list)
            {
                long r = GetFolderSize(d);
                sum += r;
            }

            di.size = sum;

            return di.size + r_sum;
        }

        /// <summary>
        /// Sizes are cached per path; a missing file or a read error is cached as 0.
        /// </summary>
        public static long GetFileSize(string filename)
        {
            object o = _cacheFilesSize[filename];
            if (o != null)
            {
                return (long)o;
            }

            long size;

            try
            {
                FileInfo fi = new FileInfo(filename);

                if (fi.Exists)
                {
                    size = fi.Length;
                }
                else
                {
                    size = 0;
                }
            }
            catch (Exception ex)
            {
                LanriVo.SysLog.LogError(ex, "Error getting filesize at GetFileSize()");
                size = 0;
            }

            _cacheFilesSize[filename] = size;
            return size;
        }

        /// <summary>
        /// File entries of one folder and the sum of their lengths; GetCachedFiles always sets both
        /// before caching.
        /// </summary>
        internal class Files
        {
            public SmallFileInfo[] list = null;
            public long size = -1;
        }

        /// <summary>
        /// Only the folder's own files, not its subfolders.
        /// </summary>
        protected internal static long GetFilesSizeOfFolder(string dirname)
        {
            return GetCachedFiles(dirname).size;
        }
        #endregion

        #region Очистка файлового кеша

        /// <summary>
        /// New tables are assigned rather than the old ones emptied, so objects handed out earlier
        /// stay as they were.
        /// </summary>
        public static void Clear()
        {
            _cacheDirs = new Hashtable();
            _cacheFiles = new Hashtable();
            _cacheFilesSize = new Hashtable();
        }
        #endregion

        /// <summary>
        /// One result row from FSCacheProcess: the path, whether it is a folder, and its size in
        /// bytes.
        /// </summary>
        public class CalculatedPath
        {
            public string path = null;
            public bool IsDir = false;
            public long size = -1;
        }
    }
    #endregion
}
