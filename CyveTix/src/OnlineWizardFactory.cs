/*
 * Builds the controls and forms for the online backup and recovery wizards through one shared
 * factory instance. Step controls are given black text, and both wizard forms take their size from
 * FormSize. The backup form gets only a container here, with no steps added to it. The recovery
 * form gets three steps that are bound to the same account, linked to each other and added to the
 * form in order.
 */
using System.Windows.Forms;
using System.Drawing;
using CyveTix.Backup;
using CyveTix.Recovery;
using CalnoNo;

namespace CyveTix
{
	/// <summary>
	/// Summary description for OnlineWizardFactory.
	/// </summary>
	public class OnlineWizardFactory
	{
		public static OnlineWizardFactory Instance
		{			
			get 
			{
				// The instance is created on first access and reused for every later call.
				if ( _instance==null) 
				{
					_instance = new OnlineWizardFactory();
				}
				return _instance; 
			}
		}
		/// <summary>
		/// The constructor is private, so the factory can only be obtained through Instance.
		/// </summary>
		private OnlineWizardFactory()
		{
		}

		#region Backup methods
		public OnlineBackupStep1 CreateOnlineBackupStep1()
		{
			OnlineBackupStep1 obs1 = new OnlineBackupStep1();
			obs1.ForeColor = Color.Black;
			return obs1;
		}
		public OnlineBackupStep2 CreateOnlineBackupStep2()
		{
			OnlineBackupStep2 obs2 = new OnlineBackupStep2();
			obs2.ForeColor = Color.Black;
			return obs2;
		}
		public OnlineBackupStep3 CreateOnlineBackupStep3()
		{
			OnlineBackupStep3 obs3 = new OnlineBackupStep3();
			obs3.ForeColor = Color.Black;
			return obs3;
		}
		public OnlineBackupStep4 CreateOnlineBackupStep4()
		{
			// Callers see the base step type, but the object built is always a
			// BelneTiaOnlineBackupStep4.
			OnlineBackupStep4 obs4 = new BelneTiaOnlineBackupStep4();
			obs4.ForeColor = Color.Black;
			return obs4;
		}
		public OnlineBackupContainer CreateOnlineBackupContainer()
		{
			OnlineBackupContainer obc = new OnlineBackupContainer();
			return obc;
		}
		public WizardForm CreateOnlineBackupWizardForm()
		{
			WizardForm form = new WizardForm();
            form.Size = this.FormSize;
			// The backup form uses CreateOnlineBackupContainer, while the recovery form uses
			// CreateWizardContainer.
			form.WizardContainer = CreateOnlineBackupContainer();
			return form;
		}
		#endregion

		#region RecoveryBackupMethods
		public OnlineRecoveryStep1 CreateOnlineRecoveryStep1(Account account)
		{
			OnlineRecoveryStep1 ors1 = new OnlineRecoveryStep1();
			ors1.UserAccount = account;
			return ors1;
		}

		public OnlineRecoveryStep2 CreateOnlineRecoveryStep2(Account account)
		{
			OnlineRecoveryStep2 ors2 = new OnlineRecoveryStep2();
			ors2.UserAccount = account;
			return ors2;
		}

		public OnlineRecoveryStep3 CreateOnlineRecoveryStep3(Account account)
		{
			OnlineRecoveryStep3 ors3 = new OnlineRecoveryStep3();
			ors3.UserAccount = account;
			return ors3;
		}

		public WizardForm CreateRecoveryBackupWizardForm(Account account)
		{
			WizardForm form = new WizardForm();
            form.Size = this.FormSize;

			OnlineRecoveryStep1 ors1 = CreateOnlineRecoveryStep1(account);
			OnlineRecoveryStep2 ors2 = CreateOnlineRecoveryStep2(account);
			OnlineRecoveryStep3 ors3 = CreateOnlineRecoveryStep3(account);

			// The colour is set here rather than in the step creators, so steps made by those
			// methods alone keep their default text colour.
			ors1.ForeColor = Color.Black;
			ors2.ForeColor = Color.Black;
			ors3.ForeColor = Color.Black;

			form.WizardContainer = CreateWizardContainer();

			// Step 1 and step 3 both point back to step 2, and step 2 points to step 1.
			ors1.Step2 = ors2;
			ors2.Step1 = ors1;
			ors3.Step2 = ors2;

			// The steps go into the form's list in the order 1, 2, 3.
			form.Steps.Add(ors1);
			form.Steps.Add(ors2);
			form.Steps.Add(ors3);

			return form;
		}
		#endregion

		/// <summary>
		/// Callers see the base container type, but the object built is always a
		/// BelneTiaWizardContainer.
		/// </summary>
		public BaseWizardContainer CreateWizardContainer()
		{
			return new BelneTiaWizardContainer();
		}

		/// <summary>
		/// These are plain controls with no settings applied, unlike the step controls.
		/// </summary>
		public CheckBox CreateCheckBox()
		{
			return new CheckBox();
		}
		public RadioButton CreateRadioButton()
		{
			return new RadioButton();
		}

		private static OnlineWizardFactory _instance = null;
		public Size FormSize
		{
			get
			{
				// Every read returns the same fixed 724 by 437 size, which both wizard forms use.
				return new Size(724,437);
			}
		}
	}
}
