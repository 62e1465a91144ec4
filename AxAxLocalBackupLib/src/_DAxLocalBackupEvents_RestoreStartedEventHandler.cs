/*
 * Handler signature that receives a sender and started-restore arguments.
 */
namespace AxAxLocalBackupLib
{
    public delegate void _DAxLocalBackupEvents_RestoreStartedEventHandler(object sender, _DAxLocalBackupEvents_RestoreStartedEvent e);
}
