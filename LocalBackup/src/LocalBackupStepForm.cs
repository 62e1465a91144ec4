/*
 * Hosts a local backup and restore wizard inside a shared wizard frame and keeps the two in step.
 * The frame's Back, Next and Finish clicks go to the inner container, and the container's events
 * change the frame's buttons, focus and texts. On each page change the form records the page on a
 * stack of visited pages, builds a title and left-pane text through GetFormResources, and writes
 * them to the frame. Control-specific hints replace the left-pane text for a while and put the
 * saved text back when the control reports Nothing. Keystrokes the frame handles are also sent on
 * to the embedded control's window.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Resources;
using CyveTix;
using LocalBackupLib;

namespace LocalBackup
{
	/// <summary>
	/// Wizard window whose page content lives in ucLocalBackupContainer and whose chrome (title,
	/// description, buttons) lives in ucBaseWizardContainer.
	/// </summary>
	public class LocalBackupStepForm : WizardForm
	{
		private const uint WM_SYSCHAR = 0x0106; 
		private System.Windows.Forms.ContextMenu ctmAdvanced;
		private System.Windows.Forms.MenuItem mnuMiscBackupSettings;
		private System.Windows.Forms.MenuItem mnuAddModifyFileExclusionFilters;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private NordaRix.ColorButton btnAdvaced;
		private LocalBackupContainer ucLocalBackupContainer;
		private BaseWizardContainer ucBaseWizardContainer;

		/// <summary>
		/// Win32 SendMessage, used only to pass key messages on to the embedded control's window
		/// handle.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Holds the WizardPages ids along the current path, with the current page on top; its
		/// Count is the step number shown in titles.
		/// </summary>
		private Stack _stepStack = new Stack();
		/// <summary>
		/// Left-pane text saved before a control hint replaces it, and restored when the control
		/// reports Nothing.
		/// </summary>
		private string _currentDescription = string.Empty;

		public LocalBackupStepForm() : base()
		{
			InitializeComponent();
			
			Size = OnlineWizardFactory.Instance.FormSize;
			// InitializeComponent adds the container straight to the form; it is moved into the
			// frame's ContainerPanel at a fixed offset so it sits inside the frame's content area.
			Controls.Remove(ucLocalBackupContainer);
			ucBaseWizardContainer.ContainerPanel.Controls.Add(ucLocalBackupContainer);
			ucLocalBackupContainer.Location =  new Point(9, 52);
			
			// Hands the frame to the WizardForm base through its _wizardContainer field.
			_wizardContainer = ucBaseWizardContainer;
			ucBaseWizardContainer.ContainerPanel.GotFocus +=new EventHandler(ContainerPanel_GotFocus);
			ucBaseWizardContainer.OnProcessCmdKey +=new BaseWizardContainer.ProcessCmdKeyEventHandler(ucBaseWizardContainer_OnProcessCmdKey);
			ucLocalBackupContainer.SetTransparent();
			// Next stays disabled until the container raises ChangeNextButton to enable it.
			ucBaseWizardContainer.NextButton.Enabled = false;
			ucBaseWizardContainer.ClickBack += new EventHandler(BackButton_Click);
			ucBaseWizardContainer.ClickNext += new EventHandler(NextButton_Click);
			
			ucBaseWizardContainer.Finish += new FinishWizardEventHandler(ucBaseWizardContainer_Finish);
		}

    /// <summary>
    /// One of three entry points, each called after construction: it loads one mode into the
    /// container, then puts focus on Next.
    /// </summary>
    public void LoadBackupUI()
    {
      ucLocalBackupContainer.LoadBackupUI();
      ucBaseWizardContainer.NextButton.Focus();
    }

    public void LoadRestoreUI()
    {
      ucLocalBackupContainer.LoadRestoreUI();
      ucBaseWizardContainer.NextButton.Focus();
    }

    public void LoadRestoreFileUI(string filename)
    {
      ucLocalBackupContainer.LoadRestoreFileUI(filename);
      ucBaseWizardContainer.NextButton.Focus();
    }

		#region Dispose
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	
		#region Windows Form Designer generated code
		void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalBackupStepForm));
      this.ctmAdvanced = new System.Windows.Forms.ContextMenu();
      this.mnuMiscBackupSettings = new System.Windows.Forms.MenuItem();
      this.mnuAddModifyFileExclusionFilters = new System.Windows.Forms.MenuItem();
      this.btnAdvaced = new NordaRix.ColorButton();
      this.ucLocalBackupContainer = new LocalBackup.LocalBackupContainer();
      this.ucBaseWizardContainer = CyveTix.OnlineWizardFactory.Instance.CreateWizardContainer();
      this.SuspendLayout();
      // 
      // ctmAdvanced
      // 
      this.ctmAdvanced.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
      this.mnuMiscBackupSettings,
      this.mnuAddModifyFileExclusionFilters});
      this.ctmAdvanced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctmAdvanced.RightToLeft")));
      // 
      // mnuMiscBackupSettings
      // 
      this.mnuMiscBackupSettings.Enabled = ((bool)(resources.GetObject("mnuMiscBackupSettings.Enabled")));
      this.mnuMiscBackupSettings.Index = 0;
      this.mnuMiscBackupSettings.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuMiscBackupSettings.Shortcut")));
      this.mnuMiscBackupSettings.ShowShortcut = ((bool)(resources.GetObject("mnuMiscBackupSettings.ShowShortcut")));
      this.mnuMiscBackupSettings.Text = resources.GetString("mnuMiscBackupSettings.Text");
      this.mnuMiscBackupSettings.Visible = ((bool)(resources.GetObject("mnuMiscBackupSettings.Visible")));
      this.mnuMiscBackupSettings.Click += new System.EventHandler(this.mnuMiscBackupSettings_Click);
      // 
      // mnuAddModifyFileExclusionFilters
      // 
      this.mnuAddModifyFileExclusionFilters.Enabled = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.Enabled")));
      this.mnuAddModifyFileExclusionFilters.Index = 1;
      this.mnuAddModifyFileExclusionFilters.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuAddModifyFileExclusionFilters.Shortcut")));
      this.mnuAddModifyFileExclusionFilters.ShowShortcut = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.ShowShortcut")));
      this.mnuAddModifyFileExclusionFilters.Text = resources.GetString("mnuAddModifyFileExclusionFilters.Text");
      this.mnuAddModifyFileExclusionFilters.Visible = ((bool)(resources.GetObject("mnuAddModifyFileExclusionFilters.Visible")));
      this.mnuAddModifyFileExclusionFilters.Click += new System.EventHandler(this.mnuAddModifyFileExclusionFilters_Click);
      // 
      // btnAdvaced
      // 
      this.btnAdvaced.AccessibleDescription = resources.GetString("btnAdvaced.AccessibleDescription");
      this.btnAdvaced.AccessibleName = resources.GetString("btnAdvaced.AccessibleName");
      this.btnAdvaced.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAdvaced.Anchor")));
      this.btnAdvaced.DisableBorderColor = System.Drawing.Color.Silver;
      this.btnAdvaced.DisableColorA = System.Drawing.Color.White;
      this.btnAdvaced.DisableColorB = System.Drawing.Color.LightGray;
      this.btnAdvaced.DisableForeColor = System.Drawing.Color.DarkGray;
      this.btnAdvaced.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAdvaced.Dock")));
      this.btnAdvaced.Enabled = ((bool)(resources.GetObject("btnAdvaced.Enabled")));
      this.btnAdvaced.FocusColor = System.Drawing.Color.Black;
      this.btnAdvaced.Font = ((System.Drawing.Font)(resources.GetObject("btnAdvaced.Font")));
      this.btnAdvaced.GradientStyle = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      this.btnAdvaced.HoverBorderColor = System.Drawing.Color.DarkGray;
      this.btnAdvaced.HoverColorA = System.Drawing.Color.White;
      this.btnAdvaced.HoverColorB = System.Drawing.Color.LightSkyBlue;
      this.btnAdvaced.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAdvaced.ImeMode")));
      this.btnAdvaced.Location = ((System.Drawing.Point)(resources.GetObject("btnAdvaced.Location")));
      this.btnAdvaced.Name = "btnAdvaced";
      this.btnAdvaced.NormalBorderColor = System.Drawing.Color.DarkGray;
      this.btnAdvaced.NormalColorA = System.Drawing.Color.White;
      this.btnAdvaced.NormalColorB = System.Drawing.Color.FromArgb(((System.Byte)(189)), ((System.Byte)(230)), ((System.Byte)(248)));
      this.btnAdvaced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAdvaced.RightToLeft")));
      this.btnAdvaced.Size = ((System.Drawing.Size)(resources.GetObject("btnAdvaced.Size")));
      this.btnAdvaced.TabIndex = ((int)(resources.GetObject("btnAdvaced.TabIndex")));
      this.btnAdvaced.Text = resources.GetString("btnAdvaced.Text");
      this.btnAdvaced.Visible = ((bool)(resources.GetObject("btnAdvaced.Visible")));
      this.btnAdvaced.Click += new System.EventHandler(this.btnAdvaced_Click);
      this.btnAdvaced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAdvaced_MouseDown);
      // 
      // ucLocalBackupContainer
      // 
      this.ucLocalBackupContainer.AccessibleDescription = resources.GetString("ucLocalBackupContainer.AccessibleDescription");
      this.ucLocalBackupContainer.AccessibleName = resources.GetString("ucLocalBackupContainer.AccessibleName");
      this.ucLocalBackupContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucLocalBackupContainer.Anchor")));
      this.ucLocalBackupContainer.AutoScroll = ((bool)(resources.GetObject("ucLocalBackupContainer.AutoScroll")));
      this.ucLocalBackupContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.AutoScrollMargin")));
      this.ucLocalBackupContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.AutoScrollMinSize")));
      this.ucLocalBackupContainer.BackColor = System.Drawing.Color.SteelBlue;
      this.ucLocalBackupContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucLocalBackupContainer.BackgroundImage")));
      this.ucLocalBackupContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucLocalBackupContainer.Dock")));
      this.ucLocalBackupContainer.Enabled = ((bool)(resources.GetObject("ucLocalBackupContainer.Enabled")));
      this.ucLocalBackupContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucLocalBackupContainer.Font")));
      this.ucLocalBackupContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucLocalBackupContainer.ImeMode")));
      this.ucLocalBackupContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucLocalBackupContainer.Location")));
      this.ucLocalBackupContainer.Name = "ucLocalBackupContainer";
      this.ucLocalBackupContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucLocalBackupContainer.RightToLeft")));
      this.ucLocalBackupContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucLocalBackupContainer.Size")));
      this.ucLocalBackupContainer.TabIndex = ((int)(resources.GetObject("ucLocalBackupContainer.TabIndex")));
      this.ucLocalBackupContainer.Visible = ((bool)(resources.GetObject("ucLocalBackupContainer.Visible")));
      this.ucLocalBackupContainer.ChangeCancelButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeCancelButton);
      this.ucLocalBackupContainer.Exit += new System.EventHandler(this.ucLocalBackupContainer_Exit);
      this.ucLocalBackupContainer.WizardPageControlChanged += new LocalBackup.WizardPageControlChangedHandler(this.ShowControlSpecificInformation);
      this.ucLocalBackupContainer.WizardPageChanged += new LocalBackup.WizardPageChangedHandler(this.ucLocalBackupContainer_WizardPageChanged);
      this.ucLocalBackupContainer.ChangeBackButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeBackButton);
      this.ucLocalBackupContainer.ChangeNextButton += new CyveTix.ChangeButtonEventHandler(this.ucLocalBackupContainer_ChangeNextButton);
      this.ucLocalBackupContainer.NextButtonFocus += new System.EventHandler(this.ucLocalBackupContainer_NextButtonFocus);
      this.ucLocalBackupContainer.BackButtonFocus += new System.EventHandler(this.ucLocalBackupContainer_BackButtonFocus);
      // 
      // ucBaseWizardContainer
      // 
      this.ucBaseWizardContainer.AccessibleDescription = resources.GetString("ucBaseWizardContainer.AccessibleDescription");
      this.ucBaseWizardContainer.AccessibleName = resources.GetString("ucBaseWizardContainer.AccessibleName");
      this.ucBaseWizardContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucBaseWizardContainer.Anchor")));
      this.ucBaseWizardContainer.AutoScroll = ((bool)(resources.GetObject("ucBaseWizardContainer.AutoScroll")));
      this.ucBaseWizardContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.AutoScrollMargin")));
      this.ucBaseWizardContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.AutoScrollMinSize")));
      this.ucBaseWizardContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucBaseWizardContainer.BackgroundImage")));
      this.ucBaseWizardContainer.DescriptionText = "";
      this.ucBaseWizardContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucBaseWizardContainer.Dock")));
      this.ucBaseWizardContainer.Enabled = ((bool)(resources.GetObject("ucBaseWizardContainer.Enabled")));
      this.ucBaseWizardContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucBaseWizardContainer.Font")));
      this.ucBaseWizardContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucBaseWizardContainer.ImeMode")));
      this.ucBaseWizardContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucBaseWizardContainer.Location")));
      this.ucBaseWizardContainer.Name = "ucBaseWizardContainer";
      this.ucBaseWizardContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucBaseWizardContainer.RightToLeft")));
      this.ucBaseWizardContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucBaseWizardContainer.Size")));
      this.ucBaseWizardContainer.TabIndex = ((int)(resources.GetObject("ucBaseWizardContainer.TabIndex")));
      this.ucBaseWizardContainer.Visible = ((bool)(resources.GetObject("ucBaseWizardContainer.Visible")));
      // 
      // LocalBackupStepForm
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
      this.Controls.Add(this.ucLocalBackupContainer);
      this.Controls.Add(this.btnAdvaced);
      this.Controls.Add(this.ucBaseWizardContainer);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
      this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
      this.Name = "LocalBackupStepForm";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
      this.ResumeLayout(false);

    }
    #endregion

    #region Event Handlers
    private void ucLocalBackupContainer_WizardPageChanged(object LocalBackupContainer, WizardPageChangedEventArgs PageChangedInfo)
    {
      // The Advanced button with its context menu is shown only on the summary page.
      btnAdvaced.Visible = (PageChangedInfo.NewPageId == WizardPages.SummaryPage);
      // GetFormResources also updates the step stack, so it must run exactly once per page change.
      ApplyFormResources(GetFormResources(PageChangedInfo.NewPageId));
    }

    private FormResources GetFormResources(WizardPages wizardPageId)
    {
      FormResources res = new FormResources();
      string step = string.Empty;


      // A page already on the stack is being revisited, so pages above it are popped until it is
      // on top. Because Contains held, it is reached before the stack empties. For example, Type,
      // Mode, Fileset going back to Mode pops Fileset and leaves a count of 2.
      if (_stepStack.Contains(wizardPageId))
      {
        while (!_stepStack.Peek().Equals(wizardPageId) || _stepStack.Count == 0) _stepStack.Pop();
      }
      else
      {
        // A page not seen before becomes the next step: from a count of 2 the push gives 3.
        _stepStack.Push(wizardPageId);
      }

      if (_stepStack.Count > 0)
      {
        // The step prefix is built from the stack size, but only some pages below add it to their
        // title. Pages without the prefix are still pushed and still count toward later step
        // numbers.
        step = string.Format(SR.LocalBackupStepForm.Step, _stepStack.Count.ToString());
      }

      switch (wizardPageId)
      {

        // BACKUP
        case WizardPages.BackupTypePage:
          res.Title = step + SR.LocalBackupStepForm.Title_ManageLocalBackup;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_ManageLocalBackup;
          break;

        case WizardPages.BackupModePage:
          // This page puts the count into its own title template instead of using the step prefix.
          res.Title = string.Format(SR.LocalBackupStepForm.Title_BackupModePage, _stepStack.Count.ToString());
          res.LeftPaneText = SR.LocalBackupStepForm.Left_BackupModePage;
          break;

        case WizardPages.BackupPreviousPage:
          res.Title = step + SR.LocalBackupStepForm.Title_SetupIncrementalBackup;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_SetupIncrementalBackup;
          break;

        case WizardPages.BackupManageSchedules:
          res.Title = SR.LocalBackupStepForm.Title_ManageScheduledBackup;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_ManageScheduledBackup;
          break;

        case WizardPages.BackupFilesetPage:
          res.Title = step + SR.LocalBackupStepForm.Title_WhatDoYouWantToBackup;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_WhatDoYouWantToBackup;
          break;

        case WizardPages.BackupExcludesPage:
          res.Title = SR.LocalBackupStepForm.Title_BackupExcludesPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_BackupExcludesPage;
          break;

        case WizardPages.BackupLocationPage:
          res.Title = step + SR.LocalBackupStepForm.Title_BackupLocationPage;
          // The left-pane text includes the default folder from the application settings.
          res.LeftPaneText = string.Format(SR.LocalBackupStepForm.Left_BackupLocationPage, LanriVo.AppSettings.DefaultFolder);
          break;

        case WizardPages.BackupSettingsPage:
          res.Title = SR.LocalBackupStepForm.Title_BackupSettingsPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_BackupSettingsPage;
          break;

        case WizardPages.BackupSchedulePage:
          res.Title = step + SR.LocalBackupStepForm.Title_BackupSchedulePage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_BackupSchedulePage;
          break;

        case WizardPages.BackupProgressPage:
          res.Title = SR.LocalBackupStepForm.Title_BackupProgressPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_BackupProgressPage;
          break;

        case WizardPages.RestoreLocationPage:
          res.Title = step + SR.LocalBackupStepForm.Title_RestoreLocationPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_RestoreLocationPage;
          break;

        case WizardPages.RestoreModePage:
          res.Title = step + SR.LocalBackupStepForm.Title_RestoreModePage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_RestoreModePage;
          break;

        case WizardPages.RestoreDestinationPage:
          res.Title = step + SR.LocalBackupStepForm.Title_RestoreDestinationPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_RestoreDestinationPage;
          break;

        case WizardPages.RestoreFilesetPage:
          res.Title = step + SR.LocalBackupStepForm.Title_RestoreFilesetPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_RestoreFilesetPage;
          break;

        case WizardPages.RestoreSettingsPage:
          res.Title = step + SR.LocalBackupStepForm.Title_RestoreSettingsPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_RestoreSettingsPage;
          break;

        case WizardPages.RestoreProgressPage:
          res.Title = SR.LocalBackupStepForm.Title_RestoreProgressPage;
          res.LeftPaneText = SR.LocalBackupStepForm.Left_RestoreProgressPage;
          break;


        // Only the title is set here, so LeftPaneText stays empty and the description is cleared
        // when applied.
        case WizardPages.EditScedulePage:
          res.Title = "Edit Schedule";
          break;

        case WizardPages.SummaryPage:
          res.Title = "Setup Complete";
          res.LeftPaneText = SR.LocalBackupStepForm.Left_Congratulations;
          break;

        // Both texts stay empty, which clears the frame's title and description.
        case WizardPages.NothingPage:
          break;
      }

      return res;
    }

    private void ApplyFormResources(FormResources formResources)
    {
      ucBaseWizardContainer.TitleText = formResources.Title;
      ucBaseWizardContainer.DescriptionText = formResources.LeftPaneText;
    }

    private void ShowControlSpecificInformation(object sender, WizardPageControlChangedEventArgs e)
    {
      
      LanriVo.SysLog.Trace("Control event: " + e.Ctrl.ToString());
      // The text is saved for every control except Nothing. For controls not listed below, the
      // text is saved but left unchanged.
      if (e.Ctrl != _WizardControlEnum.Nothing)
        _currentDescription = this.ucBaseWizardContainer.DescriptionText;
      switch (e.Ctrl)
      {
        case _WizardControlEnum.DELSched:
          this.ucBaseWizardContainer.DescriptionText = SR.LocalBackupStepForm.Left_ManageSchedules;
          break;

        case _WizardControlEnum.ExistingBackup:
          this.ucBaseWizardContainer.DescriptionText = SR.LocalBackupStepForm.Left_SelectExisting;
          break;

        case _WizardControlEnum.IncrementalBackup:
          this.ucBaseWizardContainer.DescriptionText = SR.LocalBackupStepForm.Left_CreateIncremental;
          break;

        case _WizardControlEnum.Snapshot:
          this.ucBaseWizardContainer.DescriptionText = SR.LocalBackupStepForm.Left_FullBackup;
          break;

        case _WizardControlEnum.Log:
          this.ucBaseWizardContainer.DescriptionText = SR.LocalBackupStepForm.Left_IncrementalBackup;
          break;

        case _WizardControlEnum.Nothing:
          this.ucBaseWizardContainer.DescriptionText = _currentDescription;
          break;
      }
    }

	  /// <summary>
	  /// Sets FinishResult before Close so whoever opened the form can read how the wizard ended.
	  /// </summary>
	  private void ucLocalBackupContainer_Exit(object sender, System.EventArgs e)
	  {
      // Without a configured home page the application closes; otherwise the summary page's choice decides.
      if (LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.None)
      {
        base.FinishResult = FinishResult.Cancel;
      }
      else
      {

        switch (ucLocalBackupContainer.GetResultType)
        {
          case LocalWizardSummary.ResultType.CloseApplication:
            base.FinishResult = FinishResult.Cancel;
            break;
          case LocalWizardSummary.ResultType.GoToHomePage:
            base.FinishResult = FinishResult.Home;
            break;
          // Any other summary result is treated like GoToHomePage.
          default:
            base.FinishResult = FinishResult.Home;
            break;
        }
      }
      base.Close();
	  }

    private void NextButton_Click(object sender, EventArgs e)
    {
      ucLocalBackupContainer.Next();
    }

    private void BackButton_Click(object sender, EventArgs e)
    {
      ucLocalBackupContainer.Back();
    }
    
    /// <summary>
    /// Tells the container to cancel whatever it is running, then takes the frame's result as the
    /// form's result.
    /// </summary>
    private void ucBaseWizardContainer_Finish(object sender, FinishWizardEventArgs args)
    {
      ucLocalBackupContainer.Cancel();
      this.FinishResult = args.Result;
    }

    private void ucLocalBackupContainer_ChangeCancelButton(object sender, ChangeButtonEventArgs e)
    {
      ChangeButton(ucBaseWizardContainer.CancelButton, e);
    }

    private void ucLocalBackupContainer_ChangeBackButton(object sender, ChangeButtonEventArgs e)
    {
      ChangeButton(ucBaseWizardContainer.BackButton, e);
    }

    private void ucLocalBackupContainer_ChangeNextButton(object sender, ChangeButtonEventArgs e)
    {
      ChangeButton(ucBaseWizardContainer.NextButton, e);
    }

    /// <summary>
    /// A null Name keeps the button's current caption; Enabled and Visible are always applied from
    /// the event.
    /// </summary>
    private void ChangeButton(Button button, ChangeButtonEventArgs e)
    {
      if (e.Name != null)
      {
        button.Text = e.Name;
      }
      button.Enabled = e.Enabled;
      button.Visible = e.Visible;
    }

		private void ShowAdvacedMenu()
		{
			// Opens the menu just under the Advanced button's bottom-left corner, in form
			// coordinates.
			ctmAdvanced.Show(this, new Point(btnAdvaced.Left, btnAdvaced.Bottom));		
		}
		private void btnAdvaced_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowAdvacedMenu();
		}
		/// <summary>
		/// Click also opens the menu, which covers activation from the keyboard as well as the
		/// mouse.
		/// </summary>
		private void btnAdvaced_Click(object sender, System.EventArgs e)
		{
			ShowAdvacedMenu();
		}

		private void mnuMiscBackupSettings_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.ShowMiscBackupSettings();
		}

		private void mnuAddModifyFileExclusionFilters_Click(object sender, System.EventArgs e)
		{
			ucLocalBackupContainer.ShowAddModifyFileExclusionFilters();
		}

		private void ucLocalBackupContainer_NextButtonFocus(object sender, System.EventArgs e)
		{
			// Focus is routed through the frame's SetNextFocus rather than by focusing NextButton
			// directly.
			ucBaseWizardContainer.SetNextFocus();
		}

		private void ucLocalBackupContainer_BackButtonFocus(object sender, System.EventArgs e)
		{
			ucBaseWizardContainer.BackButton.Focus();
		}

		/// <summary>
		/// Focus that lands on the frame's panel is passed on to the inner container so its
		/// controls get keyboard input.
		/// </summary>
		private void ContainerPanel_GotFocus(object sender, EventArgs e)
		{
			ucLocalBackupContainer.Focus();
		}

		private void ucBaseWizardContainer_OnProcessCmdKey(object sender, BaseWizardContainer.ProcessCmdKeyEventArgs e)
		{
			// Resends the message code, WParam and LParam to the embedded control's handle so keys
			// handled by the frame also reach that control.
			SendMessage(ucLocalBackupContainer.ucAxAxLocalBackup.Handle, (uint)e.Msg.Msg, e.Msg.WParam, e.Msg.LParam);
		}

		#endregion
    #region Helper Classes

    /// <summary>
    /// Holds a title and left-pane text pair; both start empty, so any field a page does not set
    /// clears that frame text when applied.
    /// </summary>
    private class FormResources
    {
      private string _title = string.Empty;
      private string _leftPaneText = string.Empty;

      public string Title
      {
        get
        {
          return _title;
        }
        set
        {
          _title = value;
        }
      }

      public string LeftPaneText
      {
        get
        {
          return _leftPaneText;
        }
        set
        {
          _leftPaneText = value;
        }
      }
    }
    #endregion
  }
}
