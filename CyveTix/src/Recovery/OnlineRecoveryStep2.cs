/*
 * Second page of the online recovery wizard. It reads the search filter held by the step 1 page
 * and queries tbl_Recover for the account's backed-up files. It then narrows the rows by bare file
 * name and feeds them through a recovery data provider to a tree control. The selection is read
 * back through RecoverList and RecoverSize, and a Delete command from the tree removes versions
 * and reruns the search.
 */
using System;
using System.IO;
using System.Data;
using System.Resources;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using LanriVo;
using CalnoNo;
using CalnoNo.ValsafenClasses;
using CalnoNo.Delete;
using NordaRix;
using PrinoVik;
using PrinoVik.RecoveryProviders;

namespace CyveTix.Recovery
{
    public class OnlineRecoveryStep2 : BaseWizardStep, ISOSWizardStep
    {
        #region Private members
        /// <summary>
        /// Set only through UserAccount; LoadData uses its id in the query and the Delete handler
        /// passes it to DeleteForm, so it must be set before the step loads.
        /// </summary>
        private Account _account = null;
        private System.ComponentModel.IContainer components;
        #endregion
        
        #region Protected members
        protected PrinoVik.DirsAndFilesProtect ucDirsAndFilesProtect;
        private PrinoVik.RecoveryProviders.RecoverDataProvider recoverDataProvider;
        private PrinoVik.RecoveryProviders.RecoverImagesProvider recoverImagesProvider;
        
        /// <summary>
        /// LoadValues reads SearchFilter from this, so it must be assigned before the step is
        /// shown.
        /// </summary>
        private OnlineRecoveryStep1 _step1;
        #endregion
        
        #region Public properties
        public Account UserAccount
        {
            set { _account = value; }
        }
        #endregion
        
        #region Constructor & destructor
        public OnlineRecoveryStep2()
	{
	    InitializeComponent();
	    ucDirsAndFilesProtect.ProtectManager.RecursiveTop = true;
	    
	    // For TransparenceControl
	    this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
	    this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
	    this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
	    this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
	    this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
	    
	    // This fully transparent color is accepted only because SupportsTransparentBackColor was
	    // enabled just above. It overrides the SystemColors.Control value set in
	    // InitializeComponent.
	    this.BackColor = Color.FromArgb(0,0,0,0);
	}
        
        protected override void Dispose(bool disposing)
        {
	    if( disposing )
	    {
	        if(components != null)
	        {
		    components.Dispose();
		}
	    }
	    base.Dispose(disposing);
        }
        #endregion
        
        #region Component Designer generated code
        /// <summary>
        /// One recoverDataProvider instance is both DataProvider and VersionProvider. The Command
        /// event is routed to the Delete handler below.
        /// </summary>
        private void InitializeComponent()
        {
	    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineRecoveryStep2));
	    this.ucDirsAndFilesProtect = new PrinoVik.DirsAndFilesProtect();
	    this.recoverDataProvider = new PrinoVik.RecoveryProviders.RecoverDataProvider();
	    this.recoverImagesProvider = new PrinoVik.RecoveryProviders.RecoverImagesProvider();
	    this.SuspendLayout();
	    
	    this.ucDirsAndFilesProtect.AccessibleDescription = resources.GetString("ucDirsAndFilesProtect.AccessibleDescription");
	    this.ucDirsAndFilesProtect.AccessibleName = resources.GetString("ucDirsAndFilesProtect.AccessibleName");
	    this.ucDirsAndFilesProtect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDirsAndFilesProtect.Anchor")));
	    this.ucDirsAndFilesProtect.AutoScroll = ((bool)(resources.GetObject("ucDirsAndFilesProtect.AutoScroll")));
	    this.ucDirsAndFilesProtect.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMargin")));
	    this.ucDirsAndFilesProtect.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.AutoScrollMinSize")));
	    this.ucDirsAndFilesProtect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDirsAndFilesProtect.BackgroundImage")));
	    this.ucDirsAndFilesProtect.DataProvider = this.recoverDataProvider;
	    this.ucDirsAndFilesProtect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDirsAndFilesProtect.Dock")));
	    this.ucDirsAndFilesProtect.Enabled = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Enabled")));
	    this.ucDirsAndFilesProtect.EnableDeleteFromServer = true;
	    this.ucDirsAndFilesProtect.EnableLiveProtect = false;
	    this.ucDirsAndFilesProtect.Font = ((System.Drawing.Font)(resources.GetObject("ucDirsAndFilesProtect.Font")));
	    this.ucDirsAndFilesProtect.ImagesProvider = this.recoverImagesProvider;
	    this.ucDirsAndFilesProtect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDirsAndFilesProtect.ImeMode")));
	    this.ucDirsAndFilesProtect.Location = ((System.Drawing.Point)(resources.GetObject("ucDirsAndFilesProtect.Location")));
	    this.ucDirsAndFilesProtect.Name = "ucDirsAndFilesProtect";
	    this.ucDirsAndFilesProtect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDirsAndFilesProtect.RightToLeft")));
	    this.ucDirsAndFilesProtect.Size = ((System.Drawing.Size)(resources.GetObject("ucDirsAndFilesProtect.Size")));
	    this.ucDirsAndFilesProtect.TabIndex = ((int)(resources.GetObject("ucDirsAndFilesProtect.TabIndex")));
	    this.ucDirsAndFilesProtect.VersionProvider = this.recoverDataProvider;
	    this.ucDirsAndFilesProtect.Visible = ((bool)(resources.GetObject("ucDirsAndFilesProtect.Visible")));
	    this.ucDirsAndFilesProtect.Command += new PrinoVik.CommandEventHandler(this.ucDirsAndFilesProtect_Command);
	    
	    this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
	    this.AccessibleName = resources.GetString("$this.AccessibleName");
	    this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
	    this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
	    this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
	    this.BackColor = System.Drawing.SystemColors.Control;
	    this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
	    this.Controls.Add(this.ucDirsAndFilesProtect);
	    this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
	    this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
	    this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
	    this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
	    this.Name = "OnlineRecoveryStep2";
	    this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
	    this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
	    this.ResumeLayout(false);
 	}
        #endregion
 
        /// <summary>
        /// Returns how many rows passed both the SQL filter and the in-memory file-name filter, or
        /// 0 when the query yields no table.
        /// </summary>
        public int LoadData(Filter searchFilter)
        {
	    if( searchFilter == null )
	    {
	        throw new ArgumentNullException(SR.OnlineRecovery.SerachFilterCantBeNull);
	    }
	    
	    DateTime timeStart = DateTime.Now;		// start from here
	    DateTime timeStop = DateTime.Now;
	    
	    // Search query.
	    string query = string.Empty;
	    
	    string fName;
	    // With any type the pattern is %part%, otherwise %part%type, so the type is anchored at
	    // the end of the path while the part may appear anywhere in it.
	    if (searchFilter.FileType == ".*")
	    {
	        fName = string.Format("%{0}%", DBManager.WrapedLike(searchFilter.FileNamePart));
	    }
	    else
	    {
	        fName = string.Format("%{0}%{1}", DBManager.WrapedLike(searchFilter.FileNamePart), DBManager.WrapedLike(searchFilter.FileType));
	    }
	    
	    // Moves the chosen date to 23:59:59 of that day so the <= test includes backups from the
	    // whole day. The caller's filter object itself is changed.
	    searchFilter.LastDate = searchFilter.LastDate.AddHours(23).AddMinutes(59).AddSeconds(59);

	    query = @"select tSysName, tClientFname, tSpace, nVer, tDateClient, tVlistpk, tDeltapk
				from tbl_Recover where
					id_account = ? and 
					tDateClient <= ?  and
					tClientFname like ? and
					tSpace >= ? and tSpace <= ?";

	    // Parameters are positional and follow the ? order: account, date, name pattern, minimum
	    // size, maximum size.
	    DataTable table = DBManager.GetDataTableWithParameters(query,
								   this._account.id,
								   searchFilter.LastDate,
								   fName,
								   searchFilter.MinSize,
								   searchFilter.MaxSize);

	    timeStop = DateTime.Now;
	    TimeSpan span = timeStop-timeStart;
	    
	    // Display result
	    if (table == null) // query dont return any result
	    {
	        SysLog.Trace(SysLog.Type.Debug, String.Format("select = {0}; tbl == null", span));
	        return 0;
	    }
	    SysLog.Trace(SysLog.Type.Debug, String.Format("select = {0}; {1} rows", span, table.Rows.Count));
	    
	    // for search by filename without filetype
	    table.Columns.Add("filename", typeof(System.String));
	    // Strips the extension from the last path segment, e.g. C:\docs\report.doc gives report. A
	    // path that FileInfo rejects is logged and left with no filename.
	    foreach (DataRow dr in table.Rows)
	    {
	        FileInfo fi;
	        try
	        {
		    fi = new FileInfo(dr["tClientFname"].ToString());
		}
		catch (ArgumentException ex)
		{
		    SysLog.Trace(SysLog.Type.Debug, String.Format("Bad file path = {0}. Error {1}.", dr["tClientFname"].ToString(), ex.Message));
		    SysLog.LogError(ex, "Bad file path " + dr["tClientFname"].ToString());
		    continue;
		}
		string name;
	        if (fi.Extension.Length > 0)
	        {
		    name = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
		}
		else
		{
		    name = fi.Name;
		}
	        dr["filename"] = name;
	    }
	    RecoveryInfoCollection recoveryInfoCollection = new RecoveryInfoCollection();
	    DataRow[] drangeResult = table.Select(string.Format("filename LIKE '%{0}%'", (DBManager.WrapedLike(searchFilter.FileNamePart) ?? string.Empty).Replace("'", "''")));
	        foreach (DataRow dr in drangeResult)
	        {
		    try
		    {
		        RecoveryInfo recoveryInfo = new RecoveryInfo();

		        recoveryInfo.FullPath 	= (string)dr["tSysName"] + "\\" + (string)dr["tClientFname"];
		        // Multiplying by 1024L makes the product a long, so tSpace 3 gives 3072 without
		        // int overflow.
		        recoveryInfo.Size 	= (int)dr["tSpace"]*1024L;
		        recoveryInfo.Version 	= (int)dr["nVer"];
		        recoveryInfo.DateUpload = (DateTime)dr["tDateClient"];
		        // Packs both keys as vlist?delta; the Delete handler splits on '?' to recover the
		        // vlist part.
		        recoveryInfo.VlistPK = string.Format("{0}?{1}", dr["tVlistpk"], dr["tDeltapk"]);
		        recoveryInfoCollection.Add(recoveryInfo);
		    }
		    catch (System.FormatException ex)
		    {
		        SysLog.LogError(ex, "Step2.GetData()");
		    }
		}

	        DateTime timeFill = DateTime.Now;
	        // The provider is filled first, then the tree rebuilds its top nodes from it.
	        recoverDataProvider.FillData(recoveryInfoCollection);
	        ucDirsAndFilesProtect.LoadStartNodes();
	    timeStop = DateTime.Now;
	    
	    span = timeStop - timeFill;
	    SysLog.Trace(SysLog.Type.Debug, String.Format("fill = {0};", span));

            timeStop = DateTime.Now;
	    span = timeStop - timeStart;
	    SysLog.Trace(SysLog.Type.Debug, String.Format("All = {0};", span));
	    return drangeResult.Length;
        }
 
        /// <summary>
        /// Computed on each read from the tree's current selection.
        /// </summary>
        public StringCollection RecoverList
        {
	    get { return recoverDataProvider.GetRecoverList(ucDirsAndFilesProtect.ProtectManager); }
        }
        
        public long RecoverSize
        {
	    get	{ return recoverDataProvider.GetSelectedSize(ucDirsAndFilesProtect.ProtectManager); }
        }
        
        public OnlineRecoveryStep1 Step1
        {
	    get { return this._step1; }
	    set { this._step1 = value; }
        }
        
        #region ISOSWizardStep members
        public string Title
        {
            get { return SR.SSONLINERECOVERYWIZARD_STEP2_SELECT_BACKUPS; }
        }
        
        public string Desc
        {
            get { return SR.SSONLINERECOVERYWIZARD_RESULTS_OF_YOUR_SEARCH.Replace("VALSAFEN", AppSettings.ApplicationName); }
        }
        
        public override bool AllowNext()
        {
	    // At least one must be selected
	    if( this.RecoverList.Count == 0 )
	    {
	        VALSAFENMessageBox.Show(this as ContainerControl
	                                         , SR.OnlineRecovery.PleaseSelectFile
	                                         , SR.OnlineRecovery.FileNotSelect
	                                         , MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        return false;
	    }
	    
	    return true;
        }
        
        /// <summary>
        /// Searches with step 1's filter. An empty result shows a notice and returns false, which
        /// leaves the step disabled.
        /// </summary>
        public override bool LoadValues()
        {
	    // Load data
	    int count = LoadData(this._step1.SearchFilter);
	    // Notify if result empty
	    if (count == 0)
	    {
	        VALSAFENMessageBox.Show(this as ContainerControl
	                                         , SR.OnlineRecovery.SearchResultNoResults
	                                         , SR.OnlineRecovery.SearchResult
	                                         , MessageBoxButtons.OK, MessageBoxIcon.Information);
	    }
	    //If there is no results - step is disabled
	    return count != 0;
        }
        #endregion
       
        #region Events
        /// <summary>
        /// On Delete, builds one collection per selected file holding the distinct vlist keys of
        /// all its versions, e.g. versions a?1, a?2 and b?3 give a and b. If DeleteForm reports
        /// success, the search is rerun to refresh the tree.
        /// </summary>
        private void ucDirsAndFilesProtect_Command(object sender, PrinoVik.CommandEventArgs args)
        {
            switch (args.CommandName)
            {
            	case "Delete":
	   		StringCollectionCollection delColl = new StringCollectionCollection();
	   		foreach(object node in args.Tags)
	   		{
	   			StringCollection collection = new StringCollection();
	   			RecoverFileInfo info = (RecoverFileInfo)node;
	   			foreach(VersionInfo verInfo in info.Versions)
	   			{
					string pk = verInfo.VlistPK.Split('?')[0];
	   				if(!collection.Contains(pk))
		   				collection.Add(pk);
	   			}
	   			delColl.Add(collection);
	   		}
	   		
	   		if (DeleteForm.DeleteFiles(ParentForm, _account, delColl))
				LoadValues();
	   		break;
            }
        }
        #endregion
    }
}
