/*
 * Final page of the online backup wizard, built on the base summary step by repositioning its
 * inherited controls from this class's resources and adding a footer label. The base constructor
 * runs first, so assignments in this constructor take precedence over the base's values. A footer
 * RTF string and a step index of 3 are exposed through IIxroTixWizardStep, and the finish result
 * is fixed rather than driven by the radio choice.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
namespace CyveTix.Backup
{
	/// <summary>
	/// Last step in Online Backup wizard.
	/// </summary>
	public class IxroTixOnlineBackupStep4 : CyveTix.Backup.OnlineBackupStep4, IIxroTixWizardStep 
	{
		private System.Windows.Forms.Label lblFooter;

		private System.ComponentModel.IContainer components = null;
		
		public IxroTixOnlineBackupStep4() 
		{
			InitializeComponent();	
			// Replaces the checkbox caption the base InitializeComponent assigned, because the
			// base constructor has already run by this point.
			this.chkRunNow.Text = SR.BackupWizard.RunBackupNow;
			// Kept only in the field and returned by Footer; it is not assigned to lblFooter here.
			this.footer = @"{\rtf1 If you check \b Allow IxroTix Online to run backups even when no Windows user is logged on \b0 then the backups will run when you are not logged in. However, your computer must still be powered on when a scheduled backup is due otherwise backup cannot run.}";
			this.lblDetails.InfoImage = LanriVo.ImageResource.IxroTix.Info;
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineBackupStep4));
			this.lblFooter = new System.Windows.Forms.Label();
			this.ucUltraProgress.SuspendLayout();
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucUltraProgress
			// 
			this.ucUltraProgress.Location = ((System.Drawing.Point)(resources.GetObject("ucUltraProgress.Location")));
			this.ucUltraProgress.Name = "ucUltraProgress";
			this.ucUltraProgress.Size = ((System.Drawing.Size)(resources.GetObject("ucUltraProgress.Size")));
			// 
			// lblDetails
			// 
			this.lblDetails.AccessibleDescription = resources.GetString("lblDetails.AccessibleDescription");
			this.lblDetails.AccessibleName = resources.GetString("lblDetails.AccessibleName");
			this.lblDetails.AllowBold = true;
			this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDetails.Anchor")));
			this.lblDetails.AutoEllipsis = ((bool)(resources.GetObject("lblDetails.AutoEllipsis")));
			this.lblDetails.AutoSize = ((bool)(resources.GetObject("lblDetails.AutoSize")));
			this.lblDetails.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(231)));
			this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
			this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
			this.lvwProtectList.Name = "lvwProtectList";
			this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
			// 
			// columnHeaderPath
			// 
			this.columnHeaderPath.Width = ((int)(resources.GetObject("columnHeaderPath.Width")));
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Width = ((int)(resources.GetObject("columnHeaderType.Width")));
			// 
			// columnDateModified
			// 
			this.columnDateModified.Width = ((int)(resources.GetObject("columnDateModified.Width")));
			// 
			// pctBackground
			// 
			this.pctBackground.Controls.Add(this.lblFooter);
			this.pctBackground.Name = "pctBackground";
			this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
			this.pctBackground.Controls.SetChildIndex(this.chkRunNow, 0);
			this.pctBackground.Controls.SetChildIndex(this.lblFooter, 0);
			this.pctBackground.Controls.SetChildIndex(this.lblDetails, 0);
			this.pctBackground.Controls.SetChildIndex(this.lvwProtectList, 0);
			this.pctBackground.Controls.SetChildIndex(this.pnlControls, 0);
			// 
			// rdoWizard
			// 
			this.rdoWizard.Name = "rdoWizard";
			// 
			// rdoClassic
			// 
			this.rdoClassic.Name = "rdoClassic";
			this.rdoClassic.Text = "Perform further configuration in Classic View";
			// 
			// rdoCloseValsafen
			// 
			this.rdoCloseValsafen.Name = "rdoCloseValsafen";
			// 
			// chkRunNow
			// 
			this.chkRunNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRunNow.Anchor")));
			this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
			this.chkRunNow.Name = "chkRunNow";
			// 
			// pnlControls
			// 
			this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.Size = ((System.Drawing.Size)(resources.GetObject("pnlControls.Size")));
			this.pnlControls.Visible = ((bool)(resources.GetObject("pnlControls.Visible")));
			// 
			// lblFooter
			// 
			this.lblFooter.AccessibleDescription = resources.GetString("lblFooter.AccessibleDescription");
			this.lblFooter.AccessibleName = resources.GetString("lblFooter.AccessibleName");
			this.lblFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFooter.Anchor")));
			this.lblFooter.AutoSize = ((bool)(resources.GetObject("lblFooter.AutoSize")));
			this.lblFooter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFooter.Dock")));
			this.lblFooter.Enabled = ((bool)(resources.GetObject("lblFooter.Enabled")));
			this.lblFooter.Font = ((System.Drawing.Font)(resources.GetObject("lblFooter.Font")));
			this.lblFooter.Image = ((System.Drawing.Image)(resources.GetObject("lblFooter.Image")));
			this.lblFooter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooter.ImageAlign")));
			this.lblFooter.ImageIndex = ((int)(resources.GetObject("lblFooter.ImageIndex")));
			this.lblFooter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFooter.ImeMode")));
			this.lblFooter.Location = ((System.Drawing.Point)(resources.GetObject("lblFooter.Location")));
			this.lblFooter.Name = "lblFooter";
			this.lblFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFooter.RightToLeft")));
			this.lblFooter.Size = ((System.Drawing.Size)(resources.GetObject("lblFooter.Size")));
			this.lblFooter.TabIndex = ((int)(resources.GetObject("lblFooter.TabIndex")));
			this.lblFooter.Text = resources.GetString("lblFooter.Text");
			this.lblFooter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFooter.TextAlign")));
			this.lblFooter.Visible = ((bool)(resources.GetObject("lblFooter.Visible")));
			// 
			// IxroTixOnlineBackupStep4
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "IxroTixOnlineBackupStep4";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ucUltraProgress.ResumeLayout(false);
			this.pctBackground.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private string footer;
		/// <summary>
		/// Always goes to the home page whatever radio is selected, so the base mapping of
		/// SelectedRadio and its exception for unknown values never apply to this step.
		/// </summary>
		public override FinishResult GetResultType
		{
			get
			{
				return FinishResult.GoToHomePage;
			}
		}
        public int StepIndex
        {
            get { return 3; }
        }
		public string Footer 
		{
			get 
			{
				return footer;
			}
		}
	}
}
