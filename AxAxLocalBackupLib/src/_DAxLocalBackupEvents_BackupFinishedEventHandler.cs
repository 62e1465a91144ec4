/*
 * Handler signature that receives a sender and finished-backup arguments.
 */
namespace AxAxLocalBackupLib
{
    public delegate void _DAxLocalBackupEvents_BackupFinishedEventHandler(object sender, _DAxLocalBackupEvents_BackupFinishedEvent e);
}
