/*
 * A tray form that hosts the LiveProtect file watcher and passes its events to ProtectEngine. The
 * constructor creates the FileWatcherManager and hooks the watcher events. Load then fills the
 * watch set and subscribes RefreshProtect to the MessageListener, which WndProc feeds with every
 * window message. tmRefresh also refreshes the watch set every 15 seconds. The tray menu can
 * launch the loader or close the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using LanriVo;
using NordaRix;
using CalnoNo.ValsafenClasses;

namespace EvriTro
{
	public class MainForm : VALSAFENForm
	{
        private NotifyIcon niLiveProtect;
        private ContextMenu cmMenu;
        private MenuItem miStart;
        private MenuItem menuItem1;
        private MenuItem miExit;
        private Label lbTitle;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmStart;
        private System.Timers.Timer tmRefresh;

        /// <summary>
        /// Created with the form and handed to FileWatcherManager in the constructor, so the form
        /// and the manager share one watcher.
        /// </summary>
        private VALSAFENFileWatcher axFileWatcher1 = new VALSAFENFileWatcher();
        private FileWatcherManager _fileWatcherManager = null;
        private ProtectEngine _protectEngine = new ProtectEngine();
        private MessageListener _messageListener = new MessageListener();

		/// <summary>
		/// The icons and titles set here come after InitializeComponent and replace the values it
		/// loaded from resources.
		/// </summary>
		public MainForm()
		{
            SysLog.Trace( SysLog.Type.Info, "Start MainForm Initialization" );
			InitializeComponent();
            this.Icon = new Icon( ImageResource.ImagesPath + @"\" + AppSettings.LiveProtectIcon );
            niLiveProtect.Icon = new Icon( ImageResource.ImagesPath + @"\" + AppSettings.LiveProtectIcon );
            this.TitleText = Program.AppName + " LiveProtect";
            niLiveProtect.Text = this.TitleText;
			niLiveProtect.Visible = true;
            lbTitle.Text = Program.AppName + " LiveProtect";
            miStart.Text = "Open " + Program.AppName + " Online Backup";
			SysLog.Trace("Exit");

            // Load calls into this manager, so it has to exist before the form is shown.
            _fileWatcherManager = new FileWatcherManager( this.axFileWatcher1 );

            this.axFileWatcher1.FileModified += new FileModifiedEventHandler( this.axFileWatcher1_FileModified );
            this.axFileWatcher1.FolderCreated += new FolderCreatedEventHandler( this.axFileWatcher1_FolderCreated );
            this.axFileWatcher1.FileRemoved += new FileRemovedEventHandler( this.axFileWatcher1_FileRemoved );
            this.axFileWatcher1.FolderMoved += new FolderMovedEventHandler( this.axFileWatcher1_FolderMoved );
            this.axFileWatcher1.FileCreated += new FileCreatedEventHandler( this.axFileWatcher1_FileCreated );
            this.axFileWatcher1.FileRenamed += new FileRenamedEventHandler( this.axFileWatcher1_FileRenamed );

            SysLog.Trace( SysLog.Type.Info, "Finish MainForm Initialization" );
        }

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				this.niLiveProtect.Visible = false;
				SysLog.Trace("Exit");
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose( disposing );
		}
      

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( MainForm ) );
            this.niLiveProtect = new System.Windows.Forms.NotifyIcon( this.components );
            this.cmMenu = new System.Windows.Forms.ContextMenu();
            this.miStart = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.tmRefresh = new System.Timers.Timer();
            this.lbTitle = new System.Windows.Forms.Label();
            this.tmStart = new System.Windows.Forms.Timer( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.tmRefresh ) ).BeginInit();
            this.SuspendLayout();
            // 
            // niLiveProtect
            // 
            this.niLiveProtect.ContextMenu = this.cmMenu;
            this.niLiveProtect.Icon = ( (System.Drawing.Icon)( resources.GetObject( "niLiveProtect.Icon" ) ) );
            this.niLiveProtect.Text = resources.GetString( "niLiveProtect.Text" );
            this.niLiveProtect.Visible = ( (bool)( resources.GetObject( "niLiveProtect.Visible" ) ) );
            // 
            // cmMenu
            // 
            this.cmMenu.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.miStart,
            this.menuItem1,
            this.miExit} );
            this.cmMenu.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "cmMenu.RightToLeft" ) ) );
            this.cmMenu.Popup += new System.EventHandler( this.cmMenu_Popup );
            // 
            // miStart
            // 
            this.miStart.Enabled = ( (bool)( resources.GetObject( "miStart.Enabled" ) ) );
            this.miStart.Index = 0;
            this.miStart.Shortcut = ( (System.Windows.Forms.Shortcut)( resources.GetObject( "miStart.Shortcut" ) ) );
            this.miStart.ShowShortcut = ( (bool)( resources.GetObject( "miStart.ShowShortcut" ) ) );
            this.miStart.Text = resources.GetString( "miStart.Text" );
            this.miStart.Visible = ( (bool)( resources.GetObject( "miStart.Visible" ) ) );
            this.miStart.Click += new System.EventHandler( this.miStart_Click );
            // 
            // menuItem1
            // 
            this.menuItem1.Enabled = ( (bool)( resources.GetObject( "menuItem1.Enabled" ) ) );
            this.menuItem1.Index = 1;
            this.menuItem1.Shortcut = ( (System.Windows.Forms.Shortcut)( resources.GetObject( "menuItem1.Shortcut" ) ) );
            this.menuItem1.ShowShortcut = ( (bool)( resources.GetObject( "menuItem1.ShowShortcut" ) ) );
            this.menuItem1.Text = resources.GetString( "menuItem1.Text" );
            this.menuItem1.Visible = ( (bool)( resources.GetObject( "menuItem1.Visible" ) ) );
            // 
            // miExit
            // 
            this.miExit.Enabled = ( (bool)( resources.GetObject( "miExit.Enabled" ) ) );
            this.miExit.Index = 2;
            this.miExit.Shortcut = ( (System.Windows.Forms.Shortcut)( resources.GetObject( "miExit.Shortcut" ) ) );
            this.miExit.ShowShortcut = ( (bool)( resources.GetObject( "miExit.ShowShortcut" ) ) );
            this.miExit.Text = resources.GetString( "miExit.Text" );
            this.miExit.Visible = ( (bool)( resources.GetObject( "miExit.Visible" ) ) );
            this.miExit.Click += new System.EventHandler( this.miExit_Click );
            // 
            // tmRefresh
            // 
            this.tmRefresh.Enabled = true;
            this.tmRefresh.Interval = 15000;
            this.tmRefresh.SynchronizingObject = this;
            this.tmRefresh.Elapsed += new System.Timers.ElapsedEventHandler( this.tmRefresh_Elapsed );
            // 
            // lbTitle
            // 
            this.lbTitle.AccessibleDescription = resources.GetString( "lbTitle.AccessibleDescription" );
            this.lbTitle.AccessibleName = resources.GetString( "lbTitle.AccessibleName" );
            this.lbTitle.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "lbTitle.Anchor" ) ) );
            this.lbTitle.AutoSize = ( (bool)( resources.GetObject( "lbTitle.AutoSize" ) ) );
            this.lbTitle.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "lbTitle.Dock" ) ) );
            this.lbTitle.Enabled = ( (bool)( resources.GetObject( "lbTitle.Enabled" ) ) );
            this.lbTitle.Font = ( (System.Drawing.Font)( resources.GetObject( "lbTitle.Font" ) ) );
            this.lbTitle.Image = ( (System.Drawing.Image)( resources.GetObject( "lbTitle.Image" ) ) );
            this.lbTitle.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbTitle.ImageAlign" ) ) );
            this.lbTitle.ImageIndex = ( (int)( resources.GetObject( "lbTitle.ImageIndex" ) ) );
            this.lbTitle.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "lbTitle.ImeMode" ) ) );
            this.lbTitle.Location = ( (System.Drawing.Point)( resources.GetObject( "lbTitle.Location" ) ) );
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "lbTitle.RightToLeft" ) ) );
            this.lbTitle.Size = ( (System.Drawing.Size)( resources.GetObject( "lbTitle.Size" ) ) );
            this.lbTitle.TabIndex = ( (int)( resources.GetObject( "lbTitle.TabIndex" ) ) );
            this.lbTitle.Text = resources.GetString( "lbTitle.Text" );
            this.lbTitle.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbTitle.TextAlign" ) ) );
            this.lbTitle.Visible = ( (bool)( resources.GetObject( "lbTitle.Visible" ) ) );
            // 
            // tmStart
            // 
            this.tmStart.Enabled = true;
            this.tmStart.Interval = 10;
            this.tmStart.Tick += new System.EventHandler( this.tmStart_Tick );
            // 
            // MainForm
            // 
            this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
            this.AccessibleName = resources.GetString( "$this.AccessibleName" );
            this.AutoScaleBaseSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScaleBaseSize" ) ) );
            this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
            this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
            this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
            this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
            this.ClientSize = ( (System.Drawing.Size)( resources.GetObject( "$this.ClientSize" ) ) );
            this.Controls.Add( this.lbTitle );
            this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
            this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
            this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
            this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
            this.MaximizeBox = false;
            this.MaximumSize = ( (System.Drawing.Size)( resources.GetObject( "$this.MaximumSize" ) ) );
            this.MinimumSize = ( (System.Drawing.Size)( resources.GetObject( "$this.MinimumSize" ) ) );
            this.Name = "MainForm";
            this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
            this.ShowInTaskbar = false;
            this.StartPosition = ( (System.Windows.Forms.FormStartPosition)( resources.GetObject( "$this.StartPosition" ) ) );
            this.Text = resources.GetString( "$this.Text" );
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Closing += new System.ComponentModel.CancelEventHandler( this.MainForm_Closing );
            this.Load += new System.EventHandler( this.MainForm_Load );
            this.Closed += new EventHandler( this.MainForm_Closed );
            ( (System.ComponentModel.ISupportInitialize)( this.tmRefresh ) ).EndInit();
            this.ResumeLayout( false );

        }
		#endregion

        /// <summary>
        /// InitFileWatching runs before the handler is attached, so a matching window message that
        /// arrives earlier raises no refresh.
        /// </summary>
        private void MainForm_Load( object sender, System.EventArgs e )
        {
            SysLog.Trace( SysLog.Type.Info, "Start MainForm Load" );
            _fileWatcherManager.InitFileWatching();
            _messageListener.OnMessage += new MessageEventHandler( _fileWatcherManager.RefreshProtect );
            SysLog.Trace( SysLog.Type.Info, "Finish MainForm Load" );
        }

        /// <summary>
        /// Created, modified and renamed files all go to the same ProtectEngine call. For a rename,
        /// only the new name is passed on.
        /// </summary>
        private void axFileWatcher1_FileCreated( FileCreatedEventArgs e )
        {
            SysLog.Trace( SysLog.Type.Info, string.Format( "File Created : FileName={0}", e.fileName ) );
            _protectEngine.WriteFileAndStartLiveProtect( e.fileName );
        }

        private void axFileWatcher1_FileModified( FileModifiedEventArgs e )
        {
            SysLog.Trace( SysLog.Type.Info, string.Format( "File Modified : FileName={0}", e.fileName ) );
            _protectEngine.WriteFileAndStartLiveProtect( e.fileName );
        }

        private void axFileWatcher1_FileRenamed( FileRenamedEventArgs e )
        {
            SysLog.Trace( SysLog.Type.Info, string.Format( "File Renamed : OldFileName={0}; NewFileName={1}", e.oldName, e.newName ) );
            _protectEngine.WriteFileAndStartLiveProtect( e.newName );
        }

        /// <summary>
        /// Folder events go to a recursive walk that queues or writes every file beneath the
        /// folder.
        /// </summary>
        private void axFileWatcher1_FolderCreated( FolderCreatedEventArgs e )
        {
            SysLog.Trace( SysLog.Type.Info, string.Format( "Folder Created : FolderName={0}", e.folderName ) );
            _protectEngine.WriteFolderAndStartLiveProtect( e.folderName );
        }

        private void axFileWatcher1_FolderMoved( FolderMovedEventArgs e )
        {
            SysLog.Trace( SysLog.Type.Info, string.Format( "Folder Moved : FolderName={0}", e.newName ) );
            _protectEngine.WriteFolderAndStartLiveProtect( e.newName );
        }


        /// <summary>
        /// A removed path is handed on only if a file exists there again. ProtectEngine does not check that the
        /// file still exists.
        /// </summary>
        private void axFileWatcher1_FileRemoved( FileRemovedEventArgs e )
        {
            SysLog.Trace( SysLog.Type.Info, string.Format( "File Removed : FileName={0}", e.fileName ) );
            if ( File.Exists( e.fileName ) )
                _protectEngine.WriteFileAndStartLiveProtect( e.fileName );
        }

        /// <summary>
        /// The loader is expected in the application's startup folder. If it is not there,
        /// Process.Start throws out of this handler.
        /// </summary>
        private void miStart_Click( object sender, System.EventArgs e )
        {
            string startUpPath = System.Windows.Forms.Application.StartupPath + @"\VALSAFENLoader.exe";
            SysLog.Trace( SysLog.Type.Info, "Try to start VALSAFENLoader from " + startUpPath );
            Process.Start( startUpPath );
        }

        private void miExit_Click( object sender, System.EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Fires once, 10 ms after start. It disables itself and hides the form, which already
        /// starts minimized and off the taskbar, leaving only the tray icon.
        /// </summary>
        private void tmStart_Tick( object sender, System.EventArgs e )
        {
            this.tmStart.Enabled = false;
            Hide();
        }

        /// <summary>
        /// Because SynchronizingObject is the form, this handler runs on the form's thread every
        /// 15000 ms rather than on a pool thread.
        /// </summary>
        private void tmRefresh_Elapsed( object sender, System.Timers.ElapsedEventArgs e )
        {
            _fileWatcherManager.RefreshProtect();
        }
        private void MainForm_Closed( object sender, EventArgs e )
        {
            this.niLiveProtect.Visible = false;
            SysLog.Trace( "Exit" );
        }

        /// <summary>
        /// The open item is hidden while the upload agent is running.
        /// </summary>
        private void cmMenu_Popup( object sender, System.EventArgs e )
        {
            this.miStart.Visible = !ValsafenUploadAgentProcess.ValsafenUploadAgentIsRuning;
        }

        /// <summary>
        /// Each message reaches the listener first and is then still passed to the base form, so
        /// listening never consumes a message.
        /// </summary>
        protected override void WndProc( ref Message msg )
        {
            _messageListener.Listen( ref msg );
            base.WndProc( ref msg );
        }

        /// <summary>
        /// Closing, Closed and Dispose all hide the tray icon, so it disappears whichever of them
        /// runs first.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.niLiveProtect.Visible = false;
        	SysLog.Trace( "Exit" );
        }
	}
}
