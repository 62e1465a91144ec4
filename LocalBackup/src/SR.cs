/*
 * Supplies the Local Backup wizard's display text as static string properties, each of which looks
 * up a key in one shared ResourceManager under the culture held in ci. Nested structs group the
 * properties by screen, and the keys they read carry the group name followed by a dot. Nothing is
 * cached: every read calls GetString again, so changing ci alters all text read after the change.
 * A key missing from the resources for the chosen culture and its fallbacks makes GetString return
 * null, and the property returns null too.
 */
using System.Globalization;
using System.Resources;

namespace LocalBackup
{
    /// <summary>
    /// Provides the localized resource text of the Local Backup wizard.
    /// </summary>
    internal sealed class SR
    {
        /// <summary>
        /// Culture passed to every lookup; while it is null, ResourceManager falls back to the
        /// current thread's UI culture. It is a public mutable static with no locking, so set it
        /// before the wizard reads any text.
        /// </summary>
        public static CultureInfo ci;

        /// <summary>
        /// Built from typeof(SR), so resources are found by the type's full name in its own
        /// assembly, with satellite assemblies supplying other cultures. Moving or renaming SR
        /// changes that name and breaks every lookup.
        /// </summary>
        private static ResourceManager _rm = new ResourceManager(typeof(SR));

        /// <summary>
        /// The private constructor blocks instances; every member is static.
        /// </summary>
        private SR()
        {
        }

        /// <summary>
        /// The key differs in casing and punctuation from the property name, and lookups match keys
        /// exactly by default. Renaming a property therefore has no effect on the key, but editing
        /// a key string must be matched in the resource file.
        /// </summary>
        public static string SS_UCSCHEDULE_SET_WANT_DELETE_BACKUP 
                => _rm.GetString("SS_UCScheduleSet_WantDeleteBackup", ci);

        public static string SS_UCSCHEDULE_SET_DELETE_ALL_TASKS 
                => _rm.GetString("SS_UCScheduleSet_DeleteAllTasks", ci);

        public static string SS_UCSCHEDULE_SET_BACKUP_LAUNCHED 
                => _rm.GetString("SS_UCScheduleSet_BackupLaunched", ci);

        /// <summary>
        /// Provides the resource text for the step control forms.
        /// </summary>
        internal struct LocalBackupStepForm
        {
            /// <summary>
            /// Keys in this group take the form "LocalBackupStepForm." plus a suffix. Most pages
            /// have a Title_ and a Left_ pair that read parallel keys.
            /// </summary>
            public static string Step 
                    => SR._rm.GetString("LocalBackupStepForm.Step", SR.ci);
            
            public static string Title_ManageLocalBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Title_ManageLocalBackup", SR.ci);
            
            public static string Left_ManageLocalBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Left_ManageLocalBackup", SR.ci);
            
            public static string Title_BackupModePage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_BackupModePage", SR.ci);
            
            public static string Left_BackupModePage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_BackupModePage", SR.ci);
            
            public static string Title_SetupIncrementalBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Title_SetupIncrementalBackup", SR.ci);
            
            public static string Left_SetupIncrementalBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Left_SetupIncrementalBackup", SR.ci);

            public static string Title_ManageScheduledBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Title_ManageScheduledBackup", SR.ci);
            
            public static string Left_ManageScheduledBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Left_ManageScheduledBackup", SR.ci);
            
            public static string Title_WhatDoYouWantToBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Title_WhatDoYouWantToBackup", SR.ci);
            
            public static string Left_WhatDoYouWantToBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Left_WhatDoYouWantToBackup", SR.ci);
            
            /// <summary>
            /// The property name drops the underscore that the key keeps before "Note". Searching
            /// the resources for the property name will not find this entry.
            /// </summary>
            public static string Left_WhatDoYouWantToBackupNote 
                    => SR._rm.GetString("LocalBackupStepForm.Left_WhatDoYouWantToBackup_Note", SR.ci);

            public static string Title_BackupExcludesPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_BackupExcludesPage", SR.ci);
            
            public static string Left_BackupExcludesPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_BackupExcludesPage", SR.ci);

            public static string Title_BackupLocationPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_BackupLocationPage", SR.ci);
            
            public static string Left_BackupLocationPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_BackupLocationPage", SR.ci);

            public static string Title_BackupSettingsPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_BackupSettingsPage", SR.ci);
            
            public static string Left_BackupSettingsPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_BackupSettingsPage", SR.ci);

            public static string Title_BackupSchedulePage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_BackupSchedulePage", SR.ci);
            
            public static string Left_BackupSchedulePage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_BackupSchedulePage", SR.ci);
            
            public static string Title_BackupProgressPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_BackupProgressPage", SR.ci);
            
            public static string Left_BackupProgressPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_BackupProgressPage", SR.ci);

            public static string Title_RestoreLocationPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_RestoreLocationPage", SR.ci);
            
            public static string Left_RestoreLocationPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_RestoreLocationPage", SR.ci);

            public static string Title_RestoreModePage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_RestoreModePage", SR.ci);
            
            public static string Left_RestoreModePage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_RestoreModePage", SR.ci);

            public static string Title_RestoreDestinationPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_RestoreDestinationPage", SR.ci);
            
            public static string Left_RestoreDestinationPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_RestoreDestinationPage", SR.ci);

            public static string Title_RestoreFilesetPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_RestoreFilesetPage", SR.ci);
            
            public static string Left_RestoreFilesetPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_RestoreFilesetPage", SR.ci);

            public static string Title_RestoreSettingsPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_RestoreSettingsPage", SR.ci);
            
            public static string Left_RestoreSettingsPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_RestoreSettingsPage", SR.ci);

            public static string Title_RestoreProgressPage 
                    => SR._rm.GetString("LocalBackupStepForm.Title_RestoreProgressPage", SR.ci);
            
            public static string Left_RestoreProgressPage 
                    => SR._rm.GetString("LocalBackupStepForm.Left_RestoreProgressPage", SR.ci);
            
            /// <summary>
            /// From here on the Left_ properties have no Title_ partner; each one still reads its
            /// own key in this group.
            /// </summary>
            public static string Left_FullBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Left_FullBackup", SR.ci);
            
            public static string Left_IncrementalBackup 
                    => SR._rm.GetString("LocalBackupStepForm.Left_IncrementalBackup", SR.ci);
            
            public static string Left_ManageSchedules 
                    => SR._rm.GetString("LocalBackupStepForm.Left_ManageSchedules", SR.ci);
            
            public static string Left_CreateIncremental 
                    => SR._rm.GetString("LocalBackupStepForm.Left_CreateIncremental", SR.ci);
            
            public static string Left_SelectExisting 
                    => SR._rm.GetString("LocalBackupStepForm.Left_SelectExisting", SR.ci);
            
            public static string Left_Congratulations 
                    => SR._rm.GetString("LocalBackupStepForm.Left_Congratulations", SR.ci);
            
            public static string Left_CustomLocation 
                    => SR._rm.GetString("LocalBackupStepForm.Left_CustomLocation", SR.ci);
            
            public static string Left_DefaultLocation 
                    => SR._rm.GetString("LocalBackupStepForm.Left_DefaultLocation", SR.ci);
        }

        /// <summary>
        /// Text for the task-edit screen; its two keys take the prefix "EditTask.".
        /// </summary>
        internal struct EditTask
        {
            /// <summary>
            /// Reads the "EditTask.TaskExists" entry.
            /// </summary>
            public static string TaskExists => SR._rm.GetString("EditTask.TaskExists", SR.ci);
            
            /// <summary>
            /// Reads the "EditTask.Replace" entry.
            /// </summary>
            public static string Replace => SR._rm.GetString("EditTask.Replace", SR.ci);
        }

        /// <summary>
        /// Provides the resource text for the Local Backup container form.
        /// </summary>
        internal struct LocalBackupContainer
        {
            /// <summary>
            /// Run backup command.
            /// </summary>
            public static string RunBackup => SR._rm.GetString("LocalBackupContainer.RunBackup", SR.ci);
            
            /// <summary>
            /// Is a constant value for the LocalBackup integration (title).
            /// </summary>
            public static string LocalBackup 
                    => "Local Backup";
            
            /// <summary>
            /// Is a constant value for when the backup configuration is being hold by another process.
            /// </summary>
            public static string FileBusy => "This backup set is being used by another process. Please wait for it to finish and try again";
        }

        /// <summary>
        /// Provides the resource text for Show Scheduled Backup Set Container.
        /// </summary>
        internal struct SceduleSet
        {
            /// <summary>
            /// The key uses the same "SceduleSet" spelling as the struct name. Correcting the
            /// spelling in only one place breaks the lookup.
            /// </summary>
            public static string RunTask => SR._rm.GetString("SceduleSet.RunTask", SR.ci);
        }

        /// <summary>
        /// Provides the resource text for the wizard buttons.
        /// </summary>
        internal struct Buttons
        {
            /// <summary>
            /// Button captions; "Buttons." plus the caption name forms each key.
            /// </summary>
            public static string Next => SR._rm.GetString("Buttons.Next", SR.ci);

            /// <summary>
            /// Like the other captions, this is read through ci on every access. A button set
            /// before ci changes keeps its old language until its text is read again.
            /// </summary>
            public static string Finish => SR._rm.GetString("Buttons.Finish", SR.ci);

            public static string Save => SR._rm.GetString("Buttons.Save", SR.ci);

            public static string Close => SR._rm.GetString("Buttons.Close", SR.ci);
        }
    }
}
