/*
 * Final summary step of the online backup wizard, showing the selected items alongside a space
 * gauge that compares account capacity, space already used and the size of the new selection.
 * Callers must assign ProtectFileManager before FillFinishStep and CurrentAccount before
 * SetSpacesValues, since both methods dereference those fields without checks. Each size change
 * from the base summary sets AddSpace and, when the total passes the account capacity, stops the
 * details timer and raises SizeOverflow. GetResultType turns the chosen radio option into a
 * FinishResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NordaRix;
using LanriVo;
using CalnoNo;
using PrinoVik;
namespace CyveTix.Backup
{
	/// <summary>
	/// Last step in Online Backup wizard.
	/// </summary>
	public class OnlineBackupStep4 : CyveTix.WizardSummary, ISOSWizardStep
	{
		#region Controls
		private System.ComponentModel.IContainer components;
		protected NordaRix.UltraProgress ucUltraProgress;
        #endregion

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupStep4));
			this.ucUltraProgress = new NordaRix.UltraProgress();
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDetails
			// 
			this.lblDetails.AccessibleDescription = resources.GetString("lblDetails.AccessibleDescription");
			this.lblDetails.AccessibleName = resources.GetString("lblDetails.AccessibleName");
			this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDetails.Anchor")));
			this.lblDetails.AutoEllipsis = ((bool)(resources.GetObject("lblDetails.AutoEllipsis")));
			this.lblDetails.AutoSize = ((bool)(resources.GetObject("lblDetails.AutoSize")));
			this.lblDetails.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(231)));
			this.lblDetails.BorderStyle = ((System.Windows.Forms.BorderStyle)(resources.GetObject("lblDetails.BorderStyle")));
			this.lblDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDetails.Dock")));
			this.lblDetails.Enabled = ((bool)(resources.GetObject("lblDetails.Enabled")));
			this.lblDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("lblDetails.FlatStyle")));
			this.lblDetails.Font = ((System.Drawing.Font)(resources.GetObject("lblDetails.Font")));
			this.lblDetails.Image = ((System.Drawing.Image)(resources.GetObject("lblDetails.Image")));
			this.lblDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDetails.ImageAlign")));
			this.lblDetails.ImageIndex = ((int)(resources.GetObject("lblDetails.ImageIndex")));
			this.lblDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDetails.ImeMode")));
			this.lblDetails.Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDetails.RightToLeft")));
			this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
			this.lblDetails.TabIndex = ((int)(resources.GetObject("lblDetails.TabIndex")));
			this.lblDetails.Text = "Items Selected for Backup:";
			this.lblDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDetails.TextAlign")));
			this.lblDetails.Visible = ((bool)(resources.GetObject("lblDetails.Visible")));
			// 
			// lvwProtectList
			// 
			this.lvwProtectList.AccessibleDescription = resources.GetString("lvwProtectList.AccessibleDescription");
			this.lvwProtectList.AccessibleName = resources.GetString("lvwProtectList.AccessibleName");
			this.lvwProtectList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvwProtectList.Anchor")));
			this.lvwProtectList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(249)), ((System.Byte)(249)), ((System.Byte)(249)));
			this.lvwProtectList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvwProtectList.BackgroundImage")));
			this.columnHeaderPath.Width = ((int)(resources.GetObject("columnHeaderPath.Width")));
			this.columnHeaderSize.Width = ((int)(resources.GetObject("columnHeaderSize.Width")));
			this.columnHeaderType.Width = ((int)(resources.GetObject("columnHeaderType.Width")));
			this.columnDateModified.Width = ((int)(resources.GetObject("columnDateModified.Width")));
			this.lvwProtectList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvwProtectList.Dock")));
			this.lvwProtectList.Enabled = ((bool)(resources.GetObject("lvwProtectList.Enabled")));
			this.lvwProtectList.Font = ((System.Drawing.Font)(resources.GetObject("lvwProtectList.Font")));
			this.lvwProtectList.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(79)), ((System.Byte)(79)), ((System.Byte)(79)));
			this.lvwProtectList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvwProtectList.ImeMode")));
			this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
			this.lvwProtectList.Name = "lvwProtectList";
			this.lvwProtectList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvwProtectList.RightToLeft")));
			this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
			this.lvwProtectList.TabIndex = ((int)(resources.GetObject("lvwProtectList.TabIndex")));
			this.lvwProtectList.Visible = ((bool)(resources.GetObject("lvwProtectList.Visible")));
			// 
			// pctBackground
			// 
			this.pctBackground.AccessibleDescription = resources.GetString("pctBackground.AccessibleDescription");
			this.pctBackground.AccessibleName = resources.GetString("pctBackground.AccessibleName");
			this.pctBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pctBackground.Anchor")));
			this.pctBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctBackground.BackgroundImage")));
			this.pctBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pctBackground.Dock")));
			this.pctBackground.Enabled = ((bool)(resources.GetObject("pctBackground.Enabled")));
			this.pctBackground.Font = ((System.Drawing.Font)(resources.GetObject("pctBackground.Font")));
			this.pctBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pctBackground.ImeMode")));
			this.pctBackground.Location = ((System.Drawing.Point)(resources.GetObject("pctBackground.Location")));
			this.pctBackground.Name = "pctBackground";
			this.pctBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pctBackground.RightToLeft")));
			this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
			this.pctBackground.TabIndex = ((int)(resources.GetObject("pctBackground.TabIndex")));
			this.pctBackground.TabStop = false;
			this.pctBackground.Visible = ((bool)(resources.GetObject("pctBackground.Visible")));
			// 
			// rdoWizard
			// 
			this.rdoWizard.AccessibleDescription = resources.GetString("rdoWizard.AccessibleDescription");
			this.rdoWizard.AccessibleName = resources.GetString("rdoWizard.AccessibleName");
			this.rdoWizard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoWizard.Anchor")));
			this.rdoWizard.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoWizard.Appearance")));
			this.rdoWizard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizard.BackgroundImage")));
			this.rdoWizard.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.CheckAlign")));
			this.rdoWizard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoWizard.Dock")));
			this.rdoWizard.Enabled = ((bool)(resources.GetObject("rdoWizard.Enabled")));
			this.rdoWizard.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoWizard.FlatStyle")));
			this.rdoWizard.Font = ((System.Drawing.Font)(resources.GetObject("rdoWizard.Font")));
			this.rdoWizard.Image = ((System.Drawing.Image)(resources.GetObject("rdoWizard.Image")));
			this.rdoWizard.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.ImageAlign")));
			this.rdoWizard.ImageIndex = ((int)(resources.GetObject("rdoWizard.ImageIndex")));
			this.rdoWizard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoWizard.ImeMode")));
			this.rdoWizard.Location = ((System.Drawing.Point)(resources.GetObject("rdoWizard.Location")));
			this.rdoWizard.Name = "rdoWizard";
			this.rdoWizard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoWizard.RightToLeft")));
			this.rdoWizard.Size = ((System.Drawing.Size)(resources.GetObject("rdoWizard.Size")));
			this.rdoWizard.TabIndex = ((int)(resources.GetObject("rdoWizard.TabIndex")));
			this.rdoWizard.TabStop = ((bool)(resources.GetObject("rdoWizard.TabStop")));
			this.rdoWizard.Visible = ((bool)(resources.GetObject("rdoWizard.Visible")));
			// 
			// rdoClassic
			// 
			this.rdoClassic.AccessibleDescription = resources.GetString("rdoClassic.AccessibleDescription");
			this.rdoClassic.AccessibleName = resources.GetString("rdoClassic.AccessibleName");
			this.rdoClassic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoClassic.Anchor")));
			this.rdoClassic.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoClassic.Appearance")));
			this.rdoClassic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoClassic.BackgroundImage")));
			this.rdoClassic.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoClassic.CheckAlign")));
			this.rdoClassic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoClassic.Dock")));
			this.rdoClassic.Enabled = ((bool)(resources.GetObject("rdoClassic.Enabled")));
			this.rdoClassic.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoClassic.FlatStyle")));
			this.rdoClassic.Font = ((System.Drawing.Font)(resources.GetObject("rdoClassic.Font")));
			this.rdoClassic.Image = ((System.Drawing.Image)(resources.GetObject("rdoClassic.Image")));
			this.rdoClassic.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoClassic.ImageAlign")));
			this.rdoClassic.ImageIndex = ((int)(resources.GetObject("rdoClassic.ImageIndex")));
			this.rdoClassic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoClassic.ImeMode")));
			this.rdoClassic.Location = ((System.Drawing.Point)(resources.GetObject("rdoClassic.Location")));
			this.rdoClassic.Name = "rdoClassic";
			this.rdoClassic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoClassic.RightToLeft")));
			this.rdoClassic.Size = ((System.Drawing.Size)(resources.GetObject("rdoClassic.Size")));
			this.rdoClassic.TabIndex = ((int)(resources.GetObject("rdoClassic.TabIndex")));
			this.rdoClassic.TabStop = ((bool)(resources.GetObject("rdoClassic.TabStop")));
			this.rdoClassic.Text = "Perform further configuration in Classic View";
			this.rdoClassic.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoClassic.TextAlign")));
			this.rdoClassic.Visible = ((bool)(resources.GetObject("rdoClassic.Visible")));
			// 
			// rdoCloseValsafen
			// 
			this.rdoCloseValsafen.AccessibleDescription = resources.GetString("rdoCloseValsafen.AccessibleDescription");
			this.rdoCloseValsafen.AccessibleName = resources.GetString("rdoCloseValsafen.AccessibleName");
			this.rdoCloseValsafen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoCloseValsafen.Anchor")));
			this.rdoCloseValsafen.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoCloseValsafen.Appearance")));
			this.rdoCloseValsafen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoCloseValsafen.BackgroundImage")));
			this.rdoCloseValsafen.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCloseValsafen.CheckAlign")));
			this.rdoCloseValsafen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoCloseValsafen.Dock")));
			this.rdoCloseValsafen.Enabled = ((bool)(resources.GetObject("rdoCloseValsafen.Enabled")));
			this.rdoCloseValsafen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoCloseValsafen.FlatStyle")));
			this.rdoCloseValsafen.Font = ((System.Drawing.Font)(resources.GetObject("rdoCloseValsafen.Font")));
			this.rdoCloseValsafen.Image = ((System.Drawing.Image)(resources.GetObject("rdoCloseValsafen.Image")));
			this.rdoCloseValsafen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCloseValsafen.ImageAlign")));
			this.rdoCloseValsafen.ImageIndex = ((int)(resources.GetObject("rdoCloseValsafen.ImageIndex")));
			this.rdoCloseValsafen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCloseValsafen.ImeMode")));
			this.rdoCloseValsafen.Location = ((System.Drawing.Point)(resources.GetObject("rdoCloseValsafen.Location")));
			this.rdoCloseValsafen.Name = "rdoCloseValsafen";
			this.rdoCloseValsafen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCloseValsafen.RightToLeft")));
			this.rdoCloseValsafen.Size = ((System.Drawing.Size)(resources.GetObject("rdoCloseValsafen.Size")));
			this.rdoCloseValsafen.TabIndex = ((int)(resources.GetObject("rdoCloseValsafen.TabIndex")));
			this.rdoCloseValsafen.TabStop = ((bool)(resources.GetObject("rdoCloseValsafen.TabStop")));
			this.rdoCloseValsafen.Visible = ((bool)(resources.GetObject("rdoCloseValsafen.Visible")));
			// 
			// chkRunNow
			// 
			this.chkRunNow.AccessibleDescription = resources.GetString("chkRunNow.AccessibleDescription");
			this.chkRunNow.AccessibleName = resources.GetString("chkRunNow.AccessibleName");
			this.chkRunNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRunNow.Anchor")));
			this.chkRunNow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRunNow.Appearance")));
			this.chkRunNow.BackColor = System.Drawing.SystemColors.Control;
			this.chkRunNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRunNow.BackgroundImage")));
			this.chkRunNow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.CheckAlign")));
			this.chkRunNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRunNow.Dock")));
			this.chkRunNow.Enabled = ((bool)(resources.GetObject("chkRunNow.Enabled")));
			this.chkRunNow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRunNow.FlatStyle")));
			this.chkRunNow.Font = ((System.Drawing.Font)(resources.GetObject("chkRunNow.Font")));
			this.chkRunNow.Image = ((System.Drawing.Image)(resources.GetObject("chkRunNow.Image")));
			this.chkRunNow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.ImageAlign")));
			this.chkRunNow.ImageIndex = ((int)(resources.GetObject("chkRunNow.ImageIndex")));
			this.chkRunNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRunNow.ImeMode")));
			this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
			this.chkRunNow.Name = "chkRunNow";
			this.chkRunNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRunNow.RightToLeft")));
			this.chkRunNow.Size = ((System.Drawing.Size)(resources.GetObject("chkRunNow.Size")));
			this.chkRunNow.TabIndex = ((int)(resources.GetObject("chkRunNow.TabIndex")));
			this.chkRunNow.TabStop = ((bool)(resources.GetObject("chkRunNow.TabStop")));
			this.chkRunNow.Text = "Run this backup set immediately";
			this.chkRunNow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.TextAlign")));
			this.chkRunNow.Visible = ((bool)(resources.GetObject("chkRunNow.Visible")));
			// 
			// pnlControls
			// 
			this.pnlControls.AccessibleDescription = resources.GetString("pnlControls.AccessibleDescription");
			this.pnlControls.AccessibleName = resources.GetString("pnlControls.AccessibleName");
			this.pnlControls.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlControls.Anchor")));
			this.pnlControls.AutoScroll = ((bool)(resources.GetObject("pnlControls.AutoScroll")));
			this.pnlControls.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlControls.AutoScrollMargin")));
			this.pnlControls.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlControls.AutoScrollMinSize")));
			this.pnlControls.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlControls.BackgroundImage")));
			this.pnlControls.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlControls.Dock")));
			this.pnlControls.Enabled = ((bool)(resources.GetObject("pnlControls.Enabled")));
			this.pnlControls.Font = ((System.Drawing.Font)(resources.GetObject("pnlControls.Font")));
			this.pnlControls.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlControls.ImeMode")));
			this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlControls.RightToLeft")));
			this.pnlControls.Size = ((System.Drawing.Size)(resources.GetObject("pnlControls.Size")));
			this.pnlControls.TabIndex = ((int)(resources.GetObject("pnlControls.TabIndex")));
			this.pnlControls.Visible = ((bool)(resources.GetObject("pnlControls.Visible")));
			// 
			// ucUltraProgress
			// 
			this.ucUltraProgress.AccessibleDescription = resources.GetString("ucUltraProgress.AccessibleDescription");
			this.ucUltraProgress.AccessibleName = resources.GetString("ucUltraProgress.AccessibleName");
			this.ucUltraProgress.AccountSpace = ((long)(1073741824));
			this.ucUltraProgress.AddSpace = ((long)(1310720000));
			this.ucUltraProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucUltraProgress.Anchor")));
			this.ucUltraProgress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.ucUltraProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucUltraProgress.BackgroundImage")));
			this.ucUltraProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucUltraProgress.Dock")));
			this.ucUltraProgress.Enabled = ((bool)(resources.GetObject("ucUltraProgress.Enabled")));
			this.ucUltraProgress.Font = ((System.Drawing.Font)(resources.GetObject("ucUltraProgress.Font")));
			this.ucUltraProgress.ForeColor = System.Drawing.Color.White;
			this.ucUltraProgress.GreenColor1 = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(149)), ((System.Byte)(74)));
			this.ucUltraProgress.GreenColor2 = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(204)), ((System.Byte)(13)));
			this.ucUltraProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucUltraProgress.ImeMode")));
			this.ucUltraProgress.Location = ((System.Drawing.Point)(resources.GetObject("ucUltraProgress.Location")));
			this.ucUltraProgress.Name = "ucUltraProgress";
			this.ucUltraProgress.RedColor1 = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(29)), ((System.Byte)(1)));
			this.ucUltraProgress.RedColor2 = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(71)), ((System.Byte)(4)));
			this.ucUltraProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucUltraProgress.RightToLeft")));
			this.ucUltraProgress.Size = ((System.Drawing.Size)(resources.GetObject("ucUltraProgress.Size")));
			this.ucUltraProgress.TabIndex = ((int)(resources.GetObject("ucUltraProgress.TabIndex")));
			this.ucUltraProgress.Text = "ucUltraProgress1";
			this.ucUltraProgress.UsedOtherColor1 = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(102)), ((System.Byte)(102)));
			this.ucUltraProgress.UsedOtherColor2 = System.Drawing.Color.FromArgb(((System.Byte)(145)), ((System.Byte)(145)), ((System.Byte)(145)));
			this.ucUltraProgress.UsedSpace = ((long)(209715200));
			this.ucUltraProgress.UsedThisColor1 = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(52)), ((System.Byte)(52)));
			this.ucUltraProgress.UsedThisColor2 = System.Drawing.Color.FromArgb(((System.Byte)(82)), ((System.Byte)(82)), ((System.Byte)(82)));
			this.ucUltraProgress.UsedThisSpace = ((long)(157286400));
			this.ucUltraProgress.Visible = ((bool)(resources.GetObject("ucUltraProgress.Visible")));
			// 
			// OnlineBackupStep4
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucUltraProgress);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupStep4";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.pctBackground, 0);
			this.Controls.SetChildIndex(this.ucUltraProgress, 0);
			this.pctBackground.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        #region Constructors
        /// <summary>
        /// OnlineBackupStep4 constructor.
        /// </summary>
		public OnlineBackupStep4() 
		{			
			InitializeComponent();
			this.SetTransparent();						
		}		
        #endregion
        
        #region Properies

        #region protectManager
        /// <summary>
        /// Write-only and null until set; read only by FillFinishStep.
        /// </summary>
        private ProtectManager _protectManager1 = null;
        /// <summary>
        /// ProtectFileManager.
        /// </summary>
        public ProtectManager ProtectFileManager
        {
            set { _protectManager1 = value; }
        }
        #endregion

        #region account
        /// <summary>
        /// Write-only and null until set; read only by SetSpacesValues.
        /// </summary>
        private Account _account = null;
        /// <summary>
        /// CurrentAccount.
        /// </summary>
        public CalnoNo.Account CurrentAccount
        {
            set { _account = value; }
        }
        #endregion
                
        #region IsSpaceExceeded
        /// <summary>
        /// Is Space Exceeded.
        /// </summary>
        public bool IsSpaceExceeded
        {
            // Strictly greater, so a selection that fills the account exactly is not exceeded;
            // with the designer values, 1310720000 + 209715200 = 1520435200 > 1073741824 gives
            // true.
            get { return ucUltraProgress.AddSpace + ucUltraProgress.UsedSpace > ucUltraProgress.AccountSpace; }
        }
        #endregion

        #endregion

        #region Methods
                
        #region FillFinishStep
        /// <summary>
        /// FillFinishStep
        /// </summary>
        public void FillFinishStep()
        {
            // Passes the manager's sorted folder and file lists to the base overload that fills
            // the summary.
            FillFinishStep(_protectManager1.SortedProtectedDirs, _protectManager1.SortedProtectedFiles);
        }
        #endregion        

        #region SetSpacesValues
        /// <summary>
        /// Set Spaces Values
        /// </summary>
        public void SetSpacesValues()
        {
            // Clears used, added and this-set space so only the account capacity shows; for
            // example AvialableSpace 1048576 gives AccountSpace 1048576 * 1024 = 1073741824.
            ucUltraProgress.UsedSpace = 0;
            
            ucUltraProgress.AccountSpace = _account.AvialableSpace * 1024;
            ucUltraProgress.AddSpace = 0;
            ucUltraProgress.UsedThisSpace =0;

            // Update flushes pending paints and Invalidate queues a repaint, so the gauge redraws
            // with the new values.
            ucUltraProgress.Update();
            ucUltraProgress.Invalidate();
            this.Update();
            this.Invalidate();
        }
        #endregion

		#endregion

        #region ForeColor
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // Forwards the colour so the gauge text matches the step.
                ucUltraProgress.ForeColor = value;
            }
        }
        #endregion

        #region Title
        /// <summary>
        /// Wizard step title.
        /// </summary>
        public string Title
        {
            get
            {
                return "Setup Complete";
            }
        }
        #endregion

        #region Desc
        /// <summary>
        /// Wizard step description.
        /// </summary>
        public string Desc
        {
            get
            {
                // Chooses the congratulation format by configuration type; both branches insert
                // the application name.
                if (AppSettings.ConfigurationType.Equals(ConfigurationType.Belnetia))
                {
                    return string.Format(
                        SR.SSONLINEWIZARD_CONGRATULATIONS_BELNETIA,
                        AppSettings.ApplicationName);
                }
                else
                {
                    return string.Format(
                        SR.SSONLINEWIZARD_CONGRATULATIONS,
                        AppSettings.ApplicationName);
                
                }
            }
        }
        #endregion

		/// <summary>
		/// To call each time files and folders are added to make sure that space exceeded message will
		/// be displayed in a timely fashion.
		/// </summary>
		/// <param name="totalSize">Size in bytes</param>
		protected override void OnChangeTotalSize(long totalSize)
		{
			// AddSpace is set first so IsSpaceExceeded sees the new total; on overflow the timer
			// stops before listeners run, and the base handling still follows.
			this.ucUltraProgress.AddSpace = totalSize;
			if (this.IsSpaceExceeded)
			{
				this.timerUpdateDetails.Stop();
				this.OnSizeOverflow();
			}
			base.OnChangeTotalSize (totalSize);
		}

		/// <summary>
		/// Backing delegate for the explicit add and remove accessors below.
		/// </summary>
		private EventHandler sizeOverflow;
		/// <summary>
		/// Occurs when the selected size exceeds the account space.
		/// </summary>
		public event EventHandler SizeOverflow
		{
			add
			{
				sizeOverflow += value;
			}
			remove
			{
				sizeOverflow -= value;
			}
		}
		protected virtual void OnSizeOverflow()
		{
			// Does nothing when there are no subscribers.
			if (sizeOverflow != null)
				sizeOverflow(this, EventArgs.Empty);
		}

		public virtual FinishResult GetResultType
		{
			get
			{
				// Maps radio 0 to close, 1 to classic view and 2 to home page; any other index
				// reaches the NotSupportedException.
				switch (this.SelectedRadio) 
				{
					case 0:
                        return FinishResult.CloseApplication;
					case 1:
                        return FinishResult.GoToClassicView;
					case 2:
                        return FinishResult.GoToHomePage;
				}
				throw new NotSupportedException();
			}
		}

        protected override string SecondRadioText
        {
            get { return "perform further configuration in classic view"; }
        }
    }
}
