/*
 * Builds the second online-backup wizard page on top of the scheduler control. It turns on custom
 * double-buffered painting with a transparent, white-text look, gives the wizard a title and a
 * description that names the application, and turns the schedule choices into a text summary
 * through ToString. That summary reads the inherited chkAllow and chkAllowToRun checkboxes and the
 * inherited TimeDescription.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NordaRix;
using NordaRix.Forms;
using NordaRix.Tools;
using LanriVo;
using LanriVo.Tools.Updates;
using LanriVo.Tools.OnlineBackup;

namespace CyveTix.Backup
{
    public class OnlineBackupStep2 : OnlineBackupSheduler, ISOSWizardStep
    {
        private System.ComponentModel.IContainer components = null;

        public OnlineBackupStep2()
        {
            InitializeComponent();
            // Together these styles make the control do all its painting in WM_PAINT through a
            // buffer and repaint on resize, so a transparent background can show through without
            // flicker.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            ucSheduleEdit.SetTransparent();
            this.ForeColor = System.Drawing.Color.White;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineBackupStep2));
            this.SuspendLayout();
            // 
            // ucSheduleEdit
            // 
            resources.ApplyResources(this.ucSheduleEdit, "ucSheduleEdit");
            this.ucSheduleEdit.Name = "ucSheduleEdit";
            this.ucSheduleEdit.Load += new System.EventHandler(this.ucSheduleEdit_Load);
            // 
            // grpAllow
            // 
            resources.ApplyResources(this.grpAllow, "grpAllow");
            this.grpAllow.Name = "grpAllow";
            // 
            // chkAllow
            // 
            resources.ApplyResources(this.chkAllow, "chkAllow");
            this.chkAllow.Name = "chkAllow";
            //
            // lblScheduleDescription
            // 
            resources.ApplyResources(this.lblScheduleDescription, "lblScheduleDescription");
            this.lblScheduleDescription.Name = "lblScheduleDescription";
            // 
            // chkAllowToRun
            resources.ApplyResources(this.chkAllowToRun, "chkAllowToRun");
            this.chkAllowToRun.Name = "chkAllowToRun";
            // 
            // OnlineBackupStep2
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OnlineBackupStep2";
            this.ResumeLayout(false);
        }

        protected override string PrefixScheduleDescription
        {
            get { return SR.OnlineBackup_Sheduler_RUN_MY_BACKUP; }
        }
        #region ISOSWizardStep Members

        public string Title
        {
            get
            {
                return "Step 2: When and how do you want to back up?";
            }
        }

        public string Desc
        {
            get
            {
                return String.Format(SR.SSONLINEWIZARD_THIS_VIEW_SETS_UP, LanriVo.AppSettings.ApplicationName);
            }
        }

        #endregion

        public override string ToString()
        {
            // When scheduling is off, the summary is empty whatever the other checkbox says.
            if (!this.chkAllow.Checked)
                return String.Empty;

            StringBuilder strMessage = new StringBuilder(TimeDescription);

            // With both boxes checked, the result is TimeDescription, a newline, then the
            // allow-to-run text; with only chkAllow checked, it is TimeDescription alone.
            if (chkAllowToRun.Checked)
            {
                strMessage.Append(Environment.NewLine);
                strMessage.Append(SR.OnlineBackup_Sheduler_AllowToRun);
            }

            return strMessage.ToString();
        }

        private void ucSheduleEdit_Load(object sender, EventArgs e)
        {

        }



    }
}
