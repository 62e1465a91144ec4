/*
 * Edits the scheduled backup task of an account as a wizard step. LoadFromAccount looks the task
 * up by a name derived from the account login and fills the controls from it. Apply either deletes
 * that task or saves the editor's schedule back under the same name. The chkAllow checkbox enables
 * or disables the schedule editor and chkAllowToRun through ChangeSheduleState, and each change in
 * the schedule editor rebuilds the RTF description in lblScheduleDescription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NordaRix;
using CalnoNo;
using CalnoNo.TaskSheduler;
using LanriVo;
using TaskScheduler;

namespace CyveTix
{
	/// <summary>
	/// Summary description for OnlineBackupSheduler.
	/// </summary>
	public class OnlineBackupSheduler : CyveTix.BaseWizardStep
	{
		#region Designer properties & controls
		protected CalnoNo.TaskSheduler.BaseSheduleEdit ucSheduleEdit;
		protected System.Windows.Forms.GroupBox grpAllow;
		protected System.Windows.Forms.CheckBox chkAllow;
		protected NordaRix.InfoBox lblScheduleDescription;
		protected System.Windows.Forms.CheckBox chkAllowToRun;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		//---------------------------------------------------------------------------------------------
		public OnlineBackupSheduler()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must follow InitializeComponent, because TimeDescription reads the value of
			// ucSheduleEdit.
			lblScheduleDescription.Rtf = TimeDescription;
		}

		//---------------------------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupSheduler));
			this.chkAllowToRun = OnlineWizardFactory.Instance.CreateCheckBox();
			this.grpAllow = new System.Windows.Forms.GroupBox();
			this.chkAllow = OnlineWizardFactory.Instance.CreateCheckBox();
			this.lblScheduleDescription = new NordaRix.InfoBox();
			this.ucSheduleEdit = CalnoNo.TaskSheduler.ScheduleFactory.Instance.CreateSheduleEdit();
			this.SuspendLayout();
			// 
			// chkAllowToRun
			// 
			this.chkAllowToRun.AccessibleDescription = resources.GetString("chkAllowToRun.AccessibleDescription");
			this.chkAllowToRun.AccessibleName = resources.GetString("chkAllowToRun.AccessibleName");
			this.chkAllowToRun.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAllowToRun.Anchor")));
			this.chkAllowToRun.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAllowToRun.Appearance")));
			this.chkAllowToRun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAllowToRun.BackgroundImage")));
			this.chkAllowToRun.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowToRun.CheckAlign")));
			this.chkAllowToRun.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAllowToRun.Dock")));
			this.chkAllowToRun.Enabled = ((bool)(resources.GetObject("chkAllowToRun.Enabled")));
			this.chkAllowToRun.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAllowToRun.FlatStyle")));
			this.chkAllowToRun.Font = ((System.Drawing.Font)(resources.GetObject("chkAllowToRun.Font")));
			this.chkAllowToRun.Image = ((System.Drawing.Image)(resources.GetObject("chkAllowToRun.Image")));
			this.chkAllowToRun.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowToRun.ImageAlign")));
			this.chkAllowToRun.ImageIndex = ((int)(resources.GetObject("chkAllowToRun.ImageIndex")));
			this.chkAllowToRun.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAllowToRun.ImeMode")));
			this.chkAllowToRun.Location = ((System.Drawing.Point)(resources.GetObject("chkAllowToRun.Location")));
			this.chkAllowToRun.Name = "chkAllowToRun";
			this.chkAllowToRun.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAllowToRun.RightToLeft")));
			this.chkAllowToRun.Size = ((System.Drawing.Size)(resources.GetObject("chkAllowToRun.Size")));
			this.chkAllowToRun.TabIndex = ((int)(resources.GetObject("chkAllowToRun.TabIndex")));
			this.chkAllowToRun.Text = resources.GetString("chkAllowToRun.Text");
			this.chkAllowToRun.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllowToRun.TextAlign")));
			this.chkAllowToRun.Visible = ((bool)(resources.GetObject("chkAllowToRun.Visible")));
			// 
			// grpAllow
			// 
			this.grpAllow.AccessibleDescription = resources.GetString("grpAllow.AccessibleDescription");
			this.grpAllow.AccessibleName = resources.GetString("grpAllow.AccessibleName");
			this.grpAllow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpAllow.Anchor")));
			this.grpAllow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpAllow.BackgroundImage")));
			this.grpAllow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpAllow.Dock")));
			this.grpAllow.Enabled = ((bool)(resources.GetObject("grpAllow.Enabled")));
			this.grpAllow.Font = ((System.Drawing.Font)(resources.GetObject("grpAllow.Font")));
			this.grpAllow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpAllow.ImeMode")));
			this.grpAllow.Location = ((System.Drawing.Point)(resources.GetObject("grpAllow.Location")));
			this.grpAllow.Name = "grpAllow";
			this.grpAllow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpAllow.RightToLeft")));
			this.grpAllow.Size = ((System.Drawing.Size)(resources.GetObject("grpAllow.Size")));
			this.grpAllow.TabIndex = ((int)(resources.GetObject("grpAllow.TabIndex")));
			this.grpAllow.TabStop = false;
			this.grpAllow.Text = resources.GetString("grpAllow.Text");
			this.grpAllow.Visible = ((bool)(resources.GetObject("grpAllow.Visible")));
			// 
			// chkAllow
			// 
			this.chkAllow.AccessibleDescription = resources.GetString("chkAllow.AccessibleDescription");
			this.chkAllow.AccessibleName = resources.GetString("chkAllow.AccessibleName");
			this.chkAllow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAllow.Anchor")));
			this.chkAllow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAllow.Appearance")));
			this.chkAllow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAllow.BackgroundImage")));
			this.chkAllow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllow.CheckAlign")));
			this.chkAllow.Checked = true;
			this.chkAllow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAllow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAllow.Dock")));
			this.chkAllow.Enabled = ((bool)(resources.GetObject("chkAllow.Enabled")));
			this.chkAllow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAllow.FlatStyle")));
			this.chkAllow.Font = ((System.Drawing.Font)(resources.GetObject("chkAllow.Font")));
			this.chkAllow.Image = ((System.Drawing.Image)(resources.GetObject("chkAllow.Image")));
			this.chkAllow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllow.ImageAlign")));
			this.chkAllow.ImageIndex = ((int)(resources.GetObject("chkAllow.ImageIndex")));
			this.chkAllow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAllow.ImeMode")));
			this.chkAllow.Location = ((System.Drawing.Point)(resources.GetObject("chkAllow.Location")));
			this.chkAllow.Name = "chkAllow";
			this.chkAllow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAllow.RightToLeft")));
			this.chkAllow.Size = ((System.Drawing.Size)(resources.GetObject("chkAllow.Size")));
			this.chkAllow.TabIndex = ((int)(resources.GetObject("chkAllow.TabIndex")));
			this.chkAllow.Text = resources.GetString("chkAllow.Text");
			this.chkAllow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAllow.TextAlign")));
			this.chkAllow.Visible = ((bool)(resources.GetObject("chkAllow.Visible")));
			this.chkAllow.CheckedChanged += new System.EventHandler(this.chkAllow_CheckedChanged);
			// 
			// lblScheduleDescription
			// 
			this.lblScheduleDescription.AccessibleDescription = resources.GetString("lblScheduleDescription.AccessibleDescription");
			this.lblScheduleDescription.AccessibleName = resources.GetString("lblScheduleDescription.AccessibleName");
			this.lblScheduleDescription.AllowBold = false;
			this.lblScheduleDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblScheduleDescription.Anchor")));
			this.lblScheduleDescription.AutoScroll = ((bool)(resources.GetObject("lblScheduleDescription.AutoScroll")));
			this.lblScheduleDescription.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.AutoScrollMargin")));
			this.lblScheduleDescription.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.AutoScrollMinSize")));
			this.lblScheduleDescription.BackColor = System.Drawing.Color.AliceBlue;
			this.lblScheduleDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblScheduleDescription.BackgroundImage")));
			this.lblScheduleDescription.BorderColor = System.Drawing.Color.Black;
			this.lblScheduleDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblScheduleDescription.BorderThickness = 1;
			this.lblScheduleDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblScheduleDescription.Dock")));
			this.lblScheduleDescription.Enabled = ((bool)(resources.GetObject("lblScheduleDescription.Enabled")));
			this.lblScheduleDescription.Font = ((System.Drawing.Font)(resources.GetObject("lblScheduleDescription.Font")));
			this.lblScheduleDescription.ForeColor = System.Drawing.Color.Brown;
			this.lblScheduleDescription.ImageMarginLeft = 5;
			this.lblScheduleDescription.ImageMarginTop = 5;
			this.lblScheduleDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblScheduleDescription.ImeMode")));
			this.lblScheduleDescription.InfoImage = null;
			this.lblScheduleDescription.Location = ((System.Drawing.Point)(resources.GetObject("lblScheduleDescription.Location")));
			this.lblScheduleDescription.Name = "lblScheduleDescription";
			this.lblScheduleDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblScheduleDescription.RightToLeft")));
			this.lblScheduleDescription.Rtf = "";
			this.lblScheduleDescription.Size = ((System.Drawing.Size)(resources.GetObject("lblScheduleDescription.Size")));
			this.lblScheduleDescription.TabIndex = ((int)(resources.GetObject("lblScheduleDescription.TabIndex")));
			this.lblScheduleDescription.TextMarginBottom = 5;
			this.lblScheduleDescription.TextMarginLeft = 80;
			this.lblScheduleDescription.TextMarginRigth = 5;
			this.lblScheduleDescription.TextMarginTop = 5;
			this.lblScheduleDescription.Visible = ((bool)(resources.GetObject("lblScheduleDescription.Visible")));
			// 
			// ucSheduleEdit
			// 
			this.ucSheduleEdit.AccessibleDescription = resources.GetString("ucSheduleEdit.AccessibleDescription");
			this.ucSheduleEdit.AccessibleName = resources.GetString("ucSheduleEdit.AccessibleName");
			this.ucSheduleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSheduleEdit.Anchor")));
			this.ucSheduleEdit.AutoScroll = ((bool)(resources.GetObject("ucSheduleEdit.AutoScroll")));
			this.ucSheduleEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSheduleEdit.AutoScrollMargin")));
			this.ucSheduleEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSheduleEdit.AutoScrollMinSize")));
			this.ucSheduleEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSheduleEdit.BackgroundImage")));
			this.ucSheduleEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSheduleEdit.Dock")));
			this.ucSheduleEdit.Enabled = ((bool)(resources.GetObject("ucSheduleEdit.Enabled")));
			this.ucSheduleEdit.Font = ((System.Drawing.Font)(resources.GetObject("ucSheduleEdit.Font")));
			this.ucSheduleEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSheduleEdit.ImeMode")));
			this.ucSheduleEdit.Location = ((System.Drawing.Point)(resources.GetObject("ucSheduleEdit.Location")));
			this.ucSheduleEdit.Name = "ucSheduleEdit";
			this.ucSheduleEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSheduleEdit.RightToLeft")));
			this.ucSheduleEdit.Size = ((System.Drawing.Size)(resources.GetObject("ucSheduleEdit.Size")));
			this.ucSheduleEdit.TabIndex = ((int)(resources.GetObject("ucSheduleEdit.TabIndex")));
			this.ucSheduleEdit.Visible = ((bool)(resources.GetObject("ucSheduleEdit.Visible")));
			this.ucSheduleEdit.ValueChanged += new System.EventHandler(this.ucSheduleEdit_ValueChanged);
			// 
			// OnlineBackupSheduler
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.chkAllow);
			this.Controls.Add(this.ucSheduleEdit);
			this.Controls.Add(this.chkAllowToRun);
			this.Controls.Add(this.grpAllow);
			this.Controls.Add(this.lblScheduleDescription);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupSheduler";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		private void chkAllow_CheckedChanged(object sender, System.EventArgs e)
		{
			ChangeSheduleState();
		}

		public void ChangeSheduleState()
		{
			bool enabled = chkAllow.Checked;
			
			ucSheduleEdit.Enabled = enabled;
			chkAllowToRun.Enabled = enabled;

			if (enabled)
			{
				lblScheduleDescription.Rtf = this.TimeDescription;
			}
			else
			{
				// An empty RTF string clears the description while scheduling is switched off.
				lblScheduleDescription.Rtf = "";
			}
		}

		public void LoadFromAccount(Account account)
		{
			string taskName = TaskService.GetSOSUATaskName(account.Login);

			TaskScheduler.Scheduler sched = new TaskScheduler.Scheduler();
			SchedulerTask task = null;

			// A null result means no task exists under this name, and that turns the scheduling
			// checkbox off.
			task = sched.LoadTask(taskName);

			if (task == null)
			{
				chkAllow.Checked = false;
				return;
			}

			chkAllow.Checked = true;

			// Only the first trigger of the task is read into the editor.
			TaskTimeBase tt = TaskTimeBase.CreateTaskTime(task.Triggers[0]);

			ucSheduleEdit.SetValue(tt);

			lblScheduleDescription.Text = string.Format(SR.SS_MAIN_NEXT_BACKUP_RUN, task.NextRunTime.ToString(AppSettings.LongDateFormat + " " + AppSettings.TimeFormat, SR.ci));

			// Bit test on the flags: the result is true only if the RunOnlyIfLoggedOn bit is set.
			bool bRunOnlyIfLoggedOn = (task.Flags & TaskFlags.RunOnlyIfLoggedOn) == TaskFlags.RunOnlyIfLoggedOn;
		    
			// The checkbox holds the inverse of the flag, so it is checked when the task is not
			// limited to logged-on sessions.
			chkAllowToRun.Checked = !bRunOnlyIfLoggedOn;

		}

		public void Apply(Account account)
		{
			try
			{
				string taskName = TaskService.GetSOSUATaskName(account.Login);

				if (!chkAllow.Checked)
				{
					// Returns before the editor is read, so an unchecked box removes the task
					// whatever schedule is entered.
					TaskService.DeleteVALSAFENScheduleTask(taskName);
					return;
				}

				TaskTimeBase tt = ucSheduleEdit.GetValue();

				SchedulerTask task = TaskService.SaveTaskSOSUA(this, account.Login, tt, chkAllowToRun.Checked);

				// A null task leaves the previous description on screen.
				if (task != null)
				{
					lblScheduleDescription.Text = string.Format(SR.SS_MAIN_NEXT_BACKUP_RUN, task.NextRunTime.ToString(AppSettings.LongDateFormat + " " + AppSettings.TimeFormat, SR.ci));
				}				
			}
			catch (Exception ex)
			{
				// Errors are logged and shown in a message box, not rethrown, so the caller cannot
				// tell that saving failed.
				SysLog.LogError(ex, "Schedule backup saving error");

				SysLog.Trace("Error saving schedule of backup: " + ex.Message);
				VALSAFENMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Virtual, so a subclass can change the leading words of the description.
		/// </summary>
		protected virtual string PrefixScheduleDescription
		{
			get{ return SR.TT_PROTECT_PerformProtection; }
		}

		protected string TimeDescription
		{
			get
			{ 
                // For a prefix P and a schedule string S, this returns "{\rtf1 \b P S. \b0 }",
                // which shows the whole sentence in bold.
                return "{\\rtf1 \\b " + 
					PrefixScheduleDescription + " " +
					ucSheduleEdit.GetValue().ToString() + ". \\b0 }";
			}
		}

		private void ucSheduleEdit_ValueChanged(object sender, System.EventArgs e)
		{
			lblScheduleDescription.Rtf = this.TimeDescription;
		}

		//---------------------------------------------------------------------------------------------
		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
				// Passes the colour on to the schedule editor so that it matches the step.
				ucSheduleEdit.BackColor = value;
			}
		}

		public static int GetDayNumberOfAWeek(DateTime value)
		{
			// The result equals the DayOfWeek value plus one, so Sunday gives 1 and Friday gives
			// 6; Saturday reaches the default branch and gives 7.
			switch (value.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					return 1;
				case DayOfWeek.Monday:
					return 2;
				case DayOfWeek.Tuesday:
					return 3;
				case DayOfWeek.Wednesday:
					return 4;
				case DayOfWeek.Thursday:
					return 5;
				case DayOfWeek.Friday:
					return 6;
				default:
                	return 7;	
			}
		}
	}
}
