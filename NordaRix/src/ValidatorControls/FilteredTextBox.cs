/*
 * A text box that keeps its content within a BaseCondition. Typed characters are screened by
 * FilterCharProvider.HandledKeyPress, and pasted text is merged by FilterCharProvider.InsertText.
 * Assigned text is trimmed character by character. A refused key, or a paste that dropped
 * characters, raises LossChar, and the Enter key raises EnterPress.
 */
namespace NordaRix.ValidatorControls{

	using System;
	using System.Windows.Forms;

	internal class FilteredTextBox:SilentTextBox,IFiltered
	{
		private BaseCondition		_condition;
		public BaseCondition Condition
		{
			get{return _condition;}
			set
			{
				_condition=value;
				// Reassigning the text sends it through the setter below, so existing content is
				// trimmed to the new condition.
				this.Text=this.Text;
			}
		}

		public Control				Control{get{return this;}}

		const int WM_PASTE = 0x0302;
	
		/// <summary>
		/// Only WM_PASTE is intercepted, and only while a condition is set. The base handler is
		/// then skipped, so clipboard text enters only through InsertText over the current
		/// selection.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if( _condition==null ||
				m.Msg != WM_PASTE)
			{
				base.WndProc (ref m);
				return;
			}

			string pasteString=Clipboard.GetDataObject().GetData(DataFormats.Text) as string;
			if(pasteString==null)
			{
				return;
			}
		
			bool lossChar;
			this.Text=FilterCharProvider.InsertText(this.Text,pasteString,this.SelectionStart,this.SelectionLength,_condition,out lossChar);
			if(lossChar)
			{
				OnLossChar();
			}

		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			FilterCharProvider.HandledKeyPress(this.Text,this.SelectionStart,this.SelectionLength,e,_condition);
			// A handled key press means the character was refused.
			if(e.Handled)
			{
				OnLossChar();
			}
			
			base.OnKeyPress (e);

			if(e.KeyChar=='\r')
			{
				OnEnterPress(this,EventArgs.Empty);
			}
		}
	

		public override string Text
		{

			get
			{
				return base.Text;
			}

			set
			{
				if(_condition==null || value == null || _condition.IsValidString(value))
				{
					 base.Text = value;
					return;
				}

				// Greedy filter: it keeps each character whose addition leaves the text so far
				// valid. Under a maximum length of 3, 'abcde' becomes 'abc'.
				string ss=string.Empty;
				foreach(char c in value)
				{
					if(_condition.IsValidString(ss+c))
					{
						ss+= c;
					}
				}

			
				base.Text = ss;
			}

		}

		public event EventHandler LossChar;

		protected void OnLossChar()
		{
			if(LossChar!=null)
			{
				LossChar(this,EventArgs.Empty);
			}
		}
	
		public event EventHandler EnterPress;
		
		protected void OnEnterPress(object sender,EventArgs args)
		{
			if(EnterPress!=null)
			{
				EnterPress(sender, args);
			}
		}

	}
}
