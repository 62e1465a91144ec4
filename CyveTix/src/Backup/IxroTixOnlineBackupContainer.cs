/*
 * Adapts the online backup wizard. InitializeComponent applies a description text and sizes from
 * this class's resources. The constructor then casts the inner wizard container built by the base
 * class, replaces its step captions with four labels and sets the wizard name.
 */
using System.Resources;
using NordaRix;

namespace CyveTix.Backup
{
    /// <summary>
    /// The factory must return a IxroTixWizardContainer here; otherwise the casts throw
    /// InvalidCastException.
    /// </summary>
    public class IxroTixOnlineBackupContainer : OnlineBackupContainer
    {
        private System.ComponentModel.IContainer components = null;

        public IxroTixOnlineBackupContainer()
            : base()
        {
            this.InitializeComponent();
            IxroTixSteps bds = ((IxroTixWizardContainer)this.ucWizardContainer).UcIxroTixSteps;
            // Clearing first drops any captions the container already holds, so the four added
            // below are the only ones shown.
            bds.ClearSteps();
            bds.AddStep("Step 1 - Backup files");
            bds.AddStep("Step 2 - Schedule backup");
            bds.AddStep("Step 3 - Other settings");
            bds.AddStep("Step 4 - Setup complete");
            ((IxroTixWizardContainer)this.ucWizardContainer).WizardName = "Online Backup";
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
            ResourceManager resources = new ResourceManager(typeof(IxroTixOnlineBackupContainer));
            this.SuspendLayout();
            // 
            // ucWizardContainer
            //
            this.ucWizardContainer.DescriptionText =
                "Common Files and Folders is a quick way to find the items most people like" +
                " to backup such as My Documents, My pictures, My music and so on.";

            this.ucWizardContainer.Name = "ucWizardContainer";
            this.ucWizardContainer.Size = (System.Drawing.Size)resources.GetObject("ucWizardContainer.Size");

            //
            // IxroTixOnlineBackupContainer
            //
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = (bool)(resources.GetObject("$this.AutoScroll"));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = (bool)(resources.GetObject("$this.Enabled"));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "IxroTixOnlineBackupContainer";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
    }
}
