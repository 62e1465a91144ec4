/*
 * Runs a four-step online backup wizard hosted inside a wizard container made by a factory. The
 * container's Next, Back and Finish events are routed to btnNext_Click, btnPrev_Click and
 * OnFinish. currStep, from 0 to MaxStep (3), picks which control in ctrls is shown. Account must
 * be set before the user navigates, because its setter loads every step and the Next handler reads
 * it for space checks. Leaving index 2 merges the text of steps 2 and 3 into RTF details for step
 * 4. Next on the last step saves the account, may start live protection or an immediate backup,
 * and then finishes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CyveTix.Backup;
using CyveTix;
using LanriVo;
using CalnoNo.ValsafenClasses;
using System.Threading;
using System.ComponentModel;
using PrinoVik.FSProviders;
using NordaRix;
using CalnoNo.TaskSheduler;
using TaskScheduler;
using CalnoNo;

namespace CyveTix.Backup
{
	public class OnlineBackupContainer : BaseWizardContainer
	{
		public static	string		culture = "en";
		private CalnoNo.Account	_account;
		public static	Proxy	Proxy;

		#region components
		private		OnlineBackupStep1				step1;
		private		OnlineBackupStep2				step2;
		private		OnlineBackupStep3				step3;
		private		OnlineBackupStep4				step4;

		/// <summary>
		/// Step controls indexed by currStep, in navigation order. The constructor first allocates
		/// an empty array, then replaces it with the four steps made by the factory.
		/// </summary>
		protected	BaseWizardStep[]				ctrls;
		/// <summary>
		/// Zero-based index of the visible step. The navigation handlers keep it between 0 and
		/// MaxStep: Next returns before incrementing on the last step, and Back decrements only
		/// above 0.
		/// </summary>
		private		int								currStep;
		private		int								MaxStep;

		/// <summary>
		/// Inner container that supplies the buttons, panel and texts this class forwards to. It is
		/// created by OnlineWizardFactory in InitializeComponent.
		/// </summary>
		public 		BaseWizardContainer				ucWizardContainer;
		private System.ComponentModel.Container components;

		#endregion

		//--------------------------------------------------------------------
		private bool IsFirst
		{
			get { return currStep == 0; }
		}

		//--------------------------------------------------------------------
		private bool IsLast
		{
			get { return currStep == MaxStep; }
		}

		//--------------------------------------------------------------------
		private System.Drawing.Image _classicViewNormal;
		private System.Drawing.Image _classicViewaActive;

		public OnlineBackupContainer()
		{
			step1 = null;
			step2 = null;
			step3 = null;
			step4 = null;
			ctrls = new BaseWizardStep[4];
			currStep = 0;
			MaxStep = 3;
			components = null;

			//--------------------
			InitializeComponent();

			// Steps are created only after InitializeComponent has built the inner container and
			// wired its events.
			step1 = OnlineWizardFactory.Instance.CreateOnlineBackupStep1();
			step2 = OnlineWizardFactory.Instance.CreateOnlineBackupStep2();
			step3 = OnlineWizardFactory.Instance.CreateOnlineBackupStep3();
			step4 = OnlineWizardFactory.Instance.CreateOnlineBackupStep4();
			ctrls = new BaseWizardStep[4]
                        { step1, step2, step3, step4};

 
			this.SetFinishText(false);
			this.Update();
			this.Invalidate();

			this.step1.ucDirsAndFilesProtect.BackColor = Color.FromArgb(22, 82, 145);
			// event for periodic check file/folder size
			this.step1.SizeOverflow += new EventHandler(step1_SizeOverflow);
			this.step4.SizeOverflow += new EventHandler(step1_SizeOverflow);

			this.step4.ProtectFileManager = this.step1.ProtectFileManager;
			// Step 4 raises FinishCalculate when its calculation ends, and the handler re-enables
			// Finish, which was disabled on entering the last step.
			this.step4.FinishCalculate += new EventHandler(step4_FinishCalculate);
		}

		public CalnoNo.Account Account
		{
			get
			{
				// Reading Account before it is assigned throws. btnNext_Click and both message
				// helpers depend on the host assigning it first.
				if (_account == null)
				{
					throw new Exception("Account cannot be NULL at Backup wizard user control");
				}

				return _account;
			}
			set
			{
				// Pushes the account into each step. Steps 1 and 4 recompute their space values,
				// step 2 loads from the account, and step 3 reloads its settings and reads the
				// connection speed.
				_account = value;
				step1.Account = _account;
				step4.CurrentAccount = _account;
				step1.SetSpacesValues();
				step4.SetSpacesValues();
				step2.LoadFromAccount(_account);
				step3.Account = _account;
				step3.LoadFromAccount();
                step3.UcRadioSpeedControl.ReadConnectionSpeed();
			}
		}

		//---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OnlineBackupContainer));
			this.ucWizardContainer = OnlineWizardFactory.Instance.CreateWizardContainer();
			this.SuspendLayout();
			this.ucWizardContainer.AccessibleDescription = resources.GetString("ucWizardContainer.AccessibleDescription");
			this.ucWizardContainer.AccessibleName = resources.GetString("ucWizardContainer.AccessibleName");
			this.ucWizardContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucWizardContainer.Anchor")));
			this.ucWizardContainer.AutoScroll = ((System.Boolean)(resources.GetObject("ucWizardContainer.AutoScroll")));
			this.ucWizardContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucWizardContainer.AutoScrollMargin")));
			this.ucWizardContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucWizardContainer.AutoScrollMinSize")));
			this.ucWizardContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucWizardContainer.BackgroundImage")));
			this.ucWizardContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucWizardContainer.Dock")));
			this.ucWizardContainer.Enabled = ((System.Boolean)(resources.GetObject("ucWizardContainer.Enabled")));
			this.ucWizardContainer.Font = ((System.Drawing.Font)(resources.GetObject("ucWizardContainer.Font")));
			this.ucWizardContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucWizardContainer.ImeMode")));
			this.ucWizardContainer.Location = ((System.Drawing.Point)(resources.GetObject("ucWizardContainer.Location")));
			this.ucWizardContainer.Name = "ucWizardContainer";
			this.ucWizardContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucWizardContainer.RightToLeft")));
			this.ucWizardContainer.Size = ((System.Drawing.Size)(resources.GetObject("ucWizardContainer.Size")));
			this.ucWizardContainer.TabIndex = ((int)(resources.GetObject("ucWizardContainer.TabIndex")));
			this.ucWizardContainer.Visible = ((System.Boolean)(resources.GetObject("ucWizardContainer.Visible")));
			this.ucWizardContainer.ClickNext += new System.EventHandler(this.ucWizardContainer_ClickNext);
			this.ucWizardContainer.ClickBack += new System.EventHandler(this.ucWizardContainer_ClickBack);
			this.ucWizardContainer.Finish += new CyveTix.FinishWizardEventHandler(this.ucWizardContainer_Finish);
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((System.Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucWizardContainer);
			this.Enabled = ((System.Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OnlineBackupContainer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.BackupWizardContainer_Load);
			this.ResumeLayout(false);

		}
		#endregion

		//--------------------------------------------------------------------
		protected override void OnFinish(FinishResult result)
		{
            // The cache is cleared for every finish path, including Skip from Back on index 0 and
            // results re-raised from the inner container.
            FileSystemCache.Clear();
			base.OnFinish(result);
		}

		//---------------------------------------------------------------------
		[System.ComponentModel.Description("Classic view norml button image")]
		public System.Drawing.Image ClassicViewButtonNormal
		{
			get
			{
				return _classicViewNormal;
			}
			set
			{
				_classicViewNormal = value;
			}
		}

		//-------------------------------------------------------------------------
		[System.ComponentModel.Description("Classic view active button image")]
		public System.Drawing.Image ClassicViewButtonActive
		{
			get
			{
				return _classicViewaActive;
			}
			set
			{
				_classicViewaActive = value;
			}
		}

		//-------------------------------------------------------------------------
		public void RefreshButtonsState()
		{
			// The button shows finish text only on the last step. Elsewhere it is re-enabled; on
			// the last step its enabled state is left to btnNext_Click and step4_FinishCalculate.
			SetFinishText(IsLast);
			if (!IsLast) 
			{
				EnableFinish(true);
			}
		}

		//-------------------------------------------------------------------------
		private void step1_SizeOverflow(object sender, EventArgs e)
		{
			// Overflow always stops step 1's calculation and shows the running message. On index 0
			// nothing more happens; otherwise step 4's timer stops, chkAuto is checked and the
			// wizard returns to index 0.
			step1.StopNotWait();
			ShowRunningMessage();
			if (currStep == 0) return;

			this.step4.timerUpdateDetails.Stop();
			step1.chkAuto.Checked = true;
			currStep = 0;
            GoToStep(currStep);
			Update();
			Invalidate();
			RefreshButtonsState();
		}

		//---------------------------------------------------------------------
   protected void btnPrev_Click(object sender, EventArgs e)
        {
            // Back on the first step leaves the wizard with FinishResult.Skip instead of moving.
            if (currStep == 0)
            {
                OnFinish(FinishResult.Skip);
            }
            else
            {
                step4.timerUpdateDetails.Stop();
				if (currStep == 1)
				{
					// Moving from index 1 back to index 0 stops step 1's calculation only when
					// chkAuto is unchecked.
					if(!step1.chkAuto.Checked)
					{
						step1.StopNotWait();
					}
				}
                currStep--;
                GoToStep(currStep);
				RefreshButtonsState();
            }
        }

		//---------------------------------------------------------------------
        protected void btnNext_Click(object sender, EventArgs e)
        {
            if (IsFirst)
            {
				// With chkAuto checked, Next is refused while step 1 is still calculating or its
				// space is exceeded, and the user sees a message.
				if(step1.chkAuto.Checked)
				{
					if(step1.IsCalculating)
					{
						VALSAFENMessageBox.Show(this, SR.SSONLINEWIZARD_CALCULATING_SIZE);
						return;
					}
					if(step1.IsSpaceExceeded)
					{
						ShowExceededMessage() ;
						return;
					}
				}
				step1.Start();
				// Blocks the UI thread for 500 ms between Start and reading the cache size.
				Thread.Sleep(500);
				if(step1.CacheFileManager.GetSize()<=0)
				{
					VALSAFENMessageBox.Show(this, SR.SSONLINEWIZARD_NO_FILES_SELECTED);
					return;
				}
				// The limit is AvialableSpace × 1024; for example, 2048 gives 2,097,152. Above
				// that limit, chkAuto is checked and Next stays on index 0 without a message.
				if(step1.CacheFileManager.GetSize() > (Account.AvialableSpace*1024))
				{
					step1.chkAuto.Checked = true;
					return;
				}
                // IsFirst and IsLast cannot both hold, so control then skips the last-step block
                // and the index 2 block and advances to index 1.
                step4.FillFinishStep();
            }

            // On the last step, Next acts as Finish. It applies steps 1 to 3, saves the account
            // and finishes with step 4's result, without changing currStep.
            if (IsLast)
            {
				if(step1.IsSpaceExceeded)
				{
                    EnableFinish(false);
					return;
				}
				step1.SaveProtectedList();
                step2.Apply(_account);
                step3.ApplyChanges();

                Account.Save();
				SysLog.Trace("Saving account's settings from Online Wizard...");

				// Live protection is started only when the unsorted protected list is non-empty.
				if (step1.ucDirsAndFilesProtect.LiveProtectManager.ProtectedFilesNotSorted.Count != 0)
				{
					TaskService.RunLiveProtect(this, _account, Config.HideTask);
				}

			    if (step4.RunBackupNow)
			    {
					Global.StartScheduledBackup(this.ParentForm, Account);
			    }
			
				//<><> FORCE CLOSE BACKUP WIZARD <><>
				OnFinish(step4.GetResultType);
                return;
            }

			// Leaving index 2 builds the RTF summary shown on step 4. step3.AllowNext can veto the
			// move before any text is built.
			if (currStep == 2)
			{
				if (!step3.AllowNext()) return;

				//build description text	
				StringBuilder sb = new StringBuilder();
				sb.Append("{\\rtf1 \\b ");
				sb.Append(SR.SSONLINEWIZARD_SUMMARY_OF_YOUR_DATA);
				sb.Append("\\b0 \\par ");
				sb.Append(SR.SSONLINEWIZARD_OF_DATA_SELECTED);

				// Step 2's RTF wrapper and bold and paragraph words are stripped so its text can
				// sit inside the outer document. For example, "{\rtf1 \b X\b0 \par Y}" becomes "X
				// Y". Step 3's text is appended unchanged.
				string s1 = step2.ToString();
					s1 = s1.Replace("{\\rtf1 ", "");
					s1 = s1.Replace("}", "");
					s1 = s1.Replace("\\b0 ", "");
					s1 = s1.Replace("\\b ", "");
					s1 = s1.Replace("\\par ", " ");
				if (s1.Length > 0)
				{
					sb.Append("\\par ");
					sb.Append(s1);
				}

				string s2 = step3.ToString();
				if (s2.Length > 0)
				{
					sb.Append("\\par ");
					sb.Append(s2);
				}
				sb.Append("}");
				step3.UcRadioSpeedControl.ApplyConnectionSpeed();
				step4.SetDetailsFormat(sb.ToString());
				step1.CacheFileManager.StopCalc();
			}

            // Entering the last step disables Finish until step4_FinishCalculate re-enables it,
            // and starts step 4's periodic detail refresh.
            currStep++;
            GoToStep(currStep);
			
            RefreshButtonsState();
			if (IsLast) 
			{
				EnableFinish(false);
				step4.UpdateDetails();
				step4.timerUpdateDetails.Start();
			}
        }

		//-------------------------------------------------------------
		public bool StartBackup
		{
			get{ return step4.RunBackupNow;}
		}
		#region RU: Методы для доступа к системным компонентам мастера.

		//---------------------------------------------------------------------
        public override System.Windows.Forms.Button CancelButton
        {
            // These overrides forward to the inner container, replacing base members that throw
            // NotImplementedException.
            get { return ucWizardContainer.CancelButton; }
        }

		//---------------------------------------------------------------------
        public override System.Windows.Forms.Button BackButton
        {
            get { return ucWizardContainer.BackButton; }
        }

		//---------------------------------------------------------------------
        public override System.Windows.Forms.Button NextButton
        {
            get { return ucWizardContainer.NextButton; }
        }

		//---------------------------------------------------------------------
        public override System.Windows.Forms.Panel ContainerPanel
        {
            get { return ucWizardContainer.ContainerPanel; }
        }

		//---------------------------------------------------------------------
        public override string TitleText
        {
            set { ucWizardContainer.TitleText = value; }
        }

		//---------------------------------------------------------------------
        public override string DescriptionText
        {
            get { return ucWizardContainer.DescriptionText; }
            set { ucWizardContainer.DescriptionText = value; }
        }
		#endregion

		//---------------------------------------------------------------------
		private void ShowExceededMessage()
		{
			MessageWithUpgrateLink message = new MessageWithUpgrateLink(Account);
			// Both messages pass AvialableSpace × 1024, the same bound btnNext_Click checks.
			message.ShowExceeded(ParentForm, Account.AvialableSpace*1024, step1.ProgressSize);
		}

		//---------------------------------------------------------------------
		private void ShowRunningMessage()
		{
			MessageWithUpgrateLink message = new MessageWithUpgrateLink(Account);
			message.ShowRunning(ParentForm, Account.AvialableSpace*1024);
		}

		//---------------------------------------------------------------------
		public void FillTreeView()
		{
			step1.FillTree();
		}

		//---------------------------------------------------------------------
		private void BackupWizardContainer_Load(object sender, EventArgs e)
		{
			// This class puts no step in the panel before load, so index 0 is shown here first.
			GoToStep(0);
		}

		//-------------------------------------------
		private void step4_FinishCalculate(object sender, EventArgs e)
		{
			EnableFinish(true);
		}

		#region Implementation

		//---------------------------------------------------------------------
		public override void EnableFinish(bool enable)
		{
			ucWizardContainer.EnableFinish(enable);
		}

		//---------------------------------------------------------------------
		public override void SetFinishText(bool isFinish) 
		{
			ucWizardContainer.SetFinishText(isFinish);
		}

		//---------------------------------------------------------------------
		protected virtual void GoToStep(int step)	
		{
			// step must be 0 to 3, or indexing ctrls throws. Index 0 always resets the Finish
			// text, which covers the overflow return.
			SetStep(ctrls[step]);
			if (step == 0)
			{
				SetFinishText(false);
			}
		}

		//-------------------------------------------
		public override void SetStep(BaseWizardStep wizardStep)
		{
			ucWizardContainer.SetStep(wizardStep);
		}
		#endregion

		//-------------------------------------------
		private void ucWizardContainer_ClickBack(object sender, EventArgs e)
		{
			btnPrev_Click(sender, e);
		}

		//-------------------------------------------
		private void ucWizardContainer_ClickNext(object sender, EventArgs e)
		{
			btnNext_Click(sender, e);
		}

		//-------------------------------------------
		private void ucWizardContainer_Finish(object sender, FinishWizardEventArgs args)
		{
			// Re-raising through OnFinish means the inner container's finish also clears
			// FileSystemCache.
			OnFinish(args.Result);
		}
	}
}
