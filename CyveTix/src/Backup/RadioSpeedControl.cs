/*
 * A three-button control picks a connection speed by index: 0, 1 or 2. Each index maps to an async
 * thread count, 7, 15 or 20, which is stored per login through Global. A change to any button runs
 * ValueChanged, which bolds the selected button's label. Login must hold the account before
 * ApplyConnectionSpeed or ReadConnectionSpeed runs, because both key the stored count on it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NordaRix.Settings;
using CalnoNo;
using CyveTix.Additional;

namespace CyveTix.Backup
{
	public class RadioSpeedControl : System.Windows.Forms.UserControl
	{
		#region Definitions

		private System.Windows.Forms.GroupBox groupBox1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton rdoDialup;
		private System.Windows.Forms.RadioButton rdoCable;
		private System.Windows.Forms.RadioButton rdoCorporate;

		/// <summary>
		/// Starts empty and changes only through Login, which refuses empty values at runtime.
		/// </summary>
		private string _login = String.Empty;

		/// <summary>
		/// ValueChanged switches between these two for the unselected and selected labels.
		/// </summary>
		System.Drawing.Font TextFont = new Font("Tahoma", 11, GraphicsUnit.Pixel);
		System.Drawing.Font TextFontBold = new Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);

		#endregion

		public RadioSpeedControl()
		{
			this.InitializeComponent();

			// Checking cable raises CheckedChanged, so cable is bold by the end of construction.
			this.SelectedRadio = 1; // Default
			this.Update();
		}

		#region Properties

		/// <summary>
		/// The getter returns 2 when neither dialup nor cable is checked, so no selection at all
		/// reads as corporate. The setter throws for any value outside 0 to 2.
		/// </summary>
		protected int SelectedRadio
		{
			get	
			{
				if(this.rdoDialup.Checked)
					return 0;
				if(this.rdoCable.Checked)
					return 1;

				return 2;
			}
			set 
			{
				switch(value)
				{
				case 0:
					this.rdoDialup.Checked = true;
					break;
				case 1:
					this.rdoCable.Checked = true;
					break;
				case 2:
					this.rdoCorporate.Checked = true;
					break;
				default:
					throw new NotSupportedException();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string Login
		{
			get	{ return this._login; }
			set 
			{ 
				if( value == null || value.Length == 0 )
				{
					// In design mode an empty value is ignored and the previous login is kept; at
					// runtime it throws.
					if(DesignerDetector.IsComponentInDesignMode(this))
						return;

					throw new Exception("Login cannot be empty or null");
				}

				this._login = value; 
			}
		}

		#endregion
		
		public void MakeTransparent()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// An alpha of 0 is allowed only because SupportsTransparentBackColor was enabled just
			// above.
			this.BackColor = Color.FromArgb(0, 0, 0, 0);
			this.Update();
		}

		#region Class Implementation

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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RadioSpeedControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rdoCorporate = OnlineWizardFactory.Instance.CreateRadioButton();
			this.rdoCable = OnlineWizardFactory.Instance.CreateRadioButton();
			this.rdoDialup = OnlineWizardFactory.Instance.CreateRadioButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.rdoCorporate);
			this.groupBox1.Controls.Add(this.rdoCable);
			this.groupBox1.Controls.Add(this.rdoDialup);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// rdoCorporate
			// 
			this.rdoCorporate.AccessibleDescription = resources.GetString("rdoCorporate.AccessibleDescription");
			this.rdoCorporate.AccessibleName = resources.GetString("rdoCorporate.AccessibleName");
			this.rdoCorporate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoCorporate.Anchor")));
			this.rdoCorporate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoCorporate.Appearance")));
			this.rdoCorporate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.rdoCorporate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoCorporate.BackgroundImage")));
			this.rdoCorporate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCorporate.CheckAlign")));
			this.rdoCorporate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoCorporate.Dock")));
			this.rdoCorporate.Enabled = ((bool)(resources.GetObject("rdoCorporate.Enabled")));
			this.rdoCorporate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoCorporate.FlatStyle")));
			this.rdoCorporate.Font = ((System.Drawing.Font)(resources.GetObject("rdoCorporate.Font")));
			this.rdoCorporate.Image = ((System.Drawing.Image)(resources.GetObject("rdoCorporate.Image")));
			this.rdoCorporate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCorporate.ImageAlign")));
			this.rdoCorporate.ImageIndex = ((int)(resources.GetObject("rdoCorporate.ImageIndex")));
			this.rdoCorporate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCorporate.ImeMode")));
			this.rdoCorporate.Location = ((System.Drawing.Point)(resources.GetObject("rdoCorporate.Location")));
			this.rdoCorporate.Name = "rdoCorporate";
			this.rdoCorporate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCorporate.RightToLeft")));
			this.rdoCorporate.Size = ((System.Drawing.Size)(resources.GetObject("rdoCorporate.Size")));
			this.rdoCorporate.TabIndex = ((int)(resources.GetObject("rdoCorporate.TabIndex")));
			this.rdoCorporate.Text = resources.GetString("rdoCorporate.Text");
			this.rdoCorporate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCorporate.TextAlign")));
			this.rdoCorporate.Visible = ((bool)(resources.GetObject("rdoCorporate.Visible")));
			this.rdoCorporate.CheckedChanged += new System.EventHandler(this.rdoCorporate_CheckedChanged);
			// 
			// rdoCable
			// 
			this.rdoCable.AccessibleDescription = resources.GetString("rdoCable.AccessibleDescription");
			this.rdoCable.AccessibleName = resources.GetString("rdoCable.AccessibleName");
			this.rdoCable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoCable.Anchor")));
			this.rdoCable.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoCable.Appearance")));
			this.rdoCable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.rdoCable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoCable.BackgroundImage")));
			this.rdoCable.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCable.CheckAlign")));
			this.rdoCable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoCable.Dock")));
			this.rdoCable.Enabled = ((bool)(resources.GetObject("rdoCable.Enabled")));
			this.rdoCable.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoCable.FlatStyle")));
			this.rdoCable.Font = ((System.Drawing.Font)(resources.GetObject("rdoCable.Font")));
			this.rdoCable.Image = ((System.Drawing.Image)(resources.GetObject("rdoCable.Image")));
			this.rdoCable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCable.ImageAlign")));
			this.rdoCable.ImageIndex = ((int)(resources.GetObject("rdoCable.ImageIndex")));
			this.rdoCable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoCable.ImeMode")));
			this.rdoCable.Location = ((System.Drawing.Point)(resources.GetObject("rdoCable.Location")));
			this.rdoCable.Name = "rdoCable";
			this.rdoCable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoCable.RightToLeft")));
			this.rdoCable.Size = ((System.Drawing.Size)(resources.GetObject("rdoCable.Size")));
			this.rdoCable.TabIndex = ((int)(resources.GetObject("rdoCable.TabIndex")));
			this.rdoCable.Text = resources.GetString("rdoCable.Text");
			this.rdoCable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoCable.TextAlign")));
			this.rdoCable.Visible = ((bool)(resources.GetObject("rdoCable.Visible")));
			this.rdoCable.CheckedChanged += new System.EventHandler(this.rdoCable_CheckedChanged);
			// 
			// rdoDialup
			// 
			this.rdoDialup.AccessibleDescription = resources.GetString("rdoDialup.AccessibleDescription");
			this.rdoDialup.AccessibleName = resources.GetString("rdoDialup.AccessibleName");
			this.rdoDialup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoDialup.Anchor")));
			this.rdoDialup.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoDialup.Appearance")));
			this.rdoDialup.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.rdoDialup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoDialup.BackgroundImage")));
			this.rdoDialup.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDialup.CheckAlign")));
			this.rdoDialup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoDialup.Dock")));
			this.rdoDialup.Enabled = ((bool)(resources.GetObject("rdoDialup.Enabled")));
			this.rdoDialup.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoDialup.FlatStyle")));
			this.rdoDialup.Font = ((System.Drawing.Font)(resources.GetObject("rdoDialup.Font")));
			this.rdoDialup.Image = ((System.Drawing.Image)(resources.GetObject("rdoDialup.Image")));
			this.rdoDialup.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDialup.ImageAlign")));
			this.rdoDialup.ImageIndex = ((int)(resources.GetObject("rdoDialup.ImageIndex")));
			this.rdoDialup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoDialup.ImeMode")));
			this.rdoDialup.Location = ((System.Drawing.Point)(resources.GetObject("rdoDialup.Location")));
			this.rdoDialup.Name = "rdoDialup";
			this.rdoDialup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoDialup.RightToLeft")));
			this.rdoDialup.Size = ((System.Drawing.Size)(resources.GetObject("rdoDialup.Size")));
			this.rdoDialup.TabIndex = ((int)(resources.GetObject("rdoDialup.TabIndex")));
			this.rdoDialup.Text = resources.GetString("rdoDialup.Text");
			this.rdoDialup.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDialup.TextAlign")));
			this.rdoDialup.Visible = ((bool)(resources.GetObject("rdoDialup.Visible")));
			this.rdoDialup.CheckedChanged += new System.EventHandler(this.rdoDialup_CheckedChanged);
			// 
			// RadioSpeedControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RadioSpeedControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Resize += new System.EventHandler(this.SpeedControl_Resize);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs for every button's CheckedChanged, including the button being cleared. Because it
		/// rereads SelectedRadio each time, the last call leaves only the checked button bold.
		/// </summary>
		private void ValueChanged()
		{
			switch(this.SelectedRadio)
			{
				case 0:
					this.rdoDialup.Font = TextFontBold;
					this.rdoCable.Font = TextFont;
					this.rdoCorporate.Font = TextFont;
					break;
				case 1:
					this.rdoDialup.Font = TextFont;
					this.rdoCable.Font = TextFontBold;
					this.rdoCorporate.Font = TextFont;
					break;
				case 2:
					this.rdoDialup.Font = TextFont;
					this.rdoCable.Font = TextFont;
					this.rdoCorporate.Font = TextFontBold;
					break;
			}
		}

		/// <summary>
		/// Example: with cable checked, 15 threads are written for the current login. Any index
		/// other than 0 or 1 writes 20.
		/// </summary>
		public void ApplyConnectionSpeed()
		{
			switch( this.SelectedRadio )
			{
				case 0://DialUp
					Global.WriteNumberOfAsyncThreads(_login, 7);
					break;
				case 1://Cable
					Global.WriteNumberOfAsyncThreads(_login, 15);
					break;
				default://Corporate
					Global.WriteNumberOfAsyncThreads(_login, 20);
					break;
			}
		}

		/// <summary>
		/// Inverse of ApplyConnectionSpeed: only an exact 7 or 15 selects dialup or cable. Any
		/// other stored count, such as 10, selects corporate.
		/// </summary>
		public void ReadConnectionSpeed()
		{
			switch( Global.ReadNumberOfAsyncThreads(this.Login) )
			{
				case 7://DialUp
					this.SelectedRadio = 0;
					break;
				case 15://Cable
					this.SelectedRadio = 1;
					break;
				default://Corporate
					this.SelectedRadio = 2;
					break;
			}
		}

		#endregion

		private void SpeedControl_Resize(object sender, System.EventArgs e)
		{
			this.Update();
		}

		/// <summary>
		/// Pushes the colour to the group box and all three buttons, which do not pick it up from
		/// this control here.
		/// </summary>
		public override Color ForeColor 
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;

				this.groupBox1.ForeColor = value;
				this.rdoCable.ForeColor = value;
				this.rdoCorporate.ForeColor = value;
				this.rdoDialup.ForeColor = value;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
		}

		private void rdoDialup_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged();
		}

		private void rdoCable_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged();
		}

		private void rdoCorporate_CheckedChanged(object sender, System.EventArgs e)
		{
			ValueChanged();
		}

	}

}
