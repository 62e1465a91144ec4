/*
 * A ValidatedControl that wraps one docked FilteredTextBox. It registers the box for filtering and
 * error display, forwards Text and PasswordChar to it, and re-raises its TextChanged and
 * EnterPress events from this control.
 */
namespace NordaRix.ValidatorControls
{
	using System;
	using System.Drawing;

	using System.Windows.Forms;
	using System.ComponentModel;
	

	[ToolboxBitmap(typeof(ValidatedTextBox))]
	public class ValidatedTextBox:ValidatedControl
	{
		private FilteredTextBox ucFilteredTextBox;

		public event EventHandler EnterPress;
		protected void OnEnterPress(object sender,EventArgs args)
		{
			if(EnterPress!=null)
			{
				EnterPress(sender, args);
			}
		}

		
		public ValidatedTextBox()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates the box registered here.
			this.SetValidatingControl(ucFilteredTextBox);
		}

		public char PasswordChar
		{
			get{return this.ucFilteredTextBox.PasswordChar;}
			set{this.ucFilteredTextBox.PasswordChar=value;}
		}


		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{ 
			this.ucFilteredTextBox = new FilteredTextBox();
			this.SuspendLayout();
			this.ucFilteredTextBox.Condition = null;
			this.ucFilteredTextBox.Dock=DockStyle.Fill;
			this.ucFilteredTextBox.Location = new System.Drawing.Point(0, 0);
			this.ucFilteredTextBox.Name = "ucFilteredTextBox";
			this.ucFilteredTextBox.Size = new Size(232,20);
			this.ucFilteredTextBox.TabIndex = 0;
			this.ucFilteredTextBox.EnterPress+=new EventHandler( OnEnterPress);
			this.ucFilteredTextBox.TextChanged+=new EventHandler(ucFilteredTextBox_TextChanged);
			this.Controls.Add(this.ucFilteredTextBox);
			this.Name = "ValidatedTextBox";
			this.Size = new Size(232, 20);
			this.ResumeLayout(false);
			
		}
	


		private void ucFilteredTextBox_TextChanged(object sender, EventArgs e)
		{
			// Re-raises through this control's OnTextChanged so subscribers to the wrapper see
			// edits made in the inner box.
			this.OnTextChanged(e);
		}

		public override string Text
		{
			get{return this.ucFilteredTextBox.Text;}
			set{this.ucFilteredTextBox.Text=value;}
		}

	}
}
