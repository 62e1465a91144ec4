/*
 * Two-state control that pairs a clickable ready panel (picture and label) with a wait panel
 * (label and picture), both laid out from resources. Setting State shows or hides only the ready
 * panel. Clicks on the ready panel, its label or its picture all go through Ready_Click into
 * ReadyClick. Text, images and ForeColor are forwarded to the child controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NordaRix
{
	/// <summary>
	/// Summary description for WaitButton.
	/// </summary>
	public class WaitButton : System.Windows.Forms.UserControl
	{	

		#region implement variable
		private System.Windows.Forms.PictureBox pcbWait;
		private System.Windows.Forms.Label lblReady;
		private System.Windows.Forms.Panel pnlWait;
		private System.Windows.Forms.Panel pnlReady;
		private System.Windows.Forms.Label lblWait;
		private System.Windows.Forms.PictureBox pcbReady;
		public enum WaitState {Wait, Ready}
		/// <summary>
		/// Defaults to Wait (value 0), but the ready panel's visibility comes from resources until
		/// State is first assigned.
		/// </summary>
		private WaitState _state;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		public WaitButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


		#region property

		public WaitState State
		{
			get{return _state;}
			set
			{
				_state = value;
				// True for Wait, so Wait hides pnlReady and Ready shows it; pnlWait's visibility
				// is not touched.
				bool SetReady = (_state == WaitState.Wait);
				pnlReady.Visible = !SetReady;
			}
		}

		[Localizable(true)]
		public string TextReady
		{
			get {return lblReady.Text;}
			set {lblReady.Text = value;}
		}

		[Localizable(true)]
		public string TextWait
		{
			get { return lblWait.Text; }
			set { lblWait.Text = value; }
		}

		public Image ReadyPicture
		{
			get { return pcbReady.Image; }
			set { pcbReady.Image = value; }
		}

		public Image WaitPicture
		{
			get { return pcbWait.Image; }
			set { pcbWait.Image = value; }
		}

		#endregion

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Most properties are read from WaitButton's resources so layout and text can be
		/// localized; names, TabStop, hand cursors and the three Click hookups are set in code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WaitButton));
			this.pcbWait = new System.Windows.Forms.PictureBox();
			this.lblReady = new System.Windows.Forms.Label();
			this.pnlWait = new System.Windows.Forms.Panel();
			this.lblWait = new System.Windows.Forms.Label();
			this.pnlReady = new System.Windows.Forms.Panel();
			this.pcbReady = new System.Windows.Forms.PictureBox();
			this.pnlWait.SuspendLayout();
			this.pnlReady.SuspendLayout();
			this.SuspendLayout();
			// 
			// pcbWait
			// 
			this.pcbWait.AccessibleDescription = resources.GetString("pcbWait.AccessibleDescription");
			this.pcbWait.AccessibleName = resources.GetString("pcbWait.AccessibleName");
			this.pcbWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbWait.Anchor")));
			this.pcbWait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbWait.BackgroundImage")));
			this.pcbWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbWait.Dock")));
			this.pcbWait.Enabled = ((bool)(resources.GetObject("pcbWait.Enabled")));
			this.pcbWait.Font = ((System.Drawing.Font)(resources.GetObject("pcbWait.Font")));
			this.pcbWait.Image = ((System.Drawing.Image)(resources.GetObject("pcbWait.Image")));
			this.pcbWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbWait.ImeMode")));
			this.pcbWait.Location = ((System.Drawing.Point)(resources.GetObject("pcbWait.Location")));
			this.pcbWait.Name = "pcbWait";
			this.pcbWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbWait.RightToLeft")));
			this.pcbWait.Size = ((System.Drawing.Size)(resources.GetObject("pcbWait.Size")));
			this.pcbWait.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbWait.SizeMode")));
			this.pcbWait.TabIndex = ((int)(resources.GetObject("pcbWait.TabIndex")));
			this.pcbWait.TabStop = false;
			this.pcbWait.Text = resources.GetString("pcbWait.Text");
			this.pcbWait.Visible = ((bool)(resources.GetObject("pcbWait.Visible")));
			// 
			// lblReady
			// 
			this.lblReady.AccessibleDescription = resources.GetString("lblReady.AccessibleDescription");
			this.lblReady.AccessibleName = resources.GetString("lblReady.AccessibleName");
			this.lblReady.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblReady.Anchor")));
			this.lblReady.AutoSize = ((bool)(resources.GetObject("lblReady.AutoSize")));
			this.lblReady.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblReady.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblReady.Dock")));
			this.lblReady.Enabled = ((bool)(resources.GetObject("lblReady.Enabled")));
			this.lblReady.Font = ((System.Drawing.Font)(resources.GetObject("lblReady.Font")));
			this.lblReady.Image = ((System.Drawing.Image)(resources.GetObject("lblReady.Image")));
			this.lblReady.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblReady.ImageAlign")));
			this.lblReady.ImageIndex = ((int)(resources.GetObject("lblReady.ImageIndex")));
			this.lblReady.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblReady.ImeMode")));
			this.lblReady.Location = ((System.Drawing.Point)(resources.GetObject("lblReady.Location")));
			this.lblReady.Name = "lblReady";
			this.lblReady.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblReady.RightToLeft")));
			this.lblReady.Size = ((System.Drawing.Size)(resources.GetObject("lblReady.Size")));
			this.lblReady.TabIndex = ((int)(resources.GetObject("lblReady.TabIndex")));
			this.lblReady.Text = resources.GetString("lblReady.Text");
			this.lblReady.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblReady.TextAlign")));
			this.lblReady.Visible = ((bool)(resources.GetObject("lblReady.Visible")));
			this.lblReady.Click += new System.EventHandler(this.Ready_Click);
			// 
			// pnlWait
			// 
			this.pnlWait.AccessibleDescription = resources.GetString("pnlWait.AccessibleDescription");
			this.pnlWait.AccessibleName = resources.GetString("pnlWait.AccessibleName");
			this.pnlWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlWait.Anchor")));
			this.pnlWait.AutoScroll = ((bool)(resources.GetObject("pnlWait.AutoScroll")));
			this.pnlWait.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlWait.AutoScrollMargin")));
			this.pnlWait.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlWait.AutoScrollMinSize")));
			this.pnlWait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWait.BackgroundImage")));
			this.pnlWait.Controls.Add(this.lblWait);
			this.pnlWait.Controls.Add(this.pcbWait);
			this.pnlWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlWait.Dock")));
			this.pnlWait.Enabled = ((bool)(resources.GetObject("pnlWait.Enabled")));
			this.pnlWait.Font = ((System.Drawing.Font)(resources.GetObject("pnlWait.Font")));
			this.pnlWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlWait.ImeMode")));
			this.pnlWait.Location = ((System.Drawing.Point)(resources.GetObject("pnlWait.Location")));
			this.pnlWait.Name = "pnlWait";
			this.pnlWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlWait.RightToLeft")));
			this.pnlWait.Size = ((System.Drawing.Size)(resources.GetObject("pnlWait.Size")));
			this.pnlWait.TabIndex = ((int)(resources.GetObject("pnlWait.TabIndex")));
			this.pnlWait.Text = resources.GetString("pnlWait.Text");
			this.pnlWait.Visible = ((bool)(resources.GetObject("pnlWait.Visible")));
			// 
			// lblWait
			// 
			this.lblWait.AccessibleDescription = resources.GetString("lblWait.AccessibleDescription");
			this.lblWait.AccessibleName = resources.GetString("lblWait.AccessibleName");
			this.lblWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWait.Anchor")));
			this.lblWait.AutoSize = ((bool)(resources.GetObject("lblWait.AutoSize")));
			this.lblWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWait.Dock")));
			this.lblWait.Enabled = ((bool)(resources.GetObject("lblWait.Enabled")));
			this.lblWait.Font = ((System.Drawing.Font)(resources.GetObject("lblWait.Font")));
			this.lblWait.Image = ((System.Drawing.Image)(resources.GetObject("lblWait.Image")));
			this.lblWait.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWait.ImageAlign")));
			this.lblWait.ImageIndex = ((int)(resources.GetObject("lblWait.ImageIndex")));
			this.lblWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWait.ImeMode")));
			this.lblWait.Location = ((System.Drawing.Point)(resources.GetObject("lblWait.Location")));
			this.lblWait.Name = "lblWait";
			this.lblWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWait.RightToLeft")));
			this.lblWait.Size = ((System.Drawing.Size)(resources.GetObject("lblWait.Size")));
			this.lblWait.TabIndex = ((int)(resources.GetObject("lblWait.TabIndex")));
			this.lblWait.Text = resources.GetString("lblWait.Text");
			this.lblWait.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWait.TextAlign")));
			this.lblWait.Visible = ((bool)(resources.GetObject("lblWait.Visible")));
			// 
			// pnlReady
			// 
			this.pnlReady.AccessibleDescription = resources.GetString("pnlReady.AccessibleDescription");
			this.pnlReady.AccessibleName = resources.GetString("pnlReady.AccessibleName");
			this.pnlReady.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlReady.Anchor")));
			this.pnlReady.AutoScroll = ((bool)(resources.GetObject("pnlReady.AutoScroll")));
			this.pnlReady.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlReady.AutoScrollMargin")));
			this.pnlReady.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlReady.AutoScrollMinSize")));
			this.pnlReady.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlReady.BackgroundImage")));
			this.pnlReady.Controls.Add(this.pcbReady);
			this.pnlReady.Controls.Add(this.lblReady);
			this.pnlReady.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlReady.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlReady.Dock")));
			this.pnlReady.Enabled = ((bool)(resources.GetObject("pnlReady.Enabled")));
			this.pnlReady.Font = ((System.Drawing.Font)(resources.GetObject("pnlReady.Font")));
			this.pnlReady.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlReady.ImeMode")));
			this.pnlReady.Location = ((System.Drawing.Point)(resources.GetObject("pnlReady.Location")));
			this.pnlReady.Name = "pnlReady";
			this.pnlReady.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlReady.RightToLeft")));
			this.pnlReady.Size = ((System.Drawing.Size)(resources.GetObject("pnlReady.Size")));
			this.pnlReady.TabIndex = ((int)(resources.GetObject("pnlReady.TabIndex")));
			this.pnlReady.Text = resources.GetString("pnlReady.Text");
			this.pnlReady.Visible = ((bool)(resources.GetObject("pnlReady.Visible")));
			this.pnlReady.Click += new System.EventHandler(this.Ready_Click);
			// 
			// pcbReady
			// 
			this.pcbReady.AccessibleDescription = resources.GetString("pcbReady.AccessibleDescription");
			this.pcbReady.AccessibleName = resources.GetString("pcbReady.AccessibleName");
			this.pcbReady.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbReady.Anchor")));
			this.pcbReady.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbReady.BackgroundImage")));
			this.pcbReady.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbReady.Dock")));
			this.pcbReady.Enabled = ((bool)(resources.GetObject("pcbReady.Enabled")));
			this.pcbReady.Font = ((System.Drawing.Font)(resources.GetObject("pcbReady.Font")));
			this.pcbReady.Image = ((System.Drawing.Image)(resources.GetObject("pcbReady.Image")));
			this.pcbReady.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbReady.ImeMode")));
			this.pcbReady.Location = ((System.Drawing.Point)(resources.GetObject("pcbReady.Location")));
			this.pcbReady.Name = "pcbReady";
			this.pcbReady.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbReady.RightToLeft")));
			this.pcbReady.Size = ((System.Drawing.Size)(resources.GetObject("pcbReady.Size")));
			this.pcbReady.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbReady.SizeMode")));
			this.pcbReady.TabIndex = ((int)(resources.GetObject("pcbReady.TabIndex")));
			this.pcbReady.TabStop = false;
			this.pcbReady.Text = resources.GetString("pcbReady.Text");
			this.pcbReady.Visible = ((bool)(resources.GetObject("pcbReady.Visible")));
			this.pcbReady.Click += new System.EventHandler(this.Ready_Click);
			// 
			// WaitButton
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlReady);
			this.Controls.Add(this.pnlWait);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "WaitButton";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlWait.ResumeLayout(false);
			this.pnlReady.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region raising events
		public event EventHandler ReadyClick;

		protected virtual void OnReadyClick(EventArgs e)
		{
			// With no subscribers the click is dropped.
			if (ReadyClick != null) {ReadyClick(this, e);}
		}

		private void Ready_Click(object sender, EventArgs e)
		{
			// Sender is replaced by this control, so handlers cannot tell which child was clicked.
			OnReadyClick(EventArgs.Empty);
		}

		#endregion

		#region support transparent
		public virtual void SetTransponent()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			// WinForms accepts an alpha-0 BackColor only after SupportsTransparentBackColor is
			// enabled above, so this line must come last.
			this.BackColor = Color.FromArgb(0, 0, 0, 0);
		}
		#endregion
        /// <summary>
        /// Установить цвет текста
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // Labels and panels get the colour explicitly; the getter reports only the base
                // value.
                base.ForeColor = value;
                lblReady.ForeColor = value;
                lblWait.ForeColor = value;
                pnlWait.ForeColor = value;
                pnlReady.ForeColor = value;
            }
        }
	}

	#region Enums
	/// <summary>
	/// Перечислим все возможные варианты формы кнопки
	/// </summary>
	public enum eButtonForm
	{
		Rectangle,Ellipse
	}

	/// <summary>
	/// Перечислим все возможные варианты прилегания текста
	/// </summary>
	public enum eTextAlign
	{
		Bottom,Right,None
	}
	#endregion
}
