/*
 * Feeds file-system content to a tree and list browser through ITreeDataProvider. Root nodes are
 * logical and network drives, and a special root lists a few shell folders. Child nodes are
 * subfolder paths and list items are SmallFileInfo entries, all read through the static
 * FileSystemCache. Node tags are folder path strings, and each list item's tag is its file's full
 * path. The four columns are fixed and appear in the same order as the subitems built for each
 * file.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace PrinoVik.FSProviders
{
    public class FSDataProvider : System.ComponentModel.Component, ITreeDataProvider
    {
        public FSDataProvider()
        {

        }

        #region ITreeDataProvider Members
        string ITreeDataProvider.GetSpecialRootNodeName()
        {
            return SR.Common_Files_and_Folders;
        }

        /// <summary>
        /// Collects the desktop, favorites, documents and pictures paths; an empty path, or one
        /// already added because two entries resolve to the same folder, is logged as a warning and
        /// skipped.
        /// </summary>
        StringCollection ITreeDataProvider.GetSpecialNodes()
        {
            StringCollection res = new StringCollection();

            Environment.SpecialFolder[] sf = new Environment.SpecialFolder[] {
                                                      Environment.SpecialFolder.Desktop,
                                                      Environment.SpecialFolder.Favorites,
                                                      Environment.SpecialFolder.MyDocuments,
                                                      Environment.SpecialFolder.MyPictures
                                                  };

            foreach (Environment.SpecialFolder s in sf)
            {
                string path = Environment.GetFolderPath(s);
                if (path != null && path.Length > 0 && !res.Contains(path))
                {
                    res.Add(path);
                    LanriVo.SysLog.Trace(string.Format("SpecialFolder = {0}.", path));
                }
                else
                {
                    LanriVo.SysLog.Trace(string.Format("SpecialFolder Warning: {0} = {1}.", s, path));
                }
            }
            return res;
        }

        StringCollection ITreeDataProvider.GetRootNodes()
        {
            // The drive list is cached for the life of the process, and later drive changes are
            // not picked up.
            return FileSystemCache.GetLogicalAndNetworkDisks();
        }

        StringCollection ITreeDataProvider.GetChildsForNode(Object tag)
        {
            // The tag must be a folder path string, or the cast throws; the returned collection is
            // the cache's own, with subfolder paths ending in a separator.
            string dirname = (string)tag;
            return FileSystemCache.GetDirs(dirname);
        }

        /// <summary>
        /// Copies the cached array into a new ArrayList so the caller may change the result without
        /// altering the cache.
        /// </summary>
        ArrayList ITreeDataProvider.GetItemsForNode(Object tag)
        {
            string dirname = (string)tag;
            SmallFileInfo[] fia = FileSystemCache.GetFileInfos(dirname);
            ArrayList res = new ArrayList();
            foreach (SmallFileInfo fi in fia)
            {
                res.Add(fi);
            }
            return res;
        }

        StringCollection ITreeDataProvider.GetColumnNames()
        {
            StringCollection c = new StringCollection();

            c.Add(SR.lv_Name);
            c.Add(SR.lv_Size);
            c.Add(SR.lv_Type);
            c.Add(SR.lv_DateModified);
            return c;
        }

        /// <summary>
        /// Widths are matched against the localized header text from GetColumnNames; any other name
        /// gets 60.
        /// </summary>
        int ITreeDataProvider.GetColumnWidth(string columnName)
        {
            if (columnName == SR.lv_Name)
            {
                return 197;
            }
            if (columnName == SR.lv_Size)
            {
                return 71;
            }
            if (columnName == SR.lv_Type)
            {
                return 125;
            }
            if (columnName == SR.lv_DateModified)
            {
                return 120;
            }
            return 60;
        }

        bool ITreeDataProvider.UseChache
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The item must be a SmallFileInfo; subitem order matches GetColumnNames, and Tag holds
        /// the full path.
        /// </summary>
        ListViewItemData ITreeDataProvider.GetSubItemsForItem(Object item)
        {
            SmallFileInfo itemInfo = (SmallFileInfo)item;

            ListViewItemData res = new ListViewItemData(4);

            res.SubItems[0] = itemInfo.Name;
            res.SubItems[1] = FileInfoService.SizeOfFile(itemInfo.Length);
            res.SubItems[2] = FileInfoService.TypeOfFile_ByFileName(itemInfo.FullName);
            res.SubItems[3] = itemInfo.LastWriteTime.ToString();

            res.Tag = itemInfo.FullName;

            return res;
        }
        #endregion
    }
}
