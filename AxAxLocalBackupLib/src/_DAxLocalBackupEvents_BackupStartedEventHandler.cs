/*
 * Handler signature that receives a sender and started-backup arguments.
 */
namespace AxAxLocalBackupLib
{
    public delegate void _DAxLocalBackupEvents_BackupStartedEventHandler(object sender, _DAxLocalBackupEvents_BackupStartedEvent e);
}
