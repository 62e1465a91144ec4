using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NordaRix;
using CalnoNo;
using CalnoNo.ValsafenClasses;
using LanriVo;
using LanriVo.CompressionMethods;
using LanriVo.Encodings;
using LanriVo.PathFilters;
using PrinoVik;
using PrinoVik.FSProviders;
using TaskScheduler;
using Timer = System.Timers.Timer;

namespace CyveTix.Backup
{
	public class OnlineBackupStep1 : BaseWizardStep, ISOSWizardStep
	{
		public System.Windows.Forms.CheckBox chkAuto;
		private Timer timerProgress;
		private UltraProgress ucUltraProgress;
		protected System.Windows.Forms.Label lblAction;
		public DirsAndFilesProtect ucDirsAndFilesProtect;
		private FSDataProvider ucFSDataProvider;
		private FSImagesProvider ucFSImagesProvider;
		protected System.Windows.Forms.Panel pnlProgress;

		public event EventHandler SizeOverflow;  

		protected void OnSizeOverflow()
		{
			if (!_firedSizeOverflow && Visible)
			{
				_firedSizeOverflow = true;
				if (SizeOverflow != null)
				{
					SizeOverflow(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Returns the progress size.
		/// </summary>
		public long ProgressSize
		{
			get { return ucUltraProgress.AddSpace; }
		}


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private FSCacheProcess _fsCacheProcess = new FSCacheProcess();

		private StringCollection _protectedFolders = new StringCollection();
		private StringCollection _protectedFiles = new StringCollection();

		private bool _firedSizeOverflow = false;

		private Account _account = null;

		public OnlineBackupStep1()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			BackColor = Color.FromArgb(0, 0, 0, 0);

			ucDirsAndFilesProtect.EnableLiveProtect = AppSettings.EnableLiveProtect;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			timerProgress.Elapsed += timerProgress_Elapsed;

			_fsCacheProcess.FinishAsyncCalculate += FSCacheProcess_FinishAsyncCalculate;

			ProtectFileManager.ChangeState += FileManager_ChangeState;

			ReStart();
		}

		public Account Account
		{
			get
			{
				if (_account == null)
				{
					throw new Exception("Account at Step1 cannot be null");
				}
				return _account;
			}
			set
			{
				_account = value;
				SetSpacesValues();
			}
		}

		public void SetAccount(Account account)
		{
			if (_account == null)
				_account = account;
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    var resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineBackupStep1));
            this.chkAuto = OnlineWizardFactory.Instance.CreateCheckBox();
            this.timerProgress = new System.Timers.Timer();
            this.ucUltraProgress = new NordaRix.UltraProgress();
            this.lblAction = new System.Windows.Forms.Label();
            this.ucDirsAndFilesProtect = new PrinoVik.DirsAndFilesProtect();
            this.ucFSDataProvider = new PrinoVik.FSProviders.FSDataProvider();
            this.ucFSImagesProvider = new PrinoVik.FSProviders.FSImagesProvider();
            this.pnlProgress = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.timerProgress)).BeginInit();
            this.pnlProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAuto
            // 
            this.chkAuto.AccessibleDescription = resources.GetString("chkAuto.AccessibleDescription");
            this.chkAuto.AccessibleName = resources.GetString("chkAuto.AccessibleName");
            this.chkAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAuto.Anchor")));
            this.chkAuto.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAuto.Appearance")));
            this.chkAuto.BackColor = System.Drawing.Color.Transparent;
            this.chkAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAuto.BackgroundImage")));
            this.chkAuto.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAuto.CheckAlign")));
            this.chkAuto.Checked = true;
            this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuto.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAuto.Dock")));
            this.chkAuto.Enabled = ((bool)(resources.GetObject("chkAuto.Enabled")));
            this.chkAuto.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAuto.FlatStyle")));
            this.chkAuto.Font = ((System.Drawing.Font)(resources.GetObject("chkAuto.Font")));
            this.chkAuto.Image = ((System.Drawing.Image)(resources.GetObject("chkAuto.Image")));
            this.chkAuto.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAuto.ImageAlign")));
            this.chkAuto.ImageIndex = ((int)(resources.GetObject("chkAuto.ImageIndex")));
            this.chkAuto.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAuto.ImeMode")));
            this.chkAuto.Location = ((System.Drawing.Point)(resources.GetObject("chkAuto.Location")));
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAuto.RightToLeft")));
            this.chkAuto.Size = ((System.Drawing.Size)(resources.GetObject("chkAuto.Size")));
            this.chkAuto.TabIndex = ((int)(resources.GetObject("chkAuto.TabIndex")));
            this.chkAuto.Text = resources.GetString("chkAuto.Text");
            this.chkAuto.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAuto.TextAlign")));
            this.chkAuto.Visible = ((bool)(resources.GetObject("chkAuto.Visible")));
            this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
            // 
            // timerProgress
            // 
            this.timerProgress.Enabled = true;
            this.timerProgress.SynchronizingObject = this;
            // 
            // ucUltraProgress
            // 
            this.ucUltraProgress.AccessibleDescription = resources.GetString("ucUltraProgress.AccessibleDescription");
            this.ucUltraProgress.AccessibleName = resources.GetString("ucUltraProgress.AccessibleName");
            this.ucUltraProgress.AccountSpace = ((long)(1073741824));
            this.ucUltraProgress.AddSpace = ((long)(0));
            this.ucUltraProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucUltraProgress.Anchor")));
            this.ucUltraProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ucUltraProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucUltraProgress.BackgroundImage")));
            this.ucUltraProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucUltraProgress.Dock")));
            this.ucUltraProgress.Enabled = ((bool)(resources.GetObject("ucUltraProgress.Enabled")));
            this.ucUltraProgress.Font = ((System.Drawing.Font)(resources.GetObject("ucUltraProgress.Font")));
            this.ucUltraProgress.GreenColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(74)))));
            this.ucUltraProgress.GreenColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(204)))), ((int)(((byte)(13)))));
            this.ucUltraProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucUltraProgress.ImeMode")));
            this.ucUltraProgress.Location = ((System.Drawing.Point)(resources.GetObject("ucUltraProgress.Location")));
            this.ucUltraProgress.Name = "ucUltraProgress";
            this.ucUltraProgress.RedColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(29)))), ((int)(((byte)(1)))));
            this.ucUltraProgress.RedColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(71)))), ((int)(((byte)(4)))));
            this.ucUltraProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucUltraProgress.RightToLeft")));
            this.ucUltraProgress.Size = ((System.Drawing.Size)(resources.GetObject("ucUltraProgress.Size")));
            this.ucUltraProgress.TabIndex = ((int)(resources.GetObject("ucUltraProgress.TabIndex")));
            this.ucUltraProgress.TabStop = false;
            this.ucUltraProgress.Text = resources.GetString("ucUltraProgress.Text");
            this.ucUltraProgress.UsedOtherColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.ucUltraProgress.UsedOtherColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(145)))), ((int)(((byte)(145)))));
            this.ucUltraProgress.UsedSpace = ((long)(0));
            this.ucUltraProgress.UsedThisColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.ucUltraProgress.UsedThisColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.ucUltraProgress.UsedThisSpace = ((long)(0));
            this.ucUltraProgress.Visible = ((bool)(resources.GetObject("ucUltraProgress.Visible")));
            // 
            // lblAction
            // 
            this.lblAction.AccessibleDescription = resources.GetString("lblAction.AccessibleDescription");
            this.lblAction.AccessibleName = resources.GetString("lblAction.AccessibleName");
            this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAction.Anchor")));
            this.lblAction.AutoSize = ((bool)(resources.GetObject("lblAction.AutoSize")));
            this.lblAction.BackColor = System.Drawing.Color.Transparent;
            this.lblAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAction.Dock")));
            this.lblAction.Enabled = ((bool)(resources.GetObject("lblAction.Enabled")));
            this.lblAction.Font = ((System.Drawing.Font)(resources.GetObject("lblAction.Font")));
            this.lblAction.Image = ((System.Drawing.Image)(resources.GetObject("lblAction.Image")));
            this.lblAction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAction.ImageAlign")));
            this.lblAction.ImageIndex = ((int)(resources.GetObject("lblAction.ImageIndex")));
            this.lblAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAction.ImeMode")));
            this.lblAction.Location = ((System.Drawing.Point)(resources.GetObject("lblAction.Location")));
            this.lblAction.Name = "lblAction";
            this.lblAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAction.RightToLeft")));
            this.lblAction.Size = ((System.Drawing.Size)(resources.GetObject("lblAction.Size")));
            this.lblAction.TabIndex = ((int)(resources.GetObject("lblAction.TabIndex")));
            this.lblAction.Text = resources.GetString("lblAction.Text");
            this.lblAction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAction.TextAlign")));
            this.lblAction.Visible = ((bool)(resources.GetObject("lblAction.Visible")));
            // 
            // ucDirsAndFilesProtect
            // 
            this.ucDirsAndFilesProtect.AccessibleDescription = resources.GetString("ucDirsAndFilesProtect.AccessibleDescription");
            this.ucDirsAndFilesProtect.AccessibleName = resources.GetString("ucDirsAndFilesProtect.AccessibleName");
            this.ucDirsAndFilesProtect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDirsAndFilesProtect.Anchor")));
            this.ucDirsAndFilesProtect.AutoScroll = ((bool)(resources.GetObject("ucDirsAndFilesProtect.AutoScroll")));
            this.ucDirsAndFilesProtect.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMargin")));
            this.ucDirsAndFilesProtect.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMinSize")));
            this.ucDirsAndFilesProtect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDirsAndFilesProtect.BackgroundImage")));
            this.ucDirsAndFilesProtect.DataProvider = this.ucFSDataProvider;
            this.ucDirsAndFilesProtect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDirsAndFilesProtect.Dock")));
            this.ucDirsAndFilesProtect.Enabled = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Enabled")));
            this.ucDirsAndFilesProtect.EnableDeleteFromServer = false;
            this.ucDirsAndFilesProtect.EnableLiveProtect = false;
            this.ucDirsAndFilesProtect.Font = ((System.Drawing.Font)(resources.GetObject("ucDirsAndFilesProtect.Font")));
            this.ucDirsAndFilesProtect.ImagesProvider = this.ucFSImagesProvider;
            this.ucDirsAndFilesProtect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDirsAndFilesProtect.ImeMode")));
            this.ucDirsAndFilesProtect.Location = ((System.Drawing.Point)(resources.GetObject("ucDirsAndFilesProtect.Location")));
            this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
            this.ucDirsAndFilesProtect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDirsAndFilesProtect.RightToLeft")));
            this.ucDirsAndFilesProtect.Size = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.Size")));
            this.ucDirsAndFilesProtect.TabIndex = ((int)(resources.GetObject("ucDirsAndFilesProtect.TabIndex")));
            this.ucDirsAndFilesProtect.VersionProvider = null;
            this.ucDirsAndFilesProtect.Visible = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Visible")));
            // 
            // pnlProgress
            // 
            this.pnlProgress.AccessibleDescription = resources.GetString("pnlProgress.AccessibleDescription");
            this.pnlProgress.AccessibleName = resources.GetString("pnlProgress.AccessibleName");
            this.pnlProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlProgress.Anchor")));
            this.pnlProgress.AutoScroll = ((bool)(resources.GetObject("pnlProgress.AutoScroll")));
            this.pnlProgress.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlProgress.AutoScrollMargin")));
            this.pnlProgress.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlProgress.AutoScrollMinSize")));
            this.pnlProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlProgress.BackgroundImage")));
            this.pnlProgress.Controls.Add(this.ucUltraProgress);
            this.pnlProgress.Controls.Add(this.lblAction);
            this.pnlProgress.Controls.Add(this.chkAuto);
            this.pnlProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlProgress.Dock")));
            this.pnlProgress.Enabled = ((bool)(resources.GetObject("pnlProgress.Enabled")));
            this.pnlProgress.Font = ((System.Drawing.Font)(resources.GetObject("pnlProgress.Font")));
            this.pnlProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlProgress.ImeMode")));
            this.pnlProgress.Location = ((System.Drawing.Point)(resources.GetObject("pnlProgress.Location")));
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlProgress.RightToLeft")));
            this.pnlProgress.Size = ((System.Drawing.Size)(resources.GetObject("pnlProgress.Size")));
            this.pnlProgress.TabIndex = ((int)(resources.GetObject("pnlProgress.TabIndex")));
            this.pnlProgress.Text = resources.GetString("pnlProgress.Text");
            this.pnlProgress.Visible = ((bool)(resources.GetObject("pnlProgress.Visible")));
            // 
            // OnlineBackupStep1
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.ucDirsAndFilesProtect);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OnlineBackupStep1";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.timerProgress)).EndInit();
            this.pnlProgress.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		public delegate void FillProtectedDelegate();

		public void FillTree()
		{
			if (ucDirsAndFilesProtect.InvokeRequired)
			{
				FillProtectedDelegate del = new FillProtectedDelegate(FillTree);
				ucDirsAndFilesProtect.BeginInvoke(del);
				return;
			}
			using (WaitBox.ShowBox(SR.PleaseWait, ParentForm))
			{
				if (ucDirsAndFilesProtect.TreeViewControl.Nodes.Count == 0)
				{
					ucDirsAndFilesProtect.LoadStartNodes();
				}
				FillProtectedList();
			}
		}

		/// <summary>
		/// Sets the spaces values according to account.
		/// </summary>
		public void SetSpacesValues()
		{
			ucUltraProgress.UsedSpace = 0;
			ucUltraProgress.AccountSpace = Account.AvialableSpace * 1024; //Byte!

			ucUltraProgress.AddSpace = 0;
			ucUltraProgress.UsedThisSpace = 0;

			ucUltraProgress.Update();
			ucUltraProgress.Invalidate();
			Update();
			Invalidate();
		}

		#region fill lists

		public void FillProtectedList() //IN MAIN THREAD!
		{
			ProtectListsService.LoadToManager(Account.Login, ucDirsAndFilesProtect.ProtectManager, ucDirsAndFilesProtect.LiveProtectManager);

			_protectedFolders.Clear();
			foreach (string dir in ucDirsAndFilesProtect.ProtectManager.SortedProtectedDirs)
				_protectedFolders.Add(ProtectManager.SeppRemove(dir));
			_protectedFiles.Clear();
			foreach (string file in ucDirsAndFilesProtect.ProtectManager.SortedProtectedFiles)
				_protectedFiles.Add(file);

			if (chkAuto.Checked) Start();
		}

		#endregion

		#region save lists

		public void SaveProtectedList()
		{
			SysLog.Trace("Start SaveProtectedList");

			ProtectListsService.SaveProtectLists(Account.Login, ucDirsAndFilesProtect.ProtectManager, ucDirsAndFilesProtect.LiveProtectManager);
		}

		#endregion

		#region change state

		/// <summary>
		/// Returns true if some data been changed on Step 1.
		/// </summary>
		public bool WasChanged
		{
			get
			{
				StringCollection scDirs = ucDirsAndFilesProtect.ProtectManager.SortedProtectedDirs;
				StringCollection scFiles = ucDirsAndFilesProtect.ProtectManager.SortedProtectedFiles;

				if (_protectedFolders.Count != scDirs.Count) return true;
				for (int i = 0; i < _protectedFolders.Count; i++)
				{
					if (_protectedFolders[i] != ProtectManager.SeppRemove(scDirs[i]))
						return true;
				}
				if (_protectedFiles.Count != scFiles.Count) return true;
				for (int i = 0; i < _protectedFiles.Count; i++)
				{
					if (_protectedFiles[i] != scFiles[i])
						return true;
				}

				return false;
			}
		}

		#endregion

		#region Calculating

		#region public

		public ProtectManager ProtectFileManager
		{
			get { return ucDirsAndFilesProtect.ProtectManager; }
		}

		public FSCacheProcess CacheFileManager
		{
			get { return _fsCacheProcess; }
		}

		public bool IsCalculating
		{
			get { return _fsCacheProcess.IsRuning; }
		}

		public bool AutoCalculate
		{
			get { return chkAuto.Checked; }
		}

		public void SetAutoCalculated()
		{
			chkAuto.Checked = true;
			chkAuto_CheckedChanged(chkAuto, new EventArgs());
		}

		#endregion

		#region private
		public void Start() //IN MAIN THREAD!
		{
			lblAction.Text = SR.Step1.Processing;

			_firedSizeOverflow = false;

			_fsCacheProcess.StartCalc(ProtectFileManager.SortedProtectedDirs, ProtectFileManager.SortedProtectedFiles); //HOURGLASS! NO ASYNC!!!

			timerProgress.Start(); //IN MAIN THREAD ONLY!
		}

		public void ReStart() //IN MAIN THREAD!
		{
			lblAction.Text = SR.Step1.Processing;

			_firedSizeOverflow = false;

			_fsCacheProcess.ReStartCalc(ProtectFileManager.SortedProtectedDirs, ProtectFileManager.SortedProtectedFiles); //NOT-ASYNC!, HOURGLASS CURSOR

			timerProgress.Start(); //IN MAIN THREAD ONLY!
		}

		public void Stop() //IN MAIN THREAD!
		{
			_fsCacheProcess.StopCalc();

			timerProgress.Stop();
			_firedSizeOverflow = true; //to stop call OnSizeOverflow()!!!

			lblAction.Text = String.Empty;
			ucUltraProgress.AddSpace = 0; //HOURGLASS set after!!!
		}

		/// <summary>
		/// If you call this function from thread others than Main thread, then you must 
		/// be sure that Close() was called before!!!
		/// </summary>
		public void StopNotWait() //IN MAIN THREAD!
		{
			timerProgress.Stop();

			_fsCacheProcess.StopCalcNotWait();
			_firedSizeOverflow = true; //to stop call OnSizeOverflow()!!!

			lblAction.Text = String.Empty;
		}

		#endregion

		#region event handlers

		private void chkAuto_CheckedChanged(object sender, EventArgs e)
		{
			if (chkAuto.Checked)
			{
				lblAction.Text = SR.Step1.Processing;
				Start(); //HOURGLASS cursor
			}
			else
			{
				lblAction.Text = String.Empty;
				Stop();
			}
		}

		private void FileManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			if (chkAuto.Checked)
			{
				lblAction.Text = SR.Step1.Processing;
				ReStart(); //HOURGLASS CURSOR
			}
		}
		#endregion



		public bool IsSpaceExceeded
		{
			get { return (ucUltraProgress.AddSpace + ucUltraProgress.UsedSpace > ucUltraProgress.AccountSpace); }
		}

		private void FSCacheProcess_FinishAsyncCalculate(object sender, EventArgs e)
		{
			if (InvokeRequired)
			{
				EventHandler otherThreadDelegate = new EventHandler(FSCacheProcess_FinishAsyncCalculate);
				BeginInvoke(otherThreadDelegate, sender, e);
				return;
			}
			timerProgress.Stop();

			ucUltraProgress.AddSpace = _fsCacheProcess.GetSize(); //STOP timer BEFORE//
			lblAction.Text = SR.Step1.Calculated;

			if (IsSpaceExceeded)
			{
				OnSizeOverflow();
			}
		}

		private void timerProgress_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			ucUltraProgress.AddSpace = _fsCacheProcess.GetSize();

			if (IsSpaceExceeded)
			{
				timerProgress.Stop();
				OnSizeOverflow();
			}
		}

		#endregion

		#region Colors
		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				base.ForeColor = value;
				chkAuto.ForeColor = value;
				lblAction.ForeColor = value;
				ucUltraProgress.ForeColor = value;
			}
		}
		#endregion

		#region ISOSWizardStep Members

		public String Title
		{
			get { return "Step 1: What do you want to back up?"; }
		}

		public String Desc
		{
			get 
			{
        if (AppSettings.ConfigurationType == ConfigurationType.BelneTia)
          return String.Format(SR.SSONLINEWIZARD_CHOOSE_WHAT_YOU_WANT_BELNETIA, AppSettings.ApplicationName);
				return String.Format(SR.SSONLINEWIZARD_CHOOSE_WHAT_YOU_WANT, AppSettings.ApplicationName);
			}
		}
		#endregion
	}
}
