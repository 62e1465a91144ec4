/*
 * Holds the single file name string passed with DoShowSchedule, in a public field.
 */
namespace AxAxLocalBackupLib
{
    public class _DAxLocalBackupEvents_DoShowScheduleEvent
    {
        public string pwcsFileName;

        public _DAxLocalBackupEvents_DoShowScheduleEvent(string pwcsFileName)
        {
            this.pwcsFileName = pwcsFileName;
        }
    }
}
