/*
 * Declares the dispatch-based COM callbacks whose members mirror IRecoveryApi's results:
 * GetFileListComplete carries the same six arrays GetFileList returns, and RecoverFilesComplete
 * pairs keys with messages.
 */
using System.Runtime.InteropServices;

namespace ValsafenClientApi {
    [Guid("13740B54-3C22-4cde-9AB2-B0BFAD0F98F2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRecoveryApiEvents {
        void GetFileListComplete(
            string[] keys,
            string[] files,
            int[] sizes,
            string[] versions,
            string[] systemNames,
            string[] backupDates);

        void GetFileListError(string errorMessage);

        void RecoverFilesProgress(
            string key,
            double fileProgress,
            double totalProgress);

        void RecoverFilesComplete(string[] key, string[] errorMessage);

    }
}
