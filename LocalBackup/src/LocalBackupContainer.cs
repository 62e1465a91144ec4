/*
 * Hosts an ActiveX local backup and restore wizard together with three page controls (backup time,
 * schedule list, summary), and runs a step state machine across them. Assigning StepControlValue
 * shows one child, sets the host's Next caption and raises page-change events. The host calls
 * Next, Back and Cancel. These either move between steps here or click the ActiveX control's own
 * wizard buttons through reflection. ActiveX events feed back into the same machine. Parse fills
 * the backup mode and file name, and BackupFinished and the edit paths then read them to save a
 * scheduled task through TaskService.
 */
namespace LocalBackup {
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using CyveTix;
using LocalBackup;
using AxLocalBackupLib;
using LocalBackupLib;
using LanriVo;
using NordaRix;
using CalnoNo.TaskSheduler;
using TaskScheduler;
using System.Text;

	/// <summary>
	/// The host subscribes to the events below to keep its own Back, Next and Cancel buttons in
	/// step with whichever child page is shown.
	/// </summary>
	public class LocalBackupContainer : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Reached in code through the AxLocalBackup property and, for the static IsFileBusy,
		/// through _ucAxAxLocalBackup.
		/// </summary>
		internal AxLocalBackupLib.AxAxLocalBackup ucAxAxLocalBackup;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Current step; only assign it through StepControlValue so the matching child is shown and
		/// the host is notified.
		/// </summary>
		private StepControlEnum _stepControl = StepControlEnum.LocalBackup;
		/// <summary>
		/// Decides where Summary leads and where Back goes. Showing ManageSchedule switches it to
		/// FromManage; each Load method resets it to FromWizard.
		/// </summary>
		private StartEnum _startControl = StartEnum.FromWizard;
		private ScheduleSet ucScheduleSet;
		private BackupTime ucBackupTime;
		private LocalWizardSummary ucLocalWizardSummary;
		/// <summary>
		/// Set by every constructor call, so the static IsFileBusy uses the ActiveX control of the
		/// most recently constructed container.
		/// </summary>
		private static AxLocalBackupLib.AxAxLocalBackup _ucAxAxLocalBackup;
		/// <summary>
		/// The task chosen on the manage page; read by the EditSchedule branch of Next and the
		/// EditFileSet branch of BackupFinished, and cleared after an edited schedule is saved.
		/// </summary>
		private SchedulerTask _editScheduler = null;
		/// <summary>
		/// With _pwcsBackupMode, written only by Parse and passed to TaskService when a task is
		/// saved or the runner is started.
		/// </summary>
		private string _pwcsFileName = string.Empty;
		private string _pwcsBackupMode = string.Empty;
		/// <summary>
		/// File name without extension from the last Parse; it fills an empty schedule name when
		/// the Schedule step is shown.
		/// </summary>
		private string _defaultScheduledTaskName = string.Empty;
		/// <summary>
		/// Last page id raised through OnWizardPageChanged; Back and SetButtonProperties branch on
		/// it.
		/// </summary>
		private WizardPages _nextPage = WizardPages.Undefined;
		/// <summary>
		/// False after the restore loads. In restore mode the host's button visibility is copied
		/// from the ActiveX buttons.
		/// </summary>
		private bool _isBackupMode = true;
		#region public event handler

		public event WizardPageChangedHandler WizardPageChanged;
		public event WizardPageControlChangedHandler WizardPageControlChanged;
		public event EventHandler Exit;		
		public event ChangeButtonEventHandler ChangeCancelButton;
		public event ChangeButtonEventHandler ChangeBackButton;
		public event ChangeButtonEventHandler ChangeNextButton;
		public event EventHandler NextButtonFocus;
		public event EventHandler BackButtonFocus;

		#endregion
		#region Enums
		private enum StartEnum 
		{
			FromWizard,
			FromManage,
		}
		private enum StepControlEnum 
		{
			LocalBackup,
			Schedule,
			ManageSchedule,
			EditSchedule,
			EditFileSet,
			Summary,
			AddModifyFileExclusionFilters,
			MiscBackupSettings,
		}
		#endregion

		#region Properties
		private StartEnum StartValue
		{
			get { return _startControl; }
			set 
			{
				_startControl = value;
			}
		}
		

		/// <summary>
		/// The setter reruns its switch even when the same step is assigned again. The field is
		/// stored before the switch, so handlers raised from inside already see the new step.
		/// </summary>
		private StepControlEnum StepControlValue 
		{
			get { return _stepControl; }
			set 
			{ 
				_stepControl = value; 

				switch(_stepControl)
				{
					case StepControlEnum.LocalBackup:
					case StepControlEnum.EditFileSet:
					case StepControlEnum.AddModifyFileExclusionFilters:
					case StepControlEnum.MiscBackupSettings:

						ucBackupTime.Visible = false;
						AxLocalBackup.Show();
						ucScheduleSet.Visible = false;
						ucLocalWizardSummary.Visible = false;

						// On plain LocalBackup no caption is set here; the ActiveX control
						// supplies it through WizardButtonStateChanged.
						if (_stepControl == StepControlEnum.AddModifyFileExclusionFilters ||
							_stepControl == StepControlEnum.MiscBackupSettings)
						{
							this.OnChangeNextButton(
								new ChangeButtonEventArgs(
								SR.Buttons.Save,
								true,
								true));
						}
						else if (_stepControl == StepControlEnum.EditFileSet)
						{
							this.OnChangeNextButton(
								new ChangeButtonEventArgs(
								SR.Buttons.Finish, 
								true,
								true));
						}
						break;
					case StepControlEnum.Schedule:
					case StepControlEnum.EditSchedule:

						ucBackupTime.Visible = true;
						ucBackupTime.OnChangeButton();
						AxLocalBackup.Hide();
						ucScheduleSet.Visible = false;
						ucLocalWizardSummary.Visible = false;
 
						if (_stepControl == StepControlEnum.Schedule)
						{
							// EditSchedule keeps the name loaded from the task, and a name the
							// user already typed is kept too.
							if (ucBackupTime.ScheduleName == String.Empty)
							{
								ucBackupTime.ScheduleName = _defaultScheduledTaskName;
							}
						}

						if (_stepControl == StepControlEnum.EditSchedule)
						{
							// Besides notifying the host, this records the page in _nextPage.
							this.OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.EditScedulePage));
							this.OnChangeNextButton(
								new ChangeButtonEventArgs(
								SR.Buttons.Finish, 
								true,
								true));
						}
						else
						{
							this.OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.BackupSchedulePage));
							this.OnChangeNextButton(
								new ChangeButtonEventArgs(
								SR.Buttons.Next, 
								true,
								true));
						}
						break;

					case StepControlEnum.ManageSchedule:
						ucBackupTime.Visible = false;
						// The list is reloaded each time the manage page is shown, so added or
						// edited tasks appear.
						ucScheduleSet.LoadData();
						AxLocalBackup.Hide();
						ucScheduleSet.Visible = true;
						ucLocalWizardSummary.Visible = false;
						// A null caption with enabled and visible both false hides the host's Next
						// button on the manage page.
						this.OnChangeNextButton(
							new ChangeButtonEventArgs(
							null, 
							false,
							false));
						this.OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.BackupManageSchedules));
						// From here on, Summary returns to the manage page and Back from Schedule
						// comes back here.
						StartValue = StartEnum.FromManage;
						break;
					case StepControlEnum.Summary:

						ucBackupTime.Visible = false;
						AxLocalBackup.Hide();
						ucScheduleSet.Visible = false;
					
						// With the schedule disabled this is false, so the summary gives no choice
						// to skip running the backup now.
						ucLocalWizardSummary.AllowNotRunNow = !ucBackupTime.DisableSchedule;
					
						switch (StartValue)
						{
							case StartEnum.FromManage:
								ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToManageShedule;
								break;
							case StartEnum.FromWizard:
								ucLocalWizardSummary.GetResultType = LocalWizardSummary.ResultType.GoToHomePage;
								break;
							default:
								throw new NotSupportedException();
						}
						
						// The task time is passed as null when the schedule is disabled.
						ucLocalWizardSummary.LoadData(AxLocalBackup.GetFolderList(),
							AxLocalBackup.GetFilelist(), 
							AxLocalBackup.GetIsIncremental(), 
							AxLocalBackup.GetBackupName(),
							ucBackupTime.DisableSchedule ? null : ucBackupTime.GetTaskTime()
							);
						ucLocalWizardSummary.Visible = true;
						this.OnChangeNextButton(
							new ChangeButtonEventArgs(
							SR.Buttons.Finish,
							true,
							true));
						this.OnWizardPageChanged(new WizardPageChangedEventArgs(WizardPages.SummaryPage));
						break;
				}
			}
		}

		#region OnChangeButton events
		protected virtual void OnChangeCancelButton(ChangeButtonEventArgs e)
		{
			if (ChangeCancelButton != null)
			{
				 ChangeCancelButton(this, e);
			}
		}
		protected virtual void OnChangeBackButton(ChangeButtonEventArgs e)
		{
			if (ChangeBackButton != null)
			{
				 ChangeBackButton(this, e);
			}
		}
		protected virtual void OnChangeNextButton(ChangeButtonEventArgs e)
		{
			if (ChangeNextButton != null)
			{
				 ChangeNextButton(this, e);
			}
		}
		#endregion
		protected void OnExit()
		{
			if (Exit != null)
			{
				Exit(this, System.EventArgs.Empty);
			}
		}

		#region Forward events to base container events
	
		protected virtual void OnWizardPageControlChanged(WizardPageControlChangedEventArgs e)
		{
			if (WizardPageControlChanged != null)
			{
				WizardPageControlChanged(this, e);
			}
		}

		protected virtual void OnNextButtonFocus()
		{
			if (NextButtonFocus != null)
			{
				NextButtonFocus(this, System.EventArgs.Empty);
			}
		}
		protected virtual void OnBackButtonFocus()
		{
			if (BackButtonFocus != null)
			{
				BackButtonFocus(this, System.EventArgs.Empty);
			}
		}
		protected virtual void OnWizardPageChanged(WizardPageChangedEventArgs e)
		{
			if (WizardPageChanged != null)
			{
				WizardPageChanged(this, e);
			}
			
			// Updated after subscribers run and even when nobody is subscribed, because Back and
			// SetButtonProperties depend on it.
			_nextPage = e.NewPageId;
		}
		#endregion
		public string BackupRunnerPath
		{
			get { return AxLocalBackup.BackupRunner; }
		}
		private AxLocalBackupLib.AxAxLocalBackup AxLocalBackup
		{
			get
			{
				return ucAxAxLocalBackup;
			}
		}
		public LocalWizardSummary.ResultType GetResultType
		{
			get { return ucLocalWizardSummary.GetResultType; }
		}
		#endregion
		public LocalBackupContainer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Publishes this instance's ActiveX control to the static IsFileBusy.
			_ucAxAxLocalBackup = ucAxAxLocalBackup;

			ucBackupTime.SetTransparent();
			ucLocalWizardSummary.SetTransparent();
			ucLocalWizardSummary.SetBackgroundImage(ImageResource.LocalBackupBackground);
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalBackupContainer));
			this.ucAxAxLocalBackup = new AxLocalBackupLib.AxAxLocalBackup();
			this.ucBackupTime = new LocalBackup.BackupTime();
			this.ucScheduleSet = new LocalBackup.ScheduleSet();
			this.ucLocalWizardSummary = new LocalBackup.LocalWizardSummary();
			((System.ComponentModel.ISupportInitialize)(this.ucAxAxLocalBackup)).BeginInit();
			this.SuspendLayout();
			// 
			// ucAxAxLocalBackup
			// 
			this.ucAxAxLocalBackup.AccessibleDescription = resources.GetString("ucAxAxLocalBackup.AccessibleDescription");
			this.ucAxAxLocalBackup.AccessibleName = resources.GetString("ucAxAxLocalBackup.AccessibleName");
			this.ucAxAxLocalBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAxAxLocalBackup.Anchor")));
			this.ucAxAxLocalBackup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAxAxLocalBackup.BackgroundImage")));
			this.ucAxAxLocalBackup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAxAxLocalBackup.Dock")));
			this.ucAxAxLocalBackup.Enabled = ((bool)(resources.GetObject("ucAxAxLocalBackup.Enabled")));
			this.ucAxAxLocalBackup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAxAxLocalBackup.ImeMode")));
			this.ucAxAxLocalBackup.Location = ((System.Drawing.Point)(resources.GetObject("ucAxAxLocalBackup.Location")));
			this.ucAxAxLocalBackup.Name = "ucAxAxLocalBackup";
			this.ucAxAxLocalBackup.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ucAxAxLocalBackup.OcxState")));
			this.ucAxAxLocalBackup.RightToLeft = ((bool)(resources.GetObject("ucAxAxLocalBackup.RightToLeft")));
			this.ucAxAxLocalBackup.Size = ((System.Drawing.Size)(resources.GetObject("ucAxAxLocalBackup.Size")));
			this.ucAxAxLocalBackup.TabIndex = ((int)(resources.GetObject("ucAxAxLocalBackup.TabIndex")));
			this.ucAxAxLocalBackup.Text = resources.GetString("ucAxAxLocalBackup.Text");
			this.ucAxAxLocalBackup.Visible = ((bool)(resources.GetObject("ucAxAxLocalBackup.Visible")));
			this.ucAxAxLocalBackup.BackupFinished += new AxLocalBackupLib._DAxLocalBackupEvents_BackupFinishedEventHandler(this.LocalBackup_BackupFinished);
			this.ucAxAxLocalBackup.BackupStarted += new AxLocalBackupLib._DAxLocalBackupEvents_BackupStartedEventHandler(this.LocalBackup_BackupStarted);
			this.ucAxAxLocalBackup.RestoreStarted += new AxLocalBackupLib._DAxLocalBackupEvents_RestoreStartedEventHandler(this.LocalBackup_RestoreStarted);
			this.ucAxAxLocalBackup.RestoreFinished += new AxLocalBackupLib._DAxLocalBackupEvents_RestoreFinishedEventHandler(this.LocalBackup_RestoreFinished);
			this.ucAxAxLocalBackup.DoShowSchedule += new AxLocalBackupLib._DAxLocalBackupEvents_DoShowScheduleEventHandler(this.LocalBackup_DoShowSchedule);
			this.ucAxAxLocalBackup.DoShowManageSchedule += new System.EventHandler(this.LocalBackup_DoShowManageSchedule);
			this.ucAxAxLocalBackup.WizardPageControlChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardPageControlChangedEventHandler(this.LocalBackup_WizardPageControlChanged);
			this.ucAxAxLocalBackup.WizardPageChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardPageChangedEventHandler(this.LocalBackup_WizardPageChanged);
			this.ucAxAxLocalBackup.WizardButtonStateChanged += new AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEventHandler(this.LocalBackup_WizardButtonStateChanged);
			this.ucAxAxLocalBackup.ConfirmDialog += new AxLocalBackupLib._DAxLocalBackupEvents_ConfirmDialogEventHandler(this.LocalBackup_ConfirmDialog);
			this.ucAxAxLocalBackup.OnCancel += new System.EventHandler(this.LocalBackup_OnCancel);
			// 
			// ucBackupTime
			// 
			this.ucBackupTime.AccessibleDescription = resources.GetString("ucBackupTime.AccessibleDescription");
			this.ucBackupTime.AccessibleName = resources.GetString("ucBackupTime.AccessibleName");
			this.ucBackupTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucBackupTime.Anchor")));
			this.ucBackupTime.AutoScroll = ((bool)(resources.GetObject("ucBackupTime.AutoScroll")));
			this.ucBackupTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.AutoScrollMargin")));
			this.ucBackupTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.AutoScrollMinSize")));
			this.ucBackupTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucBackupTime.BackgroundImage")));
			this.ucBackupTime.DisableSchedule = false;
			this.ucBackupTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucBackupTime.Dock")));
			this.ucBackupTime.Enabled = ((bool)(resources.GetObject("ucBackupTime.Enabled")));
			this.ucBackupTime.Font = ((System.Drawing.Font)(resources.GetObject("ucBackupTime.Font")));
			this.ucBackupTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucBackupTime.ImeMode")));
			this.ucBackupTime.Location = ((System.Drawing.Point)(resources.GetObject("ucBackupTime.Location")));
			this.ucBackupTime.Name = "ucBackupTime";
			this.ucBackupTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucBackupTime.RightToLeft")));
			this.ucBackupTime.ScheduleName = "";
			this.ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Create_AllowDisable;
			this.ucBackupTime.Size = ((System.Drawing.Size)(resources.GetObject("ucBackupTime.Size")));
			this.ucBackupTime.TabIndex = ((int)(resources.GetObject("ucBackupTime.TabIndex")));
			this.ucBackupTime.Visible = ((bool)(resources.GetObject("ucBackupTime.Visible")));
			this.ucBackupTime.ChangeButton += new CyveTix.ChangeButtonEventHandler(this.ucBackupTime_ChangeButton);
			// 
			// ucScheduleSet
			// 
			this.ucScheduleSet.AccessibleDescription = resources.GetString("ucScheduleSet.AccessibleDescription");
			this.ucScheduleSet.AccessibleName = resources.GetString("ucScheduleSet.AccessibleName");
			this.ucScheduleSet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucScheduleSet.Anchor")));
			this.ucScheduleSet.AutoScroll = ((bool)(resources.GetObject("ucScheduleSet.AutoScroll")));
			this.ucScheduleSet.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.AutoScrollMargin")));
			this.ucScheduleSet.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.AutoScrollMinSize")));
			this.ucScheduleSet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(249)), ((System.Byte)(250)));
			this.ucScheduleSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucScheduleSet.BackgroundImage")));
			this.ucScheduleSet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucScheduleSet.Dock")));
			this.ucScheduleSet.Enabled = ((bool)(resources.GetObject("ucScheduleSet.Enabled")));
			this.ucScheduleSet.Font = ((System.Drawing.Font)(resources.GetObject("ucScheduleSet.Font")));
			this.ucScheduleSet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucScheduleSet.ImeMode")));
			this.ucScheduleSet.Location = ((System.Drawing.Point)(resources.GetObject("ucScheduleSet.Location")));
			this.ucScheduleSet.Name = "ucScheduleSet";
			this.ucScheduleSet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucScheduleSet.RightToLeft")));
			this.ucScheduleSet.Size = ((System.Drawing.Size)(resources.GetObject("ucScheduleSet.Size")));
			this.ucScheduleSet.TabIndex = ((int)(resources.GetObject("ucScheduleSet.TabIndex")));
			this.ucScheduleSet.Visible = ((bool)(resources.GetObject("ucScheduleSet.Visible")));
			this.ucScheduleSet.PressButton += new LocalBackup.ScheduleSet.ButtonEventHandler(this.ucScheduleSet_PressButton);
			// 
			// ucLocalWizardSummary
			// 
			this.ucLocalWizardSummary.AccessibleDescription = resources.GetString("ucLocalWizardSummary.AccessibleDescription");
			this.ucLocalWizardSummary.AccessibleName = resources.GetString("ucLocalWizardSummary.AccessibleName");
			this.ucLocalWizardSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucLocalWizardSummary.Anchor")));
			this.ucLocalWizardSummary.AutoScroll = ((bool)(resources.GetObject("ucLocalWizardSummary.AutoScroll")));
			this.ucLocalWizardSummary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.AutoScrollMargin")));
			this.ucLocalWizardSummary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.AutoScrollMinSize")));
			this.ucLocalWizardSummary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLocalWizardSummary.BackgroundImage")));
			this.ucLocalWizardSummary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucLocalWizardSummary.Dock")));
			this.ucLocalWizardSummary.Enabled = ((bool)(resources.GetObject("ucLocalWizardSummary.Enabled")));
			this.ucLocalWizardSummary.Font = ((System.Drawing.Font)(resources.GetObject("ucLocalWizardSummary.Font")));
			this.ucLocalWizardSummary.ForeColor = System.Drawing.Color.Black;
			this.ucLocalWizardSummary.GetResultType = LocalBackup.LocalWizardSummary.ResultType.GoToHomePage;
			this.ucLocalWizardSummary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucLocalWizardSummary.ImeMode")));
			this.ucLocalWizardSummary.Location = ((System.Drawing.Point)(resources.GetObject("ucLocalWizardSummary.Location")));
			this.ucLocalWizardSummary.Name = "ucLocalWizardSummary";
			this.ucLocalWizardSummary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucLocalWizardSummary.RightToLeft")));
			this.ucLocalWizardSummary.Size = ((System.Drawing.Size)(resources.GetObject("ucLocalWizardSummary.Size")));
			this.ucLocalWizardSummary.TabIndex = ((int)(resources.GetObject("ucLocalWizardSummary.TabIndex")));
			this.ucLocalWizardSummary.Visible = ((bool)(resources.GetObject("ucLocalWizardSummary.Visible")));
			// 
			// LocalBackupContainer
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(255)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucLocalWizardSummary);
			this.Controls.Add(this.ucScheduleSet);
			this.Controls.Add(this.ucBackupTime);
			this.Controls.Add(this.ucAxAxLocalBackup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LocalBackupContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.ucAxAxLocalBackup)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Load Methods
		public void LoadRestoreUI()
		{
			_isBackupMode = false;
			StepControlValue = StepControlEnum.LocalBackup;
			StartValue = StartEnum.FromWizard;
			AxLocalBackup.ShowRestoreUI();
		}

		public void LoadRestoreFileUI(string filename)
		{
			_isBackupMode = false;
			StepControlValue = StepControlEnum.LocalBackup;
			StartValue = StartEnum.FromWizard;
			AxLocalBackup.ShowRestoreFileUI(filename);
		}

		/// <summary>
		/// Resets the backup time page to create mode, with disabling allowed and an empty name, so
		/// nothing from an earlier edit or manage session carries into a new wizard run.
		/// </summary>
		public void LoadBackupUI()
		{
			_isBackupMode = true;
			ucBackupTime.ScheduleName = string.Empty;
			ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Create_AllowDisable;
			ucBackupTime.DisableSchedule = false;
			StepControlValue = StepControlEnum.LocalBackup;
			StartValue = StartEnum.FromWizard;
			AxLocalBackup.ShowBackupUI();
		}
		#endregion
		#region ActiveX Event Handlers
		/// <summary>
		/// Raised when the ActiveX control has a file set ready. Parse first stores the mode, file
		/// and default task name. The next step depends on context. EditFileSet saves at once.
		/// Exclusion filters, misc settings and Create mode (a new schedule from the manage page,
		/// whose time was already chosen) go to Summary. The plain wizard goes on to Schedule.
		/// </summary>
		private void LocalBackup_DoShowSchedule(object sender, AxLocalBackupLib._DAxLocalBackupEvents_DoShowScheduleEvent e)
		{
			this.Parse(e.pwcsFileName);

			if (StepControlValue == StepControlEnum.EditFileSet)
			{
				AxLocalBackup.SaveScheduledFileset();
			}
			else if (StepControlValue == StepControlEnum.AddModifyFileExclusionFilters ||
				StepControlValue == StepControlEnum.MiscBackupSettings)
			{
				StepControlValue = StepControlEnum.Summary;
			}
			else if (ucBackupTime.ShedulerEditMode == BackupTime.ShedulerMode.Create)
			{
				StepControlValue = StepControlEnum.Summary;
			}
			else
			{
				StepControlValue = StepControlEnum.Schedule;
			}
		}
		#region BackupFinished
		private void LocalBackup_BackupFinished(object sender, AxLocalBackupLib._DAxLocalBackupEvents_BackupFinishedEvent e)
		{ 
			// When editing a file set, the task is saved again under its existing name, using the
			// task's first trigger, and control returns to the manage page without the run-now or
			// exit handling below.
			if (StepControlValue == StepControlEnum.EditFileSet)
			{
				TaskService.SaveTaskLocalBackup(this,
					TaskTimeBase.CreateTaskTime(_editScheduler.Triggers[0]),
					_editScheduler.Name,
					AxLocalBackup.BackupRunner,
					_pwcsBackupMode,
					_pwcsFileName
					);
				StepControlValue = StepControlEnum.ManageSchedule;
				return;
			}

			string backupRunnerPath = AxLocalBackup.BackupRunner;
			
			// A task is written only while scheduling is enabled.
			if (!ucBackupTime.DisableSchedule)
			{			
				TaskService.SaveTaskLocalBackup(this,
					ucBackupTime.GetTaskTime(),
					ucBackupTime.ScheduleName,
					backupRunnerPath,
					_pwcsBackupMode,
					_pwcsFileName
					);
			}

			if (ucLocalWizardSummary.RunBackupNow)
			{
				string parameters;
				if (ucBackupTime.DisableSchedule)
				{
					// No task was saved, so the literal ":empty:" goes in the task-name argument.
					parameters = TaskService.GetParametersForLocalBackup(":empty:", _pwcsBackupMode, _pwcsFileName);
				}
				else
				{
					parameters = TaskService.GetParametersForLocalBackup(ucBackupTime.ScheduleName, _pwcsBackupMode, _pwcsFileName);
				}
				// The runner is started and not waited on; the container carries on at once.
				Process process = new Process();
				process.StartInfo.FileName = backupRunnerPath;
				process.StartInfo.Arguments = parameters;
				process.Start();
			}
			
			// The summary's result type picks the exit path: GoToManageShedule shows the manage
			// page, and the other two handled values raise Exit.
			if (StepControlValue == StepControlEnum.Summary ||
				StepControlValue == StepControlEnum.LocalBackup)
			{
				switch (ucLocalWizardSummary.GetResultType)
				{
					case LocalWizardSummary.ResultType.CloseApplication:
					case LocalWizardSummary.ResultType.GoToHomePage:
						this.OnExit();
						break;
					case LocalWizardSummary.ResultType.GoToManageShedule:
						this.StepControlValue = StepControlEnum.ManageSchedule;
						break;
					default:
                        throw new NotSupportedException();
				}
			}
		}
		#endregion
		#region BackupStarted, RestoreStarted
		private void LocalBackup_BackupStarted(object sender, AxLocalBackupLib._DAxLocalBackupEvents_BackupStartedEvent e)
		{
		}
		private void LocalBackup_RestoreStarted(object sender, AxLocalBackupLib._DAxLocalBackupEvents_RestoreStartedEvent e)
		{
		}
		private void LocalBackup_RestoreFinished(object sender, AxLocalBackupLib._DAxLocalBackupEvents_RestoreFinishedEvent e)
		{
			// bClose from the ActiveX event decides whether finishing a restore also closes this
			// container.
			if (e.bClose)
			{
				this.OnExit();
			}
		}
		#endregion

		#region WizardButtonStateChanged
		/// <summary>
		/// Maps the ActiveX wizard button at index uPos onto the host's matching button. It reads
		/// Visible, Enable and CaptionString by reflection and raises the Cancel, Back or Next
		/// change event chosen by position. Any other position raises nothing. It returns early if
		/// the button array or the slot is null.
		/// </summary>
		private void SetButtonProperties(UInt32 uPos)
		{
			object[] wizardButtons;
			try
			{
				wizardButtons = (object[])AxLocalBackup.CurrentWizardButtons;

				if (wizardButtons == null)
				{
					return;
				}
				object cancelButton = wizardButtons[uPos];
				
				if ( cancelButton == null )
				{
					return;
				}
				
				bool isVisible = true;
				bool isEnabled = true;
				
				// In backup mode, and on RestoreLocationPage, the button is always reported
				// visible.
				if (!_isBackupMode && _nextPage != WizardPages.RestoreLocationPage)
				{
					isVisible = (bool)cancelButton.GetType().InvokeMember("Visible",BindingFlags.GetProperty, null,cancelButton,null);
				}

				ChangeButtonEventArgs e;

				// Enable is read only for Next; Cancel and Back are always reported enabled.
				if ( uPos == (int)LBCWizardButtonPos.lbcwbpNext)
				{
					isEnabled = (bool)cancelButton.GetType().InvokeMember("Enable",BindingFlags.GetProperty, null,cancelButton,null);
					string captionString = (string)cancelButton.GetType().InvokeMember("CaptionString",BindingFlags.GetProperty, null,cancelButton,null);
					// Known captions are replaced with the matching SR.Buttons value. For example,
					// "Finish" becomes SR.Buttons.Finish, and any other caption is passed through
					// unchanged.
					switch( captionString )
					{
						case "Next >>":
							e = new ChangeButtonEventArgs(
								SR.Buttons.Next, 
								isEnabled,
								isVisible
								);
							break;
						case "Finish":
							e = new ChangeButtonEventArgs(
								SR.Buttons.Finish, 
								isEnabled,
								isVisible
								);
							break;
						case "Save":
							e = new ChangeButtonEventArgs(
								SR.Buttons.Save, 
								isEnabled,
								isVisible
								);
							break;
						case "Close":
							e = new ChangeButtonEventArgs(
								SR.Buttons.Close, 
								isEnabled,
								isVisible
								);
							break;
						default:
							e = new ChangeButtonEventArgs(
								captionString, 
								isEnabled,
								isVisible
								);
							break;
					}
				}
				else
				{
					e = new ChangeButtonEventArgs(
						null, 
						isEnabled,
						isVisible
						);
				}

				switch( uPos )
				{
					case (int)LBCWizardButtonPos.lbcwbpCancel:
						this.OnChangeCancelButton(e);
						break;
					case (int)LBCWizardButtonPos.lbcwbpBack:
						this.OnChangeBackButton(e);
						break;
					case (int)LBCWizardButtonPos.lbcwbpNext:
						this.OnChangeNextButton(e);
						break;
				}
			}
			finally
			{
				wizardButtons = null;
			}
		}
		
		private void LocalBackup_WizardButtonStateChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEvent e)
		{
			this.SetButtonProperties(e.uPos);
		}
		#endregion

		#region WizardPageChanged

		/// <summary>
		/// The page event is forwarded first so _nextPage is current before each button position
		/// from 0 up to lbcwbpMax is refreshed.
		/// </summary>
		private void LocalBackup_WizardPageChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardPageChangedEvent e)
		{
			this.OnWizardPageChanged(new WizardPageChangedEventArgs(e));
			
			for (uint i=0; i < (uint)LBCWizardButtonPos.lbcwbpMax; i++)
			{
				SetButtonProperties(i);
			}
		}
		#endregion

		/// <summary>
		/// Presses the ActiveX control's own wizard button at uPos by invoking its Click method
		/// through reflection. Nothing happens when the array or the slot is null.
		/// </summary>
		private void ClickControlButton(UInt32 uPos)
		{
			object[] wizardButtons;
			try
			{
				wizardButtons = (object[])AxLocalBackup.CurrentWizardButtons;

				if (wizardButtons == null)
				{
					return;
				}
				object wizardButton = wizardButtons[uPos];
				
				if ( wizardButton == null )
				{
					return;
				}
				wizardButton.GetType().InvokeMember("Click",BindingFlags.InvokeMethod, null, wizardButton,null);
			}
			finally
			{
				wizardButtons = null;
			}
		}
		private void LocalBackup_OnCancel(object sender, EventArgs e)
		{
		}
		#endregion

		#region  Wizard control
		/// <summary>
		/// The ActiveX control is cancelled before Exit is raised.
		/// </summary>
		public void Cancel()
		{
			AxLocalBackup.Cancel();
			this.OnExit();
		}
		/// <summary>
		/// Each step has its own way back. Edits return to the manage page. Exclusion and misc
		/// pages press the ActiveX Cancel button. Summary and Schedule move back according to
		/// StartValue. The manage page restarts the backup wizard. LocalBackup depends on the
		/// ActiveX page.
		/// </summary>
		public void Back()
		{
			switch (StepControlValue)
			{
				case StepControlEnum.EditSchedule:
				case StepControlEnum.EditFileSet:
					AxLocalBackup.Cancel();
					StepControlValue = StepControlEnum.ManageSchedule;
					break;
				case StepControlEnum.AddModifyFileExclusionFilters:
				case StepControlEnum.MiscBackupSettings:
					this.ClickControlButton((uint)LBCWizardButtonPos.lbcwbpCancel);
					break;
				case StepControlEnum.Summary:
					if (StartValue == StartEnum.FromManage)
					{
						StepControlValue = StepControlEnum.LocalBackup;
						// The int passed is 0, the position of LocalBackup in StepControlEnum.
						AxLocalBackup.ShowAfterScheduleSettingUI((int)StepControlEnum.LocalBackup); 
					}
					else
					{
						StepControlValue = StepControlEnum.Schedule;
					}
					break;
				case StepControlEnum.Schedule:
					if (StartValue == StartEnum.FromManage)
					{
						StepControlValue = StepControlEnum.ManageSchedule;
					}
					else
					{
						StepControlValue = StepControlEnum.LocalBackup;
						AxLocalBackup.ShowAfterScheduleSettingUI((int)StepControlEnum.LocalBackup);
					}
					break;
				case StepControlEnum.ManageSchedule:
					LoadBackupUI();
					break;
				case StepControlEnum.LocalBackup:
					// On the backup type page, the manage path returns to Schedule, because there
					// the schedule came before the file set. The wizard path leaves, as does the
					// restore location page. Any other ActiveX page gets the ActiveX Back click.
					switch (_nextPage)
					{
						case WizardPages.BackupTypePage:
							ucAxAxLocalBackup.Cancel();
							if (StartValue == StartEnum.FromManage)
							{
								StepControlValue = StepControlEnum.Schedule;
							}
							else
							{
								OnExit();
							}
							break;
						case WizardPages.RestoreLocationPage:
							OnExit();
							break;
						default:
							this.ClickControlButton((uint)LBCWizardButtonPos.lbcwbpBack);
							break;
					}
					break;
			}

			
			// Raised after every Back, including those that already raised Exit.
			OnBackButtonFocus();
		}

		public void Next()
		{
			switch (StepControlValue)
			{
				case StepControlEnum.Schedule:
					// AllowNext on the backup time page gates the step; returning early also skips
					// OnNextButtonFocus.
					if (!ucBackupTime.AllowNext())
					{
						return;
					}
					// In Create mode the file-set pages come after the schedule, so the ActiveX
					// control is shown under the chosen schedule name.
					if (ucBackupTime.ShedulerEditMode == BackupTime.ShedulerMode.Create)
					{
						this.StepControlValue = StepControlEnum.LocalBackup;
						AxLocalBackup.ShowManagedBackupUI(ucBackupTime.ScheduleName);
					}
					else
					{
						this.StepControlValue = StepControlEnum.Summary;
					}
					break;
				case StepControlEnum.Summary:
					// With the schedule disabled and run-now unchecked, Next on the summary starts
					// nothing here.
					if (!ucBackupTime.DisableSchedule ||
						ucLocalWizardSummary.RunBackupNow)
					{
						AxLocalBackup.SaveScheduledFileset();
					}
					break;
				case StepControlEnum.EditSchedule:
					if (!ucBackupTime.AllowNext())
					{
						return;
					}
					Scheduler scheduler = new Scheduler();
					// The old task is deleted by its old name first, so a renamed schedule leaves
					// no task under the previous name.
					scheduler.DeleteTask(_editScheduler.Name);
					// The old task's parameters give back the backup mode and file that the
					// replacement task needs.
					this.Parse(_editScheduler.Parameters);
					TaskService.SaveTaskLocalBackup(this,
						ucBackupTime.GetTaskTime(),
						ucBackupTime.ScheduleName,
						AxLocalBackup.BackupRunner,
						_pwcsBackupMode,
						_pwcsFileName
						);
					_editScheduler = null;			
					StepControlValue = StepControlEnum.ManageSchedule;
					break;
				case StepControlEnum.EditFileSet:
					// Continuing is confirmed first; on OK the ActiveX Next button is pressed, and
					// Cancel leaves the page as it is.
					DialogResult result =  VALSAFENMessageBox.Show(base.ParentForm, "If you continue, any previous backups based on your existing selection will be erased. Click “Cancel” to keep your previous backups and cancel this operation. Click “Ok” to continue.",
						"Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
					if (result == DialogResult.OK)
					{
						this.ClickControlButton((uint)LBCWizardButtonPos.lbcwbpNext);
					}
					break;
				default:
					this.ClickControlButton((uint)LBCWizardButtonPos.lbcwbpNext);
					break;
			}
			OnNextButtonFocus();
		}
		#endregion

		#region LocalBackup_ConfirmDialog
		private void LocalBackup_ConfirmDialog(object sender, AxLocalBackupLib._DAxLocalBackupEvents_ConfirmDialogEvent e)
		{		
            // The file name is formatted into the prompt. The dialog result goes back to the
            // ActiveX control as an int in lpResult, and e.lType is used directly as the
            // MessageBoxButtons value.
            string str = string.Format(SR.LocalBackupContainer.RunBackup, e.pwcsFileName);
			e.lpResult = (int)VALSAFENMessageBox.Show(this, str, (MessageBoxButtons)e.lType, MessageBoxIcon.Question);
		}
		#endregion
		#region LocalBackup_WizardPageControlChanged
		private void LocalBackup_WizardPageControlChanged(object sender, AxLocalBackupLib._DAxLocalBackupEvents_WizardPageControlChangedEvent e)
		{
			OnWizardPageControlChanged(new WizardPageControlChangedEventArgs(e) );
		}
		#endregion
		public virtual void SetTransparent()
		{
			this.ucBackupTime.SetTransparent();
		}
		#region schedule set events
		private void ucBackupTime_ChangeButton(object sender, ChangeButtonEventArgs e)
		{
			OnChangeNextButton(e);
		}
		/// <summary>
		/// Acts only while the manage page is shown. EditSchedule loads the task into the time page
		/// in Edit mode. EditFileSet opens the task's file set in the ActiveX control. New starts
		/// Create mode with empty names.
		/// </summary>
		private void ucScheduleSet_PressButton(object sender, LocalBackup.ScheduleSet.ButtonEventArgs args)
		{
			if (StepControlValue != StepControlEnum.ManageSchedule)
			{
				return;
			}
			switch(args.TypeExit)
			{
				case ScheduleSet.TypeButton.EditSchedule:
					_editScheduler = args.Schedule;
					this.ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Edit;
					this.ucBackupTime.LoadScheduler(args.Schedule);
					StepControlValue = StepControlEnum.EditSchedule;
					OnNextButtonFocus();
					break;
				case ScheduleSet.TypeButton.EditFileSet:
					_editScheduler = args.Schedule;
					this.Parse(_editScheduler.Parameters);
					// A nonzero IsFileBusy result counts as busy: a warning is shown and the step
					// stays on the manage page.
					if (AxLocalBackup.IsFileBusy(_pwcsFileName) != 0) 
					{
						VALSAFENMessageBox.Show(this,
							SR.LocalBackupContainer.FileBusy,
							SR.LocalBackupContainer.LocalBackup,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						return;
					}
					this.AxLocalBackup.CreateBackupFromTemplate(_pwcsFileName);
					StepControlValue = StepControlEnum.EditFileSet;
					// A button-state event for Next is raised by hand, so the host's Next button
					// is refreshed from the ActiveX button after the setter set it to Finish.
					this.LocalBackup_WizardButtonStateChanged( 
						null,
						new AxLocalBackupLib._DAxLocalBackupEvents_WizardButtonStateChangedEvent(
						(UInt32)LBCWizardButtonPos.lbcwbpNext)
						);
					OnNextButtonFocus();
					break;
				case ScheduleSet.TypeButton.New:
					this.ucBackupTime.ShedulerEditMode = BackupTime.ShedulerMode.Create;
					this.ucBackupTime.ScheduleName = string.Empty;
					this._defaultScheduledTaskName = string.Empty;
					StepControlValue = StepControlEnum.Schedule;
					OnNextButtonFocus();
					break;
				default:
					break;
			}
		}
		#endregion
		#region Manage Content Events
		
		public void ShowAddModifyFileExclusionFilters()
		{
			AxLocalBackup.ShowAddModifyFileExclusionFilters();
			StepControlValue = StepControlEnum.AddModifyFileExclusionFilters;
			OnNextButtonFocus();
		}
		public void ShowMiscBackupSettings()
		{
			AxLocalBackup.ShowMiscBackupSettings();
			StepControlValue = StepControlEnum.MiscBackupSettings;
			OnNextButtonFocus();
		}
		private void LocalBackup_DoShowManageSchedule(object sender, System.EventArgs e)
		{
			StepControlValue = StepControlEnum.ManageSchedule;
		}

		#endregion
		#region static functions
		/// <summary>
		/// Splits a quoted string into mode and file name. Quotes and spaces are trimmed from both
		/// ends, and the text after the last quote-space-quote is the file. Example: "full" "x.lbk"
		/// trims to full" "x.lbk, giving ps 4, file x.lbk and mode full. With three parts, "a" "b"
		/// "c", the file is c and the mode is b. With no separator the whole trimmed string is the
		/// file and the mode is "default".
		/// </summary>
		static public void Parse(string pwcsFileName, out string mode, out string filename)
		{
			string sourse;

			sourse = pwcsFileName;
			sourse = sourse.Trim(new Char[2] {'"',' '});
		
			int ps = sourse.LastIndexOf("\" \"");

			try
			{
				if(ps==-1) 
				{
					filename = sourse;
					mode = "default";
				}
				else
				{
					filename = sourse.Substring(ps + 3);
                    
					// IndexOf searches only the first ps characters, so a separator is found only
					// before the last one.
					int pm = sourse.IndexOf("\" \"", 0, ps);
					if(pm==-1) mode = sourse.Substring(0,ps);
					else mode = sourse.Substring(pm + 3,ps- pm-3);
				}
			}
			catch(ArgumentException e) 
			{
				// On an ArgumentException from Substring, both outputs are set to empty strings
				// after logging.
				SysLog.LogError(e, "Parsing pwcsFileName string:" + sourse);
				filename = String.Empty;
				mode = String.Empty;
			}
		}

		/// <summary>
		/// Besides the two fields, this sets the default task name from the file name. For example,
		/// x.lbk gives x, and a name with no extension is used whole.
		/// </summary>
		private void Parse(string pwcsFileName)
		{
			LocalBackupContainer.Parse(pwcsFileName, out _pwcsBackupMode, out _pwcsFileName);
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(_pwcsFileName);
			if (fileInfo.Extension == string.Empty)
			{
				this._defaultScheduledTaskName = fileInfo.Name;
			}
			else
			{
				_defaultScheduledTaskName = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
			}
		}
		
		/// <summary>
		/// Static, so the check uses the ActiveX control of the most recently constructed
		/// container; a nonzero result means busy.
		/// </summary>
		static public bool IsFileBusy(string filename)
		{
			return (LocalBackupContainer._ucAxAxLocalBackup.IsFileBusy(filename) != 0);
		}
		#endregion
	}
}
