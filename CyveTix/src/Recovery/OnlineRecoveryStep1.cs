using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;

using NordaRix;
using NordaRix.ValidatorControls;
using CalnoNo.ValsafenClasses;
using CalnoNo.ServiceManager;
using CalnoNo.RecoveryInfo;
using LanriVo;



namespace CyveTix.Recovery
{
	public class OnlineRecoveryStep1 : BaseWizardStep, ISOSWizardStep
	{
		#region Constractor and form disposing

		public OnlineRecoveryStep1()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			/* these lines enable double buffering, which is necessary 
			 * for the use of transparent labels 
			 * read http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dnwinforms/html/windowsformsinmanagedapps.asp */
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			// Setting a transparent BackColor throws ArgumentException unless
			// SupportsTransparentBackColor is already set, so this must stay after the SetStyle
			// calls above.
			this.BackColor = Color.FromArgb(0,0,0,0);



			mcBackups.BoldedDates = CalnoNo.ValsafenClasses.RecoverDB.GetBackupDates(_account);

			ucWaitButton.SetTransponent();

            LoadRecoveryDataService.Finish += new EventHandler(LoadRecoveryDataService_Finish);


			ucWaitButton.WaitPicture = ImageResource.WaitAjaxBig;
			ucWaitButton.ReadyPicture = ImageResource.Refresh;
		}
		public override bool LoadValues()
		{
			// Every time this step is shown, the data is reloaded from the server.
			StartUpdateRecoverData();
			return true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				LoadRecoveryDataService.Finish -= new EventHandler(LoadRecoveryDataService_Finish);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			
		#endregion
		#region IWizardControl Members

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                lblHeader.ForeColor = value;
                ucWaitButton.ForeColor = value;
                ucSearchFile.ForeColor = value;
                lnkRefreshCancel.ForeColor = value;
                lnkRefreshCancel.LinkColor = value;
            }
        }


		#endregion
		#region Designer Generated Code

		private System.ComponentModel.IContainer components;
		protected BackupCalendar mcBackups;
		protected NordaRix.WaitButton ucWaitButton;
		protected SearchFiles ucSearchFile;
		protected LinkLabel lnkRefreshCancel;
		protected NordaRix.InfoBox lblHeader;
		private NordaRix.ValidatorControls.ValidationSummary ucValidationSummary;
		private NordaRix.ValidatorControls.CustomValidator valWaitLoadData;
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineRecoveryStep1));
            this.lblHeader = new NordaRix.InfoBox();
            this.mcBackups = new CyveTix.Recovery.BackupCalendar(this.components);
            this.ucSearchFile = new CyveTix.Recovery.SearchFiles();
            this.ucWaitButton = new NordaRix.WaitButton();
            this.lnkRefreshCancel = new System.Windows.Forms.LinkLabel();
            this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
            this.valWaitLoadData = new NordaRix.ValidatorControls.CustomValidator(this.components);
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.AccessibleDescription = resources.GetString("lblHeader.AccessibleDescription");
            this.lblHeader.AccessibleName = resources.GetString("lblHeader.AccessibleName");
            this.lblHeader.AllowBold = false;
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeader.Anchor")));
            this.lblHeader.AutoScroll = ((bool)(resources.GetObject("lblHeader.AutoScroll")));
            this.lblHeader.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lblHeader.AutoScrollMargin")));
            this.lblHeader.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lblHeader.AutoScrollMinSize")));
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblHeader.BackgroundImage")));
            this.lblHeader.BorderColor = System.Drawing.Color.Black;
            this.lblHeader.BorderThickness = 1;
            this.lblHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeader.Dock")));
            this.lblHeader.Enabled = ((bool)(resources.GetObject("lblHeader.Enabled")));
            this.lblHeader.Font = ((System.Drawing.Font)(resources.GetObject("lblHeader.Font")));
            this.lblHeader.ImageMarginLeft = 5;
            this.lblHeader.ImageMarginTop = 5;
            this.lblHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeader.ImeMode")));
            this.lblHeader.InfoImage = null;
            this.lblHeader.Location = ((System.Drawing.Point)(resources.GetObject("lblHeader.Location")));
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeader.RightToLeft")));
            this.lblHeader.Rtf = "{\\rtf1 On this calendar, please click a date. Only backups that were run before an" +
                "d up to this date will be included in your search results.}";
            this.lblHeader.Size = ((System.Drawing.Size)(resources.GetObject("lblHeader.Size")));
            this.lblHeader.TabIndex = ((int)(resources.GetObject("lblHeader.TabIndex")));
            this.lblHeader.TextMarginBottom = 5;
            this.lblHeader.TextMarginLeft = 5;
            this.lblHeader.TextMarginRigth = 5;
            this.lblHeader.TextMarginTop = 5;
            this.lblHeader.Visible = ((bool)(resources.GetObject("lblHeader.Visible")));
            // 
            // mcBackups
            // 
            this.mcBackups.AccessibleDescription = resources.GetString("mcBackups.AccessibleDescription");
            this.mcBackups.AccessibleName = resources.GetString("mcBackups.AccessibleName");
            this.mcBackups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mcBackups.Anchor")));
            this.mcBackups.AnnuallyBoldedDates = ((System.DateTime[])(resources.GetObject("mcBackups.AnnuallyBoldedDates")));
            this.mcBackups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mcBackups.BackgroundImage")));
            this.mcBackups.BoldedDates = ((System.DateTime[])(resources.GetObject("mcBackups.BoldedDates")));
            this.mcBackups.CalendarDimensions = ((System.Drawing.Size)(resources.GetObject("mcBackups.CalendarDimensions")));
            this.mcBackups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mcBackups.Dock")));
            this.mcBackups.Enabled = ((bool)(resources.GetObject("mcBackups.Enabled")));
            this.mcBackups.FirstDayOfWeek = ((System.Windows.Forms.Day)(resources.GetObject("mcBackups.FirstDayOfWeek")));
            this.mcBackups.Font = ((System.Drawing.Font)(resources.GetObject("mcBackups.Font")));
            this.mcBackups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mcBackups.ImeMode")));
            this.mcBackups.Location = ((System.Drawing.Point)(resources.GetObject("mcBackups.Location")));
            this.mcBackups.MaxSelectionCount = 1;
            this.mcBackups.MonthlyBoldedDates = ((System.DateTime[])(resources.GetObject("mcBackups.MonthlyBoldedDates")));
            this.mcBackups.Name = "mcBackups";
            this.mcBackups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mcBackups.RightToLeft")));
            this.mcBackups.ShowWeekNumbers = ((bool)(resources.GetObject("mcBackups.ShowWeekNumbers")));
            this.mcBackups.Size = ((System.Drawing.Size)(resources.GetObject("mcBackups.Size")));
            this.mcBackups.TabIndex = ((int)(resources.GetObject("mcBackups.TabIndex")));
            this.mcBackups.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(106)))), ((int)(((byte)(168)))));
            this.mcBackups.Visible = ((bool)(resources.GetObject("mcBackups.Visible")));
            this.mcBackups.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mcBackups_DateSelected);
            // 
            // ucSearchFile
            // 
            this.ucSearchFile.AccessibleDescription = resources.GetString("ucSearchFile.AccessibleDescription");
            this.ucSearchFile.AccessibleName = resources.GetString("ucSearchFile.AccessibleName");
            this.ucSearchFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSearchFile.Anchor")));
            this.ucSearchFile.AutoScroll = ((bool)(resources.GetObject("ucSearchFile.AutoScroll")));
            this.ucSearchFile.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.AutoScrollMargin")));
            this.ucSearchFile.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.AutoScrollMinSize")));
            this.ucSearchFile.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSearchFile.BackgroundImage")));
            this.ucSearchFile.BoldLabels = false;
            this.ucSearchFile.Controls.Add(this.ucSearchFile.DescriptionBox);
            this.ucSearchFile.DescriptionBox.AccessibleDescription = resources.GetString("ucSearchFile.DescriptionBox.AccessibleDescription");
            this.ucSearchFile.DescriptionBox.AccessibleName = resources.GetString("ucSearchFile.DescriptionBox.AccessibleName");
            this.ucSearchFile.DescriptionBox.AllowBold = false;
            this.ucSearchFile.DescriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSearchFile.DescriptionBox.Anchor")));
            this.ucSearchFile.DescriptionBox.AutoScroll = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScroll")));
            this.ucSearchFile.DescriptionBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMargin")));
            this.ucSearchFile.DescriptionBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMinSize")));
            this.ucSearchFile.DescriptionBox.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchFile.DescriptionBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSearchFile.DescriptionBox.BackgroundImage")));
            this.ucSearchFile.DescriptionBox.BorderColor = System.Drawing.Color.Black;
            this.ucSearchFile.DescriptionBox.BorderThickness = 1;
            this.ucSearchFile.DescriptionBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSearchFile.DescriptionBox.Dock")));
            this.ucSearchFile.DescriptionBox.Enabled = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.Enabled")));
            this.ucSearchFile.DescriptionBox.Font = ((System.Drawing.Font)(resources.GetObject("ucSearchFile.DescriptionBox.Font")));
            this.ucSearchFile.DescriptionBox.ImageMarginLeft = 10;
            this.ucSearchFile.DescriptionBox.ImageMarginTop = 10;
            this.ucSearchFile.DescriptionBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSearchFile.DescriptionBox.ImeMode")));
            this.ucSearchFile.DescriptionBox.InfoImage = null;
            this.ucSearchFile.DescriptionBox.Location = ((System.Drawing.Point)(resources.GetObject("ucSearchFile.DescriptionBox.Location")));
            this.ucSearchFile.DescriptionBox.Name = "lblDescription";
            this.ucSearchFile.DescriptionBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSearchFile.DescriptionBox.RightToLeft")));
            this.ucSearchFile.DescriptionBox.Rtf = "{\\rtf1 When you click \\b \'Next\' \\b0, you will see all the files you have backed u" +
                "p that are of \\b any size\\b0 , are of \\b any file type\\b0  and have \\b any file" +
                "name\\b0 .}";
            this.ucSearchFile.DescriptionBox.Size = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.Size")));
            this.ucSearchFile.DescriptionBox.TabIndex = ((int)(resources.GetObject("ucSearchFile.DescriptionBox.TabIndex")));
            this.ucSearchFile.DescriptionBox.TextMarginBottom = 5;
            this.ucSearchFile.DescriptionBox.TextMarginLeft = 5;
            this.ucSearchFile.DescriptionBox.TextMarginRigth = 20;
            this.ucSearchFile.DescriptionBox.TextMarginTop = 15;
            this.ucSearchFile.DescriptionBox.Visible = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.Visible")));
            this.ucSearchFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSearchFile.Dock")));
            this.ucSearchFile.Enabled = ((bool)(resources.GetObject("ucSearchFile.Enabled")));
            this.ucSearchFile.Font = ((System.Drawing.Font)(resources.GetObject("ucSearchFile.Font")));
            this.ucSearchFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSearchFile.ImeMode")));
            this.ucSearchFile.Location = ((System.Drawing.Point)(resources.GetObject("ucSearchFile.Location")));
            this.ucSearchFile.Name = "ucSearchFile";
            this.ucSearchFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSearchFile.RightToLeft")));
            this.ucSearchFile.Size = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.Size")));
            this.ucSearchFile.TabIndex = ((int)(resources.GetObject("ucSearchFile.TabIndex")));
            this.ucSearchFile.TextBoxForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSearchFile.Visible = ((bool)(resources.GetObject("ucSearchFile.Visible")));
            // 
            // ucWaitButton
            // 
            this.ucWaitButton.AccessibleDescription = resources.GetString("ucWaitButton.AccessibleDescription");
            this.ucWaitButton.AccessibleName = resources.GetString("ucWaitButton.AccessibleName");
            this.ucWaitButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucWaitButton.Anchor")));
            this.ucWaitButton.AutoScroll = ((bool)(resources.GetObject("ucWaitButton.AutoScroll")));
            this.ucWaitButton.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucWaitButton.AutoScrollMargin")));
            this.ucWaitButton.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucWaitButton.AutoScrollMinSize")));
            this.ucWaitButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucWaitButton.BackgroundImage")));
            this.ucWaitButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucWaitButton.Dock")));
            this.ucWaitButton.Enabled = ((bool)(resources.GetObject("ucWaitButton.Enabled")));
            this.ucWaitButton.Font = ((System.Drawing.Font)(resources.GetObject("ucWaitButton.Font")));
            this.ucWaitButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucWaitButton.ImeMode")));
            this.ucWaitButton.Location = ((System.Drawing.Point)(resources.GetObject("ucWaitButton.Location")));
            this.ucWaitButton.Name = "ucWaitButton";
            this.ucWaitButton.ReadyPicture = null;
            this.ucWaitButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucWaitButton.RightToLeft")));
            this.ucWaitButton.Size = ((System.Drawing.Size)(resources.GetObject("ucWaitButton.Size")));
            this.ucWaitButton.State = NordaRix.WaitButton.WaitState.Ready;
            this.ucWaitButton.TabIndex = ((int)(resources.GetObject("ucWaitButton.TabIndex")));
            this.ucWaitButton.TextReady = resources.GetString("ucWaitButton.TextReady");
            this.ucWaitButton.TextWait = resources.GetString("ucWaitButton.TextWait");
            this.ucWaitButton.Visible = ((bool)(resources.GetObject("ucWaitButton.Visible")));
            this.ucWaitButton.WaitPicture = null;
            this.ucWaitButton.ReadyClick += new System.EventHandler(this.ucWaitButton_ReadyClick);
            // 
            // lnkRefreshCancel
            // 
            this.lnkRefreshCancel.AccessibleDescription = resources.GetString("lnkRefreshCancel.AccessibleDescription");
            this.lnkRefreshCancel.AccessibleName = resources.GetString("lnkRefreshCancel.AccessibleName");
            this.lnkRefreshCancel.ActiveLinkColor = System.Drawing.Color.MediumBlue;
            this.lnkRefreshCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkRefreshCancel.Anchor")));
            this.lnkRefreshCancel.AutoSize = ((bool)(resources.GetObject("lnkRefreshCancel.AutoSize")));
            this.lnkRefreshCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkRefreshCancel.Dock")));
            this.lnkRefreshCancel.Enabled = ((bool)(resources.GetObject("lnkRefreshCancel.Enabled")));
            this.lnkRefreshCancel.Font = ((System.Drawing.Font)(resources.GetObject("lnkRefreshCancel.Font")));
            this.lnkRefreshCancel.Image = ((System.Drawing.Image)(resources.GetObject("lnkRefreshCancel.Image")));
            this.lnkRefreshCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkRefreshCancel.ImageAlign")));
            this.lnkRefreshCancel.ImageIndex = ((int)(resources.GetObject("lnkRefreshCancel.ImageIndex")));
            this.lnkRefreshCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkRefreshCancel.ImeMode")));
            this.lnkRefreshCancel.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkRefreshCancel.LinkArea")));
            this.lnkRefreshCancel.Location = ((System.Drawing.Point)(resources.GetObject("lnkRefreshCancel.Location")));
            this.lnkRefreshCancel.Name = "lnkRefreshCancel";
            this.lnkRefreshCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkRefreshCancel.RightToLeft")));
            this.lnkRefreshCancel.Size = ((System.Drawing.Size)(resources.GetObject("lnkRefreshCancel.Size")));
            this.lnkRefreshCancel.TabIndex = ((int)(resources.GetObject("lnkRefreshCancel.TabIndex")));
            this.lnkRefreshCancel.TabStop = true;
            this.lnkRefreshCancel.Text = resources.GetString("lnkRefreshCancel.Text");
            this.lnkRefreshCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkRefreshCancel.TextAlign")));
            this.lnkRefreshCancel.Visible = ((bool)(resources.GetObject("lnkRefreshCancel.Visible")));
            this.lnkRefreshCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRefreshCancel_LinkClicked);
            // 
            // ucValidationSummary
            // 
            this.ucValidationSummary.ContainerControl = this;
            // 
            // valWaitLoadData
            // 
            this.valWaitLoadData.AccessibleDescription = resources.GetString("valWaitLoadData.AccessibleDescription");
            this.valWaitLoadData.AccessibleName = resources.GetString("valWaitLoadData.AccessibleName");
            this.valWaitLoadData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("valWaitLoadData.Anchor")));
            this.valWaitLoadData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("valWaitLoadData.BackgroundImage")));
            this.valWaitLoadData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("valWaitLoadData.Dock")));
            this.valWaitLoadData.Enabled = ((bool)(resources.GetObject("valWaitLoadData.Enabled")));
            this.valWaitLoadData.ErrorMessage = resources.GetString("valWaitLoadData.ErrorMessage");
            this.valWaitLoadData.Font = ((System.Drawing.Font)(resources.GetObject("valWaitLoadData.Font")));
            this.valWaitLoadData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("valWaitLoadData.ImeMode")));
            this.valWaitLoadData.Location = ((System.Drawing.Point)(resources.GetObject("valWaitLoadData.Location")));
            this.valWaitLoadData.Name = "valWaitLoadData";
            this.valWaitLoadData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("valWaitLoadData.RightToLeft")));
            this.valWaitLoadData.Size = ((System.Drawing.Size)(resources.GetObject("valWaitLoadData.Size")));
            this.valWaitLoadData.TabIndex = ((int)(resources.GetObject("valWaitLoadData.TabIndex")));
            this.valWaitLoadData.Text = resources.GetString("valWaitLoadData.Text");
            this.valWaitLoadData.OnIsValid += new NordaRix.ValidatorControls.CustomValidator.IsValidEventHandler(this.valWaitLoadData_OnIsValid);
            // 
            // OnlineRecoveryStep1
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.valWaitLoadData);
            this.Controls.Add(this.lnkRefreshCancel);
            this.Controls.Add(this.ucWaitButton);
            this.Controls.Add(this.mcBackups);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.ucSearchFile);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OnlineRecoveryStep1";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		private void mcBackups_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			// MaxSelectionCount is 1, so SelectionEnd is the single day the user clicked.
			ucSearchFile.SelectedDate = mcBackups.SelectionEnd;
		}

		/// <summary>
		/// Raised on the worker thread as well as re-entered on the UI thread through Invoke below.
		/// </summary>
		private void LoadRecoveryDataService_Finish(object sender, EventArgs args)
		{
			// Cleared before the thread check, so it is already null when the handler re-enters on
			// the UI thread. Invoke keeps the worker blocked until the UI part has run.
			_RefreashDataThread = null;
			if (this.InvokeRequired)
			{
				SysLog.Trace("LoadRecoveryDataService_Finish Invoke Required");
				this.Invoke(new FinishDelegate(LoadRecoveryDataService_Finish), new object[] { sender, args });
				return;
			}
			SysLog.Trace("LoadRecoveryDataService_Finish Invoke Not Required");
			ucWaitButton.State = NordaRix.WaitButton.WaitState.Ready;
			lnkRefreshCancel.Visible = false;
			mcBackups.Enabled = true;
			mcBackups.BoldedDates = RecoverDB.GetBackupDates(_account);
			this.Update();
			this.Invalidate();

			if (LoadRecoveryDataService.LastError.Length > 0)
			{
                VALSAFENMessageBox.Show(this, string.Format(SR.SS_MAIN_ERROR_REFRESH_FROM_SERVER, AppSettings.ApplicationName)
                            + LoadRecoveryDataService.LastError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
				
		}
		private void ucWaitButton_ReadyClick(object sender, System.EventArgs e)
		{
			// Clicks made while the button shows its wait state are ignored.
			if (ucWaitButton.State == NordaRix.WaitButton.WaitState.Ready)
			{
				StartUpdateRecoverData();
			}
		}
		#endregion

		#region Properties

		public CalnoNo.Account UserAccount
		{

			set
			{
				_account = value;
			}
		}
		public Filter SearchFilter
		{    		
			get
			{
				return ucSearchFile.SearchFilter;
			}
		}

		public OnlineRecoveryStep2	Step2
		{
			get
			{
				return _step2;
			}
			set
			{
				_step2 = value;
			}
		}

		#endregion
		#region ISOSWizardStep Members

		public string Title
		{
			get
			{
				return SR.SSONLINERECOVERYWIZARD_STEP1_SEARCH_FOR_BACKUPS;
			}
		}

		public string Desc
		{
			get
			{
				// Every "VALSAFEN" in the resource text becomes the configured application name.
				return SR.SSONLINERECOVERYWIZARD_SEARCH_BY_CRITERIA.Replace("VALSAFEN", LanriVo.AppSettings.ApplicationName);
			}
		}

		private void StartUpdateRecoverData()
		{
			// The calendar is disabled until Finish re-enables it and reloads the bolded dates.
			ucWaitButton.State = NordaRix.WaitButton.WaitState.Wait;
			lnkRefreshCancel.Visible = true;
			mcBackups.Enabled = false;
			this.Update();
			this.Invalidate();
			// A second request while the service is running keeps the existing thread, so only one
			// load runs at a time.
			if ((_RefreashDataThread == null) || (!LoadRecoveryDataService.IsRuning))
			{
				_RefreashDataThread = LoadRecoveryDataService.GetRecoverDatainThread(_account);
			}
			this.Invalidate();
			this.Update();
		}
		private void lnkRefreshCancel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (_RefreashDataThread != null)
			{
				_RefreashDataThread.Abort();
			}
		}
		public override bool AllowNext()
		{
			return ucValidationSummary.IsValid();
		}
		private void valWaitLoadData_OnIsValid(object sender, NordaRix.ValidatorControls.CustomValidator.IsValidEventArgs args)
		{
			// Next stays blocked for as long as the service reports it is running, including loads
			// started from another instance.
			args.IsValid = ! LoadRecoveryDataService.IsRuning;
		}

		#endregion

		#region Members
		/// <summary>
		/// Static, so every instance of this step shares the same loading thread and sees its
		/// cancellation.
		/// </summary>
		static private Thread _RefreashDataThread = null;
        
		CalnoNo.Account _account = null;

		private OnlineRecoveryStep2 _step2;

		private delegate void FinishDelegate(object sender, System.EventArgs args);
		#endregion

	}

}
