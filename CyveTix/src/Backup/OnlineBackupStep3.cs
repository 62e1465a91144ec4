/*
 * A wizard page where the user chooses whether backup reports are emailed and to which address,
 * next to a connection-speed control. Set the Account property before calling LoadFromAccount or
 * ApplyChanges, or ticking the checkbox, because all three read Account and its getter throws
 * while no account is set. Ticking chkAutomatic enables the email box and fills it from the
 * account, and unticking it clears the box. AllowNext defers to the validation summary, and
 * ApplyChanges writes the choice back and saves the account.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NordaRix.ValidatorControls;
using NordaRix.ValidatorControls.ConcreteConditions;

using NordaRix;
using System.Text;

namespace CyveTix.Backup
{
	public class OnlineBackupStep3 : BaseWizardStep, ISOSWizardStep 
	{
		protected CyveTix.Backup.RadioSpeedControl ucRadioSpeedControl;
		private NordaRix.ValidatorControls.ConcreteConditions.EmailInputCondition condEmailInput;
		private NordaRix.ValidatorControls.ConcreteConditions.EmailValidateCondition condEmailValidate;
		private NordaRix.ValidatorControls.ValidationSummary ucValidationSummary;
		protected System.Windows.Forms.GroupBox grpEmail;
		protected System.Windows.Forms.CheckBox chkAutomatic;
		protected NordaRix.ValidatorControls.ValidatedTextBox txtEmail;
		protected System.Windows.Forms.Label lblEmail;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private CalnoNo.Account _account=null;


		public OnlineBackupStep3()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.SetStyle(ControlStyles.UserPaint,true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
			// A zero-alpha back colour is accepted only because SupportsTransparentBackColor was
			// set above; without that style, WinForms throws when a transparent BackColor is
			// assigned.
			this.BackColor=Color.FromArgb(0,0,0,0);
            // Replaces the VALSAFEN token in the resource-loaded label text with the application
            // name.
            this.lblEmail.Text = this.lblEmail.Text.Replace("VALSAFEN", LanriVo.AppSettings.ApplicationName);
            this.ucRadioSpeedControl.MakeTransparent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupStep3));
			this.grpEmail = new System.Windows.Forms.GroupBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condEmailInput = new NordaRix.ValidatorControls.ConcreteConditions.EmailInputCondition();
			this.condEmailValidate = new NordaRix.ValidatorControls.ConcreteConditions.EmailValidateCondition();
			this.chkAutomatic = OnlineWizardFactory.Instance.CreateCheckBox();
			this.ucRadioSpeedControl = new CyveTix.Backup.RadioSpeedControl();
			this.ucValidationSummary = new NordaRix.ValidatorControls.ValidationSummary();
			this.SuspendLayout();
			// 
			// grpEmail
			// 
			this.grpEmail.AccessibleDescription = resources.GetString("grpEmail.AccessibleDescription");
			this.grpEmail.AccessibleName = resources.GetString("grpEmail.AccessibleName");
			this.grpEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpEmail.Anchor")));
			this.grpEmail.BackColor = System.Drawing.Color.Transparent;
			this.grpEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpEmail.BackgroundImage")));
			this.grpEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpEmail.Dock")));
			this.grpEmail.Enabled = ((bool)(resources.GetObject("grpEmail.Enabled")));
			this.grpEmail.Font = ((System.Drawing.Font)(resources.GetObject("grpEmail.Font")));
			this.grpEmail.ForeColor = System.Drawing.Color.White;
			this.grpEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpEmail.ImeMode")));
			this.grpEmail.Location = ((System.Drawing.Point)(resources.GetObject("grpEmail.Location")));
			this.grpEmail.Name = "grpEmail";
			this.grpEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpEmail.RightToLeft")));
			this.grpEmail.Size = ((System.Drawing.Size)(resources.GetObject("grpEmail.Size")));
			this.grpEmail.TabIndex = ((int)(resources.GetObject("grpEmail.TabIndex")));
			this.grpEmail.TabStop = false;
			this.grpEmail.Text = resources.GetString("grpEmail.Text");
			this.grpEmail.Visible = ((bool)(resources.GetObject("grpEmail.Visible")));
			// 
			// chkAutomatic
			// 
			this.chkAutomatic.AccessibleDescription = resources.GetString("chkAutomatic.AccessibleDescription");
			this.chkAutomatic.AccessibleName = resources.GetString("chkAutomatic.AccessibleName");
			this.chkAutomatic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAutomatic.Anchor")));
			this.chkAutomatic.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAutomatic.Appearance")));
			this.chkAutomatic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAutomatic.BackgroundImage")));
			this.chkAutomatic.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutomatic.CheckAlign")));
			this.chkAutomatic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAutomatic.Dock")));
			this.chkAutomatic.Enabled = ((bool)(resources.GetObject("chkAutomatic.Enabled")));
			this.chkAutomatic.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAutomatic.FlatStyle")));
			this.chkAutomatic.Font = ((System.Drawing.Font)(resources.GetObject("chkAutomatic.Font")));
			this.chkAutomatic.ForeColor = System.Drawing.Color.White;
			this.chkAutomatic.Image = ((System.Drawing.Image)(resources.GetObject("chkAutomatic.Image")));
			this.chkAutomatic.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutomatic.ImageAlign")));
			this.chkAutomatic.ImageIndex = ((int)(resources.GetObject("chkAutomatic.ImageIndex")));
			this.chkAutomatic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAutomatic.ImeMode")));
			this.chkAutomatic.Location = ((System.Drawing.Point)(resources.GetObject("chkAutomatic.Location")));
			this.chkAutomatic.Name = "chkAutomatic";
			this.chkAutomatic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAutomatic.RightToLeft")));
			this.chkAutomatic.Size = ((System.Drawing.Size)(resources.GetObject("chkAutomatic.Size")));
			this.chkAutomatic.TabIndex = ((int)(resources.GetObject("chkAutomatic.TabIndex")));
			this.chkAutomatic.Text = resources.GetString("chkAutomatic.Text");
			this.chkAutomatic.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAutomatic.TextAlign")));
			this.chkAutomatic.Visible = ((bool)(resources.GetObject("chkAutomatic.Visible")));
			this.chkAutomatic.CheckedChanged += new System.EventHandler(this.chbAutomatic_CheckedChanged);
			// 
			// txtEmail
			// 
			this.txtEmail.AccessibleDescription = resources.GetString("txtEmail.AccessibleDescription");
			this.txtEmail.AccessibleName = resources.GetString("txtEmail.AccessibleName");
			this.txtEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEmail.Anchor")));
			this.txtEmail.AutoScroll = ((bool)(resources.GetObject("txtEmail.AutoScroll")));
			this.txtEmail.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("txtEmail.AutoScrollMargin")));
			this.txtEmail.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("txtEmail.AutoScrollMinSize")));
			this.txtEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEmail.BackgroundImage")));
			this.txtEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtEmail.Dock")));
			this.txtEmail.Enabled = ((bool)(resources.GetObject("txtEmail.Enabled")));
			this.txtEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtEmail.Font")));
			this.txtEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtEmail.ImeMode")));
			this.txtEmail.InputCondition = this.condEmailInput;
			this.txtEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtEmail.Location")));
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.PasswordChar = '\0';
			this.txtEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtEmail.RightToLeft")));
			this.txtEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtEmail.Size")));
			this.txtEmail.TabIndex = ((int)(resources.GetObject("txtEmail.TabIndex")));
			this.txtEmail.ValidatingCondition = this.condEmailValidate;
			this.txtEmail.ValidatingName = resources.GetString("txtEmail.ValidatingName");
			this.txtEmail.Visible = ((bool)(resources.GetObject("txtEmail.Visible")));
			// 
			// lblEmail
			// 
			this.lblEmail.AccessibleDescription = resources.GetString("lblEmail.AccessibleDescription");
			this.lblEmail.AccessibleName = resources.GetString("lblEmail.AccessibleName");
			this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmail.Anchor")));
			this.lblEmail.AutoSize = ((bool)(resources.GetObject("lblEmail.AutoSize")));
			this.lblEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmail.Dock")));
			this.lblEmail.Enabled = ((bool)(resources.GetObject("lblEmail.Enabled")));
			this.lblEmail.Font = ((System.Drawing.Font)(resources.GetObject("lblEmail.Font")));
			this.lblEmail.ForeColor = System.Drawing.Color.White;
			this.lblEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblEmail.Image")));
			this.lblEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.ImageAlign")));
			this.lblEmail.ImageIndex = ((int)(resources.GetObject("lblEmail.ImageIndex")));
			this.lblEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmail.ImeMode")));
			this.lblEmail.Location = ((System.Drawing.Point)(resources.GetObject("lblEmail.Location")));
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmail.RightToLeft")));
			this.lblEmail.Size = ((System.Drawing.Size)(resources.GetObject("lblEmail.Size")));
			this.lblEmail.TabIndex = ((int)(resources.GetObject("lblEmail.TabIndex")));
			this.lblEmail.Text = resources.GetString("lblEmail.Text");
			this.lblEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmail.TextAlign")));
			this.lblEmail.Visible = ((bool)(resources.GetObject("lblEmail.Visible")));
			// 
			// ucRadioSpeedControl
			// 
			this.ucRadioSpeedControl.AccessibleDescription = resources.GetString("ucRadioSpeedControl.AccessibleDescription");
			this.ucRadioSpeedControl.AccessibleName = resources.GetString("ucRadioSpeedControl.AccessibleName");
			this.ucRadioSpeedControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucRadioSpeedControl.Anchor")));
			this.ucRadioSpeedControl.AutoScroll = ((bool)(resources.GetObject("ucRadioSpeedControl.AutoScroll")));
			this.ucRadioSpeedControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucRadioSpeedControl.AutoScrollMargin")));
			this.ucRadioSpeedControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucRadioSpeedControl.AutoScrollMinSize")));
			this.ucRadioSpeedControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucRadioSpeedControl.BackgroundImage")));
			this.ucRadioSpeedControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucRadioSpeedControl.Dock")));
			this.ucRadioSpeedControl.Enabled = ((bool)(resources.GetObject("ucRadioSpeedControl.Enabled")));
			this.ucRadioSpeedControl.Font = ((System.Drawing.Font)(resources.GetObject("ucRadioSpeedControl.Font")));
			this.ucRadioSpeedControl.ForeColor = System.Drawing.Color.White;
			this.ucRadioSpeedControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucRadioSpeedControl.ImeMode")));
			this.ucRadioSpeedControl.Location = ((System.Drawing.Point)(resources.GetObject("ucRadioSpeedControl.Location")));
			this.ucRadioSpeedControl.Name = "ucRadioSpeedControl";
			this.ucRadioSpeedControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucRadioSpeedControl.RightToLeft")));
			this.ucRadioSpeedControl.Size = ((System.Drawing.Size)(resources.GetObject("ucRadioSpeedControl.Size")));
			this.ucRadioSpeedControl.TabIndex = ((int)(resources.GetObject("ucRadioSpeedControl.TabIndex")));
			this.ucRadioSpeedControl.Visible = ((bool)(resources.GetObject("ucRadioSpeedControl.Visible")));
			// 
			// ucValidationSummary
			// 
			this.ucValidationSummary.ContainerControl = this;
			// 
			// OnlineBackupStep3
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.chkAutomatic);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.ucRadioSpeedControl);
			this.Controls.Add(this.grpEmail);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupStep3";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
		public CalnoNo.Account Account 
		{
			set
			{
                _account = value;
				// This line dereferences value, so assigning null throws here instead of leaving
				// the failure to the getter's check.
				ucRadioSpeedControl.Login=_account.Login;
			}
			get
			{
				if (_account==null) throw new System.Exception("Account at Step2 cannot be null");
				return _account;
			}

		}
		public CyveTix.Backup.RadioSpeedControl UcRadioSpeedControl
		{
			get
			{
				return ucRadioSpeedControl;
			}
		}

		private void chbAutomatic_CheckedChanged(object sender, System.EventArgs e)
		{
			txtEmail.Enabled=chkAutomatic.Checked;
			lblEmail.Enabled=chkAutomatic.Checked;
			if (chkAutomatic.Checked)
			{
				txtEmail.Focus();
				// Each tick refills the box with the stored address and overwrites anything typed
				// earlier.
				txtEmail.Text=Account.EmailAddress;
			}
			else txtEmail.Text=string.Empty;
		}
		#region ISOSWizardStep members

		public override bool AllowNext()
		{
			// step is complete only when we have validated all the information
			// on the textbox
			return ucValidationSummary.IsValid();
		}

		public void ApplyChanges()
		{
			Account.EmailReport=chkAutomatic.Checked;
			// The address is stored only while reporting is on, so unticking leaves the previous
			// address in the account.
			if (chkAutomatic.Checked) Account.EmailAddress=txtEmail.Text;
			Account.Save();
		}


		public void LoadFromAccount()
		{
			// Setting Checked raises CheckedChanged only when the value changes, so loading true
			// enables the email box and fills it.
			chkAutomatic.Checked=Account.EmailReport;
		}

		public override string ToString()
		{
			StringBuilder str=new StringBuilder();
			if (chkAutomatic.Checked)
			{
				str.Append(Environment.NewLine);
				str.Append(SR.Step3.EmailReport);
				str.Append(txtEmail.Text+".");
			}
			return str.ToString();
		}
		public override Color ForeColor
		{
			set
			{
				base.ForeColor=value;
				lblEmail.ForeColor=value;
				ucRadioSpeedControl.ForeColor=value;
				chkAutomatic.ForeColor=value;
				grpEmail.ForeColor=value;
			}
			get
			{
				return base.ForeColor;
			}
		}

		#endregion 

		#region ISOSWizardStep Members

		public string Title
		{
			get
			{
				return "Step 3: Other settings";
			}
		}

		public string Desc
		{
			get
			{
                return string.Format(SR.SSONLINEWIZARD_JUST_A_FEW_MORE, LanriVo.AppSettings.ApplicationName);
			}
		}

		#endregion
	}
}
