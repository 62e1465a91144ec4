/*
 * Holds the arguments of a finished backup: an integer hResult, a description string and a bClose
 * flag, set by the constructor and publicly writable.
 */
namespace AxAxLocalBackupLib
{
    public class _DAxLocalBackupEvents_BackupFinishedEvent
    {
        public int hResult;
        public string pwcsDescription;
        public bool bClose;

        public _DAxLocalBackupEvents_BackupFinishedEvent(int hResult, string pwcsDescription, bool bClose)
        {
            this.hResult = hResult;
            this.pwcsDescription = pwcsDescription;
            this.bClose = bClose;
        }
    }
}
