/*
 * A user control that lists scheduled backup tasks and lets the user create, edit, delete or
 * immediately run them. LoadData fills the list from TaskService.GetTasksLocalBackup and stores
 * each SchedulerTask in its item's Tag, and each action handler reads the task back from the first
 * selected item. New and edit requests are not carried out here: they are raised through the
 * PressButton event with a TypeButton and the task, so the host does the work. Deletions go
 * straight to a new Scheduler and then update the list in place, while the selection handler
 * recomputes which buttons are enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NordaRix;
using System.Diagnostics;
using LanriVo;
using CalnoNo.TaskSheduler;
using TaskScheduler;
using LocalBackup;

namespace LocalBackup
{
	internal class ScheduleSet : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView ltvBackupSets;
		private System.Windows.Forms.ColumnHeader colBackupSetName;
		private NordaRix.ColorButton btnNew;
		private NordaRix.ColorButton btnEdit;
		private NordaRix.ColorButton btnDelete;
		private NordaRix.ColorButton btnRunNow;
		private System.Windows.Forms.PictureBox pcbBackground;
		private System.Windows.Forms.ContextMenu ctmEdit;
		private System.Windows.Forms.ContextMenu ctmDelete;
		private System.Windows.Forms.MenuItem mnuEditSceduleTime;
		private System.Windows.Forms.MenuItem mnuEditFileSet;
		private System.Windows.Forms.MenuItem mnuDeleteSelected;
		private System.Windows.Forms.MenuItem mnuDeleteAll;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ScheduleSet()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
  
			// Set after InitializeComponent, so this image replaces the one loaded from the
			// designer resources.
			pcbBackground.Image = ImageResource.LocalBackupBackground;
			// The list is filled as soon as the control is built, so no separate call is needed
			// before first display.
			LoadData();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScheduleSet));
			this.ltvBackupSets = new System.Windows.Forms.ListView();
			this.colBackupSetName = new System.Windows.Forms.ColumnHeader();
			this.btnNew = new NordaRix.ColorButton();
			this.btnEdit = new NordaRix.ColorButton();
			this.btnDelete = new NordaRix.ColorButton();
			this.btnRunNow = new NordaRix.ColorButton();
			this.pcbBackground = new System.Windows.Forms.PictureBox();
			this.ctmEdit = new System.Windows.Forms.ContextMenu();
			this.mnuEditSceduleTime = new System.Windows.Forms.MenuItem();
			this.mnuEditFileSet = new System.Windows.Forms.MenuItem();
			this.ctmDelete = new System.Windows.Forms.ContextMenu();
			this.mnuDeleteSelected = new System.Windows.Forms.MenuItem();
			this.mnuDeleteAll = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// ltvBackupSets
			// 
			this.ltvBackupSets.AccessibleDescription = resources.GetString("ltvBackupSets.AccessibleDescription");
			this.ltvBackupSets.AccessibleName = resources.GetString("ltvBackupSets.AccessibleName");
			this.ltvBackupSets.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("ltvBackupSets.Alignment")));
			this.ltvBackupSets.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ltvBackupSets.Anchor")));
			this.ltvBackupSets.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ltvBackupSets.BackgroundImage")));
			this.ltvBackupSets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.colBackupSetName});
			this.ltvBackupSets.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ltvBackupSets.Dock")));
			this.ltvBackupSets.Enabled = ((bool)(resources.GetObject("ltvBackupSets.Enabled")));
			this.ltvBackupSets.Font = ((System.Drawing.Font)(resources.GetObject("ltvBackupSets.Font")));
			this.ltvBackupSets.FullRowSelect = true;
			this.ltvBackupSets.GridLines = true;
			this.ltvBackupSets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.ltvBackupSets.HideSelection = false;
			this.ltvBackupSets.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ltvBackupSets.ImeMode")));
			this.ltvBackupSets.LabelWrap = ((bool)(resources.GetObject("ltvBackupSets.LabelWrap")));
			this.ltvBackupSets.Location = ((System.Drawing.Point)(resources.GetObject("ltvBackupSets.Location")));
			this.ltvBackupSets.MultiSelect = false;
			this.ltvBackupSets.Name = "ltvBackupSets";
			this.ltvBackupSets.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ltvBackupSets.RightToLeft")));
			this.ltvBackupSets.Size = ((System.Drawing.Size)(resources.GetObject("ltvBackupSets.Size")));
			this.ltvBackupSets.TabIndex = ((int)(resources.GetObject("ltvBackupSets.TabIndex")));
			this.ltvBackupSets.Text = resources.GetString("ltvBackupSets.Text");
			this.ltvBackupSets.View = System.Windows.Forms.View.Details;
			this.ltvBackupSets.Visible = ((bool)(resources.GetObject("ltvBackupSets.Visible")));
			this.ltvBackupSets.Resize += new System.EventHandler(this.ltvBackupSets_Resize);
			this.ltvBackupSets.BindingContextChanged += new System.EventHandler(this.ltvBackupSets_BindingContextChanged);
			this.ltvBackupSets.SelectedIndexChanged += new System.EventHandler(this.ltvBackupSets_SelectedIndexChanged);
			// 
			// colBackupSetName
			// 
			this.colBackupSetName.Text = resources.GetString("colBackupSetName.Text");
			this.colBackupSetName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colBackupSetName.TextAlign")));
			this.colBackupSetName.Width = ((int)(resources.GetObject("colBackupSetName.Width")));
			// 
			// btnNew
			// 
			this.btnNew.AccessibleDescription = resources.GetString("btnNew.AccessibleDescription");
			this.btnNew.AccessibleName = resources.GetString("btnNew.AccessibleName");
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNew.Anchor")));
			this.btnNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNew.Dock")));
			this.btnNew.Enabled = ((bool)(resources.GetObject("btnNew.Enabled")));
			this.btnNew.Font = ((System.Drawing.Font)(resources.GetObject("btnNew.Font")));
			this.btnNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNew.ImeMode")));
			this.btnNew.Location = ((System.Drawing.Point)(resources.GetObject("btnNew.Location")));
			this.btnNew.Name = "btnNew";
			this.btnNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNew.RightToLeft")));
			this.btnNew.Size = ((System.Drawing.Size)(resources.GetObject("btnNew.Size")));
			this.btnNew.TabIndex = ((int)(resources.GetObject("btnNew.TabIndex")));
			this.btnNew.Text = resources.GetString("btnNew.Text");
			this.btnNew.Visible = ((bool)(resources.GetObject("btnNew.Visible")));
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleDescription = resources.GetString("btnEdit.AccessibleDescription");
			this.btnEdit.AccessibleName = resources.GetString("btnEdit.AccessibleName");
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
			this.btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEdit.Dock")));
			this.btnEdit.Enabled = ((bool)(resources.GetObject("btnEdit.Enabled")));
			this.btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("btnEdit.Font")));
			this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEdit.ImeMode")));
			this.btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("btnEdit.Location")));
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEdit.RightToLeft")));
			this.btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("btnEdit.Size")));
			this.btnEdit.TabIndex = ((int)(resources.GetObject("btnEdit.TabIndex")));
			this.btnEdit.Text = resources.GetString("btnEdit.Text");
			this.btnEdit.Visible = ((bool)(resources.GetObject("btnEdit.Visible")));
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnEdit_MouseDown);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = resources.GetString("btnDelete.AccessibleDescription");
			this.btnDelete.AccessibleName = resources.GetString("btnDelete.AccessibleName");
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
			this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDelete.Dock")));
			this.btnDelete.Enabled = ((bool)(resources.GetObject("btnDelete.Enabled")));
			this.btnDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnDelete.Font")));
			this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDelete.ImeMode")));
			this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnDelete.Location")));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDelete.RightToLeft")));
			this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnDelete.Size")));
			this.btnDelete.TabIndex = ((int)(resources.GetObject("btnDelete.TabIndex")));
			this.btnDelete.Text = resources.GetString("btnDelete.Text");
			this.btnDelete.Visible = ((bool)(resources.GetObject("btnDelete.Visible")));
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDelete_MouseDown);
			// 
			// btnRunNow
			// 
			this.btnRunNow.AccessibleDescription = resources.GetString("btnRunNow.AccessibleDescription");
			this.btnRunNow.AccessibleName = resources.GetString("btnRunNow.AccessibleName");
			this.btnRunNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRunNow.Anchor")));
			this.btnRunNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRunNow.Dock")));
			this.btnRunNow.Enabled = ((bool)(resources.GetObject("btnRunNow.Enabled")));
			this.btnRunNow.Font = ((System.Drawing.Font)(resources.GetObject("btnRunNow.Font")));
			this.btnRunNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRunNow.ImeMode")));
			this.btnRunNow.Location = ((System.Drawing.Point)(resources.GetObject("btnRunNow.Location")));
			this.btnRunNow.Name = "btnRunNow";
			this.btnRunNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRunNow.RightToLeft")));
			this.btnRunNow.Size = ((System.Drawing.Size)(resources.GetObject("btnRunNow.Size")));
			this.btnRunNow.TabIndex = ((int)(resources.GetObject("btnRunNow.TabIndex")));
			this.btnRunNow.Text = resources.GetString("btnRunNow.Text");
			this.btnRunNow.Visible = ((bool)(resources.GetObject("btnRunNow.Visible")));
			this.btnRunNow.Click += new System.EventHandler(this.btnRunNow_Click);
			// 
			// pcbBackground
			// 
			this.pcbBackground.AccessibleDescription = resources.GetString("pcbBackground.AccessibleDescription");
			this.pcbBackground.AccessibleName = resources.GetString("pcbBackground.AccessibleName");
			this.pcbBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbBackground.Anchor")));
			this.pcbBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbBackground.BackgroundImage")));
			this.pcbBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbBackground.Dock")));
			this.pcbBackground.Enabled = ((bool)(resources.GetObject("pcbBackground.Enabled")));
			this.pcbBackground.Font = ((System.Drawing.Font)(resources.GetObject("pcbBackground.Font")));
			this.pcbBackground.Image = ((System.Drawing.Image)(resources.GetObject("pcbBackground.Image")));
			this.pcbBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbBackground.ImeMode")));
			this.pcbBackground.Location = ((System.Drawing.Point)(resources.GetObject("pcbBackground.Location")));
			this.pcbBackground.Name = "pcbBackground";
			this.pcbBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbBackground.RightToLeft")));
			this.pcbBackground.Size = ((System.Drawing.Size)(resources.GetObject("pcbBackground.Size")));
			this.pcbBackground.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbBackground.SizeMode")));
			this.pcbBackground.TabIndex = ((int)(resources.GetObject("pcbBackground.TabIndex")));
			this.pcbBackground.TabStop = false;
			this.pcbBackground.Text = resources.GetString("pcbBackground.Text");
			this.pcbBackground.Visible = ((bool)(resources.GetObject("pcbBackground.Visible")));
			// 
			// ctmEdit
			// 
			this.ctmEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuEditSceduleTime,
																					this.mnuEditFileSet});
			this.ctmEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctmEdit.RightToLeft")));
			// 
			// mnuEditSceduleTime
			// 
			this.mnuEditSceduleTime.Enabled = ((bool)(resources.GetObject("mnuEditSceduleTime.Enabled")));
			this.mnuEditSceduleTime.Index = 0;
			this.mnuEditSceduleTime.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuEditSceduleTime.Shortcut")));
			this.mnuEditSceduleTime.ShowShortcut = ((bool)(resources.GetObject("mnuEditSceduleTime.ShowShortcut")));
			this.mnuEditSceduleTime.Text = resources.GetString("mnuEditSceduleTime.Text");
			this.mnuEditSceduleTime.Visible = ((bool)(resources.GetObject("mnuEditSceduleTime.Visible")));
			this.mnuEditSceduleTime.Click += new System.EventHandler(this.mnuEditSceduleTime_Click);
			// 
			// mnuEditFileSet
			// 
			this.mnuEditFileSet.Enabled = ((bool)(resources.GetObject("mnuEditFileSet.Enabled")));
			this.mnuEditFileSet.Index = 1;
			this.mnuEditFileSet.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuEditFileSet.Shortcut")));
			this.mnuEditFileSet.ShowShortcut = ((bool)(resources.GetObject("mnuEditFileSet.ShowShortcut")));
			this.mnuEditFileSet.Text = resources.GetString("mnuEditFileSet.Text");
			this.mnuEditFileSet.Visible = ((bool)(resources.GetObject("mnuEditFileSet.Visible")));
			this.mnuEditFileSet.Click += new System.EventHandler(this.mnuEditFileSet_Click);
			// 
			// ctmDelete
			// 
			this.ctmDelete.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuDeleteSelected,
																					  this.mnuDeleteAll});
			this.ctmDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctmDelete.RightToLeft")));
			// 
			// mnuDeleteSelected
			// 
			this.mnuDeleteSelected.Enabled = ((bool)(resources.GetObject("mnuDeleteSelected.Enabled")));
			this.mnuDeleteSelected.Index = 0;
			this.mnuDeleteSelected.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuDeleteSelected.Shortcut")));
			this.mnuDeleteSelected.ShowShortcut = ((bool)(resources.GetObject("mnuDeleteSelected.ShowShortcut")));
			this.mnuDeleteSelected.Text = resources.GetString("mnuDeleteSelected.Text");
			this.mnuDeleteSelected.Visible = ((bool)(resources.GetObject("mnuDeleteSelected.Visible")));
			this.mnuDeleteSelected.Click += new System.EventHandler(this.mnuDeleteSelected_Click);
			// 
			// mnuDeleteAll
			// 
			this.mnuDeleteAll.Enabled = ((bool)(resources.GetObject("mnuDeleteAll.Enabled")));
			this.mnuDeleteAll.Index = 1;
			this.mnuDeleteAll.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuDeleteAll.Shortcut")));
			this.mnuDeleteAll.ShowShortcut = ((bool)(resources.GetObject("mnuDeleteAll.ShowShortcut")));
			this.mnuDeleteAll.Text = resources.GetString("mnuDeleteAll.Text");
			this.mnuDeleteAll.Visible = ((bool)(resources.GetObject("mnuDeleteAll.Visible")));
			this.mnuDeleteAll.Click += new System.EventHandler(this.mnuDeleteAll_Click);
			// 
			// ScheduleSet
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.ltvBackupSets);
			this.Controls.Add(this.btnRunNow);
			this.Controls.Add(this.pcbBackground);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ScheduleSet";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion


		private void btnNew_Click(object sender, System.EventArgs e)
		{
			OnPressButton(TypeButton.New,null);
		}

		#region Members
		/// <summary>
		/// Rebuilds the list from scratch each time, so it can be called again to refresh. It ends
		/// by running the selection handler, because a cleared and refilled list has no selection
		/// and the Edit and Run buttons must be disabled to match.
		/// </summary>
		public void LoadData()
		{
			ltvBackupSets.Items.Clear();
			ListViewItem lvw;
			foreach(SchedulerTask task in TaskService.GetTasksLocalBackup())
			{
				lvw = new ListViewItem();
				lvw.Text = task.Name;
				lvw.Tag = task;
				ltvBackupSets.Items.Add(lvw);
			}
			btnDelete.Enabled = ltvBackupSets.Items.Count>0;
			ltvBackupSets_SelectedIndexChanged(this,EventArgs.Empty);
		}

		/// <summary>
		/// MultiSelect is off, so at most one row is selected. Edit, delete-selected and run need
		/// that row; the Delete button only needs the list to be non-empty, because its menu also
		/// offers delete-all.
		/// </summary>
		private void ltvBackupSets_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (ltvBackupSets.SelectedItems.Count == 0)
			{
				btnEdit.Enabled = false;
				mnuDeleteSelected.Enabled = false;
				btnRunNow.Enabled = false;
			}
			else
			{
				btnEdit.Enabled = true;
				mnuDeleteSelected.Enabled = true;
				btnRunNow.Enabled = true;
			}
			btnDelete.Enabled = ltvBackupSets.Items.Count>0;
		}

		private void ltvBackupSets_BindingContextChanged(object sender, System.EventArgs e)
		{
			// Reuses the selection logic so the button states are recomputed whenever the binding
			// context changes.
			ltvBackupSets_SelectedIndexChanged(sender, e);
		}

		private void btnRunNow_Click(object sender, System.EventArgs e)
		{
			if(ltvBackupSets.Items.Count==0 || ltvBackupSets.SelectedItems.Count==0)
			{
				return;
			}	
			SchedulerTask task = (SchedulerTask)(ltvBackupSets.SelectedItems[0].Tag);

			string InvoketParameter;
			string BackupFile;
			// Splits the task's parameter string into an invocation parameter and a backup file
			// path; only the path is used here.
			LocalBackupContainer.Parse(task.Parameters, out InvoketParameter, out BackupFile);
			// The busy check runs before the confirmation prompt, so the user is not asked to
			// confirm a run that cannot start.
			if(LocalBackupContainer.IsFileBusy(BackupFile))
			{
				VALSAFENMessageBox.Show(this,
					SR.LocalBackupContainer.FileBusy,
					SR.LocalBackupContainer.LocalBackup,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				return;
			}
			
			
			if(VALSAFENMessageBox.Show(this,
				string.Format(SR.SceduleSet.RunTask,task.Name),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question)!=DialogResult.OK)
			{
				return;
			}

			// Starts the task's application with the same parameters the scheduler stores, and
			// returns at once without waiting for it to finish.
			Process p = new Process();
			p.StartInfo.FileName=task.ApplicationName;
			p.StartInfo.Arguments=task.Parameters;
			p.Start();
		}

		#endregion

		#region events

		public event ButtonEventHandler PressButton;
		/// <summary>
		/// Raised only when someone is subscribed; for New the task is null.
		/// </summary>
		protected void OnPressButton(TypeButton typeButtom, SchedulerTask scheduler) 
		{
			if (PressButton!=null) 
			{ 
				PressButton(this,new ButtonEventArgs(typeButtom, scheduler));
			}
		} 

		private void ltvBackupSets_Resize(object sender, System.EventArgs e)
		{
			// The single column follows the list's width, for example a 200-pixel list gives a
			// 191-pixel column.
			colBackupSetName.Width = ltvBackupSets.Width - 9;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			ShowEditMenu();
		}

		private void btnEdit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowEditMenu();
		}
		private void ShowEditMenu()
		{
			// Opens the menu at the button's lower-left corner, in this control's coordinates.
			ctmEdit.Show(this,new Point(btnEdit.Left,btnEdit.Bottom));
		}

		private void btnDelete_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowDeleteMenu();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			ShowDeleteMenu();
		}
		private void ShowDeleteMenu()
		{
			ctmDelete.Show(this,new Point(btnDelete.Left,btnDelete.Bottom));
		}

		private void mnuDeleteSelected_Click(object sender, System.EventArgs e)
		{
			if(ltvBackupSets.Items.Count==0 || ltvBackupSets.SelectedItems.Count==0)
			{
				return;
			}

			SchedulerTask task = (SchedulerTask)(ltvBackupSets.SelectedItems[0].Tag);
			string Question = string.Format(SR.SS_UCSCHEDULE_SET_WANT_DELETE_BACKUP,task.Name);	
			DialogResult dr = VALSAFENMessageBox.Show(this,Question,MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation);

			if(dr==DialogResult.OK)
			{
				// Removes the scheduled task by name first, then drops its row without reloading
				// from TaskService.
				Scheduler scd = new Scheduler();
				scd.DeleteTask(task.Name);
				ltvBackupSets.Items.Remove(ltvBackupSets.SelectedItems[0]);
				btnDelete.Enabled = ltvBackupSets.Items.Count>0;
			}
		}

		private void mnuDeleteAll_Click(object sender, System.EventArgs e)
		{
			if(ltvBackupSets.Items.Count==0)
			{
				return;
			}

			DialogResult dr = VALSAFENMessageBox.Show(this,SR.SS_UCSCHEDULE_SET_DELETE_ALL_TASKS,
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Exclamation);

			if(dr == DialogResult.Yes)
			{
				Scheduler scd = new Scheduler();
				// Removes the scheduler's tasks for Scheduler.LocalTasksCreator, then clears the
				// list and reruns the selection logic, which disables every action button.
				scd.DeleteAll(Scheduler.LocalTasksCreator);
				ltvBackupSets.Items.Clear();
				ltvBackupSets_SelectedIndexChanged(this,EventArgs.Empty);
		
			}
		}
		private void mnuEditSceduleTime_Click(object sender, System.EventArgs e)
		{
			if(ltvBackupSets.Items.Count==0 || ltvBackupSets.SelectedItems.Count==0)
			{
				return;
			}

			SchedulerTask task = (SchedulerTask)(ltvBackupSets.SelectedItems[0].Tag);
			// Hands the selected task to the host to edit its schedule.
			OnPressButton(TypeButton.EditSchedule,task);
		}

		private void mnuEditFileSet_Click(object sender, System.EventArgs e)
		{
			if(ltvBackupSets.Items.Count==0 || ltvBackupSets.SelectedItems.Count==0)
			{
				return;
			}

			SchedulerTask task = (SchedulerTask)(ltvBackupSets.SelectedItems[0].Tag);
			OnPressButton(TypeButton.EditFileSet,task);
		}
		#endregion

		/// <summary>
		/// Tells the PressButton subscriber which action was requested.
		/// </summary>
		public enum TypeButton
		{
			New,
			EditSchedule,
			EditFileSet
		}
		public delegate void ButtonEventHandler(object sender, ButtonEventArgs args);
		/// <summary>
		/// Carries the requested action, exposed as TypeExit, and the related task, exposed as
		/// Schedule; the task is null for New.
		/// </summary>
		public class ButtonEventArgs : EventArgs
		{
			public ButtonEventArgs(TypeButton typeButtom, SchedulerTask scheduler)
			{
				_typeButtom = typeButtom;
				_scheduler  = scheduler;
			}


			public TypeButton TypeExit
			{
				get{return _typeButtom;}
			}

			public SchedulerTask Schedule
			{
				get{return _scheduler;}
			}

			private TypeButton                 _typeButtom;
			private SchedulerTask _scheduler;
		}
	}
}
