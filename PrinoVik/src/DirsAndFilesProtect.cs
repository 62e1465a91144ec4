/*
 * Pairs a folder tree with a checkable file list and keeps the list in step with two protect
 * managers owned by the tree. Selecting a tree node fills the list from DataProvider. Checking or
 * unchecking a row adds the file to, or removes it from, protectManager. When EnableLiveProtect is
 * on, rows are coloured by _liveProtectManager. Change events from both managers re-sync the rows.
 * A version column can open a combo editor through versionProvider. Expanding or collapsing the
 * tree restarts a cache walk that is cancelled by a pass counter. DataProvider and ImagesProvider
 * must be set before LoadStartNodes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using NordaRix;

namespace PrinoVik
{
	/// <summary>
	/// Summary description for DirsAndFilesProtect.
	/// </summary>
	public class DirsAndFilesProtect : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlFolders;
		private System.Windows.Forms.Panel pnlFiles;
		private System.Windows.Forms.ContextMenu mncListView;
		private System.Windows.Forms.MenuItem mniView;
		private System.Windows.Forms.MenuItem mniLarge;
		private System.Windows.Forms.MenuItem mniDetails;
		private System.Windows.Forms.MenuItem mniSmal;
		private System.Windows.Forms.MenuItem mniList;
		private System.Windows.Forms.MenuItem mniSelect;
		private System.Windows.Forms.MenuItem mniDeselect;
		private ExplorerTreeView trvFolders;
		private EditingListView.ListViewEx ltvFiles;
		private System.Windows.Forms.MenuItem mniEnableLiveProtect;
		private System.Windows.Forms.MenuItem mniDisableLiveProtect;
		private SilentComboBox ddlVersion;
		private System.Windows.Forms.Splitter fcSplitter;
        private MenuItem mniDelete;
		/// <summary>
		/// When false, SetDataToItem and _liveProtectManager_ChangeState skip colouring, and the
		/// context menu hides both live-protect items.
		/// </summary>
		private bool _enableLiveProtect = false;
        /// <summary>
        /// The row whose version cell is being edited. It is set in ltvFiles_SubItemClicked and
        /// cleared in ltvFiles_SubItemEndEditing, and ddlVersion_SelectedIndexChanged dereferences
        /// it without a check.
        /// </summary>
        private ListViewItem editingItem = null;
		/// <summary>
		/// Возникает во время события <see cref="System.Windows.Forms.TreeView.AfterSelect"/> компонента <see cref="ExplorerTreeView"/>
		/// </summary>
		public event TreeViewEventHandler TreeAfterSelect;

		/// <summary>
		/// Вызов события <see cref="TreeAfterSelect"/>
		/// </summary>
		protected virtual void OnTreeAfterSelect(TreeViewEventArgs e)
		{
			if (TreeAfterSelect != null)
			{
				TreeAfterSelect(this, e);
			}
		}

		/// <summary>
		/// Событие возникает при выполнении команды
		/// </summary>
		public event CommandEventHandler Command;

		/// <summary>
		/// Вызов события <see cref="Command"/>
		/// </summary>
		protected virtual void OnCommand(string commandName, ArrayList tags)
		{
			// Only "Delete" is raised from this class, with the tags of the selected rows.
			if (Command != null)
			{
				Command(this, new CommandEventArgs(commandName, tags));
			}
		}

		/// <summary>
		/// Событие возникает во время события <see cref="System.Windows.Forms.ListView.SelectedIndexChanged"/> компонента <see cref="EditingListView.ListViewEx"/>
		/// </summary>
		public event EventHandler ListViewSelectedIndexChanged;

		/// <summary>
		/// Вызов события <see cref="ListViewSelectedIndexChanged"/>
		/// </summary>
		protected virtual void OnSelectedIndexChanged(EventArgs e)
		{
			if (ListViewSelectedIndexChanged != null)
			{
				ListViewSelectedIndexChanged(this, e);
			}
		}

		/// <summary>
		/// Only the most recent walk thread is kept here; earlier threads are neither joined nor
		/// stopped through this field.
		/// </summary>
		private System.Threading.Thread thread = null;
		/// <summary>
		/// Generation number of the cache walk; a walk that sees a different value than the one it
		/// started with returns.
		/// </summary>
		private int fillPass = 0;

        private delegate void UiSafeMethodDelegate(TreeNodeCollection nodes);

		/// <summary>
		/// Null turns off both the version-cell editor and the custom drawing of that cell.
		/// </summary>
		private IVersionProvider versionProvider = null;

		/// <summary>
		/// Конструктор
		/// </summary>
		public DirsAndFilesProtect()
		{
			// The protect managers are members of trvFolders, so the tree has to exist before the
			// handlers below are attached.
			InitializeComponent();

			trvFolders.ThrowMessageBox += new RecursiveFSTreeView.ThrowMessageBoxEventHandler(trvFolders_ThrowMessageBox);
			trvFolders.protectManager.ChangeState += new ProtectManager.ChangeStateEventHandler(protectManager_ChangeState);
			trvFolders._liveProtectManager.ChangeState += new ProtectManager.ChangeStateEventHandler(_liveProtectManager_ChangeState);
			trvFolders.AfterCollapse += new TreeViewEventHandler(trvFolders_AfterCollapse);
			trvFolders.AfterExpand += new TreeViewEventHandler(trvFolders_AfterExpand);
		}

		/// <summary>
		/// Layout, texts and flags come from the resource file; the items preset in ddlVersion are
		/// replaced each time a version cell is edited.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirsAndFilesProtect));
			this.pnlFolders = new System.Windows.Forms.Panel();
			this.trvFolders = new PrinoVik.ExplorerTreeView();
			this.fcSplitter = new System.Windows.Forms.Splitter();
			this.pnlFiles = new System.Windows.Forms.Panel();
			this.ddlVersion = new NordaRix.SilentComboBox();
			this.ltvFiles = new PrinoVik.EditingListView.ListViewEx();
			this.mncListView = new System.Windows.Forms.ContextMenu();
			this.mniView = new System.Windows.Forms.MenuItem();
			this.mniLarge = new System.Windows.Forms.MenuItem();
			this.mniDetails = new System.Windows.Forms.MenuItem();
			this.mniSmal = new System.Windows.Forms.MenuItem();
			this.mniList = new System.Windows.Forms.MenuItem();
			this.mniSelect = new System.Windows.Forms.MenuItem();
			this.mniDeselect = new System.Windows.Forms.MenuItem();
			this.mniEnableLiveProtect = new System.Windows.Forms.MenuItem();
			this.mniDisableLiveProtect = new System.Windows.Forms.MenuItem();
			this.mniDelete = new System.Windows.Forms.MenuItem();
			this.pnlFolders.SuspendLayout();
			this.pnlFiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFolders
			// 
			this.pnlFolders.AccessibleDescription = resources.GetString("pnlFolders.AccessibleDescription");
			this.pnlFolders.AccessibleName = resources.GetString("pnlFolders.AccessibleName");
			this.pnlFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlFolders.Anchor")));
			this.pnlFolders.AutoScroll = ((bool)(resources.GetObject("pnlFolders.AutoScroll")));
			this.pnlFolders.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlFolders.AutoScrollMargin")));
			this.pnlFolders.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlFolders.AutoScrollMinSize")));
			this.pnlFolders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFolders.BackgroundImage")));
			this.pnlFolders.Controls.Add(this.trvFolders);
			this.pnlFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlFolders.Dock")));
			this.pnlFolders.Enabled = ((bool)(resources.GetObject("pnlFolders.Enabled")));
			this.pnlFolders.Font = ((System.Drawing.Font)(resources.GetObject("pnlFolders.Font")));
			this.pnlFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlFolders.ImeMode")));
			this.pnlFolders.Location = ((System.Drawing.Point)(resources.GetObject("pnlFolders.Location")));
			this.pnlFolders.Name = "pnlFolders";
			this.pnlFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlFolders.RightToLeft")));
			this.pnlFolders.Size = ((System.Drawing.Size)(resources.GetObject("pnlFolders.Size")));
			this.pnlFolders.TabIndex = ((int)(resources.GetObject("pnlFolders.TabIndex")));
			this.pnlFolders.Text = resources.GetString("pnlFolders.Text");
			this.pnlFolders.Visible = ((bool)(resources.GetObject("pnlFolders.Visible")));
			// 
			// trvFolders
			// 
			this.trvFolders.AccessibleDescription = resources.GetString("trvFolders.AccessibleDescription");
			this.trvFolders.AccessibleName = resources.GetString("trvFolders.AccessibleName");
			this.trvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("trvFolders.Anchor")));
			this.trvFolders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trvFolders.BackgroundImage")));
			this.trvFolders.DataProvider = null;
			this.trvFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("trvFolders.Dock")));
			this.trvFolders.Enabled = ((bool)(resources.GetObject("trvFolders.Enabled")));
			this.trvFolders.Font = ((System.Drawing.Font)(resources.GetObject("trvFolders.Font")));
			this.trvFolders.ImageIndex = ((int)(resources.GetObject("trvFolders.ImageIndex")));
			this.trvFolders.ImagesProvider = null;
			this.trvFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("trvFolders.ImeMode")));
			this.trvFolders.Indent = ((int)(resources.GetObject("trvFolders.Indent")));
			this.trvFolders.ItemHeight = ((int)(resources.GetObject("trvFolders.ItemHeight")));
			this.trvFolders.Location = ((System.Drawing.Point)(resources.GetObject("trvFolders.Location")));
			this.trvFolders.Name = "trvFolders";
			this.trvFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("trvFolders.RightToLeft")));
			this.trvFolders.SelectedImageIndex = ((int)(resources.GetObject("trvFolders.SelectedImageIndex")));
			this.trvFolders.Size = ((System.Drawing.Size)(resources.GetObject("trvFolders.Size")));
			this.trvFolders.TabIndex = ((int)(resources.GetObject("trvFolders.TabIndex")));
			this.trvFolders.Text = resources.GetString("trvFolders.Text");
			this.trvFolders.Visible = ((bool)(resources.GetObject("trvFolders.Visible")));
			this.trvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvFolders_AfterSelect);
			// 
			// fcSplitter
			// 
			this.fcSplitter.AccessibleDescription = resources.GetString("fcSplitter.AccessibleDescription");
			this.fcSplitter.AccessibleName = resources.GetString("fcSplitter.AccessibleName");
			this.fcSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fcSplitter.Anchor")));
			this.fcSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fcSplitter.BackgroundImage")));
			this.fcSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fcSplitter.Dock")));
			this.fcSplitter.Enabled = ((bool)(resources.GetObject("fcSplitter.Enabled")));
			this.fcSplitter.Font = ((System.Drawing.Font)(resources.GetObject("fcSplitter.Font")));
			this.fcSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fcSplitter.ImeMode")));
			this.fcSplitter.Location = ((System.Drawing.Point)(resources.GetObject("fcSplitter.Location")));
			this.fcSplitter.MinExtra = ((int)(resources.GetObject("fcSplitter.MinExtra")));
			this.fcSplitter.MinSize = ((int)(resources.GetObject("fcSplitter.MinSize")));
			this.fcSplitter.Name = "fcSplitter";
			this.fcSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fcSplitter.RightToLeft")));
			this.fcSplitter.Size = ((System.Drawing.Size)(resources.GetObject("fcSplitter.Size")));
			this.fcSplitter.TabIndex = ((int)(resources.GetObject("fcSplitter.TabIndex")));
			this.fcSplitter.TabStop = false;
			this.fcSplitter.Visible = ((bool)(resources.GetObject("fcSplitter.Visible")));
			// 
			// pnlFiles
			// 
			this.pnlFiles.AccessibleDescription = resources.GetString("pnlFiles.AccessibleDescription");
			this.pnlFiles.AccessibleName = resources.GetString("pnlFiles.AccessibleName");
			this.pnlFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlFiles.Anchor")));
			this.pnlFiles.AutoScroll = ((bool)(resources.GetObject("pnlFiles.AutoScroll")));
			this.pnlFiles.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlFiles.AutoScrollMargin")));
			this.pnlFiles.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlFiles.AutoScrollMinSize")));
			this.pnlFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFiles.BackgroundImage")));
			this.pnlFiles.Controls.Add(this.ddlVersion);
			this.pnlFiles.Controls.Add(this.ltvFiles);
			this.pnlFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlFiles.Dock")));
			this.pnlFiles.Enabled = ((bool)(resources.GetObject("pnlFiles.Enabled")));
			this.pnlFiles.Font = ((System.Drawing.Font)(resources.GetObject("pnlFiles.Font")));
			this.pnlFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlFiles.ImeMode")));
			this.pnlFiles.Location = ((System.Drawing.Point)(resources.GetObject("pnlFiles.Location")));
			this.pnlFiles.Name = "pnlFiles";
			this.pnlFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlFiles.RightToLeft")));
			this.pnlFiles.Size = ((System.Drawing.Size)(resources.GetObject("pnlFiles.Size")));
			this.pnlFiles.TabIndex = ((int)(resources.GetObject("pnlFiles.TabIndex")));
			this.pnlFiles.Text = resources.GetString("pnlFiles.Text");
			this.pnlFiles.Visible = ((bool)(resources.GetObject("pnlFiles.Visible")));
			// 
			// ddlVersion
			// 
			this.ddlVersion.AccessibleDescription = resources.GetString("ddlVersion.AccessibleDescription");
			this.ddlVersion.AccessibleName = resources.GetString("ddlVersion.AccessibleName");
			this.ddlVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ddlVersion.Anchor")));
			this.ddlVersion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ddlVersion.BackgroundImage")));
			this.ddlVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ddlVersion.Dock")));
			this.ddlVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ddlVersion.Enabled = ((bool)(resources.GetObject("ddlVersion.Enabled")));
			this.ddlVersion.Font = ((System.Drawing.Font)(resources.GetObject("ddlVersion.Font")));
			this.ddlVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ddlVersion.ImeMode")));
			this.ddlVersion.IntegralHeight = ((bool)(resources.GetObject("ddlVersion.IntegralHeight")));
			this.ddlVersion.ItemHeight = ((int)(resources.GetObject("ddlVersion.ItemHeight")));
			this.ddlVersion.Items.AddRange(new object[] {
														resources.GetString("ddlVersion.Items"),
														resources.GetString("ddlVersion.Items1"),
														resources.GetString("ddlVersion.Items2"),
														resources.GetString("ddlVersion.Items3"),
														resources.GetString("ddlVersion.Items4"),
														resources.GetString("ddlVersion.Items5"),
														resources.GetString("ddlVersion.Items6")});
			this.ddlVersion.Location = ((System.Drawing.Point)(resources.GetObject("ddlVersion.Location")));
			this.ddlVersion.MaxDropDownItems = ((int)(resources.GetObject("ddlVersion.MaxDropDownItems")));
			this.ddlVersion.MaxLength = ((int)(resources.GetObject("ddlVersion.MaxLength")));
			this.ddlVersion.Name = "ddlVersion";
			this.ddlVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ddlVersion.RightToLeft")));
			this.ddlVersion.Size = ((System.Drawing.Size)(resources.GetObject("ddlVersion.Size")));
			this.ddlVersion.TabIndex = ((int)(resources.GetObject("ddlVersion.TabIndex")));
			this.ddlVersion.Text = resources.GetString("ddlVersion.Text");
			this.ddlVersion.Visible = ((bool)(resources.GetObject("ddlVersion.Visible")));
			this.ddlVersion.SelectedIndexChanged += new System.EventHandler(this.ddlVersion_SelectedIndexChanged);
			// 
			// ltvFiles
			// 
			this.ltvFiles.AccessibleDescription = resources.GetString("ltvFiles.AccessibleDescription");
			this.ltvFiles.AccessibleName = resources.GetString("ltvFiles.AccessibleName");
			this.ltvFiles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("ltvFiles.Alignment")));
			this.ltvFiles.AllowColumnReorder = true;
			this.ltvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ltvFiles.Anchor")));
			this.ltvFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ltvFiles.BackgroundImage")));
			this.ltvFiles.CheckBoxes = true;
			this.ltvFiles.ContextMenu = this.mncListView;
			this.ltvFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ltvFiles.Dock")));
			this.ltvFiles.DoubleClickActivation = false;
			this.ltvFiles.Enabled = ((bool)(resources.GetObject("ltvFiles.Enabled")));
			this.ltvFiles.Font = ((System.Drawing.Font)(resources.GetObject("ltvFiles.Font")));
			this.ltvFiles.FullRowSelect = true;
			this.ltvFiles.GridLines = true;
			this.ltvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ltvFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ltvFiles.ImeMode")));
			this.ltvFiles.LabelWrap = ((bool)(resources.GetObject("ltvFiles.LabelWrap")));
			this.ltvFiles.Location = ((System.Drawing.Point)(resources.GetObject("ltvFiles.Location")));
			this.ltvFiles.Name = "ltvFiles";
			this.ltvFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ltvFiles.RightToLeft")));
			this.ltvFiles.Size = ((System.Drawing.Size)(resources.GetObject("ltvFiles.Size")));
			this.ltvFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.ltvFiles.TabIndex = ((int)(resources.GetObject("ltvFiles.TabIndex")));
			this.ltvFiles.Text = resources.GetString("ltvFiles.Text");
			this.ltvFiles.View = System.Windows.Forms.View.Details;
			this.ltvFiles.Visible = ((bool)(resources.GetObject("ltvFiles.Visible")));
			this.ltvFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ltvFiles_ItemCheck);
			this.ltvFiles.SelectedIndexChanged += new System.EventHandler(this.ltvFiles_SelectedIndexChanged);
			this.ltvFiles.SubItemEndEditing += new PrinoVik.EditingListView.SubItemEndEditingEventHandler(this.ltvFiles_SubItemEndEditing);
			this.ltvFiles.CustomDraw += new PrinoVik.EditingListView.CustomDrawHandler(this.ltvFiles_CustomDraw);
			this.ltvFiles.SubItemClicked += new PrinoVik.EditingListView.SubItemEventHandler(this.ltvFiles_SubItemClicked);
			// 
			// mncListView
			// 
			this.mncListView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.mniView,
																						this.mniSelect,
																						this.mniDeselect,
																						this.mniEnableLiveProtect,
																						this.mniDisableLiveProtect,
																						this.mniDelete});
			this.mncListView.Popup += new System.EventHandler(this.mncListView_Popup);
			this.mncListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mncListView.RightToLeft")));
			// 
			// mniView
			// 
			this.mniView.Enabled = ((bool)(resources.GetObject("mniView.Enabled")));
			this.mniView.Index = 0;
			this.mniView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mniLarge,
																					this.mniDetails,
																					this.mniSmal,
																					this.mniList});
			this.mniView.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniView.Shortcut")));
			this.mniView.ShowShortcut = ((bool)(resources.GetObject("mniView.ShowShortcut")));
			this.mniView.Text = resources.GetString("mniView.Text");
			this.mniView.Visible = ((bool)(resources.GetObject("mniView.Visible")));
			this.mniView.Popup += new System.EventHandler(this.mniView_Popup);
			// 
			// mniLarge
			// 
			this.mniLarge.Enabled = ((bool)(resources.GetObject("mniLarge.Enabled")));
			this.mniLarge.Index = 0;
			this.mniLarge.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniLarge.Shortcut")));
			this.mniLarge.ShowShortcut = ((bool)(resources.GetObject("mniLarge.ShowShortcut")));
			this.mniLarge.Text = resources.GetString("mniLarge.Text");
			this.mniLarge.Visible = ((bool)(resources.GetObject("mniLarge.Visible")));
			this.mniLarge.Click += new System.EventHandler(this.mniLarge_Click);
			// 
			// mniDetails
			// 
			this.mniDetails.Enabled = ((bool)(resources.GetObject("mniDetails.Enabled")));
			this.mniDetails.Index = 1;
			this.mniDetails.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDetails.Shortcut")));
			this.mniDetails.ShowShortcut = ((bool)(resources.GetObject("mniDetails.ShowShortcut")));
			this.mniDetails.Text = resources.GetString("mniDetails.Text");
			this.mniDetails.Visible = ((bool)(resources.GetObject("mniDetails.Visible")));
			this.mniDetails.Click += new System.EventHandler(this.mniDetails_Click);
			// 
			// mniSmal
			// 
			this.mniSmal.Enabled = ((bool)(resources.GetObject("mniSmal.Enabled")));
			this.mniSmal.Index = 2;
			this.mniSmal.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniSmal.Shortcut")));
			this.mniSmal.ShowShortcut = ((bool)(resources.GetObject("mniSmal.ShowShortcut")));
			this.mniSmal.Text = resources.GetString("mniSmal.Text");
			this.mniSmal.Visible = ((bool)(resources.GetObject("mniSmal.Visible")));
			this.mniSmal.Click += new System.EventHandler(this.mniSmal_Click);
			// 
			// mniList
			// 
			this.mniList.Enabled = ((bool)(resources.GetObject("mniList.Enabled")));
			this.mniList.Index = 3;
			this.mniList.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniList.Shortcut")));
			this.mniList.ShowShortcut = ((bool)(resources.GetObject("mniList.ShowShortcut")));
			this.mniList.Text = resources.GetString("mniList.Text");
			this.mniList.Visible = ((bool)(resources.GetObject("mniList.Visible")));
			this.mniList.Click += new System.EventHandler(this.mniList_Click);
			// 
			// mniSelect
			// 
			this.mniSelect.Enabled = ((bool)(resources.GetObject("mniSelect.Enabled")));
			this.mniSelect.Index = 1;
			this.mniSelect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniSelect.Shortcut")));
			this.mniSelect.ShowShortcut = ((bool)(resources.GetObject("mniSelect.ShowShortcut")));
			this.mniSelect.Text = resources.GetString("mniSelect.Text");
			this.mniSelect.Visible = ((bool)(resources.GetObject("mniSelect.Visible")));
			this.mniSelect.Click += new System.EventHandler(this.mniSelect_Click);
			// 
			// mniDeselect
			// 
			this.mniDeselect.Enabled = ((bool)(resources.GetObject("mniDeselect.Enabled")));
			this.mniDeselect.Index = 2;
			this.mniDeselect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDeselect.Shortcut")));
			this.mniDeselect.ShowShortcut = ((bool)(resources.GetObject("mniDeselect.ShowShortcut")));
			this.mniDeselect.Text = resources.GetString("mniDeselect.Text");
			this.mniDeselect.Visible = ((bool)(resources.GetObject("mniDeselect.Visible")));
			this.mniDeselect.Click += new System.EventHandler(this.mniDeselect_Click);
			// 
			// mniEnableLiveProtect
			// 
			this.mniEnableLiveProtect.Enabled = ((bool)(resources.GetObject("mniEnableLiveProtect.Enabled")));
			this.mniEnableLiveProtect.Index = 3;
			this.mniEnableLiveProtect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniEnableLiveProtect.Shortcut")));
			this.mniEnableLiveProtect.ShowShortcut = ((bool)(resources.GetObject("mniEnableLiveProtect.ShowShortcut")));
			this.mniEnableLiveProtect.Text = resources.GetString("mniEnableLiveProtect.Text");
			this.mniEnableLiveProtect.Visible = ((bool)(resources.GetObject("mniEnableLiveProtect.Visible")));
			this.mniEnableLiveProtect.Click += new System.EventHandler(this.mniEnableLiveProtect_Click);
			// 
			// mniDisableLiveProtect
			// 
			this.mniDisableLiveProtect.Enabled = ((bool)(resources.GetObject("mniDisableLiveProtect.Enabled")));
			this.mniDisableLiveProtect.Index = 4;
			this.mniDisableLiveProtect.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDisableLiveProtect.Shortcut")));
			this.mniDisableLiveProtect.ShowShortcut = ((bool)(resources.GetObject("mniDisableLiveProtect.ShowShortcut")));
			this.mniDisableLiveProtect.Text = resources.GetString("mniDisableLiveProtect.Text");
			this.mniDisableLiveProtect.Visible = ((bool)(resources.GetObject("mniDisableLiveProtect.Visible")));
			this.mniDisableLiveProtect.Click += new System.EventHandler(this.mniDisableLiveProtect_Click);
			// 
			// mniDelete
			// 
			this.mniDelete.Enabled = ((bool)(resources.GetObject("mniDelete.Enabled")));
			this.mniDelete.Index = 5;
			this.mniDelete.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mniDelete.Shortcut")));
			this.mniDelete.ShowShortcut = ((bool)(resources.GetObject("mniDelete.ShowShortcut")));
			this.mniDelete.Text = resources.GetString("mniDelete.Text");
			this.mniDelete.Visible = ((bool)(resources.GetObject("mniDelete.Visible")));
			this.mniDelete.Click += new System.EventHandler(this.mniDelete_Click);
			// 
			// DirsAndFilesProtect
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlFiles);
			this.Controls.Add(this.fcSplitter);
			this.Controls.Add(this.pnlFolders);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DirsAndFilesProtect";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlFolders.ResumeLayout(false);
			this.pnlFiles.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Функция заполняет таблицу из компонента <see cref="ListView"/>
		/// </summary>
		public void LoadStartNodes()
		{
			// Clearing the ListView drops its columns as well as its rows, which is why
			// LoadColumns rebuilds them right after.
			ltvFiles.Clear();

			LoadColumns();

			// ImagesProvider must already be assigned or this dereference fails.
			ltvFiles.LargeImageList = ImagesProvider.ListViewLargeImages;
			ltvFiles.SmallImageList = ImagesProvider.ListViewSmallImages;

			trvFolders.LoadStartNodes();
			AsyncCacheData();
		}

		private void ltvFiles_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Row tags hold the file key used by both protect managers.
			string currTag = ltvFiles.Items[e.Index].Tag.ToString();
			if (e.NewValue == CheckState.Checked)
			{
                trvFolders.protectManager.AddProtectFile(currTag);
			}
			else
			{
				// A file under live protection cannot be unprotected here; the message is shown
				// and the check is forced back on by rewriting NewValue.
				if (trvFolders._liveProtectManager.SortedProtectedFiles.Contains(currTag))
				{
					OnThrowMessageBox();
					e.NewValue = CheckState.Checked;
				}				
				else
				{
					trvFolders.protectManager.RemoveProtectFile(currTag);
				}
			}
		}

		/// <summary>
		/// Setting Checked on rows in the list raises ItemCheck for each one, so every change still
		/// goes through ltvFiles_ItemCheck and its live-protection refusal.
		/// </summary>
		private void CheckAll(bool check)
		{
			foreach (ListViewItem item in ltvFiles.Items)
			{
				item.Checked = check;
			}
		}

		private void mniLarge_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = View.LargeIcon;
		}

		private void mniDetails_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = View.Details;
		}

		private void mniSmal_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = View.SmallIcon;
		}

		private void mniList_Click(object sender, System.EventArgs e)
		{
			ltvFiles.View = View.List;
		}

		/// <summary>
		/// Clears all four marks, then marks only the entry matching the current view.
		/// </summary>
		private void mniView_Popup(object sender, System.EventArgs e)
		{
			mniLarge.Checked = false;
			mniDetails.Checked = false;
			mniSmal.Checked = false;
			mniList.Checked = false;
			switch (ltvFiles.View)
			{
				case View.LargeIcon:
					mniLarge.Checked = true;
					break;
				case View.Details:
					mniDetails.Checked = true;
					break;
				case View.SmallIcon:
					mniSmal.Checked = true;
					break;
				case View.List:
					mniList.Checked = true;
					break;
			}
		}

		private void mniSelect_Click(object sender, System.EventArgs e)
		{
			// With no folder selected there is no row set to act on.
			if (trvFolders.SelectedNode == null)
			{
				return;
			}
			CheckAll(true);
		}

		private void mniDeselect_Click(object sender, System.EventArgs e)
		{
			if (trvFolders.SelectedNode == null)
			{
				return;
			}
			CheckAll(false);
		}

		/// <summary>
		/// Expects listItem to hold at most one sub-item entry, because the remaining values are
		/// appended. For SubItems {"a.txt","12 KB","v2"} the text becomes "a.txt" and two entries
		/// are added. The check state and optional colour come from the managers by tag.
		/// </summary>
		private void SetDataToItem(ListViewItem listItem, ListViewItemData subItems)
		{
			listItem.Text = subItems.SubItems[0];
			for(int i = 1; i < subItems.SubItems.Length; i++)
			{
				listItem.SubItems.Add(subItems.SubItems[i]);
			}
			int imageIndex = ImagesProvider.GetIndexInListView(subItems.Tag);			
			listItem.ImageIndex = imageIndex;

			string itemTag = subItems.Tag.ToString();
			listItem.Checked = trvFolders.protectManager.IsProtectFile(itemTag);
			if(_enableLiveProtect)
			{
				bool isProtect = trvFolders._liveProtectManager.IsProtectFile(itemTag);
				SetLiveProtectState(listItem, isProtect);
			}
			// The tag is copied from the data object, not from its string form used for the
			// manager lookups.
			listItem.Tag = subItems.Tag;
		}		

		private void trvFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Rows are cleared even for tags that will not be filled, so a special node shows an
			// empty list.
			ltvFiles.Items.Clear();
			ltvFiles.BeginUpdate();
			
			string nodeTag = (string)e.Node.Tag;
			// Tags containing "spetial:" are not passed to DataProvider.
			if (nodeTag != null && nodeTag.IndexOf("spetial:") == -1)
			{
				int itemsOnForm = 0;
				ArrayList listItems = DataProvider.GetItemsForNode(nodeTag);
				foreach (object item in listItems)
				{
					ListViewItemData listItemData = DataProvider.GetSubItemsForItem(item);
					
					System.Windows.Forms.ListViewItem listItem = new System.Windows.Forms.ListViewItem();	

					SetDataToItem(listItem, listItemData);

					ltvFiles.Items.Add(listItem);

					itemsOnForm++;
					// Every 23 rows the message queue is pumped so the UI stays responsive. With
					// 50 rows that happens after rows 23 and 46. If the user picked another node
					// during the pump, that node's own AfterSelect has run and this fill stops.
					if(itemsOnForm % 23 == 0) 
					{
						System.Windows.Forms.Application.DoEvents();
						if (trvFolders.SelectedNode != e.Node)
						{
							break;
						}
					}
				}

			}
			ltvFiles.EndUpdate();


			this.Cursor = System.Windows.Forms.Cursors.Default;
			// Raised after filling, even when the fill was cut short.
			OnTreeAfterSelect(e);
		}

		private void ltvFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnSelectedIndexChanged(e);
		}

		private void protectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			// Unhooking ItemCheck stops the re-sync below from being fed back into protectManager
			// as if the user had clicked.
			ltvFiles.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.ltvFiles_ItemCheck);
			foreach (ListViewItem item in ltvFiles.Items)
			{
				string nameNode = item.Tag.ToString();
				bool isState = trvFolders.protectManager.IsProtectFile(nameNode);
				// The XOR touches only rows whose check differs from the manager's state.
				if (item.Checked ^ isState)
				{
					item.Checked = isState;
				}
			}
			ltvFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ltvFiles_ItemCheck);
		}

		/// <summary>
		/// Recolours every row from the live manager, but only while live protection display is
		/// enabled.
		/// </summary>
		private void _liveProtectManager_ChangeState(object sender, ProtectManager.ProtectEventArgs e)
		{
			if(_enableLiveProtect)
			{
				foreach (ListViewItem item in ltvFiles.Items)
				{
					string nameNode = item.Tag.ToString();
					bool isState = trvFolders._liveProtectManager.IsProtectFile(nameNode);
					SetLiveProtectState(item, isState);
				}
			}

		}

		private void ltvFiles_SubItemClicked(object sender, EditingListView.SubItemEventArgs e)
		{
			// Editing opens only in the version column and only for items with at least two
			// versions, the same test ltvFiles_CustomDraw uses to draw the combo button.
			if (versionProvider != null && e.SubItem == versionProvider.GetVersionColumn())
			{
				ArrayList versions = versionProvider.GetVersionsForItem(e.Item.Tag);
				if (versions.Count < 2)
				{
					return;
				}
				// Set before the combo is changed, since ddlVersion_SelectedIndexChanged reads
				// editingItem.
				editingItem = e.Item;
				ddlVersion.Items.Clear();
				foreach (object versinInfo in versions)
				{
					ddlVersion.Items.Add(versinInfo);
				}
				ddlVersion.SelectedItem = versionProvider.GetCurrentVersion(e.Item.Tag);

				ltvFiles.StartEditing(ddlVersion, e.Item, e.SubItem);
			}
		}

		private void ltvFiles_CustomDraw(object sender, EditingListView.CustomDrawEventArgs e)
		{
			// Cancelling leaves default drawing for every cell except a version cell with a choice
			// of versions.
			if (versionProvider == null || e.SubItem != versionProvider.GetVersionColumn())
			{
				e.Cancel = true;
				return;
			}

			ArrayList versions = versionProvider.GetVersionsForItem(e.Item.Tag);
			if (versions.Count < 2)
			{
				e.Cancel = true;
				return;
			}

			// Retrieve the text for the cell to be drawn.
			string text = e.Item.SubItems[e.SubItem].Text;

			// Draw the background and outlines of the cell using the passed Graphics object:
			Graphics grfx = e.Graphics;

			// The clip is inset by one pixel on the left and bottom, so the grid lines stay
			// visible.
			Rectangle rbounds = new Rectangle(e.Rect.X + 1, e.Rect.Y,
				e.Rect.Width - 1, e.Rect.Height - 1);
			grfx.SetClip(rbounds);

			// Look to see if the item is selected to determine back
			// ground brush:
			if (e.Item.Selected)
			{
				// If the item is selected, draw the item with the selected
				// rendering settings:
				grfx.FillRectangle(System.Drawing.SystemBrushes.Highlight,
					e.Rect);
			}
			else
			{
				// If the item is not selected, paint the background with
				// the ListView background color:
				using (Brush bgBrush = new SolidBrush(ltvFiles.BackColor))
					grfx.FillRectangle(bgBrush, e.Rect);
			}

			// Single-line text, trimmed with an ellipsis when it does not fit beside the button.
			StringFormat formatter = new StringFormat();
			formatter.FormatFlags = StringFormatFlags.NoWrap;
			formatter.Trimming = StringTrimming.EllipsisCharacter;

			// For a cell at X 10 with width 100, the 16-pixel button spans 94–110. The text box
			// starts at 14 and is 76 wide (100 − 16 − 8), so it ends at 90.
			ControlPaint.DrawComboButton(grfx, e.Rect.Right - 16, e.Rect.Top, 16, 16, ButtonState.Normal);
			Rectangle textRectangle = new Rectangle(e.Rect.X + 4, e.Rect.Y,
				e.Rect.Width - 16 - 8, e.Rect.Height);

			if (e.Item.Selected)
			{
				grfx.DrawString(text, ltvFiles.Font,
					System.Drawing.SystemBrushes.HighlightText,
					textRectangle, formatter);
			}
			else
			{
				using (Brush fgBrush = new SolidBrush(ltvFiles.ForeColor))
					grfx.DrawString(text, ltvFiles.Font, fgBrush,
					textRectangle, formatter);
			}
		}

		private void ltvFiles_SubItemEndEditing(object sender, EditingListView.SubItemEndEditingEventArgs e)
		{
			// versionProvider is not null-checked here; this handler only follows an edit started
			// in ltvFiles_SubItemClicked, which requires it.
			versionProvider.SetCurrentVersion(e.Item.Tag, ddlVersion.SelectedItem);
			ListViewItemData subItems = DataProvider.GetSubItemsForItem(e.Item.Tag);
			ltvFiles.BeginUpdate();
			// Strips the row down to one sub-item entry so that SetDataToItem does not append
			// duplicates; a row with 3 entries loses 2.
			while (e.Item.SubItems.Count != 1)
			{
				e.Item.SubItems.RemoveAt(0);
			}
			SetDataToItem(e.Item, subItems);
			ltvFiles.EndUpdate();
			editingItem = null;

		}

		/// <summary>
		/// Applies each version choice to the row immediately while the drop-down is in use, with
		/// the same strip-and-refill as ltvFiles_SubItemEndEditing.
		/// </summary>
		private void ddlVersion_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			versionProvider.SetCurrentVersion(editingItem.Tag, ddlVersion.SelectedItem);
			ListViewItemData subItems = DataProvider.GetSubItemsForItem(editingItem.Tag);
			ltvFiles.BeginUpdate();
			while (editingItem.SubItems.Count != 1)
			{
				editingItem.SubItems.RemoveAt(0); 
			}
			SetDataToItem(editingItem, subItems);
			ltvFiles.EndUpdate();
		}

		/// <summary>
		/// The set of expanded nodes changed, so a new cache pass replaces any pass still running.
		/// </summary>
		private void trvFolders_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			AsyncCacheData();
		}

		private void trvFolders_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			AsyncCacheData();
		}

		/// <summary>
		/// One column is created per provider name, with the width the provider gives for that
		/// name.
		/// </summary>
		private void LoadColumns()
		{
			ltvFiles.BeginUpdate();
			ltvFiles.Columns.Clear();
			foreach (string colName in DataProvider.GetColumnNames())
			{
				ColumnHeader colHeader = new ColumnHeader();
				colHeader.Text = colName;
				colHeader.Width = DataProvider.GetColumnWidth(colName);
				ltvFiles.Columns.Add(colHeader);
			}
			ltvFiles.EndUpdate();
		}

		private void AsyncCacheData()
		{
			// Without provider caching, no walk is started and fillPass is left unchanged.
			if (!DataProvider.UseChache)
			{
				return;
			}

			// Moving the pass number on tells a walk still running to stop at its next check, so
			// only one walk works at a time.
			fillPass++;

			// A new thread is created on every call.
			thread = new System.Threading.Thread(new System.Threading.ThreadStart(AsyncFillNodes));
			thread.Name = "Async Fill Tree View";
			thread.Start();
		}

		private void AsyncFillNodes() 
		{
			// The thread only marshals the walk. Invoke is synchronous, so the walk runs on the UI
			// thread, and the worker thread waits until it returns.
			if (trvFolders.InvokeRequired)
			{
				// Execute the specified delegate on the thread that owns 
				// the control's underlying window handle.
				trvFolders.Invoke(new UiSafeMethodDelegate(AsyncFillNodes), new object[] {trvFolders.Nodes} );
			}
			else
			{
				AsyncFillNodes(trvFolders.Nodes);
			}
		}

		/// <summary>
		/// Walks the node collection, staying responsive through DoEvents and stopping as soon as
		/// fillPass moves on. An empty collection returns at once.
		/// </summary>
		private void AsyncFillNodes(TreeNodeCollection nodes)
		{
			if (nodes.Count == 0)
			{
				return;
			}

			// fillPass is moved on by AsyncCacheData before a new pass starts; the checks after each
			// DoEvents and each nested walk let the old pass stop between nodes.
			int pass = fillPass;
			foreach (TreeNode node in nodes)
			{
				if(pass != fillPass)
				{
					return;
				}
				// A single child tagged "+" marks an unexpanded node. Its children and
				// grandchildren are requested from the provider, the results are discarded, and
				// the node is not descended into.
				if (node.Nodes.Count == 1 && (string)node.Nodes[0].Tag == "+")
				{
					System.Collections.Specialized.StringCollection nameNodes = DataProvider.GetChildsForNode(node.Tag);
					foreach (string nameNode in nameNodes)
					{
						DataProvider.GetChildsForNode(nameNode);

						System.Windows.Forms.Application.DoEvents();
						if (pass != fillPass)
						{
							return;
						}
					}
					continue;
				}

				System.Windows.Forms.Application.DoEvents();
				if(pass != fillPass)
				{
					return;
				}
				// Children of collapsed nodes are skipped; top-level nodes have no parent and are
				// always descended.
				if (node.Parent != null && !node.Parent.IsExpanded)
				{
					continue;
				}
				AsyncFillNodes(node.Nodes);
			}
		}

		/// <summary>
		/// Источник данных
		/// </summary>
		public ITreeDataProvider DataProvider 
		{ 
			// The provider is stored on the tree, so the tree and the list always share one
			// instance.
			get
            {
             return trvFolders.DataProvider; 	
            }
			set
            {
             trvFolders.DataProvider = value; 
            }
		}

        /// <summary>
        /// Reports whether at least one considered row is protected and whether at least one is
        /// not, by the given manager. The scan stops once both are found. With no rows considered,
        /// both stay false. For example, rows protected, not, protected stop after the second row.
        /// </summary>
        void ProtectCount(out bool existProtect, out bool existNotProtect, ProtectManager protectManager, bool selectedOnly)
        {
            existProtect = false;
            existNotProtect = false;
            foreach (ListViewItem item in ltvFiles.Items)
            {
                if (!selectedOnly || item.Selected)
                {
                    string nameNode = item.Tag.ToString();

                    bool isState = protectManager.IsProtectFile(nameNode);                
                    if (isState)
                    {
                        existProtect = true;
                    }
                    else
                    {
                        existNotProtect = true;
                    }
                    if (existProtect && existNotProtect)
                    {
                        break;
                    }
                }
            }
        }

        private void mncListView_Popup(object sender, System.EventArgs e)
        {
            bool existProtect;
            bool existNotProtect;
            // All rows count here, so Select is offered whenever some row is unprotected and
            // Deselect whenever some row is protected.
            ProtectCount(out existProtect, out existNotProtect, trvFolders.protectManager, false);
            mniDeselect.Enabled = existProtect;
            mniSelect.Enabled = existNotProtect;          

            mniDisableLiveProtect.Visible = _enableLiveProtect;
            mniEnableLiveProtect.Visible = _enableLiveProtect;
            if(_enableLiveProtect)
            {
                bool existLiveProtect;
                bool existLiveNotProtect;
                // For live protection only the selected rows count, matching the items the live
                // menu commands act on.
                ProtectCount(out existLiveProtect, out existLiveNotProtect, trvFolders._liveProtectManager, true);
                mniDisableLiveProtect.Enabled = existLiveProtect;
                mniEnableLiveProtect.Enabled = existLiveNotProtect;
            }
            // Visibility of this item is set by EnableDeleteFromServer; here only its enabled
            // state follows the selection.
            mniDelete.Enabled = ltvFiles.SelectedItems.Count > 0;
        }

		private void mniEnableLiveProtect_Click(object sender, System.EventArgs e)
		{
			
			// Row colours are not changed here; they change only through
			// _liveProtectManager_ChangeState.
			foreach (ListViewItem item in ltvFiles.SelectedItems)
			{
				string nameNode = item.Tag.ToString();
				trvFolders._liveProtectManager.AddProtectFile(nameNode);
			}
		}

		private void mniDisableLiveProtect_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in ltvFiles.SelectedItems)
			{
				string nameNode = item.Tag.ToString();
				trvFolders._liveProtectManager.RemoveProtectFile(nameNode);
			}
		}

		
		/// <summary>
		/// Провайдер версий
		/// </summary>
		public IVersionProvider VersionProvider
		{
			get
			{
				return versionProvider;
			}
			// Setting null disables version editing without refreshing rows already shown.
			set
			{
				versionProvider = value;
			}
		}
		/// <summary>
		/// Источник рисунков
		/// </summary>
		public ITreeImagesProvider ImagesProvider 
        { 
            get
            {
                return trvFolders.ImagesProvider; 	
            }
            set
            {
                trvFolders.ImagesProvider =  value; 
            }
        }
		/// <summary>
		/// Компонент <see cref="ProtectManager"/>
		/// </summary>
		public ProtectManager ProtectManager
		{
			// Exposes the tree's own manager, the same instance that drives the checkboxes.
			get
			{
				return trvFolders.protectManager;
			}
		}

        /// <summary>
        /// Компонент <see cref="ProtectManager"/>
        /// </summary>
        public ProtectManager LiveProtectManager
        {
            get
            {
                return trvFolders._liveProtectManager;
            }
        }

		/// <summary>
		/// Компонент <see cref="System.Windows.Forms.ListView"/>
		/// </summary>
		public System.Windows.Forms.ListView ListViewControl
		{
			get 
			{
				return ltvFiles;
			}
		}

		/// <summary>
		/// Компонент <see cref="StateTreeView"/>
		/// </summary>
		public StateTreeView TreeViewControl
		{
			get 
			{
				return trvFolders;
			}
		}
		/// <summary>
		/// Флаг. True - включен монитор защищаемых файлов, защищаемые и незащищенные файлы отображаются разными цветами; Иначе Выключен
		/// </summary>
		public bool EnableLiveProtect
		{
			get
			{
				return _enableLiveProtect;
			}
			// Changing the flag does not recolour rows already shown. It takes effect on the next
			// fill or the next live-manager change.
			set
			{
				_enableLiveProtect = value;
			}
		}
        /// <summary>
        /// True - включено удаление файлов и папок из списка, иначе - выключено
        /// </summary>
        public bool EnableDeleteFromServer
        {
            get
            {
                // No separate field is kept; the menu item's visibility is the stored value.
                return mniDelete.Visible;
            }
            set
            {
                mniDelete.Visible = value;
            }
        }


        /// <summary>
        /// Функция задает цвет элемента списка по состоянию защиты монитором
        /// </summary>
        /// <param name="item">Элемент списка</param>
        /// <param name="isProtect">Значение. True - защищаемый; Иначе - нет</param>
        private void SetLiveProtectState(ListViewItem item, bool isProtect)
        {
            // Green marks a live-protected file; any other row is reset to black, so a colour set
            // earlier is overwritten.
            if (isProtect)
            {
                item.ForeColor = Color.Green;
            }
            else
            {
                item.ForeColor = Color.Black;
            }			
		}

		private void trvFolders_ThrowMessageBox(object sender, EventArgs e)
		{
			OnThrowMessageBox();
		}

		/// <summary>
		/// Показывает сообщение о том, что файлы защищаются монитором
		/// </summary>
		protected virtual void OnThrowMessageBox()
		{
			// Shown both for the tree's own event and when ltvFiles_ItemCheck refuses to uncheck a
			// live-protected file.
			VALSAFENMessageBox.Show(this, SR.ProtectManager_FilesLiveProtected, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Rows are not removed here; the selected tags are handed to Command subscribers as one
		/// list.
		/// </summary>
		private void mniDelete_Click(object sender, EventArgs e)
		{
			if (ltvFiles.SelectedItems.Count > 0)
			{
				ArrayList tags = new ArrayList();
				foreach (ListViewItem item in ltvFiles.SelectedItems)
				{
					tags.Add(item.Tag);
				}
				OnCommand("Delete", tags);
			}
		}
	}
}
