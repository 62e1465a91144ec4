/*
 * A component that validates a whole form. IsValid walks ContainerControl's controls recursively
 * and asks each IValidated control to show its error. It collects the messages, shows any it finds
 * in one message box, and focuses the first failing control. In the designer, the Site setter
 * points ContainerControl at the root component being designed. HideErrors walks the same tree and
 * clears every error icon.
 */
namespace NordaRix.ValidatorControls
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel.Design;
	
	[ToolboxBitmap(typeof(NordaRix.ValidatorControls.ValidationSummary))]
	public class ValidationSummary :Component
	{
		
		public ContainerControl ContainerControl
		{
			get{return _containerControl;}
			set{_containerControl=value;}
		}
	
		public override System.ComponentModel.ISite Site 
		{ 
			get 
			{ 
				return base.Site;
			} 
			set 
			{
				base.Site=value;
				if(value==null) return;

				// Runs only when the component is sited. The designer host's root component is the
				// form or control being edited, so ContainerControl is filled in when it is a
				// ContainerControl.
				IDesignerHost designerHost=Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
				IComponent rootComponet=designerHost.RootComponent;
				if(rootComponet is ContainerControl)
				{
					_containerControl=rootComponet as ContainerControl;
				}
			} 
		}
	
		ContainerControl _containerControl=null;

		private string GetError(Control container,out Control firstInvalidControl)
		{
			//循环查找错误
			ErrorCollection errors=new ErrorCollection();
			foreach(Control control in container.Controls)
			{
				
				// IValidated controls are checked directly and not descended into. Any other
				// control is searched recursively for nested validated controls.
				IValidated iValidated=control as IValidated;
				if(iValidated!=null)
				{
					// ShowError is called on every validated control, valid or not, so icons on
					// corrected fields are cleared in the same pass.
					iValidated.ShowError();
					if(!iValidated.IsValid)
					{
						errors.Add(new Error(control,iValidated.GetError()));
					}
		
				}
				else
				{
					Control ctl=control as Control;
					if(ctl!=null)
					{
						Control subFirstInvalidControl;
						string tempError=this.GetError(ctl, out subFirstInvalidControl);
						if(tempError.Length>0)
						{
							// A nested container's combined text is recorded against its own first
							// invalid control, so focus can land inside nested panels.
							errors.Add(new Error(subFirstInvalidControl,tempError));
						}
					}
				}
				
				
			}

			System.Text.StringBuilder retVal=new System.Text.StringBuilder();
			foreach(Error error in errors)
			{
				retVal.Append(error.Text);
			}

			if(errors.Count==0)
			{
				firstInvalidControl=null;
			}
			else
			{
				// The first error in control order wins: if A is valid and B and C are invalid, B
				// gets focus.
				firstInvalidControl=errors[0].Control;
			}
			return retVal.ToString();
			
		}
		
		public bool IsValid()
		{
			Control firstInvalidControl;
			string firstError=this.GetError(_containerControl,out firstInvalidControl);
			if(firstError.Length!=0)
			{
				// Every collected message, not just the first, is shown in one box owned by the
				// container's parent form.
				VALSAFENMessageBox.Show(_containerControl.ParentForm,firstError,MessageBoxButtons.OK,MessageBoxIcon.Information);
				firstInvalidControl.Focus();
				return false;
			}

			return true;
		}

		private void HideErrors(Control container)
		{
			//循环查找错误
			foreach(Control control in container.Controls)
			{
				
				IValidated iValidated=control as IValidated;
				if(iValidated!=null)
				{
					iValidated.HideError();
				}
				else
				{
					Control ctl=control as Control;
					if(ctl!=null)
					{
						this.HideErrors(ctl);
					}
				}
			}

		}
		/// <summary>
		/// Clears the icons without checking validity again.
		/// </summary>
		public void HideErrors()
		{
			this.HideErrors(_containerControl);
		}
	}
}
