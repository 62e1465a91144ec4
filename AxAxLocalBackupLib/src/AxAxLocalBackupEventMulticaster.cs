/*
 * Turns the backup control's COM event callbacks into .NET events on the owning AxAxLocalBackup.
 * Each callback wraps its arguments in an event object and calls the parent's matching Raise
 * method, with the parent as sender.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
//Support class for handling events from the sink objects

namespace AxAxLocalBackupLib
{
	public class AxAxLocalBackupEventMulticaster : AxLocalBackupLib._DAxLocalBackupEvents {

		/// <summary>
		/// The parent is set once in the constructor. A null parent would fail on the first
		/// callback.
		/// </summary>
		private AxAxLocalBackup parent;

		public AxAxLocalBackupEventMulticaster(AxAxLocalBackup parent) {
			this.parent = parent;
		}

		public virtual void RestoreStarted(string pwcsFileName) {
			_DAxLocalBackupEvents_RestoreStartedEvent e = new _DAxLocalBackupEvents_RestoreStartedEvent(pwcsFileName);
			parent.RaiseOnRestoreStarted(parent, e);
		}

		/// <summary>
		/// The result code, description and close flag pass through unchanged.
		/// </summary>
		public virtual void RestoreFinished(int hResult, string pwcsDescription, bool bClose) {
			_DAxLocalBackupEvents_RestoreFinishedEvent e = new _DAxLocalBackupEvents_RestoreFinishedEvent(hResult, pwcsDescription, bClose);
			parent.RaiseOnRestoreFinished(parent, e);
		}

		public virtual void BackupStarted(string pwcsFileName) {
			_DAxLocalBackupEvents_BackupStartedEvent e = new _DAxLocalBackupEvents_BackupStartedEvent(pwcsFileName);
			parent.RaiseOnBackupStarted(parent, e);
		}

		public virtual void BackupFinished(int hResult, string pwcsDescription, bool bClose) {
			_DAxLocalBackupEvents_BackupFinishedEvent e = new _DAxLocalBackupEvents_BackupFinishedEvent(hResult, pwcsDescription, bClose);
			parent.RaiseOnBackupFinished(parent, e);
		}

		/// <summary>
		/// Cancel carries no arguments, so plain EventArgs is sent.
		/// </summary>
		public virtual void OnCancel() {
			EventArgs e = new EventArgs();
			parent.RaiseOnOnCancel(parent, e);
		}

		public virtual void DoShowSchedule(string pwcsFileName) {
			_DAxLocalBackupEvents_DoShowScheduleEvent e = new _DAxLocalBackupEvents_DoShowScheduleEvent(pwcsFileName);
			parent.RaiseOnDoShowSchedule(parent, e);
		}

	}

}
