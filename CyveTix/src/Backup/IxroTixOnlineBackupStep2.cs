/*
 * Specializes the second online-backup wizard page. It adds a rich-text footer and a frequency
 * label to the inherited schedule controls, gives the wizard fixed footer text and a step index,
 * and makes the schedule prefix end with an RTF paragraph break.
 */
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
    public class IxroTixOnlineBackupStep2 : OnlineBackupStep2, IIxroTixWizardStep
    {
        private RichTextBoxNotEdit rtbFooter;
        private System.Windows.Forms.Label lblFrequencyTiming;
        private string footer;
        private System.ComponentModel.IContainer components = null;

        public IxroTixOnlineBackupStep2()
        {
            InitializeComponent();

            // RTF text returned by Footer, where \b and \b0 make only the checkbox caption bold.
            footer = @"{\rtf1 If you check \b Allow IxroTix Online to run backups even when no Windows user is logged on \b0 then the backups will run when you are not logged in. However, your computer must still be powered on when a scheduled backup is due otherwise backup cannot run.}";
            
            this.lblScheduleDescription.InfoImage = LanriVo.ImageResource.IxroTix.Clock;
        }
        /// <summary>
        /// Returns 1 no matter what the page state is.
        /// </summary>
        public int StepIndex { get { return 1; } }

        public string Footer { get { return footer; } }
         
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IxroTixOnlineBackupStep2));
            this.rtbFooter = new RichTextBoxNotEdit();
            this.lblFrequencyTiming = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ucSheduleEdit
            // 
            resources.ApplyResources(this.ucSheduleEdit, "ucSheduleEdit");
            this.ucSheduleEdit.Name = "ucSheduleEdit";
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
            this.lblScheduleDescription.AllowBold = true;
            resources.ApplyResources(this.lblScheduleDescription, "lblScheduleDescription");
            this.lblScheduleDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.lblScheduleDescription.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lblScheduleDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblScheduleDescription.ForeColor = System.Drawing.Color.Black;
            this.lblScheduleDescription.Name = "lblScheduleDescription";
            this.lblScheduleDescription.TextMarginLeft = 5;
            // 
            // chkAllowToRun
            // 
            resources.ApplyResources(this.chkAllowToRun, "chkAllowToRun");
            this.chkAllowToRun.Name = "chkAllowToRun";
            // 
            // rtbFooter
            // 
            resources.ApplyResources(this.rtbFooter, "rtbFooter");
            this.rtbFooter.Name = "rtbFooter";
            this.rtbFooter.Rtf = @"{\rtf1 \b When and how do you want to back up?\b0 \par This view sets up your backup schedule.}";
            // 
            // lblFrequencyTiming
            // 
            resources.ApplyResources(this.lblFrequencyTiming, "lblFrequencyTiming");
            this.lblFrequencyTiming.Name = "lblFrequencyTiming";
            // 
            // IxroTixOnlineBackupStep2
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblFrequencyTiming);
            this.Controls.Add(this.rtbFooter);
            this.Name = "IxroTixOnlineBackupStep2";
            this.Controls.SetChildIndex(this.rtbFooter, 0);
            this.Controls.SetChildIndex(this.lblFrequencyTiming, 0);
            this.Controls.SetChildIndex(this.lblScheduleDescription, 0);
            this.Controls.SetChildIndex(this.grpAllow, 0);
            this.Controls.SetChildIndex(this.chkAllowToRun, 0);
            this.Controls.SetChildIndex(this.ucSheduleEdit, 0);
            this.Controls.SetChildIndex(this.chkAllow, 0);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Appends the RTF \par marker to the base prefix, so any text placed after the prefix
        /// starts a new paragraph when it is rendered as RTF.
        /// </summary>
        protected override string PrefixScheduleDescription
        {
            get { return base.PrefixScheduleDescription + @"\par"; }
 
        }
    }
}
