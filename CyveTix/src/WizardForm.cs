using System;
using System.Drawing;
using System.Windows.Forms;
using LanriVo;
using NordaRix;

namespace CyveTix
{
	/// <summary>
	/// The wizard window. It hosts a wizard container; with Steps it runs them: each step loads
	/// its values before it shows and allows Next before it is left, the container shows its title and
	/// description, and Next on the last step finishes it. The container's Finish ends it too.
	/// </summary>
	public class WizardForm : VALSAFENForm
	{
		protected BaseWizardContainer _wizardContainer;
		private BaseWizardStepCollection _steps = new BaseWizardStepCollection();
		private int _currentStep = -1;
		private FinishResult _finishResult = FinishResult.Skip;

		public WizardForm()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.TitleText = AppSettings.ApplicationCaption;
		}

		public BaseWizardStepCollection Steps
		{
			get { return _steps; }
		}

		public FinishResult FinishResult
		{
			get { return _finishResult; }
			set { _finishResult = value; }
		}

		public int CurrentStep
		{
			get { return _currentStep; }
		}

		public BaseWizardContainer WizardContainer
		{
			get { return _wizardContainer; }
			set
			{
				if (_wizardContainer != null)
				{
					_wizardContainer.ClickNext -= new EventHandler(WizardContainer_ClickNext);
					_wizardContainer.ClickBack -= new EventHandler(WizardContainer_ClickBack);
					_wizardContainer.Finish -= new FinishWizardEventHandler(WizardContainer_Finish);
					this.Controls.Remove(_wizardContainer);
				}
				_wizardContainer = value;
				_wizardContainer.Dock = DockStyle.Fill;
				this.Controls.Add(_wizardContainer);
				_wizardContainer.ClickNext += new EventHandler(WizardContainer_ClickNext);
				_wizardContainer.ClickBack += new EventHandler(WizardContainer_ClickBack);
				_wizardContainer.Finish += new FinishWizardEventHandler(WizardContainer_Finish);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (_steps.Count > 0 && _currentStep < 0)
				GoToStep(0);
		}

		/// <summary>
		/// Shows a step, unless its LoadValues refuses; returns whether it is shown.
		/// </summary>
		public bool GoToStep(int index)
		{
			BaseWizardStep step = _steps[index];
			if (!step.LoadValues())
				return false;
			_currentStep = index;
			_wizardContainer.SetStep(step);
			_wizardContainer.SetFinishText(index == _steps.Count - 1);
			_wizardContainer.BackButton.Enabled = index > 0;
			return true;
		}

		/// <summary>
		/// Next: the current step must allow it; on the last step the wizard finishes.
		/// </summary>
		public void Next()
		{
			if (_currentStep < 0 || !_steps[_currentStep].AllowNext())
				return;
			if (_currentStep < _steps.Count - 1)
			{
				GoToStep(_currentStep + 1);
				return;
			}
			IFinishStep finishStep = _steps[_currentStep] as IFinishStep;
			_finishResult = finishStep != null ? finishStep.FinishWizard() : FinishResult.Finish;
			Close();
		}

		public void Back()
		{
			if (_currentStep > 0)
				GoToStep(_currentStep - 1);
		}

		/// <summary>
		/// The steps not shown at the end are not children of the form: they are disposed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (BaseWizardStep step in _steps)
					step.Dispose();
			}
			base.Dispose(disposing);
		}

		private void WizardContainer_ClickNext(object sender, EventArgs e)
		{
			Next();
		}

		private void WizardContainer_ClickBack(object sender, EventArgs e)
		{
			Back();
		}

		private void WizardContainer_Finish(object sender, FinishWizardEventArgs args)
		{
			_finishResult = args.Result;
			Close();
		}
	}
}
