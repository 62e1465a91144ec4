/*
 * Wizard page where the user names a backup schedule, sets its timing and, in one mode, switches
 * scheduling off. The edit mode and the disable flag together decide three things: whether the
 * checkbox shows, whether the schedule group is enabled, and, through OnRunModeChenged and
 * OnChangeButton, the Next button's label and enabled state, which go out through the ChangeButton
 * event. Callers load an existing task with LoadScheduler and read back ScheduleName,
 * DisableSchedule and GetTaskTime. AllowNext lets the wizard leave the page only after validation
 * and a check of the name against existing task names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LocalBackup
{
    /// <summary>
    /// Page of Online Wizards, that show time for Shedule
    /// </summary>
    internal class BackupTime : CyveTix.BaseWizardStep
    {
        #region V A R I A B L E S

        private CalnoNo.TaskSheduler.SheduleEdit ucSheduleEditTime;
        private NordaRix.ValidatorControls.ValidatedTextBox txtScheduleName;
        private System.Windows.Forms.Label lblSheduleName;
        private System.Windows.Forms.GroupBox grpSchedule;
        private System.Windows.Forms.PictureBox pcbBackground;
        private System.Windows.Forms.CheckBox chkScheduled;
        private NordaRix.ValidatorControls.ValidationSummary ucValidationSummary;
        private NordaRix.ValidatorControls.ConcreteConditions.SchedulerNameInputCondition condSchedulerNameInput;
        private NordaRix.ValidatorControls.ConcreteConditions.SchedulerNameValidateCondition condSchedulerNameValidate;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Shedule Mode
        /// </summary>
        public enum ShedulerMode
        {
            /// <summary>
            /// Mode: create Shedule with ability enable/disable schedule
            /// </summary>
            Create_AllowDisable,

            /// <summary>
            /// Mode: create Shedule
            /// </summary>
            Create,

            /// <summary>
            /// Mode: edit Shedule
            /// </summary>
            Edit
        }

        /// <summary>
        /// Starts in Create_AllowDisable, so the checkbox stays visible until a caller picks
        /// another mode.
        /// </summary>
        private ShedulerMode _shedulerEditMode = ShedulerMode.Create_AllowDisable;
        private bool _disableSchedule = false;
        /// <summary>
        /// Name last assigned through ScheduleName; in Edit mode AllowNext compares against it to
        /// tell whether the user renamed the task.
        /// </summary>
        private string _firstStringName = string.Empty;

        #endregion

        /// <summary>
        /// C O N S T R U C T O R
        /// </summary>
        public BackupTime()
        {
            InitializeComponent();
            // Set after InitializeComponent because pcbBackground only exists once that call has
            // built the controls.
            pcbBackground.Image = LanriVo.ImageResource.LocalBackupBackground;
        }

        #region C L E A N   U P

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BackupTime));
            this.grpSchedule = new System.Windows.Forms.GroupBox();
            this.ucSheduleEditTime = new CalnoNo.TaskSheduler.SheduleEdit();
            this.txtScheduleName = new NordaRix.ValidatorControls.ValidatedTextBox();
            this.condSchedulerNameInput = new NordaRix.ValidatorControls.ConcreteConditions.SchedulerNameInputCondition();
            this.condSchedulerNameValidate = new NordaRix.ValidatorControls.ConcreteConditions.SchedulerNameValidateCondition();
            this.lblSheduleName = new System.Windows.Forms.Label();
            this.pcbBackground = new System.Windows.Forms.PictureBox();
            this.chkScheduled = new System.Windows.Forms.CheckBox();
            this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
            this.grpSchedule.SuspendLayout();
            this.pcbBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSchedule
            // 
            this.grpSchedule.AccessibleDescription = resources.GetString("grpSchedule.AccessibleDescription");
            this.grpSchedule.AccessibleName = resources.GetString("grpSchedule.AccessibleName");
            this.grpSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpSchedule.Anchor")));
            this.grpSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpSchedule.BackgroundImage")));
            this.grpSchedule.Controls.Add(this.ucSheduleEditTime);
            this.grpSchedule.Controls.Add(this.txtScheduleName);
            this.grpSchedule.Controls.Add(this.lblSheduleName);
            this.grpSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpSchedule.Dock")));
            this.grpSchedule.Enabled = ((bool)(resources.GetObject("grpSchedule.Enabled")));
            this.grpSchedule.Font = ((System.Drawing.Font)(resources.GetObject("grpSchedule.Font")));
            this.grpSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpSchedule.ImeMode")));
            this.grpSchedule.Location = ((System.Drawing.Point)(resources.GetObject("grpSchedule.Location")));
            this.grpSchedule.Name = "grpSchedule";
            this.grpSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpSchedule.RightToLeft")));
            this.grpSchedule.Size = ((System.Drawing.Size)(resources.GetObject("grpSchedule.Size")));
            this.grpSchedule.TabIndex = ((int)(resources.GetObject("grpSchedule.TabIndex")));
            this.grpSchedule.TabStop = false;
            this.grpSchedule.Text = resources.GetString("grpSchedule.Text");
            this.grpSchedule.Visible = ((bool)(resources.GetObject("grpSchedule.Visible")));
            // 
            // ucSheduleEditTime
            // 
            this.ucSheduleEditTime.AccessibleDescription = resources.GetString("ucSheduleEditTime.AccessibleDescription");
            this.ucSheduleEditTime.AccessibleName = resources.GetString("ucSheduleEditTime.AccessibleName");
            this.ucSheduleEditTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSheduleEditTime.Anchor")));
            this.ucSheduleEditTime.AutoScroll = ((bool)(resources.GetObject("ucSheduleEditTime.AutoScroll")));
            this.ucSheduleEditTime.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSheduleEditTime.AutoScrollMargin")));
            this.ucSheduleEditTime.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSheduleEditTime.AutoScrollMinSize")));
            this.ucSheduleEditTime.BackColor = System.Drawing.SystemColors.Control;
            this.ucSheduleEditTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSheduleEditTime.BackgroundImage")));
            this.ucSheduleEditTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSheduleEditTime.Dock")));
            this.ucSheduleEditTime.Enabled = ((bool)(resources.GetObject("ucSheduleEditTime.Enabled")));
            this.ucSheduleEditTime.Font = ((System.Drawing.Font)(resources.GetObject("ucSheduleEditTime.Font")));
            this.ucSheduleEditTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSheduleEditTime.ImeMode")));
            this.ucSheduleEditTime.Location = ((System.Drawing.Point)(resources.GetObject("ucSheduleEditTime.Location")));
            this.ucSheduleEditTime.Name = "ucSheduleEditTime";
            this.ucSheduleEditTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSheduleEditTime.RightToLeft")));
            this.ucSheduleEditTime.Size = ((System.Drawing.Size)(resources.GetObject("ucSheduleEditTime.Size")));
            this.ucSheduleEditTime.TabIndex = ((int)(resources.GetObject("ucSheduleEditTime.TabIndex")));
            this.ucSheduleEditTime.Visible = ((bool)(resources.GetObject("ucSheduleEditTime.Visible")));
            // 
            // txtScheduleName
            // 
            this.txtScheduleName.AccessibleDescription = resources.GetString("txtScheduleName.AccessibleDescription");
            this.txtScheduleName.AccessibleName = resources.GetString("txtScheduleName.AccessibleName");
            this.txtScheduleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtScheduleName.Anchor")));
            this.txtScheduleName.AutoScroll = ((bool)(resources.GetObject("txtScheduleName.AutoScroll")));
            this.txtScheduleName.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtScheduleName.AutoScrollMargin")));
            this.txtScheduleName.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtScheduleName.AutoScrollMinSize")));
            this.txtScheduleName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtScheduleName.BackgroundImage")));
            this.txtScheduleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtScheduleName.Dock")));
            this.txtScheduleName.Enabled = ((bool)(resources.GetObject("txtScheduleName.Enabled")));
            this.txtScheduleName.Font = ((System.Drawing.Font)(resources.GetObject("txtScheduleName.Font")));
            this.txtScheduleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtScheduleName.ImeMode")));
            this.txtScheduleName.InputCondition = this.condSchedulerNameInput;
            this.txtScheduleName.Location = ((System.Drawing.Point)(resources.GetObject("txtScheduleName.Location")));
            this.txtScheduleName.Name = "txtScheduleName";
            this.txtScheduleName.PasswordChar = '\0';
            this.txtScheduleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtScheduleName.RightToLeft")));
            this.txtScheduleName.Size = ((System.Drawing.Size)(resources.GetObject("txtScheduleName.Size")));
            this.txtScheduleName.TabIndex = ((int)(resources.GetObject("txtScheduleName.TabIndex")));
            this.txtScheduleName.ValidatingCondition = this.condSchedulerNameValidate;
            this.txtScheduleName.ValidatingName = resources.GetString("txtScheduleName.ValidatingName");
            this.txtScheduleName.Visible = ((bool)(resources.GetObject("txtScheduleName.Visible")));
            this.txtScheduleName.TextChanged += new System.EventHandler(this.txtScheduleName_TextChanged);
            // 
            // condSchedulerNameInput
            // 
            this.condSchedulerNameInput.CustomError = resources.GetString("condSchedulerNameInput.CustomError");
            // 
            // condSchedulerNameValidate
            // 
            this.condSchedulerNameValidate.CustomError = resources.GetString("condSchedulerNameValidate.CustomError");
            // 
            // lblSheduleName
            // 
            this.lblSheduleName.AccessibleDescription = resources.GetString("lblSheduleName.AccessibleDescription");
            this.lblSheduleName.AccessibleName = resources.GetString("lblSheduleName.AccessibleName");
            this.lblSheduleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSheduleName.Anchor")));
            this.lblSheduleName.AutoSize = ((bool)(resources.GetObject("lblSheduleName.AutoSize")));
            this.lblSheduleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSheduleName.Dock")));
            this.lblSheduleName.Enabled = ((bool)(resources.GetObject("lblSheduleName.Enabled")));
            this.lblSheduleName.Font = ((System.Drawing.Font)(resources.GetObject("lblSheduleName.Font")));
            this.lblSheduleName.Image = ((System.Drawing.Image)(resources.GetObject("lblSheduleName.Image")));
            this.lblSheduleName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheduleName.ImageAlign")));
            this.lblSheduleName.ImageIndex = ((int)(resources.GetObject("lblSheduleName.ImageIndex")));
            this.lblSheduleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSheduleName.ImeMode")));
            this.lblSheduleName.Location = ((System.Drawing.Point)(resources.GetObject("lblSheduleName.Location")));
            this.lblSheduleName.Name = "lblSheduleName";
            this.lblSheduleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSheduleName.RightToLeft")));
            this.lblSheduleName.Size = ((System.Drawing.Size)(resources.GetObject("lblSheduleName.Size")));
            this.lblSheduleName.TabIndex = ((int)(resources.GetObject("lblSheduleName.TabIndex")));
            this.lblSheduleName.Text = resources.GetString("lblSheduleName.Text");
            this.lblSheduleName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheduleName.TextAlign")));
            this.lblSheduleName.Visible = ((bool)(resources.GetObject("lblSheduleName.Visible")));
            // 
            // pcbBackground
            // 
            this.pcbBackground.AccessibleDescription = resources.GetString("pcbBackground.AccessibleDescription");
            this.pcbBackground.AccessibleName = resources.GetString("pcbBackground.AccessibleName");
            this.pcbBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbBackground.Anchor")));
            this.pcbBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbBackground.BackgroundImage")));
            this.pcbBackground.Controls.Add(this.chkScheduled);
            this.pcbBackground.Controls.Add(this.grpSchedule);
            this.pcbBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbBackground.Dock")));
            this.pcbBackground.Enabled = ((bool)(resources.GetObject("pcbBackground.Enabled")));
            this.pcbBackground.Font = ((System.Drawing.Font)(resources.GetObject("pcbBackground.Font")));
            this.pcbBackground.Image = ((System.Drawing.Image)(resources.GetObject("pcbBackground.Image")));
            this.pcbBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbBackground.ImeMode")));
            this.pcbBackground.Location = ((System.Drawing.Point)(resources.GetObject("pcbBackground.Location")));
            this.pcbBackground.Name = "pcbBackground";
            this.pcbBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbBackground.RightToLeft")));
            this.pcbBackground.Size = ((System.Drawing.Size)(resources.GetObject("pcbBackground.Size")));
            this.pcbBackground.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbBackground.SizeMode")));
            this.pcbBackground.TabIndex = ((int)(resources.GetObject("pcbBackground.TabIndex")));
            this.pcbBackground.TabStop = false;
            this.pcbBackground.Text = resources.GetString("pcbBackground.Text");
            this.pcbBackground.Visible = ((bool)(resources.GetObject("pcbBackground.Visible")));
            // 
            // chkScheduled
            // 
            this.chkScheduled.AccessibleDescription = resources.GetString("chkScheduled.AccessibleDescription");
            this.chkScheduled.AccessibleName = resources.GetString("chkScheduled.AccessibleName");
            this.chkScheduled.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkScheduled.Anchor")));
            this.chkScheduled.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkScheduled.Appearance")));
            this.chkScheduled.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkScheduled.BackgroundImage")));
            this.chkScheduled.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkScheduled.CheckAlign")));
            this.chkScheduled.Checked = true;
            this.chkScheduled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScheduled.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkScheduled.Dock")));
            this.chkScheduled.Enabled = ((bool)(resources.GetObject("chkScheduled.Enabled")));
            this.chkScheduled.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkScheduled.FlatStyle")));
            this.chkScheduled.Font = ((System.Drawing.Font)(resources.GetObject("chkScheduled.Font")));
            this.chkScheduled.Image = ((System.Drawing.Image)(resources.GetObject("chkScheduled.Image")));
            this.chkScheduled.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkScheduled.ImageAlign")));
            this.chkScheduled.ImageIndex = ((int)(resources.GetObject("chkScheduled.ImageIndex")));
            this.chkScheduled.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkScheduled.ImeMode")));
            this.chkScheduled.Location = ((System.Drawing.Point)(resources.GetObject("chkScheduled.Location")));
            this.chkScheduled.Name = "chkScheduled";
            this.chkScheduled.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkScheduled.RightToLeft")));
            this.chkScheduled.Size = ((System.Drawing.Size)(resources.GetObject("chkScheduled.Size")));
            this.chkScheduled.TabIndex = ((int)(resources.GetObject("chkScheduled.TabIndex")));
            this.chkScheduled.Text = resources.GetString("chkScheduled.Text");
            this.chkScheduled.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkScheduled.TextAlign")));
            this.chkScheduled.Visible = ((bool)(resources.GetObject("chkScheduled.Visible")));
            this.chkScheduled.CheckedChanged += new System.EventHandler(this.chkScheduled_CheckedChanged);
            // 
            // ucValidationSummary
            // 
            this.ucValidationSummary.ContainerControl = this;
            // 
            // BackupTime
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pcbBackground);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "BackupTime";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.grpSchedule.ResumeLayout(false);
            this.pcbBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region P R O P E R T I E S

        /// <summary>
        /// Shedule Name
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ScheduleName
        {
            get { return txtScheduleName.Text; }
            set
            {
                // Stored before Text is assigned; assigning Text raises TextChanged and so
                // refreshes the buttons through OnChangeButton.
                _firstStringName = value;
                txtScheduleName.Text = value;
            }
        }

        /// <summary>
        /// Status of schedule
        /// </summary>
        [Browsable(false)]
        public bool DisableSchedule
        {
            get
            {
                // Outside Create_AllowDisable this always reports false, whatever flag is stored.
                return _shedulerEditMode != ShedulerMode.Create_AllowDisable ? false : _disableSchedule;
            }
            set
            {
                _disableSchedule = value;
                // In Create or Edit mode, true switches the page to Create_AllowDisable, which
                // keeps the flag, and then goes on; false is only stored and the UI is left as is.
                // Example: mode Edit, set true gives a visible, unchecked checkbox and a disabled
                // group.
                if (_shedulerEditMode != ShedulerMode.Create_AllowDisable)
                {
                    if (_disableSchedule)
                        ShedulerEditMode = ShedulerMode.Create_AllowDisable;
                    else
                        return;
                }

                // Changing Checked raises chkScheduled_CheckedChanged, which derives the flag
                // again from mode and checkbox; it agrees here because the mode is now
                // Create_AllowDisable.
                chkScheduled.Checked = !_disableSchedule;
                OnRunModeChenged();
            }
        }

        /// <summary>
        /// Current schedule editing mode
        /// </summary>
        public ShedulerMode ShedulerEditMode
        {
            get { return _shedulerEditMode; }
            set
            {
                _shedulerEditMode = value;

                // Create and Edit clear the disable flag, hide the checkbox and set a fixed
                // English group title. Create_AllowDisable only shows the checkbox and leaves the
                // title and flag as they were. Any other value throws, with the field already
                // assigned.
                switch (_shedulerEditMode)
                {
                    case ShedulerMode.Create_AllowDisable:
                        chkScheduled.Visible = true;
                        break;
                    case ShedulerMode.Create:
                        _disableSchedule = false;
                        chkScheduled.Visible = false;
                        grpSchedule.Text = "Create schedule";
                        break;
                    case ShedulerMode.Edit:
                        _disableSchedule = false;
                        chkScheduled.Visible = false;
                        grpSchedule.Text = "Edit Schedule";
                        break;
                    default:
                        throw new NotSupportedException();
                }
                OnRunModeChenged();

            }
        }

        #endregion

        #region I N I T   M A C H I N E

        /// <summary>
        /// Load config from Sheduler
        /// </summary>
        public void LoadScheduler(TaskScheduler.SchedulerTask valsafenScheduler)
        {
            // Going through the ScheduleName setter records the loaded name as the baseline for
            // the Edit-mode rename check; the mode itself is not changed here.
            ScheduleName = valsafenScheduler.Name;
            ucSheduleEditTime.LoadVars(valsafenScheduler);
            OnRunModeChenged();
        }

        #endregion

        #region E V E N T S

        private void txtScheduleName_TextChanged(object sender, EventArgs e)
        {
            OnScheduleNameChenged();
        }

        #region SetTransparent

        /// <summary>
        /// Установка свойств прозрачности
        /// </summary>
        public virtual void SetTransparent()
        {
            // These styles let the page paint a background with alpha 0. The schedule editor gets
            // the same treatment so the nested control matches.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            ucSheduleEditTime.SetTransparent();
        }

        #endregion

        #region ChangeButton

        /// <summary>
        /// Смена отображения клавиш
        /// </summary>
        public virtual void OnChangeButton()
        {
            // With no subscribers nothing is computed. When scheduling is on, Next is enabled only
            // for a non-empty name and reads Save in Edit mode. When it is off, Next is always
            // enabled. Example: Edit mode with name "Nightly" gives Save, enabled; with the name
            // cleared, Save, disabled.
            if (ChangeButton != null)
            {
                string textButton = String.Empty;
                bool enableNext;
                if (chkScheduled.Checked)
                {
                    enableNext = ScheduleName.Length > 0;
                    if (_shedulerEditMode == ShedulerMode.Edit)
                        textButton = SR.Buttons.Save;
                    else
                        textButton = SR.Buttons.Next;
                }
                else
                {
                    enableNext = true;
                    textButton = SR.Buttons.Next;
                }
                CyveTix.ChangeButtonEventArgs args = new CyveTix.ChangeButtonEventArgs(textButton,enableNext, true);
                ChangeButton(this, args);
            }
        }
        #endregion

        #endregion

        #region P R O T E C T E D
        /// <summary>
        /// Shedule Name Changed EventHandle
        /// </summary>
        protected virtual void OnScheduleNameChenged()
        {
            // Every keystroke in the name box ends here and raises ChangeButton again.
            OnChangeButton();
        }

        /// <summary>
        /// Shedule Mode CHanged EventHandle 
        /// </summary>
        protected virtual void OnRunModeChenged()
        {
             // The group is disabled exactly while the schedule is disabled, so its timing and
             // name cannot be edited then.
             grpSchedule.Enabled = !_disableSchedule;
             OnChangeButton();
        }

        #endregion

        #region Change Event

        // Возникает, когда нужно сменить отображение клавиш
        public event CyveTix.ChangeButtonEventHandler ChangeButton;
        #endregion

        /// <summary>
        /// Get the time settings of the schedule
        /// </summary>
        /// <returns>Task time</returns>
        public CalnoNo.TaskSheduler.TaskTimeBase GetTaskTime()
        {
            // Returns whatever the schedule editor builds from its current inputs; this page adds
            // no checks.
            return ucSheduleEditTime.GetValue();
        }

        private void chkScheduled_CheckedChanged(object sender, EventArgs e)
        {
            // Outside Create_AllowDisable the checkbox is hidden and never disables the schedule,
            // even when unchecked, so Create and Edit always keep the group enabled.
            _disableSchedule = _shedulerEditMode == ShedulerMode.Create_AllowDisable && !chkScheduled.Checked;
            // Refreshes group state and buttons after each toggle.
            OnRunModeChenged();
        }

        public override bool AllowNext()
        {

            // Checks run in order: the validation summary of the name conditions first, then the
            // Edit shortcut, then the duplicate lookup.
            if(!ucValidationSummary.IsValid())
                return false;

            // An Edit whose name is unchanged skips the lookup, so saving a task under its own
            // name never triggers the replace prompt.
            if (_shedulerEditMode == ShedulerMode.Edit && ScheduleName == _firstStringName)
                return true;

            // Compares upper-cased, so typing "Backup" while "BACKUP" exists counts as a match.
            if (CalnoNo.TaskSheduler.TaskService.GetTasksNamesLocalBackupUpper().Contains(ScheduleName.ToUpper()))
            {
                DialogResult result = NordaRix.VALSAFENMessageBox.Show(ParentForm, 
                    string.Format(SR.EditTask.Replace, ScheduleName),
                    SR.EditTask.TaskExists, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // Only OK lets the wizard continue and replace the task; Cancel or closing the box
                // keeps the user on this page.
                if(result != DialogResult.OK)
                    return false;
            }
          
            return true;
        }

    }
}
