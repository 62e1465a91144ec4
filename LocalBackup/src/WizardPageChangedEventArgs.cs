/*
 * Carries the page a wizard switched to. The page is either given directly or translated from a
 * control event's newPage value into the local WizardPages enum. Each listed page value maps to
 * one WizardPages member, and unlisted values become Undefined. NewPageId exposes the result
 * read-only.
 */
using System;
using AxLocalBackupLib;

namespace LocalBackup
{
	/// <summary>
	/// WizardPageChangedEventArgs bietet Daten für das WizardPageChanged Ereignis.
	/// Achtung: Es darf an diesem File nur dann etwas geändert werden,
	/// wenn der Wizard auch geändert wurde !
	/// ==> LocalBackup.pitp 
	/// </summary>
	public class WizardPageChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Set only in the constructors.
		/// </summary>
		private WizardPages _newPageId;

		public WizardPageChangedEventArgs(_DAxLocalBackupEvents_WizardPageChangedEvent axWizardPageChangedEvent)
		{
			// The mapping follows the order of the wizard's flow. The start value becomes
			// BackupTypePage, and the target file system value becomes RestoreDestinationPage.
			switch (axWizardPageChangedEvent.newPage)
			{
				case LocalBackupLib._WizardPageEnum.wpBackupStart:
					_newPageId = WizardPages.BackupTypePage;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupPreviousPage:
					_newPageId = WizardPages.BackupPreviousPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupManageSchedules:
					_newPageId = WizardPages.BackupManageSchedules;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupFileSet:
					_newPageId = WizardPages.BackupFilesetPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupPatternExclusion:
					_newPageId = WizardPages.BackupExcludesPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupStorageLocation:
					_newPageId = WizardPages.BackupLocationPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupFirstSnapshotSettings:
					_newPageId = WizardPages.BackupSettingsPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupScheduler:
					_newPageId = WizardPages.BackupSchedulePage;
					break;
				case LocalBackupLib._WizardPageEnum.wpBackupProgress:
					_newPageId = WizardPages.BackupProgressPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpRestoreStorageLocation:
					_newPageId = WizardPages.RestoreLocationPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpRestoreMode:
					_newPageId = WizardPages.RestoreModePage;
					break;
				case LocalBackupLib._WizardPageEnum.wpRestoreFileSet:
					_newPageId = WizardPages.RestoreFilesetPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpRestoreTargetFileSystem:
					_newPageId = WizardPages.RestoreDestinationPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpRestoreSettings:
					_newPageId = WizardPages.RestoreSettingsPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpRestoreProgress:
					_newPageId = WizardPages.RestoreProgressPage;
					break;
				case LocalBackupLib._WizardPageEnum.wpNothing:
					_newPageId = WizardPages.NothingPage;
					break;
				// Page values not listed above do not throw here; they become Undefined.
				default:
					_newPageId = WizardPages.Undefined;
					break;
			}
		}
		/// <summary>
		/// Used when the page is already known as a WizardPages value, so no translation is needed.
		/// </summary>
		public WizardPageChangedEventArgs(WizardPages newPageId)
		{
			_newPageId = newPageId;
		}
		public WizardPages NewPageId
		{
			get	{return _newPageId;}
		}
	}
}
