/*
 * Customizes the inherited first step of the online recovery wizard. It lays the page out from
 * resources, replaces the description and header RTF with this product's wording, sets the info
 * image, and exposes step index 0 and a footer RTF string through IIxroTixWizardStep.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using CalnoNo;
using CalnoNo.ValsafenClasses;
using NordaRix;
using PrinoVik.RecoveryProviders;
 
namespace CyveTix.Recovery
{
    public class IxroTixOnlineRecoveryStep1 : OnlineRecoveryStep1, IIxroTixWizardStep
    {
        private string footer;
        private System.ComponentModel.IContainer components = null;
        
        public IxroTixOnlineRecoveryStep1()
        {
	    InitializeComponent();
	    this.footer = "{\\rtf1 If you check \\b Allow IxroTix Online to run backups even when no Windows user is logged on \\b0 then the backups will run when you are not logged in. However, your computer must still be powered on when a scheduled backup is due otherwise backup cannot run.}";
            // This must run after InitializeComponent, which sets InfoImage to null; in the other
            // order the image would be cleared.
            this.ucSearchFile.DescriptionBox.InfoImage = LanriVo.ImageResource.IxroTix.Info;
        }
        
        #region IIxroTixWizardStep members
        public int StepIndex
        {
	    get
	    {
	        // This page comes first in the wizard; the second step page reports 1.
	        return 0;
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
        private void InitializeComponent()
        {
	    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IxroTixOnlineRecoveryStep1));
	    this.SuspendLayout();
	    
	    this.mcBackups.Location = ((System.Drawing.Point)(resources.GetObject("mcBackups.Location")));
	    this.mcBackups.Name = "mcBackups";
	    
	    this.ucWaitButton.Location = ((System.Drawing.Point)(resources.GetObject("ucWaitButton.Location")));
	    this.ucWaitButton.Name = "ucWaitButton";
	    
	    this.ucSearchFile.BoldLabels = true;
	    
	    
	    
	    this.ucSearchFile.DescriptionBox.AccessibleDescription = resources.GetString("ucSearchFile.DescriptionBox.AccessibleDescription");
	    this.ucSearchFile.DescriptionBox.AccessibleName = resources.GetString("ucSearchFile.DescriptionBox.AccessibleName");
	    this.ucSearchFile.DescriptionBox.AllowBold = true;
	    this.ucSearchFile.DescriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSearchFile.DescriptionBox.Anchor")));
	    this.ucSearchFile.DescriptionBox.AutoScroll = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScroll")));
	    this.ucSearchFile.DescriptionBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMargin")));
	    this.ucSearchFile.DescriptionBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.AutoScrollMinSize")));
	    this.ucSearchFile.DescriptionBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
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
	    this.ucSearchFile.DescriptionBox.Rtf = "{\\rtf1 When you click \\b \'Next\' \\b0, you will see all the files you have backed up that are of \\b any size\\b0 , are of \\b any file type\\b0  and have \\b any filename\\b0 .}";
	    this.ucSearchFile.DescriptionBox.Size = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.DescriptionBox.Size")));
	    this.ucSearchFile.DescriptionBox.TabIndex = ((int)(resources.GetObject("ucSearchFile.DescriptionBox.TabIndex")));
	    this.ucSearchFile.DescriptionBox.TextMarginBottom = 5;
	    this.ucSearchFile.DescriptionBox.TextMarginLeft = 5;
	    this.ucSearchFile.DescriptionBox.TextMarginRigth = 20;
	    this.ucSearchFile.DescriptionBox.TextMarginTop = 15;
	    this.ucSearchFile.DescriptionBox.Visible = ((bool)(resources.GetObject("ucSearchFile.DescriptionBox.Visible")));
	    this.ucSearchFile.Location = ((System.Drawing.Point)(resources.GetObject("ucSearchFile.Location")));
	    this.ucSearchFile.Name = "ucSearchFile";
	    this.ucSearchFile.Size = ((System.Drawing.Size)(resources.GetObject("ucSearchFile.Size")));
	    
	    this.lnkRefreshCancel.Location = ((System.Drawing.Point)(resources.GetObject("lnkRefreshCancel.Location")));
	    this.lnkRefreshCancel.Name = "lnkRefreshCancel";
	    
	    this.lblHeader.AllowBold = true;
	    this.lblHeader.Name = "lblHeader";
	    this.lblHeader.Rtf = "{\\rtf1 \\b Search for backups to recover from\\b0 \\par The following calendar displays in bold all of the dates on which backups have been run.\\par Of this calendar, please click a date; only backups up to this date will be included in your search results.}";
	    this.lblHeader.Size = ((System.Drawing.Size)(resources.GetObject("lblHeader.Size")));
	    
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
	    this.Name = "IxroTixOnlineRecoveryStep1";
	    this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
	    this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
	    this.ResumeLayout(false);
 	}
        #endregion
    }
}
