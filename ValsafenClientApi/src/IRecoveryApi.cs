/*
 * Declares an IUnknown-based COM interface for recovering backed-up files: log in, list stored
 * files, recover or delete them by key, and log out. Listing and recovery each come both as a
 * blocking call with out results and as a Start/Cancel pair returning nothing directly.
 */
using System.Runtime.InteropServices;

namespace ValsafenClientApi {
    [Guid("09406581-01E4-4545-A49B-90B56FC418BC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRecoveryApi {
        bool Login(string login, string password, out string errorMessage);

        bool GetFileList(
            out string[] keys,
            out string[] files,
            out int[] sizes,
            out string[] versions,
            out string[] systemNames,
            out string[] backupDates,
            out string errorMessage);

        void StartGetFileList();

        void CancelGetFileList();

        void RecoverFiles(string[] keys, string[] localPaths, out string[] errorKeys, out string[] errorMessages);

        void StartRecoverFiles(string[] keys, string[] localPaths);

        void CancelRecoverFiles();

        bool DeleteFiles(string[] keys, out string errorMessage);

        bool Logout(out string errorMessage);
    }
}
