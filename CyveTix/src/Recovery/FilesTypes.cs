/*
 * Builds a sorted list of the file types known to the current user and fills a combo box with it.
 * GetFileTypesArrayList takes each extension name under the user's Explorer FileExts registry key
 * and resolves it through TypeOfFile. Extensions that resolve to nothing are dropped, and the rest
 * are sorted by FileTypeWrapper's case-insensitive description order. FillComboBoxByFilesTypes
 * puts an all-files entry first, followed by common office and mail types, then everything else.
 */
using System;
using System.Collections;

using NordaRix;
using LanriVo;

using Microsoft.Win32;

namespace CyveTix.Recovery
{
	public sealed class FilesTypes
	{
        public FilesTypes()
        {
        }

        public static ArrayList GetFileTypesArrayList()
        {
            ArrayList list = new ArrayList();

            RegistryKey cuKey = Registry.CurrentUser;
            RegistryKey extKey = cuKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts");
            // A missing key yields an empty list rather than an error.
            if (extKey == null)
                return list;

            string[] exts = extKey.GetSubKeyNames();

            foreach (string ext in exts)
            {
                string type = TypeOfFile(ext);
                if (type != SR.Global.UndefinedFileType)
                {
                    list.Add(new FileTypeWrapper(ext, type));
                }
            }

            list.Sort();
            return list;
        }

        public static void FillComboBoxByFilesTypes(SilentComboBox comboBox)
        {
            comboBox.Items.Clear();

            int priorityIndex = 1;

            // This entry stays at index 0 and is the one selected at the end; its text becomes the
            // localized label plus " (*.*)".
            comboBox.Items.Add(new FileTypeWrapper(".*", SR.Global.AllFilesAndFolders));

            ArrayList list = GetFileTypesArrayList();

            for (int i = 0; i < list.Count; i++)
            {
                FileTypeWrapper fInfo = (FileTypeWrapper)list[i];

                // Matches are inserted at positions 1, 2, 3 in the order they appear in the
                // already sorted list, so they stay sorted among themselves ahead of all other
                // types, which are appended.
                if (fInfo.FileExt == ".doc" ||
                    fInfo.FileExt == ".docx" ||
                    fInfo.FileExt == ".xls" ||
                    fInfo.FileExt == ".xlsx" ||
                    fInfo.FileExt == ".ppt" ||
                    fInfo.FileExt == ".pptx" ||
                    fInfo.FileExt == ".eml" ||
                    fInfo.FileExt == ".pst")
                {
                    comboBox.Items.Insert(priorityIndex++, fInfo);
                }
                else
                {
                    comboBox.Items.Add(fInfo);
                }
            }

            comboBox.SelectedItem = comboBox.Items[0];
            comboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Resolves in two hops: the extension key's default value names a class key, and that
        /// key's default value is the description, e.g. ".abc" to "abcfile" to "ABC Document". A
        /// missing key or value at either hop returns UndefinedFileType.
        /// </summary>
        public static string TypeOfFile(string Extension)
        {
            string typeOfFile = SR.Global.UndefinedFileType;

            RegistryKey ClassesRootKey = Registry.ClassesRoot;
            RegistryKey extKey = ClassesRootKey.OpenSubKey(Extension);

            try
            {
                if (extKey == null)
                    return typeOfFile;

                object value = extKey.GetValue("");

                if (value == null)
                    return typeOfFile;

                string extValue = value.ToString();

                extKey = ClassesRootKey.OpenSubKey(extValue);

                if (extKey == null)
                    return typeOfFile;

                value = extKey.GetValue("");

                if (value == null)
                    return typeOfFile;

                typeOfFile = value.ToString();
            }
            catch(Exception ex)
            {
                // typeOfFile is only overwritten at the last step, so a failure is logged and the
                // undefined marker is returned.
                SysLog.LogError(ex, "Error at TypeOfFile()");
            }           

            return typeOfFile;
        }
	}

    public class FileTypeWrapper : System.IComparable
    {
        public string FileExt = string.Empty;
        public string FileDescription = string.Empty;

        public FileTypeWrapper(string FileExt, string FileDescription)
        {
            this.FileExt = FileExt;
            // Stored already joined with the extension, e.g. "ABC Document" and ".abc" give "ABC
            // Document (*.abc)"; ToString and sorting both use this text.
            this.FileDescription = FileDescription + " (*" + this.FileExt + ")";
        }

        public FileTypeWrapper()
        {
        }

        public override string ToString() 
        {
            return FileDescription;
        }

        int System.IComparable.CompareTo(object o) 
        {
            // Comparing with an object that is not a FileTypeWrapper throws InvalidCastException.
            return string.Compare(this.FileDescription, ((FileTypeWrapper)o).FileDescription, true);
        }
    }

}
