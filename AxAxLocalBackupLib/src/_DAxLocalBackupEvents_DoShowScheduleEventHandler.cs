/*
 * Handler signature that receives a sender and DoShowSchedule arguments.
 */
namespace AxAxLocalBackupLib
{
    public delegate void _DAxLocalBackupEvents_DoShowScheduleEventHandler(object sender, _DAxLocalBackupEvents_DoShowScheduleEvent e);
}
