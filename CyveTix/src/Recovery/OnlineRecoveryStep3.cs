/*
 * Wizard step where the user picks a destination for recovered files and sees a summary of what
 * was chosen. LoadValues copies the file list and total size from step 2, and each setter
 * refreshes the RTF summary. AllowNext blocks until a destination is entered. FinishWizard saves
 * the path control's settings, passes the account, step 2's list and the path to
 * RecoverStarter.RecoverFiles, then returns to the home page. Step2 and UserAccount must be set
 * before LoadValues and FinishWizard run.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using LanriVo;
using CalnoNo;
using CalnoNo.Recovery;
using NordaRix;
using PrinoVik;

using Microsoft.Win32;

namespace CyveTix.Recovery
{
    public class OnlineRecoveryStep3 : BaseWizardStep, ISOSWizardStep, IFinishStep
    {
        protected RecoverPath ucRecoverPath;
        protected NordaRix.InfoBox lblDetails;
        private System.ComponentModel.IContainer components;

        public Account UserAccount
        {
            // Also hands the account to the path control so both use the same one.
            set { _account = value; ucRecoverPath.UserAccount = value; }
        }
        public RecoverPath ucRecoveryPath
        {
            get { return ucRecoverPath; }
        }

        public StringCollection RecoverList
        {
            get
            {
                return _recoverList;
            }
            set
            {
                _recoverList = value;
                // Setting the list or the size redraws the summary at once, so LoadValues
                // refreshes it twice.
                UpdateDetails();
            }
        }

        public long RecoverSize
        {
            get
            {
                return _recoverSize;
            }
            set
            {
                _recoverSize = value;
                UpdateDetails();
            }
        }

        public OnlineRecoveryStep2 Step2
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

        private Account _account=null;
        private StringCollection _recoverList = null;
        private long _recoverSize = 0;
        private OnlineRecoveryStep2 _step2;

        public OnlineRecoveryStep3()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
			// Transparent back colour support must be enabled before BackColor is set to the fully
			// transparent ARGB(0,0,0,0) below; WinForms otherwise rejects that value with an
			// exception.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true); 
			SetStyle(ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.FromArgb(0, 0, 0, 0);

            // Refreshes the summary when the step is placed into its host, before any values are
            // loaded.
            this.ParentChanged += new System.EventHandler(Step3_ParentChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineRecoveryStep3));
            this.ucRecoverPath = new RecoverPath();
            this.lblDetails = new NordaRix.InfoBox();
            this.SuspendLayout();
            // 
            // ucRecoverPath
            // 
            this.ucRecoverPath.AccessibleDescription = resources.GetString("ucRecoverPath.AccessibleDescription");
            this.ucRecoverPath.AccessibleName = resources.GetString("ucRecoverPath.AccessibleName");
            this.ucRecoverPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucRecoverPath.Anchor")));
            this.ucRecoverPath.AutoScroll = ((bool)(resources.GetObject("ucRecoverPath.AutoScroll")));
            this.ucRecoverPath.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucRecoverPath.AutoScrollMargin")));
            this.ucRecoverPath.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucRecoverPath.AutoScrollMinSize")));
            this.ucRecoverPath.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.ucRecoverPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucRecoverPath.BackgroundImage")));
            this.ucRecoverPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucRecoverPath.Dock")));
            this.ucRecoverPath.Enabled = ((bool)(resources.GetObject("ucRecoverPath.Enabled")));
            this.ucRecoverPath.Font = ((System.Drawing.Font)(resources.GetObject("ucRecoverPath.Font")));
            this.ucRecoverPath.ForeColor = System.Drawing.Color.White;
            this.ucRecoverPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucRecoverPath.ImeMode")));
            this.ucRecoverPath.Location = ((System.Drawing.Point)(resources.GetObject("ucRecoverPath.Location")));
            this.ucRecoverPath.Name = "ucRecoverPath";
            this.ucRecoverPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucRecoverPath.RightToLeft")));
            this.ucRecoverPath.Size = ((System.Drawing.Size)(resources.GetObject("ucRecoverPath.Size")));
            this.ucRecoverPath.TabIndex = ((int)(resources.GetObject("ucRecoverPath.TabIndex")));
            this.ucRecoverPath.Visible = ((bool)(resources.GetObject("ucRecoverPath.Visible")));
            // 
            // lblDetails
            // 
            this.lblDetails.AccessibleDescription = resources.GetString("lblDetails.AccessibleDescription");
            this.lblDetails.AccessibleName = resources.GetString("lblDetails.AccessibleName");
            this.lblDetails.AllowBold = false;
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDetails.Anchor")));
            this.lblDetails.AutoScroll = ((bool)(resources.GetObject("lblDetails.AutoScroll")));
            this.lblDetails.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lblDetails.AutoScrollMargin")));
            this.lblDetails.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lblDetails.AutoScrollMinSize")));
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lblDetails.BackgroundImage")));
            this.lblDetails.BorderColor = System.Drawing.Color.Black;
            this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDetails.BorderThickness = 1;
            this.lblDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDetails.Dock")));
            this.lblDetails.Enabled = ((bool)(resources.GetObject("lblDetails.Enabled")));
            this.lblDetails.Font = ((System.Drawing.Font)(resources.GetObject("lblDetails.Font")));
            this.lblDetails.ForeColor = System.Drawing.Color.White;
            this.lblDetails.ImageMarginLeft = 5;
            this.lblDetails.ImageMarginTop = 5;
            this.lblDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDetails.ImeMode")));
            this.lblDetails.InfoImage = null;
            this.lblDetails.Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDetails.RightToLeft")));
            this.lblDetails.Rtf = "";
            this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
            this.lblDetails.TabIndex = ((int)(resources.GetObject("lblDetails.TabIndex")));
            this.lblDetails.TextMarginBottom = 5;
            this.lblDetails.TextMarginLeft = 5;
            this.lblDetails.TextMarginRigth = 5;
            this.lblDetails.TextMarginTop = 5;
            this.lblDetails.Visible = ((bool)(resources.GetObject("lblDetails.Visible")));
            // 
            // OnlineRecoveryStep3
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.ucRecoverPath);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OnlineRecoveryStep3";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }

        void Step3_ParentChanged(object sender, System.EventArgs e)
        {
            UpdateDetails();
        }

        public void UpdateDetails()
        {
            string strListCount;
            // A null list, as before LoadValues, shows "?" as the file count.
            if (_recoverList == null)
                strListCount = "?";
            else
                strListCount = _recoverList.Count.ToString();

            long size = _recoverSize;

            // Placeholders are filled with Replace, not string.Format: for 2048 bytes and 3 files,
            // {0} gets FileInfoService's formatted text for 2048 and {1} gets "3".
            string str = SR.SSONLINERECOVERYWIZARD_STEP3_DETAILS.
                Replace("{0}", FileInfoService.SizeOfFile(size, FileInfoService.DescSize.AllWithBrackets)).
                Replace("{1}", strListCount);

            // Assigning only when the text differs avoids re-rendering the box on repeated calls.
            if (lblDetails.Rtf != str)
            {
                lblDetails.Rtf = str;
            }
        }

        public override bool AllowNext()
        {
            if (ucRecoveryPath.RecoveryPath.Length == 0)
            {
                VALSAFENMessageBox.Show(this, SR.OnlineRecovery.PleaseSelectLocation, AppSettings.ApplicationCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        public override bool LoadValues()
        {
            // Throws if Step2 has not been assigned.
            RecoverList = _step2.RecoverList;
            RecoverSize = _step2.RecoverSize;
            return true;
        }

        public FinishResult FinishWizard()
        {
            ucRecoveryPath.TrySave();
            // Uses step 2's current list rather than the copy held here; the path settings are
            // saved first.
            CalnoNo.Recovery.RecoverStarter.RecoverFiles(_account, _step2.RecoverList, ucRecoveryPath.RecoveryPath, ucRecoveryPath.OriginalPathInclude);
            return FinishResult.GoToHomePage;
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // Passes the colour on to both child controls so the whole step changes together.
                base.ForeColor = value;
                lblDetails.ForeColor = value;
                ucRecoverPath.ForeColor = value;
            }
        }
        public string Title
        {
            get
            {
                return SR.SSONLINERECOVERYWIZARD_STEP3_SET_YOUR_RECOVERY_LOCATION;
            }
        }

        public string Desc
        {
            get
            {
                // Every "VALSAFEN" in the text becomes the application name.
                return SR.SSONLINERECOVERYWIZARD_SPECIFY_PLACE.Replace("VALSAFEN", LanriVo.AppSettings.ApplicationName);
            }
        }
    }
}
