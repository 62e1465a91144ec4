/*
 * Variant of the third online recovery step that restyles the inherited summary box with a grey
 * background, an info image and wider margins. It adds a footer label and reports step index 2
 * with an RTF footer about backups running while no user is logged on. Its InitializeComponent
 * runs after the base constructor has created the inherited controls, so it only overrides their
 * properties.
 */
using System.Data;
using System.Windows.Forms;
using LanriVo;

namespace CyveTix.Recovery
{
    public class IxroTixOnlineRecoveryStep3 : OnlineRecoveryStep3, IIxroTixWizardStep
    {
        private System.Windows.Forms.Label lblFooter;
        private System.ComponentModel.IContainer components = null;

        #region IIxroTixWizardStep Members

        private string footer = "";

        public IxroTixOnlineRecoveryStep3()
        {
            InitializeComponent();
            footer = "{\\rtf1 If you check \\b Allow IxroTix Online to run backups even when no Windows user is logged on " +
                "\\b0 then the backups will run when you are not logged in. However, your computer must still be powered " +
                "on when a scheduled backup is due otherwise backup cannot run.}";

            lblDetails.InfoImage = ImageResource.IxroTix.Info;
        }

        #region IIxroTixWizardStep Members

        public int StepIndex
        {
            get { return 2; }
        }

        public string Footer
        {
            get { return footer; }
        }

        #endregion
        #endregion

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineRecoveryStep3));
            this.lblFooter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ucRecoverPath
            // 
            this.ucRecoverPath.Name = "ucRecoverPath";
            // 
            // lblDetails
            // 
            this.lblDetails.AllowBold = true;
            this.lblDetails.BackColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDetails.ImageMarginLeft = 15;
            this.lblDetails.ImageMarginTop = 15;
            this.lblDetails.Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Rtf = "{\\rtf1 \\b Recovery summary:\\b0 \\par You have selected 0 bytes (0 bytes) in ? files for recovery.}";
            this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
            this.lblDetails.TextMarginRigth = 25;
            this.lblDetails.TextMarginTop = 15;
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
            // IxroTixOnlineRecoveryStep3
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblFooter);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "IxroTixOnlineRecoveryStep3";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.lblFooter, 0);
            this.Controls.SetChildIndex(this.ucRecoverPath, 0);
            this.Controls.SetChildIndex(this.lblDetails, 0);
            this.ResumeLayout(false);
        }
    }

}
