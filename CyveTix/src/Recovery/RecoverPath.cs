/*
 * Lets the user choose where recovered files go: the path stored on the account, or a folder
 * picked through a browse dialog. The UserAccount setter fills the default box, and the rdoDefault
 * radio decides which inputs are enabled. A caller sets UserAccount, calls TrySave to check the
 * choice and maybe store it, then reads RecoveryPath and OriginalPathInclude.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CalnoNo;
using NordaRix;

namespace CyveTix.Recovery
{
	public class RecoverPath : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button btnBrows;
		private SilentTextBox txtLocationNew;
		private SilentTextBox txtDefaultLocation;
		/// <summary>
		/// Account whose RecoveryPath fills the default box and receives a saved custom path;
		/// TrySave needs it set before saving.
		/// </summary>
		private Account _account;
		private System.Windows.Forms.CheckBox chkIncludePath;
		private System.Windows.Forms.CheckBox chkSave;
		private System.Windows.Forms.RadioButton rdoUsersLocation;
		private System.Windows.Forms.RadioButton rdoDefault;

		public CalnoNo.Account UserAccount
		{
			set
			{
				// The field is stored before the read, so it keeps a null account even when the
				// read below fails and only a log entry is written.
				_account = value;
				try
				{
					this.txtDefaultLocation.Text = _account.RecoveryPath;
				}
				catch(System.NullReferenceException ex)
				{
					LanriVo.SysLog.LogError(ex, "Error obtaining Global._Account.RecoveryPath at RecoverPath()");
				}
			}
		}
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RecoverPath()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

			// Zusätzliche Initialisierungen unterhalb des InitializeComponent()-Aufrufs vornehmen
			SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
			SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			// InitializeComponent makes this box ReadOnly, and this line runs after it, so typing
			// a path is allowed.
			txtLocationNew.ReadOnly = false;
			txtLocationNew.BackColor = SystemColors.Control;
		}                      

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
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

		private void rbDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			//Enabled the Textboxes and the Browse-Button in order to
			//prevent the user for changing the path to search.
			this.txtDefaultLocation.Enabled	= rdoDefault.Checked;
			this.txtLocationNew.Enabled			= !rdoDefault.Checked;
			this.btnBrows.Enabled						= !rdoDefault.Checked;
			this.chkSave.Enabled						= !rdoDefault.Checked;
		}

		private void btnBrows_Click(object sender, System.EventArgs e)
		{
			//setup the foldetBrowser-Dialog and call it.
			//The user can select a folder to which the program will
			//check for deleted files and recover this if the user wants.
			FolderBrowserDialog fbDialog			= new FolderBrowserDialog();
			fbDialog.ShowNewFolderButton			= true;
			fbDialog.Description							= SR.SS_RECOVER_TO_SELECT_FOLDER;
			fbDialog.ShowDialog();
			// The dialog's result is ignored; a fresh dialog that is cancelled leaves SelectedPath
			// empty, so the box keeps its earlier text.
			if(fbDialog.SelectedPath != string.Empty)
			{
				txtLocationNew.Text = fbDialog.SelectedPath; 
			}
		}

		/// <summary>
		/// Returns false only when a custom path is chosen but empty; every other case returns
		/// true, and the account is written only for a custom path with chkSave checked.
		/// </summary>
		public bool TrySave()
		{
			//if the user has checked "User defined path", it is necessary
			//to choose a folder where the deleted files should be recovered.
			if(rdoUsersLocation.Checked && txtLocationNew.Text == string.Empty)
			{
				VALSAFENMessageBox.Show(this, SR.SS_RECOVER_TO_NO_FOLDER_SELECTED, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			//save the user defined folder in the user-profile and will be used next time (only if the
			//user has checked "this is my default folder for recovering").
			if(rdoUsersLocation.Checked && chkSave.Checked)
			{
				_account.RecoveryPath = txtLocationNew.Text;
				_account.Save();
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns the path the user has chosen.
		/// </summary>
		public string RecoveryPath
		{
			get
			{
				// Whichever radio is checked decides the source; an unset account leaves the
				// default box with its designer text.
				return rdoDefault.Checked ? txtDefaultLocation.Text : txtLocationNew.Text;
			}
		}

		/// <summary>
		/// Returns the information, if the user wants to recover the deleted files
		/// to the original path or not.
		/// </summary>
		public bool OriginalPathInclude
		{
			get
			{
				// Starts checked, as set in InitializeComponent.
				return chkIncludePath.Checked;
			}
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecoverPath));
			this.chkIncludePath = OnlineWizardFactory.Instance.CreateCheckBox();
			this.btnBrows = new System.Windows.Forms.Button();
			this.chkSave = OnlineWizardFactory.Instance.CreateCheckBox();
			this.rdoUsersLocation = OnlineWizardFactory.Instance.CreateRadioButton();
			this.rdoDefault = OnlineWizardFactory.Instance.CreateRadioButton();
			this.txtLocationNew = new NordaRix.SilentTextBox();
			this.txtDefaultLocation = new NordaRix.SilentTextBox();
			this.SuspendLayout();
			// 
			// chkIncludePath
			// 
			this.chkIncludePath.AccessibleDescription = resources.GetString("chkIncludePath.AccessibleDescription");
			this.chkIncludePath.AccessibleName = resources.GetString("chkIncludePath.AccessibleName");
			this.chkIncludePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkIncludePath.Anchor")));
			this.chkIncludePath.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkIncludePath.Appearance")));
			this.chkIncludePath.BackColor = System.Drawing.Color.Transparent;
			this.chkIncludePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkIncludePath.BackgroundImage")));
			this.chkIncludePath.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludePath.CheckAlign")));
			this.chkIncludePath.Checked = true;
			this.chkIncludePath.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkIncludePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkIncludePath.Dock")));
			this.chkIncludePath.Enabled = ((bool)(resources.GetObject("chkIncludePath.Enabled")));
			this.chkIncludePath.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkIncludePath.FlatStyle")));
			this.chkIncludePath.Font = ((System.Drawing.Font)(resources.GetObject("chkIncludePath.Font")));
			this.chkIncludePath.Image = ((System.Drawing.Image)(resources.GetObject("chkIncludePath.Image")));
			this.chkIncludePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludePath.ImageAlign")));
			this.chkIncludePath.ImageIndex = ((int)(resources.GetObject("chkIncludePath.ImageIndex")));
			this.chkIncludePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkIncludePath.ImeMode")));
			this.chkIncludePath.Location = ((System.Drawing.Point)(resources.GetObject("chkIncludePath.Location")));
			this.chkIncludePath.Name = "chkIncludePath";
			this.chkIncludePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkIncludePath.RightToLeft")));
			this.chkIncludePath.Size = ((System.Drawing.Size)(resources.GetObject("chkIncludePath.Size")));
			this.chkIncludePath.TabIndex = ((int)(resources.GetObject("chkIncludePath.TabIndex")));
			this.chkIncludePath.Text = resources.GetString("chkIncludePath.Text");
			this.chkIncludePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkIncludePath.TextAlign")));
			this.chkIncludePath.Visible = ((bool)(resources.GetObject("chkIncludePath.Visible")));
			// 
			// btnBrows
			// 
			this.btnBrows.AccessibleDescription = resources.GetString("btnBrows.AccessibleDescription");
			this.btnBrows.AccessibleName = resources.GetString("btnBrows.AccessibleName");
			this.btnBrows.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBrows.Anchor")));
			this.btnBrows.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrows.BackgroundImage")));
			this.btnBrows.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBrows.Dock")));
			this.btnBrows.Enabled = ((bool)(resources.GetObject("btnBrows.Enabled")));
			this.btnBrows.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBrows.FlatStyle")));
			this.btnBrows.Font = ((System.Drawing.Font)(resources.GetObject("btnBrows.Font")));
			this.btnBrows.Image = ((System.Drawing.Image)(resources.GetObject("btnBrows.Image")));
			this.btnBrows.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrows.ImageAlign")));
			this.btnBrows.ImageIndex = ((int)(resources.GetObject("btnBrows.ImageIndex")));
			this.btnBrows.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBrows.ImeMode")));
			this.btnBrows.Location = ((System.Drawing.Point)(resources.GetObject("btnBrows.Location")));
			this.btnBrows.Name = "btnBrows";
			this.btnBrows.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBrows.RightToLeft")));
			this.btnBrows.Size = ((System.Drawing.Size)(resources.GetObject("btnBrows.Size")));
			this.btnBrows.TabIndex = ((int)(resources.GetObject("btnBrows.TabIndex")));
			this.btnBrows.Text = resources.GetString("btnBrows.Text");
			this.btnBrows.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrows.TextAlign")));
			this.btnBrows.Visible = ((bool)(resources.GetObject("btnBrows.Visible")));
			this.btnBrows.Click += new System.EventHandler(this.btnBrows_Click);
			// 
			// chkSave
			// 
			this.chkSave.AccessibleDescription = resources.GetString("chkSave.AccessibleDescription");
			this.chkSave.AccessibleName = resources.GetString("chkSave.AccessibleName");
			this.chkSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSave.Anchor")));
			this.chkSave.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSave.Appearance")));
			this.chkSave.BackColor = System.Drawing.Color.Transparent;
			this.chkSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSave.BackgroundImage")));
			this.chkSave.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSave.CheckAlign")));
			this.chkSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSave.Dock")));
			this.chkSave.Enabled = ((bool)(resources.GetObject("chkSave.Enabled")));
			this.chkSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSave.FlatStyle")));
			this.chkSave.Font = ((System.Drawing.Font)(resources.GetObject("chkSave.Font")));
			this.chkSave.Image = ((System.Drawing.Image)(resources.GetObject("chkSave.Image")));
			this.chkSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSave.ImageAlign")));
			this.chkSave.ImageIndex = ((int)(resources.GetObject("chkSave.ImageIndex")));
			this.chkSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSave.ImeMode")));
			this.chkSave.Location = ((System.Drawing.Point)(resources.GetObject("chkSave.Location")));
			this.chkSave.Name = "chkSave";
			this.chkSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSave.RightToLeft")));
			this.chkSave.Size = ((System.Drawing.Size)(resources.GetObject("chkSave.Size")));
			this.chkSave.TabIndex = ((int)(resources.GetObject("chkSave.TabIndex")));
			this.chkSave.Text = resources.GetString("chkSave.Text");
			this.chkSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSave.TextAlign")));
			this.chkSave.Visible = ((bool)(resources.GetObject("chkSave.Visible")));
			// 
			// rdoUsersLocation
			// 
			this.rdoUsersLocation.AccessibleDescription = resources.GetString("rdoUsersLocation.AccessibleDescription");
			this.rdoUsersLocation.AccessibleName = resources.GetString("rdoUsersLocation.AccessibleName");
			this.rdoUsersLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoUsersLocation.Anchor")));
			this.rdoUsersLocation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoUsersLocation.Appearance")));
			this.rdoUsersLocation.BackColor = System.Drawing.Color.Transparent;
			this.rdoUsersLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoUsersLocation.BackgroundImage")));
			this.rdoUsersLocation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoUsersLocation.CheckAlign")));
			this.rdoUsersLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoUsersLocation.Dock")));
			this.rdoUsersLocation.Enabled = ((bool)(resources.GetObject("rdoUsersLocation.Enabled")));
			this.rdoUsersLocation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoUsersLocation.FlatStyle")));
			this.rdoUsersLocation.Font = ((System.Drawing.Font)(resources.GetObject("rdoUsersLocation.Font")));
			this.rdoUsersLocation.Image = ((System.Drawing.Image)(resources.GetObject("rdoUsersLocation.Image")));
			this.rdoUsersLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoUsersLocation.ImageAlign")));
			this.rdoUsersLocation.ImageIndex = ((int)(resources.GetObject("rdoUsersLocation.ImageIndex")));
			this.rdoUsersLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoUsersLocation.ImeMode")));
			this.rdoUsersLocation.Location = ((System.Drawing.Point)(resources.GetObject("rdoUsersLocation.Location")));
			this.rdoUsersLocation.Name = "rdoUsersLocation";
			this.rdoUsersLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoUsersLocation.RightToLeft")));
			this.rdoUsersLocation.Size = ((System.Drawing.Size)(resources.GetObject("rdoUsersLocation.Size")));
			this.rdoUsersLocation.TabIndex = ((int)(resources.GetObject("rdoUsersLocation.TabIndex")));
			this.rdoUsersLocation.Text = resources.GetString("rdoUsersLocation.Text");
			this.rdoUsersLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoUsersLocation.TextAlign")));
			this.rdoUsersLocation.Visible = ((bool)(resources.GetObject("rdoUsersLocation.Visible")));
			// 
			// rdoDefault
			// 
			this.rdoDefault.AccessibleDescription = resources.GetString("rdoDefault.AccessibleDescription");
			this.rdoDefault.AccessibleName = resources.GetString("rdoDefault.AccessibleName");
			this.rdoDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdoDefault.Anchor")));
			this.rdoDefault.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdoDefault.Appearance")));
			this.rdoDefault.BackColor = System.Drawing.Color.Transparent;
			this.rdoDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdoDefault.BackgroundImage")));
			this.rdoDefault.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDefault.CheckAlign")));
			this.rdoDefault.Checked = true;
			this.rdoDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdoDefault.Dock")));
			this.rdoDefault.Enabled = ((bool)(resources.GetObject("rdoDefault.Enabled")));
			this.rdoDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdoDefault.FlatStyle")));
			this.rdoDefault.Font = ((System.Drawing.Font)(resources.GetObject("rdoDefault.Font")));
			this.rdoDefault.Image = ((System.Drawing.Image)(resources.GetObject("rdoDefault.Image")));
			this.rdoDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDefault.ImageAlign")));
			this.rdoDefault.ImageIndex = ((int)(resources.GetObject("rdoDefault.ImageIndex")));
			this.rdoDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdoDefault.ImeMode")));
			this.rdoDefault.Location = ((System.Drawing.Point)(resources.GetObject("rdoDefault.Location")));
			this.rdoDefault.Name = "rdoDefault";
			this.rdoDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdoDefault.RightToLeft")));
			this.rdoDefault.Size = ((System.Drawing.Size)(resources.GetObject("rdoDefault.Size")));
			this.rdoDefault.TabIndex = ((int)(resources.GetObject("rdoDefault.TabIndex")));
			this.rdoDefault.TabStop = true;
			this.rdoDefault.Text = resources.GetString("rdoDefault.Text");
			this.rdoDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdoDefault.TextAlign")));
			this.rdoDefault.Visible = ((bool)(resources.GetObject("rdoDefault.Visible")));
			this.rdoDefault.CheckedChanged += new System.EventHandler(this.rbDefault_CheckedChanged);
			// 
			// txtLocationNew
			// 
			this.txtLocationNew.AccessibleDescription = resources.GetString("txtLocationNew.AccessibleDescription");
			this.txtLocationNew.AccessibleName = resources.GetString("txtLocationNew.AccessibleName");
			this.txtLocationNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtLocationNew.Anchor")));
			this.txtLocationNew.AutoSize = ((bool)(resources.GetObject("txtLocationNew.AutoSize")));
			this.txtLocationNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtLocationNew.BackgroundImage")));
			this.txtLocationNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtLocationNew.Dock")));
			this.txtLocationNew.Enabled = ((bool)(resources.GetObject("txtLocationNew.Enabled")));
			this.txtLocationNew.Font = ((System.Drawing.Font)(resources.GetObject("txtLocationNew.Font")));
			this.txtLocationNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtLocationNew.ImeMode")));
			this.txtLocationNew.Location = ((System.Drawing.Point)(resources.GetObject("txtLocationNew.Location")));
			this.txtLocationNew.MaxLength = ((int)(resources.GetObject("txtLocationNew.MaxLength")));
			this.txtLocationNew.Multiline = ((bool)(resources.GetObject("txtLocationNew.Multiline")));
			this.txtLocationNew.Name = "txtLocationNew";
			this.txtLocationNew.PasswordChar = ((char)(resources.GetObject("txtLocationNew.PasswordChar")));
			this.txtLocationNew.ReadOnly = true;
			this.txtLocationNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtLocationNew.RightToLeft")));
			this.txtLocationNew.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtLocationNew.ScrollBars")));
			this.txtLocationNew.Size = ((System.Drawing.Size)(resources.GetObject("txtLocationNew.Size")));
			this.txtLocationNew.TabIndex = ((int)(resources.GetObject("txtLocationNew.TabIndex")));
			this.txtLocationNew.Text = resources.GetString("txtLocationNew.Text");
			this.txtLocationNew.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtLocationNew.TextAlign")));
			this.txtLocationNew.Visible = ((bool)(resources.GetObject("txtLocationNew.Visible")));
			this.txtLocationNew.WordWrap = ((bool)(resources.GetObject("txtLocationNew.WordWrap")));
			// 
			// txtDefaultLocation
			// 
			this.txtDefaultLocation.AccessibleDescription = resources.GetString("txtDefaultLocation.AccessibleDescription");
			this.txtDefaultLocation.AccessibleName = resources.GetString("txtDefaultLocation.AccessibleName");
			this.txtDefaultLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDefaultLocation.Anchor")));
			this.txtDefaultLocation.AutoSize = ((bool)(resources.GetObject("txtDefaultLocation.AutoSize")));
			this.txtDefaultLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDefaultLocation.BackgroundImage")));
			this.txtDefaultLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDefaultLocation.Dock")));
			this.txtDefaultLocation.Enabled = ((bool)(resources.GetObject("txtDefaultLocation.Enabled")));
			this.txtDefaultLocation.Font = ((System.Drawing.Font)(resources.GetObject("txtDefaultLocation.Font")));
			this.txtDefaultLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDefaultLocation.ImeMode")));
			this.txtDefaultLocation.Location = ((System.Drawing.Point)(resources.GetObject("txtDefaultLocation.Location")));
			this.txtDefaultLocation.MaxLength = ((int)(resources.GetObject("txtDefaultLocation.MaxLength")));
			this.txtDefaultLocation.Multiline = ((bool)(resources.GetObject("txtDefaultLocation.Multiline")));
			this.txtDefaultLocation.Name = "txtDefaultLocation";
			this.txtDefaultLocation.PasswordChar = ((char)(resources.GetObject("txtDefaultLocation.PasswordChar")));
			this.txtDefaultLocation.ReadOnly = true;
			this.txtDefaultLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDefaultLocation.RightToLeft")));
			this.txtDefaultLocation.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDefaultLocation.ScrollBars")));
			this.txtDefaultLocation.Size = ((System.Drawing.Size)(resources.GetObject("txtDefaultLocation.Size")));
			this.txtDefaultLocation.TabIndex = ((int)(resources.GetObject("txtDefaultLocation.TabIndex")));
			this.txtDefaultLocation.Text = resources.GetString("txtDefaultLocation.Text");
			this.txtDefaultLocation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDefaultLocation.TextAlign")));
			this.txtDefaultLocation.Visible = ((bool)(resources.GetObject("txtDefaultLocation.Visible")));
			this.txtDefaultLocation.WordWrap = ((bool)(resources.GetObject("txtDefaultLocation.WordWrap")));
			// 
			// RecoverPath
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.chkIncludePath);
			this.Controls.Add(this.btnBrows);
			this.Controls.Add(this.chkSave);
			this.Controls.Add(this.rdoUsersLocation);
			this.Controls.Add(this.rdoDefault);
			this.Controls.Add(this.txtLocationNew);
			this.Controls.Add(this.txtDefaultLocation);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RecoverPath";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
	}
}
