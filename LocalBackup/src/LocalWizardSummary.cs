/*
 * Fills a wizard summary page. LoadData splits pipe-separated folder and file lists into a protect
 * manager, writes one RTF summary sentence chosen by backup kind and schedule, and passes the
 * sorted items to the base page. GetResultType converts between the base class's selected radio
 * index and three follow-up actions; the constructor adjusts the page colour for two configuration
 * types.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace LocalBackup
{
  public class LocalWizardSummary : CyveTix.WizardSummary
  {
    /// <summary>
    /// Declared in the same order as the radio indices 0, 1 and 2 used by GetResultType.
    /// </summary>
    public enum ResultType {CloseApplication, GoToManageShedule, GoToHomePage}

    /// <summary>
    /// Getter and setter are exact inverses over SelectedRadio: for example, index 2 reads back as
    /// GoToHomePage, and setting GoToHomePage stores 2.
    /// </summary>
    public ResultType GetResultType
    {
      get
      {
        switch (this.SelectedRadio)
        {
          case 0:
            return LocalWizardSummary.ResultType.CloseApplication;
          case 1:
            return LocalWizardSummary.ResultType.GoToManageShedule;
          case 2:
            return LocalWizardSummary.ResultType.GoToHomePage;
          default:
            // Any index other than 0, 1 or 2 has no matching action and throws.
            throw new NotSupportedException();
        }
      }
      set
      {
        switch (value)
        {
          case ResultType.CloseApplication:
            SelectedRadio = 0;
            break;
          case ResultType.GoToManageShedule:
            SelectedRadio = 1;
            break;
          case ResultType.GoToHomePage:
            SelectedRadio = 2;
            break;
          default:
            // Reached only by an int cast to ResultType that matches none of the three members.
            throw new NotSupportedException();
        }
      }
    }

 
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components=null;
    /// <summary>
    /// Created in InitializeComponent and added to pctBackground next to the inherited controls.
    /// </summary>
    private System.Windows.Forms.Label lblProtectedFilesAandFolders;

    public LocalWizardSummary()
    {
      // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
      InitializeComponent();

      // Only the page's own ForeColor changes. The list view, the check box and the new label keep
      // the White set in InitializeComponent, because an explicitly set ForeColor is not inherited
      // from the parent.
      if(LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.WorkstationProfessional ||
        LanriVo.AppSettings.ConfigurationType == LanriVo.ConfigurationType.ServerStandard)

      {        
        this.ForeColor=Color.Black;
      }

    }

    /// <summary>
    /// Fixed caption text that the base class reads for its second radio option.
    /// </summary>
    protected override string SecondRadioText
    {
      get
      {
        return "view list of schedules";
      }
    }
    /// <summary>
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // True only when called through Dispose(); then the designer container releases its
      // components. The base call runs in both cases.
      if( disposing )
      {
        if(components != null)
          components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Vom Komponenten-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocalWizardSummary));
      this.lblProtectedFilesAandFolders = new System.Windows.Forms.Label();
      this.pctBackground.SuspendLayout();
      this.pnlControls.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblDetails
      // 
      this.lblDetails.AccessibleDescription = resources.GetString("lblDetails.AccessibleDescription");
      this.lblDetails.AccessibleName = resources.GetString("lblDetails.AccessibleName");
      this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDetails.Anchor")));
      this.lblDetails.AutoSize = ((bool)(resources.GetObject("lblDetails.AutoSize")));
      this.lblDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDetails.Dock")));
      this.lblDetails.Enabled = ((bool)(resources.GetObject("lblDetails.Enabled")));
      this.lblDetails.Font = ((System.Drawing.Font)(resources.GetObject("lblDetails.Font")));
      this.lblDetails.Image = ((System.Drawing.Image)(resources.GetObject("lblDetails.Image")));
      this.lblDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDetails.ImageAlign")));
      this.lblDetails.ImageIndex = ((int)(resources.GetObject("lblDetails.ImageIndex")));
      this.lblDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDetails.ImeMode")));
      this.lblDetails.Location = ((System.Drawing.Point)(resources.GetObject("lblDetails.Location")));
      this.lblDetails.Name = "lblDetails";
      this.lblDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDetails.RightToLeft")));
      this.lblDetails.Size = ((System.Drawing.Size)(resources.GetObject("lblDetails.Size")));
      this.lblDetails.TabIndex = ((int)(resources.GetObject("lblDetails.TabIndex")));
      this.lblDetails.Text = resources.GetString("lblDetails.Text");
      this.lblDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDetails.TextAlign")));
      this.lblDetails.Visible = ((bool)(resources.GetObject("lblDetails.Visible")));
      // 
      // lvwProtectList
      // 
      this.lvwProtectList.AccessibleDescription = resources.GetString("lvwProtectList.AccessibleDescription");
      this.lvwProtectList.AccessibleName = resources.GetString("lvwProtectList.AccessibleName");
      this.lvwProtectList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvwProtectList.Alignment")));
      this.lvwProtectList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvwProtectList.Anchor")));
      this.lvwProtectList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvwProtectList.BackgroundImage")));
      this.lvwProtectList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      ((System.Windows.Forms.ColumnHeader)(resources.GetObject("resource"))),
                                                                                      ((System.Windows.Forms.ColumnHeader)(resources.GetObject("resource1")))});
      this.lvwProtectList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvwProtectList.Dock")));
      this.lvwProtectList.Enabled = ((bool)(resources.GetObject("lvwProtectList.Enabled")));
      this.lvwProtectList.Font = ((System.Drawing.Font)(resources.GetObject("lvwProtectList.Font")));
      this.lvwProtectList.ForeColor = System.Drawing.Color.White;
      this.lvwProtectList.LabelWrap = ((bool)(resources.GetObject("lvwProtectList.LabelWrap")));
      this.lvwProtectList.Location = ((System.Drawing.Point)(resources.GetObject("lvwProtectList.Location")));
      this.lvwProtectList.Name = "lvwProtectList";
      this.lvwProtectList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvwProtectList.RightToLeft")));
      this.lvwProtectList.Size = ((System.Drawing.Size)(resources.GetObject("lvwProtectList.Size")));
      this.lvwProtectList.TabIndex = ((int)(resources.GetObject("lvwProtectList.TabIndex")));
      this.lvwProtectList.View = System.Windows.Forms.View.Details;
      this.lvwProtectList.Visible = ((bool)(resources.GetObject("lvwProtectList.Visible")));
      // 
      // pctBackground
      // 
      this.pctBackground.Controls.Add(this.lblProtectedFilesAandFolders);
      this.pctBackground.Name = "pctBackground";
      this.pctBackground.Size = ((System.Drawing.Size)(resources.GetObject("pctBackground.Size")));
      this.pctBackground.Controls.SetChildIndex(this.lblProtectedFilesAandFolders, 0);
      this.pctBackground.Controls.SetChildIndex(this.lblDetails, 0);
      this.pctBackground.Controls.SetChildIndex(this.lvwProtectList, 0);
      this.pctBackground.Controls.SetChildIndex(this.pnlControls, 0);
      this.pctBackground.Controls.SetChildIndex(this.chkRunNow, 0);
      // 
      // rdoWizard
      // 
      this.rdoWizard.Name = "rdoWizard";
      // 
      // rdoClassic
      // 
      this.rdoClassic.Name = "rdoClassic";
      // 
      // rdoCloseValsafen
      // 
      this.rdoCloseValsafen.Name = "rdoCloseValsafen";
      // 
      // chkRunNow
      // 
      this.chkRunNow.AccessibleDescription = resources.GetString("chkRunNow.AccessibleDescription");
      this.chkRunNow.AccessibleName = resources.GetString("chkRunNow.AccessibleName");
      this.chkRunNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkRunNow.Anchor")));
      this.chkRunNow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkRunNow.Appearance")));
      this.chkRunNow.BackColor = ((System.Drawing.Color)(resources.GetObject("chkRunNow.BackColor")));
      this.chkRunNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkRunNow.BackgroundImage")));
      this.chkRunNow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.CheckAlign")));
      this.chkRunNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkRunNow.Dock")));
      this.chkRunNow.Enabled = ((bool)(resources.GetObject("chkRunNow.Enabled")));
      this.chkRunNow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkRunNow.FlatStyle")));
      this.chkRunNow.Font = ((System.Drawing.Font)(resources.GetObject("chkRunNow.Font")));
      this.chkRunNow.ForeColor = System.Drawing.Color.White;
      this.chkRunNow.Image = ((System.Drawing.Image)(resources.GetObject("chkRunNow.Image")));
      this.chkRunNow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.ImageAlign")));
      this.chkRunNow.ImageIndex = ((int)(resources.GetObject("chkRunNow.ImageIndex")));
      this.chkRunNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkRunNow.ImeMode")));
      this.chkRunNow.Location = ((System.Drawing.Point)(resources.GetObject("chkRunNow.Location")));
      this.chkRunNow.Name = "chkRunNow";
      this.chkRunNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkRunNow.RightToLeft")));
      this.chkRunNow.Size = ((System.Drawing.Size)(resources.GetObject("chkRunNow.Size")));
      this.chkRunNow.TabIndex = ((int)(resources.GetObject("chkRunNow.TabIndex")));
      this.chkRunNow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkRunNow.TextAlign")));
      this.chkRunNow.Visible = ((bool)(resources.GetObject("chkRunNow.Visible")));
      // 
      // pnlControls
      // 
      this.pnlControls.Location = ((System.Drawing.Point)(resources.GetObject("pnlControls.Location")));
      this.pnlControls.Name = "pnlControls";
      // 
      // lblProtectedFilesAandFolders
      // 
      this.lblProtectedFilesAandFolders.AccessibleDescription = resources.GetString("lblProtectedFilesAandFolders.AccessibleDescription");
      this.lblProtectedFilesAandFolders.AccessibleName = resources.GetString("lblProtectedFilesAandFolders.AccessibleName");
      this.lblProtectedFilesAandFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProtectedFilesAandFolders.Anchor")));
      this.lblProtectedFilesAandFolders.AutoSize = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.AutoSize")));
      this.lblProtectedFilesAandFolders.BackColor = System.Drawing.Color.Transparent;
      this.lblProtectedFilesAandFolders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProtectedFilesAandFolders.Dock")));
      this.lblProtectedFilesAandFolders.Enabled = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.Enabled")));
      this.lblProtectedFilesAandFolders.Font = ((System.Drawing.Font)(resources.GetObject("lblProtectedFilesAandFolders.Font")));
      this.lblProtectedFilesAandFolders.ForeColor = System.Drawing.Color.White;
      this.lblProtectedFilesAandFolders.Image = ((System.Drawing.Image)(resources.GetObject("lblProtectedFilesAandFolders.Image")));
      this.lblProtectedFilesAandFolders.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProtectedFilesAandFolders.ImageAlign")));
      this.lblProtectedFilesAandFolders.ImageIndex = ((int)(resources.GetObject("lblProtectedFilesAandFolders.ImageIndex")));
      this.lblProtectedFilesAandFolders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProtectedFilesAandFolders.ImeMode")));
      this.lblProtectedFilesAandFolders.Location = ((System.Drawing.Point)(resources.GetObject("lblProtectedFilesAandFolders.Location")));
      this.lblProtectedFilesAandFolders.Name = "lblProtectedFilesAandFolders";
      this.lblProtectedFilesAandFolders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProtectedFilesAandFolders.RightToLeft")));
      this.lblProtectedFilesAandFolders.Size = ((System.Drawing.Size)(resources.GetObject("lblProtectedFilesAandFolders.Size")));
      this.lblProtectedFilesAandFolders.TabIndex = ((int)(resources.GetObject("lblProtectedFilesAandFolders.TabIndex")));
      this.lblProtectedFilesAandFolders.Text = resources.GetString("lblProtectedFilesAandFolders.Text");
      this.lblProtectedFilesAandFolders.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProtectedFilesAandFolders.TextAlign")));
      this.lblProtectedFilesAandFolders.Visible = ((bool)(resources.GetObject("lblProtectedFilesAandFolders.Visible")));
      // 
      // LocalWizardSummary
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "LocalWizardSummary";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.pctBackground.ResumeLayout(false);
      this.pnlControls.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// isIncremental selects the sentence: 0 is full, 1 is incremental from a new full set, 2 is
    /// incremental on an existing full set. Any other value leaves the details text unset, but the
    /// finish step is still filled.
    /// </summary>
    public void LoadData(string folderList, string fileList, int isIncremental, string backupName,
      CalnoNo.TaskSheduler.TaskTimeBase scheduleTime)
    {
      PrinoVik.ProtectManager m_ProtectedItems = new PrinoVik.ProtectManager();
      m_ProtectedItems.DataProvider = new PrinoVik.FSProviders.FSDataProvider();

      // Splitting an empty string gives one empty element, which is still passed to AddProtectDir;
      // the same holds for files.
      string[] folderArray = folderList.Split('|');
      foreach (string folder in folderArray)
        m_ProtectedItems.AddProtectDir(folder);

      string[] fileArray = fileList.Split('|');
      foreach (string file in fileArray)
        m_ProtectedItems.AddProtectFile(file);

      // Example: a schedule with Frequency.Once gives "an " + ToShortString(); any other frequency
      // gives "a ". With no schedule, each case falls back to its own fixed article.
      string vowel = scheduleTime != null && scheduleTime.TaskFrequency == CalnoNo.TaskSheduler.Frequency.Once ? "an " : "a ";
      switch (isIncremental)
      {
        case 0:
          // {0} is replaced before {1}, so any "{1}" in the schedule text is also replaced with
          // the backup name.
          base.SetDetailsFormat(@"{\rtf1 Summary of your backup:\par You have successfully created {0} full backup set called '{1}'. }"
            .Replace("{0}", scheduleTime == null ? "a" : vowel + scheduleTime.ToShortString())
            .Replace("{1}", backupName));
          break;
        case 1:
          base.SetDetailsFormat(@"{\rtf1 Summary of your backup:\par You have successfully created {0} incremental backup set from a new full backup set called '{1}'. The full backup set will be run the first time the scheduled incremental takes effect and incremental backups will run on schedule thereafter. }"
            .Replace("{0}", scheduleTime == null ? "an " : vowel + scheduleTime.ToShortString())
            .Replace("{1}", backupName));
          break;
        case 2:
          base.SetDetailsFormat(@"{\rtf1 Summary of your backup:\par You have successfully created {0} incremental backup set based on existing full backup set called '{1}'. }"
            .Replace("{0}", scheduleTime == null ? "an " : vowel + scheduleTime.ToShortString())
            .Replace("{1}", backupName));
          break;
      }

      // Sends the manager's sorted directory and file lists to the base page for display.
      base.FillFinishStep(m_ProtectedItems.SortedProtectedDirs, m_ProtectedItems.SortedProtectedFiles);
    }
  }
}
