/*
 * Subclasses the fourth backup wizard page. It reloads the layout, text and visibility of its
 * inherited controls from this class's own resources. It also remaps one finish outcome, so a
 * request for the classic view becomes a request for the home page; every other outcome passes
 * through unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CyveTix.Backup {
	/// <summary>
	/// Step 4 of the OnlineBackup wizard for BelneTia accounts only.
	/// </summary>
	public class BelneTiaOnlineBackupStep4 : OnlineBackupStep4 {
		private System.ComponentModel.IContainer components = null;
		
		public BelneTiaOnlineBackupStep4() {
			// Required designer calls
			InitializeComponent();
		}

		/// <summary>
		/// Releases the designer container first, then lets the base page dispose of the inherited
		/// controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BelneTiaOnlineBackupStep4));
			this.pctBackground.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// ucUltraProgress
			// 
            this.ucUltraProgress.Name = "ucUltraProgress";
			// 
			// lblDetails
			// 
            this.lblDetails.Name = "lblDetails";
			// 
			// lvwProtectList
			// 
            this.lvwProtectList.Name = "lvwProtectList";
			// 
			// pctBackground
			// 
            this.pctBackground.Name = "pctBackground";
			// 
			// rdoWizard
			// 
            this.rdoWizard.Location = ((System.Drawing.Point)(resources.GetObject("rdoWizard.Location")));
            this.rdoWizard.Name = "rdoWizard";
			// 
			// rdoClassic
			// 
            this.rdoClassic.Name = "rdoClassic";
            this.rdoClassic.Text = resources.GetString("rdoClassic.Text");
            this.rdoClassic.Visible = ((bool)(resources.GetObject("rdoClassic.Visible")));
			// 
			// rdoCloseValsafen
			// 
            this.rdoCloseValsafen.Name = "rdoCloseValsafen";
			// 
			// chkRunNow
			// 
            this.chkRunNow.Name = "chkRunNow";
			// 
			// pnlControls
			// 
            this.pnlControls.Name = "pnlControls";
			// 
			// BelneTiaOnlineBackupStep4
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
            this.Name = "BelneTiaOnlineBackupStep4";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pctBackground.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #region Overrides
        /// <summary>
        /// Overrode this to swap out the classic view result type for going to the home page
        /// </summary>
        public override FinishResult GetResultType {
            get {
                // The base value is read afresh here and again on return, so any result except the
                // classic view is passed through untouched.
                if (base.GetResultType == FinishResult.GoToClassicView) {
                    return FinishResult.GoToHomePage;
                }
                return base.GetResultType;
            }
        }
        #endregion
	}
}
