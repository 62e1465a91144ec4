/*
 * Customizes the inherited second recovery step. It adds a read-only RTF header above the results
 * tree, lays out both controls from resources, and reports step index 1 and a footer RTF string
 * through IIxroTixWizardStep.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Resources;
using NordaRix;

namespace CyveTix.Recovery
{
    public class IxroTixOnlineRecoveryStep2 : OnlineRecoveryStep2, IIxroTixWizardStep
    {
        private RichTextBoxNotEdit rtbHeader;
        
        private string footer;
        private System.ComponentModel.IContainer components = null;
        
        public IxroTixOnlineRecoveryStep2()
        {
	    InitializeComponent();
	    this.footer = "{\\rtf1 If you check \\b Allow IxroTix Online to run backups even when no Windows user is logged on \\b0 then the backups will run when you are not logged in. However, your computer must still be powered on when a scheduled backup is due otherwise backup cannot run.}";
        }
        
        #region IIxroTixWizardStep members
        public int StepIndex
        {
	    get
	    {
	        return 1;
	    }
        }
        
        public string Footer
        {
            get { return this.footer; }
        }
        #endregion       
        
        protected override void Dispose(bool disposing)
        {
	    if( disposing )
	    {
	        if(components != null)
	        {
		    components.Dispose();
		}
	    }
	    base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        /// <summary>
        /// rtbHeader is set to child index 0 first and ucDirsAndFilesProtect after it, so the tree
        /// ends at index 0, in front of the header, and the header sits at index 1.
        /// </summary>
        private void InitializeComponent()
        {
	    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineRecoveryStep2));
	    this.rtbHeader = new NordaRix.RichTextBoxNotEdit();
	    this.SuspendLayout();
	    
	    this.ucDirsAndFilesProtect.Location = ((System.Drawing.Point)(resources.GetObject("ucDirsAndFilesProtect.Location")));
	    this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
	    this.ucDirsAndFilesProtect.Size = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.Size")));
	    
	    this.rtbHeader.AccessibleDescription = resources.GetString("rtbHeader.AccessibleDescription");
	    this.rtbHeader.AccessibleName = resources.GetString("rtbHeader.AccessibleName");
	    this.rtbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rtbHeader.Anchor")));
	    this.rtbHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rtbHeader.BackgroundImage")));
	    this.rtbHeader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtbHeader.Dock")));
	    this.rtbHeader.Enabled = ((bool)(resources.GetObject("rtbHeader.Enabled")));
	    this.rtbHeader.Font = ((System.Drawing.Font)(resources.GetObject("rtbHeader.Font")));
	    this.rtbHeader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtbHeader.ImeMode")));
	    this.rtbHeader.Location = ((System.Drawing.Point)(resources.GetObject("rtbHeader.Location")));
	    this.rtbHeader.Name = "rtbHeader";
	    this.rtbHeader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rtbHeader.RightToLeft")));
	    this.rtbHeader.Rtf = "{\\rtf1 \\b Select backup\\b0 \\par These are the results of your search. Select the file(s) you wish to recover}";
	    this.rtbHeader.Size = ((System.Drawing.Size)(resources.GetObject("rtbHeader.Size")));
	    this.rtbHeader.TabIndex = ((int)(resources.GetObject("rtbHeader.TabIndex")));
	    this.rtbHeader.Visible = ((bool)(resources.GetObject("rtbHeader.Visible")));
	    
	    this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
	    this.AccessibleName = resources.GetString("$this.AccessibleName");
	    this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
	    this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
	    this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
	    this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
	    this.Controls.Add(this.rtbHeader);
	    this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
	    this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
	    this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
	    this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
	    this.Name = "IxroTixOnlineRecoveryStep2";
	    this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
	    this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
	    this.Controls.SetChildIndex(this.rtbHeader, 0);
	    this.Controls.SetChildIndex(this.ucDirsAndFilesProtect, 0);
	    this.ResumeLayout(false);
 	}
        #endregion
    }
}
