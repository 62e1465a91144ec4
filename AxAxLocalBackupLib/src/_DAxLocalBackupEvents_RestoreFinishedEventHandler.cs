/*
 * Handler signature that receives a sender and finished-restore arguments.
 */
namespace AxAxLocalBackupLib
{
    public delegate void _DAxLocalBackupEvents_RestoreFinishedEventHandler(object sender, _DAxLocalBackupEvents_RestoreFinishedEvent e);
}
