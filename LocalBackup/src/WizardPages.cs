/*
 * Declares the two event delegate signatures for page changes and page-control changes in the
 * wizard, and the enum that numbers its pages.
 */
namespace LocalBackup
{
    /// <summary>
    /// Handlers receive the sender as a plain object, so they must cast it to reach the container.
    /// </summary>
    public delegate void WizardPageChangedHandler(object LocalBackupContainer, WizardPageChangedEventArgs PageChangedInfo);

    public delegate void WizardPageControlChangedHandler(object LocalBackupContainer, WizardPageControlChangedEventArgs ctrl);

    /// <summary>
    /// Identifies the pages of the Local Backup wizard.
    /// </summary>
    public enum WizardPages : int
    {
        /// <summary>
        /// Zero is the default of any enum field left unassigned, so such a field reads as
        /// Undefined rather than as a real page.
        /// </summary>
        Undefined = 0,
        NothingPage = 1,
        BackupTypePage = 2,
        BackupModePage = 3,
        BackupPreviousPage = 4,
        BackupManageSchedules = 5,
        BackupFilesetPage = 6,
        BackupExcludesPage = 7,
        BackupLocationPage = 8,
        BackupSettingsPage = 9,
        BackupSchedulePage = 10,
        BackupProgressPage = 11,
        RestoreLocationPage = 12,
        RestoreModePage = 13,
        RestoreDestinationPage = 14,
        RestoreFilesetPage = 15,
        RestoreSettingsPage = 16,
        RestoreProgressPage = 17,
        /// <summary>
        /// The member name uses the "Scedule" spelling.
        /// </summary>
        EditScedulePage = 18,
        SummaryPage = 19,
    }
}
