/*
 * Holds the single file name string passed with a started backup, in a public field.
 */
namespace AxAxLocalBackupLib
{
    public class _DAxLocalBackupEvents_BackupStartedEvent
    {
        public string pwcsFileName;

        public _DAxLocalBackupEvents_BackupStartedEvent(string pwcsFileName)
        {
            this.pwcsFileName = pwcsFileName;
        }
    }
}
