/*
 * Shows a wizard step listing the folders and files chosen for protection, with their type and
 * modification date, and fills in their sizes as a background calculation progresses.
 * FillFinishStep starts an FSCacheProcess over the same two path lists it puts into the list view,
 * then starts a timer. Each tick calls UpdateDetails, which reads the process's results, updates
 * the per-item sizes and an RTF total, and raises ChangeTotalSize. When every item has a result,
 * it stops the timer and raises FinishCalculate. FillFinishStep must run before UpdateDetails,
 * because the cache process only exists after it.
 */
namespace CyveTix
{
	using System;
	using System.Threading;
	using System.Collections;
	using System.Drawing;
	using System.IO;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Windows.Forms;
	using NordaRix;
	using LanriVo;
    using PrinoVik;
    using PrinoVik.FSProviders;

	public class WizardSummary : BaseWizardStep
	{
		protected NordaRix.InfoBox lblDetails;

		protected ColumnHeader columnHeaderPath;
		protected ColumnHeader columnHeaderSize;
		protected ColumnHeader columnHeaderType;
		
		protected System.Windows.Forms.ColumnHeader columnDateModified;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Started by FillFinishStep and stopped by UpdateDetails once every listed path has a
		/// calculated size.
		/// </summary>
		public System.Windows.Forms.Timer timerUpdateDetails;
		protected System.Windows.Forms.ListView lvwProtectList;
		private System.Windows.Forms.ImageList imlLarge;
		private System.Windows.Forms.ImageList imlSmall;
		protected System.Windows.Forms.PictureBox pctBackground;
		protected RadioButton rdoWizard;
		protected RadioButton rdoClassic;
		protected RadioButton rdoCloseValsafen;
		protected CheckBox chkRunNow;
		protected System.Windows.Forms.Panel pnlControls;

		public event EventHandler FinishCalculate;
		public event ChangeTotalSizeEventHandler ChangeTotalSize;

		protected virtual void OnFinishCalculate()
		{
			if (this.FinishCalculate != null) 
				this.FinishCalculate(this, EventArgs.Empty);
		}
		protected virtual void OnChangeTotalSize(long totalSize)
		{
			if (this.ChangeTotalSize != null) 
				this.ChangeTotalSize(this, new ChangeTotalSizeEventArgs( totalSize ));
		}

		public bool RunBackupNow
		{
			get
			{
				return chkRunNow.Checked;
			}
		}

		/// <summary>
		/// Passing false disables the checkbox and forces it checked, so RunBackupNow then returns
		/// true. Passing true only re-enables it and leaves the check state as it is.
		/// </summary>
		public bool AllowNotRunNow
		{
			set
			{
				chkRunNow.Enabled = value;
				if (!value)
					chkRunNow.Checked = true;
			}
		}
        /// <summary>
        /// Maps 0 to rdoCloseValsafen, 1 to rdoClassic and 2 to rdoWizard. The getter returns 2
        /// whenever neither of the first two is checked, and the setter throws
        /// NotSupportedException for any other value.
        /// </summary>
        protected int SelectedRadio
        {
            get
            {
                if (rdoCloseValsafen.Checked)
                    return 0;
                else if (rdoClassic.Checked)
                    return 1;
                else
                    return 2;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        rdoCloseValsafen.Checked = true;
                        break;
                    case 1:
                        rdoClassic.Checked = true;
                        break;
                    case 2:
                        rdoWizard.Checked = true;
                        break;
                    default:
                        throw new System.NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Applied to rdoClassic on Load, replacing the designer text; this default makes it empty
        /// unless a subclass overrides it.
        /// </summary>
        protected virtual string SecondRadioText
        {
            get
            {
                return string.Empty;
            }
        }

		/// <summary>
		/// Null until FillFinishStep runs; UpdateDetails dereferences it without a check.
		/// </summary>
		FSCacheProcess _cacheProcess = null;
		/// <summary>
		/// Passed to every GetIconIdx_List call, so it persists across repeated FillFinishStep
		/// calls along with the image lists.
		/// </summary>
		Hashtable _cacheForFinishImages = new System.Collections.Hashtable();

		/// <summary>
		/// "{0}" is substituted with string.Replace rather than string.Format, so the literal RTF
		/// braces need no escaping.
		/// </summary>
		string _detailsFormat = @"{\rtf1 {0} }";


		public WizardSummary()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.chkRunNow.Text = SR.BackupWizard.RunBackupNowThen;
			// Swaps the "VALSAFEN" placeholder in the resource text for the configured application
			// name.
			this.rdoCloseValsafen.Text = this.rdoCloseValsafen.Text.Replace("VALSAFEN", AppSettings.ApplicationName);
			this.rdoWizard.Text = this.rdoWizard.Text.Replace("VALSAFEN", AppSettings.ApplicationName);
		}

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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardSummary));
			this.lblDetails = new NordaRix.InfoBox();
			this.lvwProtectList = new System.Windows.Forms.ListView();
			this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnDateModified = new System.Windows.Forms.ColumnHeader();
			this.imlLarge = new System.Windows.Forms.ImageList(this.components);
			this.imlSmall = new System.Windows.Forms.ImageList(this.components);
			this.timerUpdateDetails = new System.Windows.Forms.Timer(this.components);
			this.pctBackground = new System.Windows.Forms.PictureBox();
			this.pnlControls = new System.Windows.Forms.Panel();
			this.rdoWizard = new System.Windows.Forms.RadioButton();
			this.rdoClassic = new System.Windows.Forms.RadioButton();
			this.rdoCloseValsafen = new System.Windows.Forms.RadioButton();
			this.chkRunNow = OnlineWizardFactory.Instance.CreateCheckBox();
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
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
			// lvwProtectList
			// 
			this.lvwProtectList.AccessibleDescription = resources.GetString("lvwProtectList.AccessibleDescription");
			this.lvwProtectList.AccessibleName = resources.GetString("lvwProtectList.AccessibleName");
			this.lvwProtectList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvwProtectList.Alignment")));
			this.lvwProtectList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvwProtectList.Anchor")));
			this.lvwProtectList.BackColor = System.Drawing.SystemColors.Window;
			this.lvwProtectList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvwProtectList.BackgroundImage")));
			this.lvwProtectList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderPath,
            this.columnHeaderSize,
            this.columnHeaderType,
            this.columnDateModified});
			this.lvwProtectList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvwProtectList.Dock")));
			this.lvwProtectList.Enabled = ((bool)(resources.GetObject("lvwProtectList.Enabled")));
			this.lvwProtectList.Font = ((System.Drawing.Font)(resources.GetObject("lvwProtectList.Font")));
			this.lvwProtectList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lvwProtectList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvwProtectList.ImeMode")));
			this.lvwProtectList.LabelWrap = ((bool)(resources.GetObject("lvwProtectList.LabelWrap")));
			this.lvwProtectList.LargeImageList = this.imlLarge;
			this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
			this.lvwProtectList.Name = "lvwProtectList";
			this.lvwProtectList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvwProtectList.RightToLeft")));
			this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
			this.lvwProtectList.SmallImageList = this.imlSmall;
			this.lvwProtectList.TabIndex = ((int)(resources.GetObject("lvwProtectList.TabIndex")));
			this.lvwProtectList.Text = resources.GetString("lvwProtectList.Text");
			this.lvwProtectList.View = System.Windows.Forms.View.Details;
			this.lvwProtectList.Visible = ((bool)(resources.GetObject("lvwProtectList.Visible")));
			// 
			// columnHeaderPath
			// 
			this.columnHeaderPath.Text = resources.GetString("columnHeaderPath.Text");
			this.columnHeaderPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderPath.TextAlign")));
			this.columnHeaderPath.Width = ((int)(resources.GetObject("columnHeaderPath.Width")));
			// 
			// columnHeaderSize
			// 
			this.columnHeaderSize.Text = resources.GetString("columnHeaderSize.Text");
			this.columnHeaderSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderSize.TextAlign")));
			this.columnHeaderSize.Width = ((int)(resources.GetObject("columnHeaderSize.Width")));
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = resources.GetString("columnHeaderType.Text");
			this.columnHeaderType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderType.TextAlign")));
			this.columnHeaderType.Width = ((int)(resources.GetObject("columnHeaderType.Width")));
			// 
			// columnDateModified
			// 
			this.columnDateModified.Text = resources.GetString("columnDateModified.Text");
			this.columnDateModified.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnDateModified.TextAlign")));
			this.columnDateModified.Width = ((int)(resources.GetObject("columnDateModified.Width")));
			// 
			// imlLarge
			// 
			this.imlLarge.ImageSize = ((System.Drawing.Size)(resources.GetObject("imlLarge.ImageSize")));
			this.imlLarge.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imlSmall
			// 
			this.imlSmall.ImageSize = ((System.Drawing.Size)(resources.GetObject("imlSmall.ImageSize")));
			this.imlSmall.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// timerUpdateDetails
			// 
			this.timerUpdateDetails.Tick += new System.EventHandler(this.timerUpdateDetails_Tick);
			// 
			// pctBackground
			// 
			this.pctBackground.AccessibleDescription = resources.GetString("pctBackground.AccessibleDescription");
			this.pctBackground.AccessibleName = resources.GetString("pctBackground.AccessibleName");
			this.pctBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pctBackground.Anchor")));
			this.pctBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctBackground.BackgroundImage")));
			this.pctBackground.Controls.Add(this.chkRunNow);
			this.pctBackground.Controls.Add(this.pnlControls);
			this.pctBackground.Controls.Add(this.lvwProtectList);
			this.pctBackground.Controls.Add(this.lblDetails);
			this.pctBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pctBackground.Dock")));
			this.pctBackground.Enabled = ((bool)(resources.GetObject("pctBackground.Enabled")));
			this.pctBackground.Font = ((System.Drawing.Font)(resources.GetObject("pctBackground.Font")));
			this.pctBackground.Image = ((System.Drawing.Image)(resources.GetObject("pctBackground.Image")));
			this.pctBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pctBackground.ImeMode")));
			this.pctBackground.Location = ((System.Drawing.Point)(resources.GetObject("pctBackground.Location")));
			this.pctBackground.Name = "pctBackground";
			this.pctBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pctBackground.RightToLeft")));
			this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
			this.pctBackground.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pctBackground.SizeMode")));
			this.pctBackground.TabIndex = ((int)(resources.GetObject("pctBackground.TabIndex")));
			this.pctBackground.TabStop = false;
			this.pctBackground.Text = resources.GetString("pctBackground.Text");
			this.pctBackground.Visible = ((bool)(resources.GetObject("pctBackground.Visible")));
			// 
			// chkRunNow
			// 
			this.chkRunNow.AccessibleDescription = resources.GetString("chkRunNow.AccessibleDescription");
			this.chkRunNow.AccessibleName = resources.GetString("chkRunNow.AccessibleName");
			this.chkRunNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRunNow.Anchor")));
			this.chkRunNow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRunNow.Appearance")));
			this.chkRunNow.BackColor = System.Drawing.Color.Transparent;
			this.chkRunNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRunNow.BackgroundImage")));
			this.chkRunNow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.CheckAlign")));
			this.chkRunNow.Checked = true;
			this.chkRunNow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRunNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRunNow.Dock")));
			this.chkRunNow.Enabled = ((bool)(resources.GetObject("chkRunNow.Enabled")));
			this.chkRunNow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRunNow.FlatStyle")));
			this.chkRunNow.Font = ((System.Drawing.Font)(resources.GetObject("chkRunNow.Font")));
			this.chkRunNow.ForeColor = System.Drawing.Color.White;
			this.chkRunNow.Image = ((System.Drawing.Image)(resources.GetObject("chkRunNow.Image")));
			this.chkRunNow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.ImageAlign")));
			this.chkRunNow.ImageIndex = ((int)(resources.GetObject("chkRunNow.ImageIndex")));
			this.chkRunNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRunNow.ImeMode")));
			this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
			this.chkRunNow.Name = "chkRunNow";
			this.chkRunNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRunNow.RightToLeft")));
			this.chkRunNow.Size = ((System.Drawing.Size)(resources.GetObject("chkRunNow.Size")));
			this.chkRunNow.TabIndex = ((int)(resources.GetObject("chkRunNow.TabIndex")));
			this.chkRunNow.Text = resources.GetString("chkRunNow.Text");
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
			this.pnlControls.Controls.Add(this.rdoWizard);
			this.pnlControls.Controls.Add(this.rdoClassic);
			this.pnlControls.Controls.Add(this.rdoCloseValsafen);
			this.pnlControls.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlControls.Dock")));
			this.pnlControls.Enabled = ((bool)(resources.GetObject("pnlControls.Enabled")));
			this.pnlControls.Font = ((System.Drawing.Font)(resources.GetObject("pnlControls.Font")));
			this.pnlControls.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlControls.ImeMode")));
			this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlControls.RightToLeft")));
			this.pnlControls.Size = ((System.Drawing.Size)(resources.GetObject("pnlControls.Size")));
			this.pnlControls.TabIndex = ((int)(resources.GetObject("pnlControls.TabIndex")));
			this.pnlControls.Text = resources.GetString("pnlControls.Text");
			this.pnlControls.Visible = ((bool)(resources.GetObject("pnlControls.Visible")));
			// 
			// rdoWizard
			// 
			this.rdoWizard.AccessibleDescription = resources.GetString("rdoWizard.AccessibleDescription");
			this.rdoWizard.AccessibleName = resources.GetString("rdoWizard.AccessibleName");
			this.rdoWizard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoWizard.Anchor")));
			this.rdoWizard.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoWizard.Appearance")));
			this.rdoWizard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoWizard.BackgroundImage")));
			this.rdoWizard.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.CheckAlign")));
			this.rdoWizard.Checked = true;
			this.rdoWizard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoWizard.Dock")));
			this.rdoWizard.Enabled = ((bool)(resources.GetObject("rdoWizard.Enabled")));
			this.rdoWizard.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoWizard.FlatStyle")));
			this.rdoWizard.Font = ((System.Drawing.Font)(resources.GetObject("rdoWizard.Font")));
			this.rdoWizard.ForeColor = System.Drawing.Color.White;
			this.rdoWizard.Image = ((System.Drawing.Image)(resources.GetObject("rdoWizard.Image")));
			this.rdoWizard.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.ImageAlign")));
			this.rdoWizard.ImageIndex = ((int)(resources.GetObject("rdoWizard.ImageIndex")));
			this.rdoWizard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoWizard.ImeMode")));
			this.rdoWizard.Location = ((System.Drawing.Point)(resources.GetObject("rdoWizard.Location")));
			this.rdoWizard.Name = "rdoWizard";
			this.rdoWizard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoWizard.RightToLeft")));
			this.rdoWizard.Size = ((System.Drawing.Size)(resources.GetObject("rdoWizard.Size")));
			this.rdoWizard.TabIndex = ((int)(resources.GetObject("rdoWizard.TabIndex")));
			this.rdoWizard.TabStop = true;
			this.rdoWizard.Text = resources.GetString("rdoWizard.Text");
			this.rdoWizard.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoWizard.TextAlign")));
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
			this.rdoClassic.ForeColor = System.Drawing.Color.White;
			this.rdoClassic.Image = ((System.Drawing.Image)(resources.GetObject("rdoClassic.Image")));
			this.rdoClassic.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoClassic.ImageAlign")));
			this.rdoClassic.ImageIndex = ((int)(resources.GetObject("rdoClassic.ImageIndex")));
			this.rdoClassic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoClassic.ImeMode")));
			this.rdoClassic.Location = ((System.Drawing.Point)(resources.GetObject("rdoClassic.Location")));
			this.rdoClassic.Name = "rdoClassic";
			this.rdoClassic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoClassic.RightToLeft")));
			this.rdoClassic.Size = ((System.Drawing.Size)(resources.GetObject("rdoClassic.Size")));
			this.rdoClassic.TabIndex = ((int)(resources.GetObject("rdoClassic.TabIndex")));
			this.rdoClassic.Text = resources.GetString("rdoClassic.Text");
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
			this.rdoCloseValsafen.ForeColor = System.Drawing.Color.White;
			this.rdoCloseValsafen.Image = ((System.Drawing.Image)(resources.GetObject("rdoCloseValsafen.Image")));
			this.rdoCloseValsafen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCloseValsafen.ImageAlign")));
			this.rdoCloseValsafen.ImageIndex = ((int)(resources.GetObject("rdoCloseValsafen.ImageIndex")));
			this.rdoCloseValsafen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCloseValsafen.ImeMode")));
			this.rdoCloseValsafen.Location = ((System.Drawing.Point)(resources.GetObject("rdoCloseValsafen.Location")));
			this.rdoCloseValsafen.Name = "rdoCloseValsafen";
			this.rdoCloseValsafen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCloseValsafen.RightToLeft")));
			this.rdoCloseValsafen.Size = ((System.Drawing.Size)(resources.GetObject("rdoCloseValsafen.Size")));
			this.rdoCloseValsafen.TabIndex = ((int)(resources.GetObject("rdoCloseValsafen.TabIndex")));
			this.rdoCloseValsafen.Text = resources.GetString("rdoCloseValsafen.Text");
			this.rdoCloseValsafen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCloseValsafen.TextAlign")));
			this.rdoCloseValsafen.Visible = ((bool)(resources.GetObject("rdoCloseValsafen.Visible")));
			// 
			// WizardSummary
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pctBackground);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WizardSummary";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.WizardSummary_Load);
			this.pctBackground.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        public void FillFinishStep(StringCollection sortedProtectedDirs, StringCollection sortedProtectedFiles)
		{
			_cacheProcess = new FSCacheProcess(sortedProtectedDirs, sortedProtectedFiles);
			_cacheProcess.StartCalc();

			lvwProtectList.Items.Clear();

			int icoIdx;

			// Loads two shell32 icons only on the first fill, as images 0 and 1 of both lists.
			// When extraction fails, blank bitmaps take their place, so those indices exist either
			// way.
			if (lvwProtectList.SmallImageList.Images.Count == 0)
			{
				IntPtr hIcon;
				hIcon = ImageService.GetIconFromDll(Environment.SystemDirectory+@"\shell32.dll", 0);
				if (hIcon == IntPtr.Zero)
				{
					lvwProtectList.SmallImageList.Images.Add(new Bitmap(16,16));
					lvwProtectList.LargeImageList.Images.Add(new Bitmap(32,32));
				}
				else
				{
					lvwProtectList.SmallImageList.Images.Add(ImageService.Compress2(Bitmap.FromHicon( hIcon )));
					lvwProtectList.LargeImageList.Images.Add(Icon.FromHandle(hIcon));
				}

				hIcon = ImageService.GetIconFromDll(Environment.SystemDirectory+@"\shell32.dll", 3);
				if (hIcon == IntPtr.Zero)
				{
					lvwProtectList.SmallImageList.Images.Add(new Bitmap(16,16));
					lvwProtectList.LargeImageList.Images.Add(new Bitmap(32,32));
				}
				else
				{
					lvwProtectList.SmallImageList.Images.Add(ImageService.Compress2(Bitmap.FromHicon( hIcon )));
					lvwProtectList.LargeImageList.Images.Add(Icon.FromHandle(hIcon));
				}
			}

			foreach(string dir in sortedProtectedDirs)
			{
				icoIdx = ImageService.GetIconIdx_List(dir, lvwProtectList.SmallImageList, lvwProtectList.LargeImageList, _cacheForFinishImages);

				DirectoryInfo dirInfo = new DirectoryInfo(dir);

				ListViewItem item = new ListViewItem();
				// The size column starts blank for UpdateDetails to fill; the other columns are
				// the type text and the last write time in the application's date and time
				// formats.
				item.SubItems.AddRange(new String [] {"", "Folder", dirInfo.LastWriteTime.ToString(AppSettings.ShortDateFormat + " " + AppSettings.TimeFormat)});
				item.Text = dir;
				if (icoIdx == 0) //if without icons - set to folder
					icoIdx = 1;
				item.ImageIndex = icoIdx;
				// UpdateDetails matches this tag against each calculated path to find the item's
				// size.
				item.Tag = dir;
				lvwProtectList.Items.Add( item );
			}
			
			foreach(string file in sortedProtectedFiles)
			{
				icoIdx = ImageService.GetIconIdx_List(file, lvwProtectList.SmallImageList, lvwProtectList.LargeImageList, _cacheForFinishImages);

				ListViewItem item = new ListViewItem();

				FileInfo fileInfo = new FileInfo(file);

				item.SubItems.AddRange(new String [] {"", FileInfoService.TypeOfFile_ByFileName(fileInfo.FullName), fileInfo.LastWriteTime.ToString(AppSettings.ShortDateFormat + " " + AppSettings.TimeFormat)});
				item.Text = file;
				item.ImageIndex = icoIdx;
				item.Tag = file;
				lvwProtectList.Items.Add( item );
			}

			timerUpdateDetails.Start();
		}

		public void SetDetailsFormat(string format)
		{
			_detailsFormat = format;
		}

		public void UpdateDetails()
		{
			// Walks the items in list order and adds up the sizes found so far. The first item
			// with no result shows the remaining total as "in process", and the loop stops there,
			// leaving later items unchanged. For example, with a total of 500 and the first item
			// found at 200, a missing second item shows the size of 300 "(in process)".
			System.Collections.ArrayList details = _cacheProcess.GetDetails();

			long totalSize;
			totalSize = _cacheProcess.GetSize();
			
			string description;

			description = _detailsFormat.Replace("{0}", FileInfoService.SizeOfFile(totalSize, FileInfoService.DescSize.Long));
			// Assigns only when the text differs, so identical RTF is not reapplied on every tick.
			if (lblDetails.Rtf != description)
				lblDetails.Rtf = description;

			bool isComplete = true;

			long totalPathsSize = 0;
			
			bool finded;
			foreach(ListViewItem item in lvwProtectList.Items)
			{
				finded = false;
				foreach(FileSystemCache.CalculatedPath found in details)
				{
					if (((string)item.Tag) == found.path)
					{
						string itemSize = FileInfoService.SizeOfFile(found.size);
						if (item.SubItems[1].Text != itemSize)
							item.SubItems[1].Text = itemSize;
						totalPathsSize += found.size;
						finded = true;
						break;
					}
				}
				if (!finded)
				{
					string itemSize = FileInfoService.SizeOfFile(totalSize-totalPathsSize) + " (in process)";
					if (item.SubItems[1].Text != itemSize)
						item.SubItems[1].Text = itemSize;

					isComplete = false;
					break;
				}
			}

			// An empty list counts as complete at once. The timer stops before the events fire,
			// while ChangeTotalSize fires on every call.
			if (isComplete)
				timerUpdateDetails.Stop();

			this.OnChangeTotalSize(totalSize);

			if (isComplete)
				this.OnFinishCalculate();
		}

		private void timerUpdateDetails_Tick(object sender, System.EventArgs e)
		{
			UpdateDetails();
		}

		/// <summary>
		/// SupportsTransparentBackColor must be enabled before the zero-alpha BackColor is
		/// assigned, because WinForms rejects a transparent back color otherwise.
		/// </summary>
		public virtual void SetTransparent()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.FromArgb(0,0,0,0);
		}
		
		public virtual void SetBackgroundImage(Image backgroundImage)
		{
			pctBackground.Image = backgroundImage;
		}
		private void WizardSummary_Load(object sender, EventArgs e)
		{
			rdoClassic.Text = this.SecondRadioText;
		}

		/// <summary>
		/// Passes the color on to the details box, the checkbox and all three radio buttons, whose
		/// designer color is white.
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
				//Set Details Text Color
				this.lblDetails.ForeColor = value;
				this.chkRunNow.ForeColor = value;
				this.rdoClassic.ForeColor = value;
				this.rdoCloseValsafen.ForeColor = value;
				this.rdoWizard.ForeColor = value;
			}
		}

	}
}
