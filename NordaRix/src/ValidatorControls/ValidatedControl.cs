/*
 * Base for wrapper controls that check one inner IFiltered control against two BaseConditions.
 * InputCondition is pushed down to the inner control to filter entry; ValidatingCondition is only
 * checked. The inner control's Validating event calls ShowError, which sets or clears an
 * ErrorProvider icon using the condition's messages, and LossChar beeps when sound is enabled.
 * IsValid, GetError, ShowError and HideError are what ValidationSummary calls. Subclasses call
 * SetValidatingControl in their constructor before any of these are used.
 */
namespace NordaRix.ValidatorControls
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Microsoft.VisualBasic;
	using LanriVo;

	public abstract class ValidatedControl :UserControl,IValidated
	{

		private ErrorProvider _fcErrorProvider;
		public ValidatedControl()
		{
			_fcErrorProvider=new ErrorProvider();
			// NeverBlink keeps the icon steady. The container is re-pointed to the parent in
			// OnParentChanged.
			_fcErrorProvider.BlinkStyle=ErrorBlinkStyle.NeverBlink;
			_fcErrorProvider.ContainerControl=this;
		}
		private BaseCondition _inputCondition;
		
		public BaseCondition InputCondition
		{
			get{return _inputCondition;}
			set
			{ 
				_inputCondition=value;
				// Before SetValidatingControl runs there is no inner control, so the value is only
				// stored and applied there later.
				if(_iFiltered!=null)
				{
					_iFiltered.Condition=_inputCondition;
				}
			}
		}
		
		
		/// <summary>
		/// 如果为空,则等同于InputCondition
		/// </summary>
		private BaseCondition _validatingCondition;
		public BaseCondition ValidatingCondition
		{
			get{return _validatingCondition;}
			set{ _validatingCondition=value;}
		}

		[Localizable(true)]
		public string ValidatingName
		{
			get{return _validatingName;}
			set{_validatingName=value;}
		}



		private IFiltered _iFiltered;
		private string _validatingName;
		
		protected void SetValidatingControl(IFiltered iFiltered)
		{
			// Unhooks the previous inner control so it no longer reports validation or lost
			// characters to this wrapper.
			if(_iFiltered!=null)
			{
				this.Controls.Remove(_iFiltered.Control);
				_iFiltered.Control.Validating -= new CancelEventHandler(_iFiltered_Validating);
				_iFiltered.LossChar-= new EventHandler(_iFiltered_LossChar);

			}
			
			_iFiltered=iFiltered;
			_iFiltered.Condition=_inputCondition;
			if(_iFiltered!=null)
			{
				this.Controls.Add(_iFiltered.Control);
				_iFiltered.Control.Validating += new CancelEventHandler(_iFiltered_Validating);
				_iFiltered.LossChar+= new EventHandler(_iFiltered_LossChar);
			}		
		}
	

		public void ShowError()
		{
			if(!IsValid)
			{
				
				System.Text.StringBuilder allErrors=new System.Text.StringBuilder();
				// Messages come from ValidatingCondition when it is set, otherwise from
				// InputCondition. In each message, {0} is replaced by ValidatingName, so '{0} is
				// too long' with name 'Password' becomes 'Password is too long'.
				BaseCondition condition=_validatingCondition!=null?_validatingCondition:_inputCondition;
				System.Collections.Specialized.StringCollection errors=condition.GetErrors(this.Text);
				foreach(string error in errors)
				{
					// Messages are joined with newlines, without a trailing one.
					if(allErrors.Length>0)
					{
						allErrors.Append(System.Environment.NewLine);
					}
					allErrors.Append(error.Replace("{0}",_validatingName));
				}

				_fcErrorProvider.SetError(this,allErrors.ToString());
			}
			else
			{
				_fcErrorProvider.SetError(this,string.Empty);
			}
		}

		public void HideError()
		{
			_fcErrorProvider.SetError(this,String.Empty);
		}



		private void _iFiltered_Validating(object sender,CancelEventArgs e)
		{
			ShowError();
		}


		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged (e);
			// The ErrorProvider draws in the parent container. A parent that is not a
			// ContainerControl sets the container to null.
			_fcErrorProvider.ContainerControl=this.Parent as ContainerControl;
		}

		public bool IsValid
		{
			get
			{
				// A disabled or hidden control counts as valid, so it never blocks
				// ValidationSummary.
				if(!base.Enabled || !base.Visible)
				{
					return true;
				}

				// Both conditions must pass IsValidAll on the inner control's text.
				if(_validatingCondition!=null && !_validatingCondition.IsValidAll(_iFiltered.Control.Text))
				{
					return false;
				}

				if(_inputCondition!=null && !_inputCondition.IsValidAll(_iFiltered.Control.Text))
				{
					return false;
				}

				return true;
			}
		}

			
		public string GetError()
		{
			if(IsValid)
			{
				return string.Empty;
			}

			System.Text.StringBuilder allErrors=new System.Text.StringBuilder();
			BaseCondition condition=_validatingCondition!=null?_validatingCondition:_inputCondition;
			System.Collections.Specialized.StringCollection errors=condition.GetErrors(this.Text);
			foreach(string error in errors)
			{
				// Unlike ShowError, each message ends with a newline, so ValidationSummary can
				// join the results of several controls line by line.
				allErrors.Append(error.Replace("{0}",_validatingName));
				allErrors.Append(System.Environment.NewLine);
			}

			return allErrors.ToString();
		}

		private void _iFiltered_LossChar(object sender,EventArgs e)
		{
			// Only the beep depends on AppSettings.EnableSound; the character is refused either
			// way.
			if (AppSettings.EnableSound)
			{
				Interaction.Beep();
			}
		}


	}
}
