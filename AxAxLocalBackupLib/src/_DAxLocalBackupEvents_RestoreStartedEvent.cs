/*
 * Holds the single file name string passed with a started restore, in a public field.
 */
namespace AxAxLocalBackupLib
{
    public class _DAxLocalBackupEvents_RestoreStartedEvent
    {
        public string pwcsFileName;

        public _DAxLocalBackupEvents_RestoreStartedEvent(string pwcsFileName)
        {
            this.pwcsFileName = pwcsFileName;
        }
    }
}
