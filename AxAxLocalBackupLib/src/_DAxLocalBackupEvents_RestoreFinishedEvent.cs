/*
 * Holds the arguments of a finished restore: an integer hResult, a description string and a bClose
 * flag, set by the constructor and publicly writable.
 */
namespace AxAxLocalBackupLib
{
    public class _DAxLocalBackupEvents_RestoreFinishedEvent
    {
        public int hResult;
        public string pwcsDescription;
        public bool bClose;

        public _DAxLocalBackupEvents_RestoreFinishedEvent(int hResult, string pwcsDescription, bool bClose)
        {
            this.hResult = hResult;
            this.pwcsDescription = pwcsDescription;
            this.bClose = bClose;
        }
    }
}
