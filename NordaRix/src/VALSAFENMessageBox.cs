/*
 * Shows a modal message box that replaces the standard one, with its own look, an optional link
 * line and the caller's form as owner. The static Show overloads fill in defaults and then call
 * the widest overload, which creates a fresh instance and passes all arguments to Show_Instance.
 * Show_Instance picks one of six prebuilt button panels and one icon picture, sizes the label to
 * the measured text, stacks the link and the buttons below it, and then blocks in ShowDialog. Each
 * button has a fixed DialogResult, so clicking it ends ShowDialog with that value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LanriVo;

namespace NordaRix
{
	/// <summary>
	/// Zusammenfassung für VALSAFENMessageBox.
	/// </summary>
	public class VALSAFENMessageBox : VALSAFENForm
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.PictureBox pbInfo;
		private System.Windows.Forms.PictureBox pbNotify;
		private System.Windows.Forms.PictureBox pbError;
		private System.Windows.Forms.Button btnOkCancel_OK;
		private System.Windows.Forms.Button btnOkCancel_Cancel;

		private System.Windows.Forms.Button btnAbortRetryIgnore_Ignore;
		private System.Windows.Forms.Button btnAbortRetryIgnore_Abort;
		private System.Windows.Forms.Button btnAbortRetryIgnore_Retry;
		private System.Windows.Forms.Button btnRetryCancel_Cancel;
		private System.Windows.Forms.Button btnRetryCancel_Retry;
		private System.Windows.Forms.Button btnYesNo_No;
		private System.Windows.Forms.Button btnYesNo_Yes;

		private System.Windows.Forms.Button btnYesNoCancel_No;
		private System.Windows.Forms.Button btnYesNoCancel_Cancel;
		private System.Windows.Forms.Button btnYesNoCancel_Yes;
		private System.Windows.Forms.PictureBox pbAsterics;

		/// <summary>
		/// One panel per MessageBoxButtons value, each with its own buttons and separator line;
		/// Show_Instance shows only the one matching the request.
		/// </summary>
		private System.Windows.Forms.Panel pnlOK;
		private SeparatorLine ucSeparatorLine1;
		private System.Windows.Forms.PictureBox pcbAsk;
		private System.Windows.Forms.Panel pnlOKCancel;
		private SeparatorLine ucSeparatorLine2;
		private System.Windows.Forms.Label lblTextMessage;
		private System.Windows.Forms.Panel pnlAbortRetryIgnore;
		private SeparatorLine ucSeparatorLine3;
		private System.Windows.Forms.Panel pnlRetryCancel;
		private SeparatorLine ucSeparatorLine4;
		private System.Windows.Forms.Panel pnlYesNo;
		private SeparatorLine ucSeparatorLine5;
		private System.Windows.Forms.Panel pnlYesNoCancel;
		private SeparatorLine ucSeparatorLine6;
		private System.Windows.Forms.LinkLabel lnkLabel;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private VALSAFENMessageBox()
		{
			// Erforderlich für die Unterstützung des Windows Forms-Designer
			InitializeComponent();

			// Starting height only; Show_Instance recomputes Height from the content before the
			// dialog appears.
			this.Height = 132;
		}

		/// <summary>
		/// Uses the application caption, a single OK button and the information icon.
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
			System.Windows.Forms.ContainerControl caller,
			string textMessage)
		{
			return Show(
				caller,
				textMessage,
				AppSettings.ApplicationCaption,
				System.Windows.Forms.MessageBoxButtons.OK,
				System.Windows.Forms.MessageBoxIcon.Information);
		}

		public static System.Windows.Forms.DialogResult Show(
			System.Windows.Forms.ContainerControl caller,
			string textMessage,
			System.Windows.Forms.MessageBoxButtons buttons,
			System.Windows.Forms.MessageBoxIcon icon)
		{
			return Show(
				caller,
				textMessage,
				AppSettings.ApplicationCaption,
				buttons,
				icon);
		}

		/// <summary>
		/// Passes an empty link text and no handler, so the link label stays hidden.
		/// </summary>
		public static System.Windows.Forms.DialogResult Show(
			System.Windows.Forms.ContainerControl caller,
			string textMessage,
			string textCaption,
			System.Windows.Forms.MessageBoxButtons buttons,
			System.Windows.Forms.MessageBoxIcon icon)
		{
			return Show(
				caller,
				textMessage,
				textCaption,
				buttons,
				icon,
				"",
				null);
		}

		public static DialogResult Show(
			ContainerControl caller,
			string textMessage,
			string textCaption,
			MessageBoxButtons buttons,
			MessageBoxIcon icon,
			string linkText,
			LinkLabelLinkClickedEventHandler clickHandler)
		{
			// A new form is built for every call, so no state carries over between messages.
			VALSAFENMessageBox x = new VALSAFENMessageBox();
			return x.Show_Instance(caller,textMessage, textCaption, buttons, icon, linkText, clickHandler);
		}
		
		private System.Windows.Forms.DialogResult Show_Instance(
			System.Windows.Forms.ContainerControl caller,
			string textMessage,
			string textCaption,
			System.Windows.Forms.MessageBoxButtons buttons,
			System.Windows.Forms.MessageBoxIcon icon,
			string linkText,
			LinkLabelLinkClickedEventHandler clickHandler)
		{
			// Wenn der Aufrufer keine Form ist (z.B. UserControl), dann die Parent-Form suchen
			System.Windows.Forms.Form f;
			// With a caller, the owner is the caller itself if it is a Form, otherwise its parent
			// form; if neither exists the box gets no owner. Without a caller it appears in the
			// taskbar so it can still be found.
			if (caller != null)
			{
				if ((f = caller as Form) == null)
					f = caller.ParentForm;
				if (f != null)
					f.AddOwnedForm (this);
			}
			else
				this.ShowInTaskbar = true;
			
			
			this.TitleText = textCaption;
			lblTextMessage.Text = textMessage;
			System.Windows.Forms.Panel pnlSelectedButtonPanel = null;
			switch (buttons)
			{
				case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
					pnlSelectedButtonPanel = pnlAbortRetryIgnore;
					break;
				case System.Windows.Forms.MessageBoxButtons.OK:
					pnlSelectedButtonPanel = pnlOK;
					break;
				case System.Windows.Forms.MessageBoxButtons.OKCancel:
					pnlSelectedButtonPanel = pnlOKCancel;
					break;
				case System.Windows.Forms.MessageBoxButtons.RetryCancel:
					pnlSelectedButtonPanel = pnlRetryCancel;
					break;
				case System.Windows.Forms.MessageBoxButtons.YesNo:
					pnlSelectedButtonPanel = pnlYesNo;
					break;
				case System.Windows.Forms.MessageBoxButtons.YesNoCancel:
					pnlSelectedButtonPanel = pnlYesNoCancel;
					break;
			}
			pnlSelectedButtonPanel.Visible = true;
			// Several MessageBoxIcon names share one value (Asterisk with Information, Hand and
			// Stop with Error, Exclamation with Warning), so each group sets one picture box.
			if (icon == System.Windows.Forms.MessageBoxIcon.Information
				|| icon == System.Windows.Forms.MessageBoxIcon.Asterisk)
			{
				pbInfo.Visible = true;
			}
			if (icon == System.Windows.Forms.MessageBoxIcon.Error
				|| icon == System.Windows.Forms.MessageBoxIcon.Hand
				|| icon == System.Windows.Forms.MessageBoxIcon.Stop)
			{
				pbError.Visible = true;
			}
			if (icon == System.Windows.Forms.MessageBoxIcon.Warning
				|| icon == System.Windows.Forms.MessageBoxIcon.Exclamation)
			{
				pbNotify.Visible = true;
			}
			if (icon == System.Windows.Forms.MessageBoxIcon.Question)
			{
				pcbAsk.Visible = true;
			}
			// With no icon the text starts near the left edge; otherwise it starts at 60 to leave
			// room for the picture.
			if (icon == System.Windows.Forms.MessageBoxIcon.None)
			{
				lblTextMessage.Left = 2;
			}
			else
			{
				lblTextMessage.Left = 60;
			}
			// The first measurement gives the unwrapped width. The second wraps the text at that
			// width clamped to 261–585. Example: 800 px of text wraps at 585, while 120 px stays
			// on one line.
			Graphics g = lblTextMessage.CreateGraphics();
			SizeF s = g.MeasureString(lblTextMessage.Text, lblTextMessage.Font);
			s = g.MeasureString(lblTextMessage.Text, lblTextMessage.Font ,Math.Max(261,Math.Min(585, (int)s.Width)));
			Size size1 = new Size((int) s.Width, (int) s.Height);
			// The height is at least 55 plus a 17 px margin, e.g. a measured 20 px gives 72.
			this.lblTextMessage.Height = Math.Max(55, size1.Height) + 17;
			this.lblTextMessage.Width = size1.Width + 5;
			if (linkText == "")
			{
				// The hidden link is still placed, 23 px above the label's bottom, because the
				// form height below is taken from its Bottom.
				lnkLabel.Location = new Point(lblTextMessage.Left, lblTextMessage.Bottom - 23);
			}
			else
			{
				lnkLabel.Location = new Point(lblTextMessage.Left, lblTextMessage.Bottom + 10);
				lnkLabel.Text = linkText;
				// The whole link text is clickable.
				lnkLabel.LinkArea = new LinkArea(0, linkText.Length);
				lnkLabel.Visible = true;
				lnkLabel.Width = lblTextMessage.Width;
				if (clickHandler != null)
					lnkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(clickHandler);
			}
			// The form is at least 310 wide. Example: a label at Left 60 with width 266 has Right
			// 326, so Width becomes 331.
			this.Width = Math.Max(310, lblTextMessage.Right + 5);
			this.Height = lnkLabel.Bottom + 70;
			// The button panel sits 65 px above the form's bottom edge, just under the link area.
			pnlSelectedButtonPanel.Location = new Point(0, this.Height - 65);

			// Returns the DialogResult of the clicked button, or the result set when the form is
			// closed.
			return this.ShowDialog();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is disposed here; the controls are released
			// by the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Von Windows Form Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VALSAFENMessageBox));
			this.pnlOK = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.ucSeparatorLine1 = new SeparatorLine();
			this.pcbAsk = new System.Windows.Forms.PictureBox();
			this.pbInfo = new System.Windows.Forms.PictureBox();
			this.pbNotify = new System.Windows.Forms.PictureBox();
			this.pbError = new System.Windows.Forms.PictureBox();
			this.pnlOKCancel = new System.Windows.Forms.Panel();
			this.btnOkCancel_Cancel = new System.Windows.Forms.Button();
			this.btnOkCancel_OK = new System.Windows.Forms.Button();
			this.ucSeparatorLine2 = new SeparatorLine();
			this.lblTextMessage = new System.Windows.Forms.Label();
			this.pnlAbortRetryIgnore = new System.Windows.Forms.Panel();
			this.btnAbortRetryIgnore_Retry = new System.Windows.Forms.Button();
			this.btnAbortRetryIgnore_Ignore = new System.Windows.Forms.Button();
			this.btnAbortRetryIgnore_Abort = new System.Windows.Forms.Button();
			this.ucSeparatorLine3 = new SeparatorLine();
			this.pnlRetryCancel = new System.Windows.Forms.Panel();
			this.btnRetryCancel_Cancel = new System.Windows.Forms.Button();
			this.btnRetryCancel_Retry = new System.Windows.Forms.Button();
			this.ucSeparatorLine4 = new SeparatorLine();
			this.pnlYesNo = new System.Windows.Forms.Panel();
			this.btnYesNo_No = new System.Windows.Forms.Button();
			this.btnYesNo_Yes = new System.Windows.Forms.Button();
			this.ucSeparatorLine5 = new SeparatorLine();
			this.pnlYesNoCancel = new System.Windows.Forms.Panel();
			this.btnYesNoCancel_No = new System.Windows.Forms.Button();
			this.btnYesNoCancel_Cancel = new System.Windows.Forms.Button();
			this.btnYesNoCancel_Yes = new System.Windows.Forms.Button();
			this.ucSeparatorLine6 = new SeparatorLine();
			this.pbAsterics = new System.Windows.Forms.PictureBox();
			this.lnkLabel = new System.Windows.Forms.LinkLabel();
			this.pnlOK.SuspendLayout();
			this.pnlOKCancel.SuspendLayout();
			this.pnlAbortRetryIgnore.SuspendLayout();
			this.pnlRetryCancel.SuspendLayout();
			this.pnlYesNo.SuspendLayout();
			this.pnlYesNoCancel.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlOK
			// 
			this.pnlOK.AccessibleDescription = resources.GetString("pnlOK.AccessibleDescription");
			this.pnlOK.AccessibleName = resources.GetString("pnlOK.AccessibleName");
			this.pnlOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlOK.Anchor")));
			this.pnlOK.AutoScroll = ((bool)(resources.GetObject("pnlOK.AutoScroll")));
			this.pnlOK.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlOK.AutoScrollMargin")));
			this.pnlOK.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlOK.AutoScrollMinSize")));
			this.pnlOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOK.BackgroundImage")));
			this.pnlOK.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.btnOK,
																				this.ucSeparatorLine1});
			this.pnlOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlOK.Dock")));
			this.pnlOK.Enabled = ((bool)(resources.GetObject("pnlOK.Enabled")));
			this.pnlOK.Font = ((System.Drawing.Font)(resources.GetObject("pnlOK.Font")));
			this.pnlOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlOK.ImeMode")));
			this.pnlOK.Location = ((System.Drawing.Point)(resources.GetObject("pnlOK.Location")));
			this.pnlOK.Name = "pnlOK";
			this.pnlOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlOK.RightToLeft")));
			this.pnlOK.Size = ((System.Drawing.Size)(resources.GetObject("pnlOK.Size")));
			this.pnlOK.TabIndex = ((int)(resources.GetObject("pnlOK.TabIndex")));
			this.pnlOK.Text = resources.GetString("pnlOK.Text");
			this.pnlOK.Visible = ((bool)(resources.GetObject("pnlOK.Visible")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			// 
			// ucSeparatorLine1
			// 
			this.ucSeparatorLine1.AccessibleDescription = resources.GetString("ucSeparatorLine1.AccessibleDescription");
			this.ucSeparatorLine1.AccessibleName = resources.GetString("ucSeparatorLine1.AccessibleName");
			this.ucSeparatorLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine1.Anchor")));
			this.ucSeparatorLine1.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine1.AutoScroll")));
			this.ucSeparatorLine1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine1.AutoScrollMargin")));
			this.ucSeparatorLine1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine1.AutoScrollMinSize")));
			this.ucSeparatorLine1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine1.BackgroundImage")));
			this.ucSeparatorLine1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine1.Dock")));
			this.ucSeparatorLine1.Enabled = ((bool)(resources.GetObject("ucSeparatorLine1.Enabled")));
			this.ucSeparatorLine1.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine1.Font")));
			this.ucSeparatorLine1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine1.ImeMode")));
			this.ucSeparatorLine1.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine1.Location")));
			this.ucSeparatorLine1.Name = "ucSeparatorLine1";
			this.ucSeparatorLine1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine1.RightToLeft")));
			this.ucSeparatorLine1.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine1.Size")));
			this.ucSeparatorLine1.TabIndex = ((int)(resources.GetObject("ucSeparatorLine1.TabIndex")));
			this.ucSeparatorLine1.TabStop = false;
			this.ucSeparatorLine1.Visible = ((bool)(resources.GetObject("ucSeparatorLine1.Visible")));
			// 
			// pcbAsk
			// 
			this.pcbAsk.AccessibleDescription = resources.GetString("pcbAsk.AccessibleDescription");
			this.pcbAsk.AccessibleName = resources.GetString("pcbAsk.AccessibleName");
			this.pcbAsk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pcbAsk.Anchor")));
			this.pcbAsk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pcbAsk.BackgroundImage")));
			this.pcbAsk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pcbAsk.Dock")));
			this.pcbAsk.Enabled = ((bool)(resources.GetObject("pcbAsk.Enabled")));
			this.pcbAsk.Font = ((System.Drawing.Font)(resources.GetObject("pcbAsk.Font")));
			this.pcbAsk.Image = ((System.Drawing.Image)(resources.GetObject("pcbAsk.Image")));
			this.pcbAsk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pcbAsk.ImeMode")));
			this.pcbAsk.Location = ((System.Drawing.Point)(resources.GetObject("pcbAsk.Location")));
			this.pcbAsk.Name = "pcbAsk";
			this.pcbAsk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pcbAsk.RightToLeft")));
			this.pcbAsk.Size = ((System.Drawing.Size)(resources.GetObject("pcbAsk.Size")));
			this.pcbAsk.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pcbAsk.SizeMode")));
			this.pcbAsk.TabIndex = ((int)(resources.GetObject("pcbAsk.TabIndex")));
			this.pcbAsk.TabStop = false;
			this.pcbAsk.Text = resources.GetString("pcbAsk.Text");
			this.pcbAsk.Visible = ((bool)(resources.GetObject("pcbAsk.Visible")));
			// 
			// pbInfo
			// 
			this.pbInfo.AccessibleDescription = resources.GetString("pbInfo.AccessibleDescription");
			this.pbInfo.AccessibleName = resources.GetString("pbInfo.AccessibleName");
			this.pbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbInfo.Anchor")));
			this.pbInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbInfo.BackgroundImage")));
			this.pbInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbInfo.Dock")));
			this.pbInfo.Enabled = ((bool)(resources.GetObject("pbInfo.Enabled")));
			this.pbInfo.Font = ((System.Drawing.Font)(resources.GetObject("pbInfo.Font")));
			this.pbInfo.Image = ((System.Drawing.Image)(resources.GetObject("pbInfo.Image")));
			this.pbInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbInfo.ImeMode")));
			this.pbInfo.Location = ((System.Drawing.Point)(resources.GetObject("pbInfo.Location")));
			this.pbInfo.Name = "pbInfo";
			this.pbInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbInfo.RightToLeft")));
			this.pbInfo.Size = ((System.Drawing.Size)(resources.GetObject("pbInfo.Size")));
			this.pbInfo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbInfo.SizeMode")));
			this.pbInfo.TabIndex = ((int)(resources.GetObject("pbInfo.TabIndex")));
			this.pbInfo.TabStop = false;
			this.pbInfo.Text = resources.GetString("pbInfo.Text");
			this.pbInfo.Visible = ((bool)(resources.GetObject("pbInfo.Visible")));
			// 
			// pbNotify
			// 
			this.pbNotify.AccessibleDescription = resources.GetString("pbNotify.AccessibleDescription");
			this.pbNotify.AccessibleName = resources.GetString("pbNotify.AccessibleName");
			this.pbNotify.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbNotify.Anchor")));
			this.pbNotify.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbNotify.BackgroundImage")));
			this.pbNotify.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbNotify.Dock")));
			this.pbNotify.Enabled = ((bool)(resources.GetObject("pbNotify.Enabled")));
			this.pbNotify.Font = ((System.Drawing.Font)(resources.GetObject("pbNotify.Font")));
			this.pbNotify.Image = ((System.Drawing.Image)(resources.GetObject("pbNotify.Image")));
			this.pbNotify.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbNotify.ImeMode")));
			this.pbNotify.Location = ((System.Drawing.Point)(resources.GetObject("pbNotify.Location")));
			this.pbNotify.Name = "pbNotify";
			this.pbNotify.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbNotify.RightToLeft")));
			this.pbNotify.Size = ((System.Drawing.Size)(resources.GetObject("pbNotify.Size")));
			this.pbNotify.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbNotify.SizeMode")));
			this.pbNotify.TabIndex = ((int)(resources.GetObject("pbNotify.TabIndex")));
			this.pbNotify.TabStop = false;
			this.pbNotify.Text = resources.GetString("pbNotify.Text");
			this.pbNotify.Visible = ((bool)(resources.GetObject("pbNotify.Visible")));
			// 
			// pbError
			// 
			this.pbError.AccessibleDescription = resources.GetString("pbError.AccessibleDescription");
			this.pbError.AccessibleName = resources.GetString("pbError.AccessibleName");
			this.pbError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbError.Anchor")));
			this.pbError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbError.BackgroundImage")));
			this.pbError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbError.Dock")));
			this.pbError.Enabled = ((bool)(resources.GetObject("pbError.Enabled")));
			this.pbError.Font = ((System.Drawing.Font)(resources.GetObject("pbError.Font")));
			this.pbError.Image = ((System.Drawing.Image)(resources.GetObject("pbError.Image")));
			this.pbError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbError.ImeMode")));
			this.pbError.Location = ((System.Drawing.Point)(resources.GetObject("pbError.Location")));
			this.pbError.Name = "pbError";
			this.pbError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbError.RightToLeft")));
			this.pbError.Size = ((System.Drawing.Size)(resources.GetObject("pbError.Size")));
			this.pbError.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbError.SizeMode")));
			this.pbError.TabIndex = ((int)(resources.GetObject("pbError.TabIndex")));
			this.pbError.TabStop = false;
			this.pbError.Text = resources.GetString("pbError.Text");
			this.pbError.Visible = ((bool)(resources.GetObject("pbError.Visible")));
			// 
			// pnlOKCancel
			// 
			this.pnlOKCancel.AccessibleDescription = resources.GetString("pnlOKCancel.AccessibleDescription");
			this.pnlOKCancel.AccessibleName = resources.GetString("pnlOKCancel.AccessibleName");
			this.pnlOKCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlOKCancel.Anchor")));
			this.pnlOKCancel.AutoScroll = ((bool)(resources.GetObject("pnlOKCancel.AutoScroll")));
			this.pnlOKCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlOKCancel.AutoScrollMargin")));
			this.pnlOKCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlOKCancel.AutoScrollMinSize")));
			this.pnlOKCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOKCancel.BackgroundImage")));
			this.pnlOKCancel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnOkCancel_Cancel,
																					   this.btnOkCancel_OK,
																					   this.ucSeparatorLine2});
			this.pnlOKCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlOKCancel.Dock")));
			this.pnlOKCancel.Enabled = ((bool)(resources.GetObject("pnlOKCancel.Enabled")));
			this.pnlOKCancel.Font = ((System.Drawing.Font)(resources.GetObject("pnlOKCancel.Font")));
			this.pnlOKCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlOKCancel.ImeMode")));
			this.pnlOKCancel.Location = ((System.Drawing.Point)(resources.GetObject("pnlOKCancel.Location")));
			this.pnlOKCancel.Name = "pnlOKCancel";
			this.pnlOKCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlOKCancel.RightToLeft")));
			this.pnlOKCancel.Size = ((System.Drawing.Size)(resources.GetObject("pnlOKCancel.Size")));
			this.pnlOKCancel.TabIndex = ((int)(resources.GetObject("pnlOKCancel.TabIndex")));
			this.pnlOKCancel.Text = resources.GetString("pnlOKCancel.Text");
			this.pnlOKCancel.Visible = ((bool)(resources.GetObject("pnlOKCancel.Visible")));
			// 
			// btnOkCancel_Cancel
			// 
			this.btnOkCancel_Cancel.AccessibleDescription = resources.GetString("btnOkCancel_Cancel.AccessibleDescription");
			this.btnOkCancel_Cancel.AccessibleName = resources.GetString("btnOkCancel_Cancel.AccessibleName");
			this.btnOkCancel_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOkCancel_Cancel.Anchor")));
			this.btnOkCancel_Cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnOkCancel_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOkCancel_Cancel.BackgroundImage")));
			this.btnOkCancel_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOkCancel_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOkCancel_Cancel.Dock")));
			this.btnOkCancel_Cancel.Enabled = ((bool)(resources.GetObject("btnOkCancel_Cancel.Enabled")));
			this.btnOkCancel_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOkCancel_Cancel.FlatStyle")));
			this.btnOkCancel_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btnOkCancel_Cancel.Font")));
			this.btnOkCancel_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btnOkCancel_Cancel.Image")));
			this.btnOkCancel_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOkCancel_Cancel.ImageAlign")));
			this.btnOkCancel_Cancel.ImageIndex = ((int)(resources.GetObject("btnOkCancel_Cancel.ImageIndex")));
			this.btnOkCancel_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOkCancel_Cancel.ImeMode")));
			this.btnOkCancel_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btnOkCancel_Cancel.Location")));
			this.btnOkCancel_Cancel.Name = "btnOkCancel_Cancel";
			this.btnOkCancel_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOkCancel_Cancel.RightToLeft")));
			this.btnOkCancel_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btnOkCancel_Cancel.Size")));
			this.btnOkCancel_Cancel.TabIndex = ((int)(resources.GetObject("btnOkCancel_Cancel.TabIndex")));
			this.btnOkCancel_Cancel.Text = resources.GetString("btnOkCancel_Cancel.Text");
			this.btnOkCancel_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOkCancel_Cancel.TextAlign")));
			this.btnOkCancel_Cancel.Visible = ((bool)(resources.GetObject("btnOkCancel_Cancel.Visible")));
			// 
			// btnOkCancel_OK
			// 
			this.btnOkCancel_OK.AccessibleDescription = resources.GetString("btnOkCancel_OK.AccessibleDescription");
			this.btnOkCancel_OK.AccessibleName = resources.GetString("btnOkCancel_OK.AccessibleName");
			this.btnOkCancel_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOkCancel_OK.Anchor")));
			this.btnOkCancel_OK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnOkCancel_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOkCancel_OK.BackgroundImage")));
			this.btnOkCancel_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOkCancel_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOkCancel_OK.Dock")));
			this.btnOkCancel_OK.Enabled = ((bool)(resources.GetObject("btnOkCancel_OK.Enabled")));
			this.btnOkCancel_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOkCancel_OK.FlatStyle")));
			this.btnOkCancel_OK.Font = ((System.Drawing.Font)(resources.GetObject("btnOkCancel_OK.Font")));
			this.btnOkCancel_OK.Image = ((System.Drawing.Image)(resources.GetObject("btnOkCancel_OK.Image")));
			this.btnOkCancel_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOkCancel_OK.ImageAlign")));
			this.btnOkCancel_OK.ImageIndex = ((int)(resources.GetObject("btnOkCancel_OK.ImageIndex")));
			this.btnOkCancel_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOkCancel_OK.ImeMode")));
			this.btnOkCancel_OK.Location = ((System.Drawing.Point)(resources.GetObject("btnOkCancel_OK.Location")));
			this.btnOkCancel_OK.Name = "btnOkCancel_OK";
			this.btnOkCancel_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOkCancel_OK.RightToLeft")));
			this.btnOkCancel_OK.Size = ((System.Drawing.Size)(resources.GetObject("btnOkCancel_OK.Size")));
			this.btnOkCancel_OK.TabIndex = ((int)(resources.GetObject("btnOkCancel_OK.TabIndex")));
			this.btnOkCancel_OK.Text = resources.GetString("btnOkCancel_OK.Text");
			this.btnOkCancel_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOkCancel_OK.TextAlign")));
			this.btnOkCancel_OK.Visible = ((bool)(resources.GetObject("btnOkCancel_OK.Visible")));
			// 
			// ucSeparatorLine2
			// 
			this.ucSeparatorLine2.AccessibleDescription = resources.GetString("ucSeparatorLine2.AccessibleDescription");
			this.ucSeparatorLine2.AccessibleName = resources.GetString("ucSeparatorLine2.AccessibleName");
			this.ucSeparatorLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine2.Anchor")));
			this.ucSeparatorLine2.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine2.AutoScroll")));
			this.ucSeparatorLine2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine2.AutoScrollMargin")));
			this.ucSeparatorLine2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine2.AutoScrollMinSize")));
			this.ucSeparatorLine2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine2.BackgroundImage")));
			this.ucSeparatorLine2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine2.Dock")));
			this.ucSeparatorLine2.Enabled = ((bool)(resources.GetObject("ucSeparatorLine2.Enabled")));
			this.ucSeparatorLine2.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine2.Font")));
			this.ucSeparatorLine2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine2.ImeMode")));
			this.ucSeparatorLine2.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine2.Location")));
			this.ucSeparatorLine2.Name = "ucSeparatorLine2";
			this.ucSeparatorLine2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine2.RightToLeft")));
			this.ucSeparatorLine2.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine2.Size")));
			this.ucSeparatorLine2.TabIndex = ((int)(resources.GetObject("ucSeparatorLine2.TabIndex")));
			this.ucSeparatorLine2.TabStop = false;
			this.ucSeparatorLine2.Visible = ((bool)(resources.GetObject("ucSeparatorLine2.Visible")));
			// 
			// lblTextMessage
			// 
			this.lblTextMessage.AccessibleDescription = resources.GetString("lblTextMessage.AccessibleDescription");
			this.lblTextMessage.AccessibleName = resources.GetString("lblTextMessage.AccessibleName");
			this.lblTextMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTextMessage.Anchor")));
			this.lblTextMessage.AutoSize = ((bool)(resources.GetObject("lblTextMessage.AutoSize")));
			this.lblTextMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTextMessage.Dock")));
			this.lblTextMessage.Enabled = ((bool)(resources.GetObject("lblTextMessage.Enabled")));
			this.lblTextMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblTextMessage.Font")));
			this.lblTextMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblTextMessage.Image")));
			this.lblTextMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTextMessage.ImageAlign")));
			this.lblTextMessage.ImageIndex = ((int)(resources.GetObject("lblTextMessage.ImageIndex")));
			this.lblTextMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTextMessage.ImeMode")));
			this.lblTextMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblTextMessage.Location")));
			this.lblTextMessage.Name = "lblTextMessage";
			this.lblTextMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTextMessage.RightToLeft")));
			this.lblTextMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblTextMessage.Size")));
			this.lblTextMessage.TabIndex = ((int)(resources.GetObject("lblTextMessage.TabIndex")));
			this.lblTextMessage.Text = resources.GetString("lblTextMessage.Text");
			this.lblTextMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTextMessage.TextAlign")));
			this.lblTextMessage.Visible = ((bool)(resources.GetObject("lblTextMessage.Visible")));
			// 
			// pnlAbortRetryIgnore
			// 
			this.pnlAbortRetryIgnore.AccessibleDescription = resources.GetString("pnlAbortRetryIgnore.AccessibleDescription");
			this.pnlAbortRetryIgnore.AccessibleName = resources.GetString("pnlAbortRetryIgnore.AccessibleName");
			this.pnlAbortRetryIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlAbortRetryIgnore.Anchor")));
			this.pnlAbortRetryIgnore.AutoScroll = ((bool)(resources.GetObject("pnlAbortRetryIgnore.AutoScroll")));
			this.pnlAbortRetryIgnore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlAbortRetryIgnore.AutoScrollMargin")));
			this.pnlAbortRetryIgnore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlAbortRetryIgnore.AutoScrollMinSize")));
			this.pnlAbortRetryIgnore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlAbortRetryIgnore.BackgroundImage")));
			this.pnlAbortRetryIgnore.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.btnAbortRetryIgnore_Retry,
																							  this.btnAbortRetryIgnore_Ignore,
																							  this.btnAbortRetryIgnore_Abort,
																							  this.ucSeparatorLine3});
			this.pnlAbortRetryIgnore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlAbortRetryIgnore.Dock")));
			this.pnlAbortRetryIgnore.Enabled = ((bool)(resources.GetObject("pnlAbortRetryIgnore.Enabled")));
			this.pnlAbortRetryIgnore.Font = ((System.Drawing.Font)(resources.GetObject("pnlAbortRetryIgnore.Font")));
			this.pnlAbortRetryIgnore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlAbortRetryIgnore.ImeMode")));
			this.pnlAbortRetryIgnore.Location = ((System.Drawing.Point)(resources.GetObject("pnlAbortRetryIgnore.Location")));
			this.pnlAbortRetryIgnore.Name = "pnlAbortRetryIgnore";
			this.pnlAbortRetryIgnore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlAbortRetryIgnore.RightToLeft")));
			this.pnlAbortRetryIgnore.Size = ((System.Drawing.Size)(resources.GetObject("pnlAbortRetryIgnore.Size")));
			this.pnlAbortRetryIgnore.TabIndex = ((int)(resources.GetObject("pnlAbortRetryIgnore.TabIndex")));
			this.pnlAbortRetryIgnore.Text = resources.GetString("pnlAbortRetryIgnore.Text");
			this.pnlAbortRetryIgnore.Visible = ((bool)(resources.GetObject("pnlAbortRetryIgnore.Visible")));
			// 
			// btnAbortRetryIgnore_Retry
			// 
			this.btnAbortRetryIgnore_Retry.AccessibleDescription = resources.GetString("btnAbortRetryIgnore_Retry.AccessibleDescription");
			this.btnAbortRetryIgnore_Retry.AccessibleName = resources.GetString("btnAbortRetryIgnore_Retry.AccessibleName");
			this.btnAbortRetryIgnore_Retry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbortRetryIgnore_Retry.Anchor")));
			this.btnAbortRetryIgnore_Retry.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnAbortRetryIgnore_Retry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAbortRetryIgnore_Retry.BackgroundImage")));
			this.btnAbortRetryIgnore_Retry.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.btnAbortRetryIgnore_Retry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbortRetryIgnore_Retry.Dock")));
			this.btnAbortRetryIgnore_Retry.Enabled = ((bool)(resources.GetObject("btnAbortRetryIgnore_Retry.Enabled")));
			this.btnAbortRetryIgnore_Retry.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAbortRetryIgnore_Retry.FlatStyle")));
			this.btnAbortRetryIgnore_Retry.Font = ((System.Drawing.Font)(resources.GetObject("btnAbortRetryIgnore_Retry.Font")));
			this.btnAbortRetryIgnore_Retry.Image = ((System.Drawing.Image)(resources.GetObject("btnAbortRetryIgnore_Retry.Image")));
			this.btnAbortRetryIgnore_Retry.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbortRetryIgnore_Retry.ImageAlign")));
			this.btnAbortRetryIgnore_Retry.ImageIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Retry.ImageIndex")));
			this.btnAbortRetryIgnore_Retry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbortRetryIgnore_Retry.ImeMode")));
			this.btnAbortRetryIgnore_Retry.Location = ((System.Drawing.Point)(resources.GetObject("btnAbortRetryIgnore_Retry.Location")));
			this.btnAbortRetryIgnore_Retry.Name = "btnAbortRetryIgnore_Retry";
			this.btnAbortRetryIgnore_Retry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbortRetryIgnore_Retry.RightToLeft")));
			this.btnAbortRetryIgnore_Retry.Size = ((System.Drawing.Size)(resources.GetObject("btnAbortRetryIgnore_Retry.Size")));
			this.btnAbortRetryIgnore_Retry.TabIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Retry.TabIndex")));
			this.btnAbortRetryIgnore_Retry.Text = resources.GetString("btnAbortRetryIgnore_Retry.Text");
			this.btnAbortRetryIgnore_Retry.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbortRetryIgnore_Retry.TextAlign")));
			this.btnAbortRetryIgnore_Retry.Visible = ((bool)(resources.GetObject("btnAbortRetryIgnore_Retry.Visible")));
			// 
			// btnAbortRetryIgnore_Ignore
			// 
			this.btnAbortRetryIgnore_Ignore.AccessibleDescription = resources.GetString("btnAbortRetryIgnore_Ignore.AccessibleDescription");
			this.btnAbortRetryIgnore_Ignore.AccessibleName = resources.GetString("btnAbortRetryIgnore_Ignore.AccessibleName");
			this.btnAbortRetryIgnore_Ignore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbortRetryIgnore_Ignore.Anchor")));
			this.btnAbortRetryIgnore_Ignore.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnAbortRetryIgnore_Ignore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAbortRetryIgnore_Ignore.BackgroundImage")));
			this.btnAbortRetryIgnore_Ignore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.btnAbortRetryIgnore_Ignore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbortRetryIgnore_Ignore.Dock")));
			this.btnAbortRetryIgnore_Ignore.Enabled = ((bool)(resources.GetObject("btnAbortRetryIgnore_Ignore.Enabled")));
			this.btnAbortRetryIgnore_Ignore.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAbortRetryIgnore_Ignore.FlatStyle")));
			this.btnAbortRetryIgnore_Ignore.Font = ((System.Drawing.Font)(resources.GetObject("btnAbortRetryIgnore_Ignore.Font")));
			this.btnAbortRetryIgnore_Ignore.Image = ((System.Drawing.Image)(resources.GetObject("btnAbortRetryIgnore_Ignore.Image")));
			this.btnAbortRetryIgnore_Ignore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbortRetryIgnore_Ignore.ImageAlign")));
			this.btnAbortRetryIgnore_Ignore.ImageIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Ignore.ImageIndex")));
			this.btnAbortRetryIgnore_Ignore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbortRetryIgnore_Ignore.ImeMode")));
			this.btnAbortRetryIgnore_Ignore.Location = ((System.Drawing.Point)(resources.GetObject("btnAbortRetryIgnore_Ignore.Location")));
			this.btnAbortRetryIgnore_Ignore.Name = "btnAbortRetryIgnore_Ignore";
			this.btnAbortRetryIgnore_Ignore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbortRetryIgnore_Ignore.RightToLeft")));
			this.btnAbortRetryIgnore_Ignore.Size = ((System.Drawing.Size)(resources.GetObject("btnAbortRetryIgnore_Ignore.Size")));
			this.btnAbortRetryIgnore_Ignore.TabIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Ignore.TabIndex")));
			this.btnAbortRetryIgnore_Ignore.Text = resources.GetString("btnAbortRetryIgnore_Ignore.Text");
			this.btnAbortRetryIgnore_Ignore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbortRetryIgnore_Ignore.TextAlign")));
			this.btnAbortRetryIgnore_Ignore.Visible = ((bool)(resources.GetObject("btnAbortRetryIgnore_Ignore.Visible")));
			// 
			// btnAbortRetryIgnore_Abort
			// 
			this.btnAbortRetryIgnore_Abort.AccessibleDescription = resources.GetString("btnAbortRetryIgnore_Abort.AccessibleDescription");
			this.btnAbortRetryIgnore_Abort.AccessibleName = resources.GetString("btnAbortRetryIgnore_Abort.AccessibleName");
			this.btnAbortRetryIgnore_Abort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbortRetryIgnore_Abort.Anchor")));
			this.btnAbortRetryIgnore_Abort.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnAbortRetryIgnore_Abort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAbortRetryIgnore_Abort.BackgroundImage")));
			this.btnAbortRetryIgnore_Abort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.btnAbortRetryIgnore_Abort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbortRetryIgnore_Abort.Dock")));
			this.btnAbortRetryIgnore_Abort.Enabled = ((bool)(resources.GetObject("btnAbortRetryIgnore_Abort.Enabled")));
			this.btnAbortRetryIgnore_Abort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAbortRetryIgnore_Abort.FlatStyle")));
			this.btnAbortRetryIgnore_Abort.Font = ((System.Drawing.Font)(resources.GetObject("btnAbortRetryIgnore_Abort.Font")));
			this.btnAbortRetryIgnore_Abort.Image = ((System.Drawing.Image)(resources.GetObject("btnAbortRetryIgnore_Abort.Image")));
			this.btnAbortRetryIgnore_Abort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbortRetryIgnore_Abort.ImageAlign")));
			this.btnAbortRetryIgnore_Abort.ImageIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Abort.ImageIndex")));
			this.btnAbortRetryIgnore_Abort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbortRetryIgnore_Abort.ImeMode")));
			this.btnAbortRetryIgnore_Abort.Location = ((System.Drawing.Point)(resources.GetObject("btnAbortRetryIgnore_Abort.Location")));
			this.btnAbortRetryIgnore_Abort.Name = "btnAbortRetryIgnore_Abort";
			this.btnAbortRetryIgnore_Abort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbortRetryIgnore_Abort.RightToLeft")));
			this.btnAbortRetryIgnore_Abort.Size = ((System.Drawing.Size)(resources.GetObject("btnAbortRetryIgnore_Abort.Size")));
			this.btnAbortRetryIgnore_Abort.TabIndex = ((int)(resources.GetObject("btnAbortRetryIgnore_Abort.TabIndex")));
			this.btnAbortRetryIgnore_Abort.Text = resources.GetString("btnAbortRetryIgnore_Abort.Text");
			this.btnAbortRetryIgnore_Abort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbortRetryIgnore_Abort.TextAlign")));
			this.btnAbortRetryIgnore_Abort.Visible = ((bool)(resources.GetObject("btnAbortRetryIgnore_Abort.Visible")));
			// 
			// ucSeparatorLine3
			// 
			this.ucSeparatorLine3.AccessibleDescription = resources.GetString("ucSeparatorLine3.AccessibleDescription");
			this.ucSeparatorLine3.AccessibleName = resources.GetString("ucSeparatorLine3.AccessibleName");
			this.ucSeparatorLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine3.Anchor")));
			this.ucSeparatorLine3.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine3.AutoScroll")));
			this.ucSeparatorLine3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine3.AutoScrollMargin")));
			this.ucSeparatorLine3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine3.AutoScrollMinSize")));
			this.ucSeparatorLine3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine3.BackgroundImage")));
			this.ucSeparatorLine3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine3.Dock")));
			this.ucSeparatorLine3.Enabled = ((bool)(resources.GetObject("ucSeparatorLine3.Enabled")));
			this.ucSeparatorLine3.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine3.Font")));
			this.ucSeparatorLine3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine3.ImeMode")));
			this.ucSeparatorLine3.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine3.Location")));
			this.ucSeparatorLine3.Name = "ucSeparatorLine3";
			this.ucSeparatorLine3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine3.RightToLeft")));
			this.ucSeparatorLine3.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine3.Size")));
			this.ucSeparatorLine3.TabIndex = ((int)(resources.GetObject("ucSeparatorLine3.TabIndex")));
			this.ucSeparatorLine3.TabStop = false;
			this.ucSeparatorLine3.Visible = ((bool)(resources.GetObject("ucSeparatorLine3.Visible")));
			// 
			// pnlRetryCancel
			// 
			this.pnlRetryCancel.AccessibleDescription = resources.GetString("pnlRetryCancel.AccessibleDescription");
			this.pnlRetryCancel.AccessibleName = resources.GetString("pnlRetryCancel.AccessibleName");
			this.pnlRetryCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlRetryCancel.Anchor")));
			this.pnlRetryCancel.AutoScroll = ((bool)(resources.GetObject("pnlRetryCancel.AutoScroll")));
			this.pnlRetryCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlRetryCancel.AutoScrollMargin")));
			this.pnlRetryCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlRetryCancel.AutoScrollMinSize")));
			this.pnlRetryCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlRetryCancel.BackgroundImage")));
			this.pnlRetryCancel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.btnRetryCancel_Cancel,
																						 this.btnRetryCancel_Retry,
																						 this.ucSeparatorLine4});
			this.pnlRetryCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlRetryCancel.Dock")));
			this.pnlRetryCancel.Enabled = ((bool)(resources.GetObject("pnlRetryCancel.Enabled")));
			this.pnlRetryCancel.Font = ((System.Drawing.Font)(resources.GetObject("pnlRetryCancel.Font")));
			this.pnlRetryCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlRetryCancel.ImeMode")));
			this.pnlRetryCancel.Location = ((System.Drawing.Point)(resources.GetObject("pnlRetryCancel.Location")));
			this.pnlRetryCancel.Name = "pnlRetryCancel";
			this.pnlRetryCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlRetryCancel.RightToLeft")));
			this.pnlRetryCancel.Size = ((System.Drawing.Size)(resources.GetObject("pnlRetryCancel.Size")));
			this.pnlRetryCancel.TabIndex = ((int)(resources.GetObject("pnlRetryCancel.TabIndex")));
			this.pnlRetryCancel.Text = resources.GetString("pnlRetryCancel.Text");
			this.pnlRetryCancel.Visible = ((bool)(resources.GetObject("pnlRetryCancel.Visible")));
			// 
			// btnRetryCancel_Cancel
			// 
			this.btnRetryCancel_Cancel.AccessibleDescription = resources.GetString("btnRetryCancel_Cancel.AccessibleDescription");
			this.btnRetryCancel_Cancel.AccessibleName = resources.GetString("btnRetryCancel_Cancel.AccessibleName");
			this.btnRetryCancel_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRetryCancel_Cancel.Anchor")));
			this.btnRetryCancel_Cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnRetryCancel_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRetryCancel_Cancel.BackgroundImage")));
			this.btnRetryCancel_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnRetryCancel_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRetryCancel_Cancel.Dock")));
			this.btnRetryCancel_Cancel.Enabled = ((bool)(resources.GetObject("btnRetryCancel_Cancel.Enabled")));
			this.btnRetryCancel_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRetryCancel_Cancel.FlatStyle")));
			this.btnRetryCancel_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btnRetryCancel_Cancel.Font")));
			this.btnRetryCancel_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btnRetryCancel_Cancel.Image")));
			this.btnRetryCancel_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRetryCancel_Cancel.ImageAlign")));
			this.btnRetryCancel_Cancel.ImageIndex = ((int)(resources.GetObject("btnRetryCancel_Cancel.ImageIndex")));
			this.btnRetryCancel_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRetryCancel_Cancel.ImeMode")));
			this.btnRetryCancel_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btnRetryCancel_Cancel.Location")));
			this.btnRetryCancel_Cancel.Name = "btnRetryCancel_Cancel";
			this.btnRetryCancel_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRetryCancel_Cancel.RightToLeft")));
			this.btnRetryCancel_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btnRetryCancel_Cancel.Size")));
			this.btnRetryCancel_Cancel.TabIndex = ((int)(resources.GetObject("btnRetryCancel_Cancel.TabIndex")));
			this.btnRetryCancel_Cancel.Text = resources.GetString("btnRetryCancel_Cancel.Text");
			this.btnRetryCancel_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRetryCancel_Cancel.TextAlign")));
			this.btnRetryCancel_Cancel.Visible = ((bool)(resources.GetObject("btnRetryCancel_Cancel.Visible")));
			// 
			// btnRetryCancel_Retry
			// 
			this.btnRetryCancel_Retry.AccessibleDescription = resources.GetString("btnRetryCancel_Retry.AccessibleDescription");
			this.btnRetryCancel_Retry.AccessibleName = resources.GetString("btnRetryCancel_Retry.AccessibleName");
			this.btnRetryCancel_Retry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRetryCancel_Retry.Anchor")));
			this.btnRetryCancel_Retry.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnRetryCancel_Retry.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRetryCancel_Retry.BackgroundImage")));
			this.btnRetryCancel_Retry.DialogResult = System.Windows.Forms.DialogResult.Retry;
			this.btnRetryCancel_Retry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRetryCancel_Retry.Dock")));
			this.btnRetryCancel_Retry.Enabled = ((bool)(resources.GetObject("btnRetryCancel_Retry.Enabled")));
			this.btnRetryCancel_Retry.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRetryCancel_Retry.FlatStyle")));
			this.btnRetryCancel_Retry.Font = ((System.Drawing.Font)(resources.GetObject("btnRetryCancel_Retry.Font")));
			this.btnRetryCancel_Retry.Image = ((System.Drawing.Image)(resources.GetObject("btnRetryCancel_Retry.Image")));
			this.btnRetryCancel_Retry.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRetryCancel_Retry.ImageAlign")));
			this.btnRetryCancel_Retry.ImageIndex = ((int)(resources.GetObject("btnRetryCancel_Retry.ImageIndex")));
			this.btnRetryCancel_Retry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRetryCancel_Retry.ImeMode")));
			this.btnRetryCancel_Retry.Location = ((System.Drawing.Point)(resources.GetObject("btnRetryCancel_Retry.Location")));
			this.btnRetryCancel_Retry.Name = "btnRetryCancel_Retry";
			this.btnRetryCancel_Retry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRetryCancel_Retry.RightToLeft")));
			this.btnRetryCancel_Retry.Size = ((System.Drawing.Size)(resources.GetObject("btnRetryCancel_Retry.Size")));
			this.btnRetryCancel_Retry.TabIndex = ((int)(resources.GetObject("btnRetryCancel_Retry.TabIndex")));
			this.btnRetryCancel_Retry.Text = resources.GetString("btnRetryCancel_Retry.Text");
			this.btnRetryCancel_Retry.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRetryCancel_Retry.TextAlign")));
			this.btnRetryCancel_Retry.Visible = ((bool)(resources.GetObject("btnRetryCancel_Retry.Visible")));
			// 
			// ucSeparatorLine4
			// 
			this.ucSeparatorLine4.AccessibleDescription = resources.GetString("ucSeparatorLine4.AccessibleDescription");
			this.ucSeparatorLine4.AccessibleName = resources.GetString("ucSeparatorLine4.AccessibleName");
			this.ucSeparatorLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine4.Anchor")));
			this.ucSeparatorLine4.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine4.AutoScroll")));
			this.ucSeparatorLine4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine4.AutoScrollMargin")));
			this.ucSeparatorLine4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine4.AutoScrollMinSize")));
			this.ucSeparatorLine4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine4.BackgroundImage")));
			this.ucSeparatorLine4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine4.Dock")));
			this.ucSeparatorLine4.Enabled = ((bool)(resources.GetObject("ucSeparatorLine4.Enabled")));
			this.ucSeparatorLine4.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine4.Font")));
			this.ucSeparatorLine4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine4.ImeMode")));
			this.ucSeparatorLine4.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine4.Location")));
			this.ucSeparatorLine4.Name = "ucSeparatorLine4";
			this.ucSeparatorLine4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine4.RightToLeft")));
			this.ucSeparatorLine4.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine4.Size")));
			this.ucSeparatorLine4.TabIndex = ((int)(resources.GetObject("ucSeparatorLine4.TabIndex")));
			this.ucSeparatorLine4.TabStop = false;
			this.ucSeparatorLine4.Visible = ((bool)(resources.GetObject("ucSeparatorLine4.Visible")));
			// 
			// pnlYesNo
			// 
			this.pnlYesNo.AccessibleDescription = resources.GetString("pnlYesNo.AccessibleDescription");
			this.pnlYesNo.AccessibleName = resources.GetString("pnlYesNo.AccessibleName");
			this.pnlYesNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlYesNo.Anchor")));
			this.pnlYesNo.AutoScroll = ((bool)(resources.GetObject("pnlYesNo.AutoScroll")));
			this.pnlYesNo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlYesNo.AutoScrollMargin")));
			this.pnlYesNo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlYesNo.AutoScrollMinSize")));
			this.pnlYesNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlYesNo.BackgroundImage")));
			this.pnlYesNo.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.btnYesNo_No,
																				   this.btnYesNo_Yes,
																				   this.ucSeparatorLine5});
			this.pnlYesNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlYesNo.Dock")));
			this.pnlYesNo.Enabled = ((bool)(resources.GetObject("pnlYesNo.Enabled")));
			this.pnlYesNo.Font = ((System.Drawing.Font)(resources.GetObject("pnlYesNo.Font")));
			this.pnlYesNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlYesNo.ImeMode")));
			this.pnlYesNo.Location = ((System.Drawing.Point)(resources.GetObject("pnlYesNo.Location")));
			this.pnlYesNo.Name = "pnlYesNo";
			this.pnlYesNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlYesNo.RightToLeft")));
			this.pnlYesNo.Size = ((System.Drawing.Size)(resources.GetObject("pnlYesNo.Size")));
			this.pnlYesNo.TabIndex = ((int)(resources.GetObject("pnlYesNo.TabIndex")));
			this.pnlYesNo.Text = resources.GetString("pnlYesNo.Text");
			this.pnlYesNo.Visible = ((bool)(resources.GetObject("pnlYesNo.Visible")));
			// 
			// btnYesNo_No
			// 
			this.btnYesNo_No.AccessibleDescription = resources.GetString("btnYesNo_No.AccessibleDescription");
			this.btnYesNo_No.AccessibleName = resources.GetString("btnYesNo_No.AccessibleName");
			this.btnYesNo_No.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNo_No.Anchor")));
			this.btnYesNo_No.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnYesNo_No.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnYesNo_No.BackgroundImage")));
			this.btnYesNo_No.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnYesNo_No.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNo_No.Dock")));
			this.btnYesNo_No.Enabled = ((bool)(resources.GetObject("btnYesNo_No.Enabled")));
			this.btnYesNo_No.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnYesNo_No.FlatStyle")));
			this.btnYesNo_No.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNo_No.Font")));
			this.btnYesNo_No.Image = ((System.Drawing.Image)(resources.GetObject("btnYesNo_No.Image")));
			this.btnYesNo_No.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNo_No.ImageAlign")));
			this.btnYesNo_No.ImageIndex = ((int)(resources.GetObject("btnYesNo_No.ImageIndex")));
			this.btnYesNo_No.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNo_No.ImeMode")));
			this.btnYesNo_No.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNo_No.Location")));
			this.btnYesNo_No.Name = "btnYesNo_No";
			this.btnYesNo_No.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNo_No.RightToLeft")));
			this.btnYesNo_No.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNo_No.Size")));
			this.btnYesNo_No.TabIndex = ((int)(resources.GetObject("btnYesNo_No.TabIndex")));
			this.btnYesNo_No.Text = resources.GetString("btnYesNo_No.Text");
			this.btnYesNo_No.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNo_No.TextAlign")));
			this.btnYesNo_No.Visible = ((bool)(resources.GetObject("btnYesNo_No.Visible")));
			// 
			// btnYesNo_Yes
			// 
			this.btnYesNo_Yes.AccessibleDescription = resources.GetString("btnYesNo_Yes.AccessibleDescription");
			this.btnYesNo_Yes.AccessibleName = resources.GetString("btnYesNo_Yes.AccessibleName");
			this.btnYesNo_Yes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNo_Yes.Anchor")));
			this.btnYesNo_Yes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnYesNo_Yes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnYesNo_Yes.BackgroundImage")));
			this.btnYesNo_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYesNo_Yes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNo_Yes.Dock")));
			this.btnYesNo_Yes.Enabled = ((bool)(resources.GetObject("btnYesNo_Yes.Enabled")));
			this.btnYesNo_Yes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnYesNo_Yes.FlatStyle")));
			this.btnYesNo_Yes.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNo_Yes.Font")));
			this.btnYesNo_Yes.Image = ((System.Drawing.Image)(resources.GetObject("btnYesNo_Yes.Image")));
			this.btnYesNo_Yes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNo_Yes.ImageAlign")));
			this.btnYesNo_Yes.ImageIndex = ((int)(resources.GetObject("btnYesNo_Yes.ImageIndex")));
			this.btnYesNo_Yes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNo_Yes.ImeMode")));
			this.btnYesNo_Yes.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNo_Yes.Location")));
			this.btnYesNo_Yes.Name = "btnYesNo_Yes";
			this.btnYesNo_Yes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNo_Yes.RightToLeft")));
			this.btnYesNo_Yes.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNo_Yes.Size")));
			this.btnYesNo_Yes.TabIndex = ((int)(resources.GetObject("btnYesNo_Yes.TabIndex")));
			this.btnYesNo_Yes.Text = resources.GetString("btnYesNo_Yes.Text");
			this.btnYesNo_Yes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNo_Yes.TextAlign")));
			this.btnYesNo_Yes.Visible = ((bool)(resources.GetObject("btnYesNo_Yes.Visible")));
			// 
			// ucSeparatorLine5
			// 
			this.ucSeparatorLine5.AccessibleDescription = resources.GetString("ucSeparatorLine5.AccessibleDescription");
			this.ucSeparatorLine5.AccessibleName = resources.GetString("ucSeparatorLine5.AccessibleName");
			this.ucSeparatorLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine5.Anchor")));
			this.ucSeparatorLine5.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine5.AutoScroll")));
			this.ucSeparatorLine5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine5.AutoScrollMargin")));
			this.ucSeparatorLine5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine5.AutoScrollMinSize")));
			this.ucSeparatorLine5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine5.BackgroundImage")));
			this.ucSeparatorLine5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine5.Dock")));
			this.ucSeparatorLine5.Enabled = ((bool)(resources.GetObject("ucSeparatorLine5.Enabled")));
			this.ucSeparatorLine5.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine5.Font")));
			this.ucSeparatorLine5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine5.ImeMode")));
			this.ucSeparatorLine5.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine5.Location")));
			this.ucSeparatorLine5.Name = "ucSeparatorLine5";
			this.ucSeparatorLine5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine5.RightToLeft")));
			this.ucSeparatorLine5.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine5.Size")));
			this.ucSeparatorLine5.TabIndex = ((int)(resources.GetObject("ucSeparatorLine5.TabIndex")));
			this.ucSeparatorLine5.TabStop = false;
			this.ucSeparatorLine5.Visible = ((bool)(resources.GetObject("ucSeparatorLine5.Visible")));
			// 
			// pnlYesNoCancel
			// 
			this.pnlYesNoCancel.AccessibleDescription = resources.GetString("pnlYesNoCancel.AccessibleDescription");
			this.pnlYesNoCancel.AccessibleName = resources.GetString("pnlYesNoCancel.AccessibleName");
			this.pnlYesNoCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlYesNoCancel.Anchor")));
			this.pnlYesNoCancel.AutoScroll = ((bool)(resources.GetObject("pnlYesNoCancel.AutoScroll")));
			this.pnlYesNoCancel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlYesNoCancel.AutoScrollMargin")));
			this.pnlYesNoCancel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlYesNoCancel.AutoScrollMinSize")));
			this.pnlYesNoCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlYesNoCancel.BackgroundImage")));
			this.pnlYesNoCancel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.btnYesNoCancel_No,
																						 this.btnYesNoCancel_Cancel,
																						 this.btnYesNoCancel_Yes,
																						 this.ucSeparatorLine6});
			this.pnlYesNoCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlYesNoCancel.Dock")));
			this.pnlYesNoCancel.Enabled = ((bool)(resources.GetObject("pnlYesNoCancel.Enabled")));
			this.pnlYesNoCancel.Font = ((System.Drawing.Font)(resources.GetObject("pnlYesNoCancel.Font")));
			this.pnlYesNoCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlYesNoCancel.ImeMode")));
			this.pnlYesNoCancel.Location = ((System.Drawing.Point)(resources.GetObject("pnlYesNoCancel.Location")));
			this.pnlYesNoCancel.Name = "pnlYesNoCancel";
			this.pnlYesNoCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlYesNoCancel.RightToLeft")));
			this.pnlYesNoCancel.Size = ((System.Drawing.Size)(resources.GetObject("pnlYesNoCancel.Size")));
			this.pnlYesNoCancel.TabIndex = ((int)(resources.GetObject("pnlYesNoCancel.TabIndex")));
			this.pnlYesNoCancel.Text = resources.GetString("pnlYesNoCancel.Text");
			this.pnlYesNoCancel.Visible = ((bool)(resources.GetObject("pnlYesNoCancel.Visible")));
			// 
			// btnYesNoCancel_No
			// 
			this.btnYesNoCancel_No.AccessibleDescription = resources.GetString("btnYesNoCancel_No.AccessibleDescription");
			this.btnYesNoCancel_No.AccessibleName = resources.GetString("btnYesNoCancel_No.AccessibleName");
			this.btnYesNoCancel_No.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNoCancel_No.Anchor")));
			this.btnYesNoCancel_No.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnYesNoCancel_No.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnYesNoCancel_No.BackgroundImage")));
			this.btnYesNoCancel_No.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnYesNoCancel_No.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNoCancel_No.Dock")));
			this.btnYesNoCancel_No.Enabled = ((bool)(resources.GetObject("btnYesNoCancel_No.Enabled")));
			this.btnYesNoCancel_No.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnYesNoCancel_No.FlatStyle")));
			this.btnYesNoCancel_No.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNoCancel_No.Font")));
			this.btnYesNoCancel_No.Image = ((System.Drawing.Image)(resources.GetObject("btnYesNoCancel_No.Image")));
			this.btnYesNoCancel_No.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNoCancel_No.ImageAlign")));
			this.btnYesNoCancel_No.ImageIndex = ((int)(resources.GetObject("btnYesNoCancel_No.ImageIndex")));
			this.btnYesNoCancel_No.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNoCancel_No.ImeMode")));
			this.btnYesNoCancel_No.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNoCancel_No.Location")));
			this.btnYesNoCancel_No.Name = "btnYesNoCancel_No";
			this.btnYesNoCancel_No.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNoCancel_No.RightToLeft")));
			this.btnYesNoCancel_No.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNoCancel_No.Size")));
			this.btnYesNoCancel_No.TabIndex = ((int)(resources.GetObject("btnYesNoCancel_No.TabIndex")));
			this.btnYesNoCancel_No.Text = resources.GetString("btnYesNoCancel_No.Text");
			this.btnYesNoCancel_No.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNoCancel_No.TextAlign")));
			this.btnYesNoCancel_No.Visible = ((bool)(resources.GetObject("btnYesNoCancel_No.Visible")));
			// 
			// btnYesNoCancel_Cancel
			// 
			this.btnYesNoCancel_Cancel.AccessibleDescription = resources.GetString("btnYesNoCancel_Cancel.AccessibleDescription");
			this.btnYesNoCancel_Cancel.AccessibleName = resources.GetString("btnYesNoCancel_Cancel.AccessibleName");
			this.btnYesNoCancel_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNoCancel_Cancel.Anchor")));
			this.btnYesNoCancel_Cancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnYesNoCancel_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnYesNoCancel_Cancel.BackgroundImage")));
			this.btnYesNoCancel_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnYesNoCancel_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNoCancel_Cancel.Dock")));
			this.btnYesNoCancel_Cancel.Enabled = ((bool)(resources.GetObject("btnYesNoCancel_Cancel.Enabled")));
			this.btnYesNoCancel_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnYesNoCancel_Cancel.FlatStyle")));
			this.btnYesNoCancel_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNoCancel_Cancel.Font")));
			this.btnYesNoCancel_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btnYesNoCancel_Cancel.Image")));
			this.btnYesNoCancel_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNoCancel_Cancel.ImageAlign")));
			this.btnYesNoCancel_Cancel.ImageIndex = ((int)(resources.GetObject("btnYesNoCancel_Cancel.ImageIndex")));
			this.btnYesNoCancel_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNoCancel_Cancel.ImeMode")));
			this.btnYesNoCancel_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNoCancel_Cancel.Location")));
			this.btnYesNoCancel_Cancel.Name = "btnYesNoCancel_Cancel";
			this.btnYesNoCancel_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNoCancel_Cancel.RightToLeft")));
			this.btnYesNoCancel_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNoCancel_Cancel.Size")));
			this.btnYesNoCancel_Cancel.TabIndex = ((int)(resources.GetObject("btnYesNoCancel_Cancel.TabIndex")));
			this.btnYesNoCancel_Cancel.Text = resources.GetString("btnYesNoCancel_Cancel.Text");
			this.btnYesNoCancel_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNoCancel_Cancel.TextAlign")));
			this.btnYesNoCancel_Cancel.Visible = ((bool)(resources.GetObject("btnYesNoCancel_Cancel.Visible")));
			// 
			// btnYesNoCancel_Yes
			// 
			this.btnYesNoCancel_Yes.AccessibleDescription = resources.GetString("btnYesNoCancel_Yes.AccessibleDescription");
			this.btnYesNoCancel_Yes.AccessibleName = resources.GetString("btnYesNoCancel_Yes.AccessibleName");
			this.btnYesNoCancel_Yes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnYesNoCancel_Yes.Anchor")));
			this.btnYesNoCancel_Yes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.btnYesNoCancel_Yes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnYesNoCancel_Yes.BackgroundImage")));
			this.btnYesNoCancel_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYesNoCancel_Yes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnYesNoCancel_Yes.Dock")));
			this.btnYesNoCancel_Yes.Enabled = ((bool)(resources.GetObject("btnYesNoCancel_Yes.Enabled")));
			this.btnYesNoCancel_Yes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnYesNoCancel_Yes.FlatStyle")));
			this.btnYesNoCancel_Yes.Font = ((System.Drawing.Font)(resources.GetObject("btnYesNoCancel_Yes.Font")));
			this.btnYesNoCancel_Yes.Image = ((System.Drawing.Image)(resources.GetObject("btnYesNoCancel_Yes.Image")));
			this.btnYesNoCancel_Yes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNoCancel_Yes.ImageAlign")));
			this.btnYesNoCancel_Yes.ImageIndex = ((int)(resources.GetObject("btnYesNoCancel_Yes.ImageIndex")));
			this.btnYesNoCancel_Yes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnYesNoCancel_Yes.ImeMode")));
			this.btnYesNoCancel_Yes.Location = ((System.Drawing.Point)(resources.GetObject("btnYesNoCancel_Yes.Location")));
			this.btnYesNoCancel_Yes.Name = "btnYesNoCancel_Yes";
			this.btnYesNoCancel_Yes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnYesNoCancel_Yes.RightToLeft")));
			this.btnYesNoCancel_Yes.Size = ((System.Drawing.Size)(resources.GetObject("btnYesNoCancel_Yes.Size")));
			this.btnYesNoCancel_Yes.TabIndex = ((int)(resources.GetObject("btnYesNoCancel_Yes.TabIndex")));
			this.btnYesNoCancel_Yes.Text = resources.GetString("btnYesNoCancel_Yes.Text");
			this.btnYesNoCancel_Yes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnYesNoCancel_Yes.TextAlign")));
			this.btnYesNoCancel_Yes.Visible = ((bool)(resources.GetObject("btnYesNoCancel_Yes.Visible")));
			// 
			// ucSeparatorLine6
			// 
			this.ucSeparatorLine6.AccessibleDescription = resources.GetString("ucSeparatorLine6.AccessibleDescription");
			this.ucSeparatorLine6.AccessibleName = resources.GetString("ucSeparatorLine6.AccessibleName");
			this.ucSeparatorLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSeparatorLine6.Anchor")));
			this.ucSeparatorLine6.AutoScroll = ((bool)(resources.GetObject("ucSeparatorLine6.AutoScroll")));
			this.ucSeparatorLine6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine6.AutoScrollMargin")));
			this.ucSeparatorLine6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine6.AutoScrollMinSize")));
			this.ucSeparatorLine6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSeparatorLine6.BackgroundImage")));
			this.ucSeparatorLine6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSeparatorLine6.Dock")));
			this.ucSeparatorLine6.Enabled = ((bool)(resources.GetObject("ucSeparatorLine6.Enabled")));
			this.ucSeparatorLine6.Font = ((System.Drawing.Font)(resources.GetObject("ucSeparatorLine6.Font")));
			this.ucSeparatorLine6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSeparatorLine6.ImeMode")));
			this.ucSeparatorLine6.Location = ((System.Drawing.Point)(resources.GetObject("ucSeparatorLine6.Location")));
			this.ucSeparatorLine6.Name = "ucSeparatorLine6";
			this.ucSeparatorLine6.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ucSeparatorLine6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSeparatorLine6.RightToLeft")));
			this.ucSeparatorLine6.Size = ((System.Drawing.Size)(resources.GetObject("ucSeparatorLine6.Size")));
			this.ucSeparatorLine6.TabIndex = ((int)(resources.GetObject("ucSeparatorLine6.TabIndex")));
			this.ucSeparatorLine6.TabStop = false;
			this.ucSeparatorLine6.Visible = ((bool)(resources.GetObject("ucSeparatorLine6.Visible")));
			// 
			// pbAsterics
			// 
			this.pbAsterics.AccessibleDescription = resources.GetString("pbAsterics.AccessibleDescription");
			this.pbAsterics.AccessibleName = resources.GetString("pbAsterics.AccessibleName");
			this.pbAsterics.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbAsterics.Anchor")));
			this.pbAsterics.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbAsterics.BackgroundImage")));
			this.pbAsterics.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbAsterics.Dock")));
			this.pbAsterics.Enabled = ((bool)(resources.GetObject("pbAsterics.Enabled")));
			this.pbAsterics.Font = ((System.Drawing.Font)(resources.GetObject("pbAsterics.Font")));
			this.pbAsterics.Image = ((System.Drawing.Image)(resources.GetObject("pbAsterics.Image")));
			this.pbAsterics.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbAsterics.ImeMode")));
			this.pbAsterics.Location = ((System.Drawing.Point)(resources.GetObject("pbAsterics.Location")));
			this.pbAsterics.Name = "pbAsterics";
			this.pbAsterics.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbAsterics.RightToLeft")));
			this.pbAsterics.Size = ((System.Drawing.Size)(resources.GetObject("pbAsterics.Size")));
			this.pbAsterics.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbAsterics.SizeMode")));
			this.pbAsterics.TabIndex = ((int)(resources.GetObject("pbAsterics.TabIndex")));
			this.pbAsterics.TabStop = false;
			this.pbAsterics.Text = resources.GetString("pbAsterics.Text");
			this.pbAsterics.Visible = ((bool)(resources.GetObject("pbAsterics.Visible")));
			// 
			// lnkLabel
			// 
			this.lnkLabel.AccessibleDescription = resources.GetString("lnkLabel.AccessibleDescription");
			this.lnkLabel.AccessibleName = resources.GetString("lnkLabel.AccessibleName");
			this.lnkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkLabel.Anchor")));
			this.lnkLabel.AutoSize = ((bool)(resources.GetObject("lnkLabel.AutoSize")));
			this.lnkLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkLabel.Dock")));
			this.lnkLabel.Enabled = ((bool)(resources.GetObject("lnkLabel.Enabled")));
			this.lnkLabel.Font = ((System.Drawing.Font)(resources.GetObject("lnkLabel.Font")));
			this.lnkLabel.Image = ((System.Drawing.Image)(resources.GetObject("lnkLabel.Image")));
			this.lnkLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkLabel.ImageAlign")));
			this.lnkLabel.ImageIndex = ((int)(resources.GetObject("lnkLabel.ImageIndex")));
			this.lnkLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkLabel.ImeMode")));
			this.lnkLabel.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkLabel.LinkArea")));
			this.lnkLabel.Location = ((System.Drawing.Point)(resources.GetObject("lnkLabel.Location")));
			this.lnkLabel.Name = "lnkLabel";
			this.lnkLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkLabel.RightToLeft")));
			this.lnkLabel.Size = ((System.Drawing.Size)(resources.GetObject("lnkLabel.Size")));
			this.lnkLabel.TabIndex = ((int)(resources.GetObject("lnkLabel.TabIndex")));
			this.lnkLabel.Text = resources.GetString("lnkLabel.Text");
			this.lnkLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkLabel.TextAlign")));
			this.lnkLabel.Visible = ((bool)(resources.GetObject("lnkLabel.Visible")));
			// 
			// VALSAFENMessageBox
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(248)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lnkLabel,
																		  this.pbNotify,
																		  this.pbAsterics,
																		  this.pnlYesNoCancel,
																		  this.pnlYesNo,
																		  this.pnlRetryCancel,
																		  this.pnlAbortRetryIgnore,
																		  this.lblTextMessage,
																		  this.pnlOKCancel,
																		  this.pbError,
																		  this.pbInfo,
																		  this.pcbAsk,
																		  this.pnlOK});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "VALSAFENMessageBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.pnlOK.ResumeLayout(false);
			this.pnlOKCancel.ResumeLayout(false);
			this.pnlAbortRetryIgnore.ResumeLayout(false);
			this.pnlRetryCancel.ResumeLayout(false);
			this.pnlYesNo.ResumeLayout(false);
			this.pnlYesNoCancel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Escape closes the form. For a modal form this ends ShowDialog with Cancel, even when
		/// only OK is shown.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Bei Esc MessageBox schliessen.
			if (keyData == Keys.Escape)
			{
				// Darf nicht mit DialogResult = Cancel gelöst werden, 
				// da sonst die Exception "InvalidOperation" entsteht
				Close();
				return false;
			}
			// Default
			return base.ProcessDialogKey (keyData);
		}

	}
}
