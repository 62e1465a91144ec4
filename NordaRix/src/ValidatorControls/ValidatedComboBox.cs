/*
 * A ValidatedControl that wraps one docked FilteredComboBox. The constructor builds the inner box,
 * registers it with the base class for filtering and error display, and re-raises its
 * SelectionChangeCommitted and EnterPress events as this control's own. Text, Items,
 * SelectedIndex, SelectedItem and ItemHeight forward to the inner box, so validation reads the
 * same text the user sees.
 */
namespace NordaRix.ValidatorControls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	[ToolboxBitmap(typeof(ValidatedComboBox))]
	public class ValidatedComboBox : NordaRix.ValidatorControls.ValidatedControl
	{
		private FilteredComboBox ucFilteredComboBox;

		public event EventHandler SelectionChangeCommitted;
		protected virtual void OnSelectionChangeCommitted()
		{
			if(SelectionChangeCommitted!=null)
			{
				// Raised with this wrapper as sender rather than the inner combo box.
				SelectionChangeCommitted(this,EventArgs.Empty);
			}
		}

		
		public event EventHandler EnterPress;
		
		protected void OnEnterPress(object sender,EventArgs args)
		{
			if(EnterPress!=null)
			{
				// Passes on whatever sender the inner box supplied, unchanged.
				EnterPress(sender, args);
			}
		}

		public ValidatedComboBox()
		{
			// InitializeComponent must run first, because SetValidatingControl needs the inner box
			// to exist.
			InitializeComponent();
			this.SetValidatingControl(ucFilteredComboBox);
			ucFilteredComboBox.SelectionChangeCommitted+=new EventHandler(ucFilteredComboBox_SelectionChangeCommitted);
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

		/// <summary>
		/// Builds the inner box docked to fill this control. Its condition starts as null;
		/// SetValidatingControl then assigns InputCondition to it.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.ucFilteredComboBox = new FilteredComboBox();
			this.SuspendLayout();
			this.ucFilteredComboBox.Condition = null;
			this.ucFilteredComboBox.Location = new System.Drawing.Point(0, 0);
			this.ucFilteredComboBox.Name = "ucFilteredComboBox";
			this.ucFilteredComboBox.Size = new Size(152, 21);
			this.ucFilteredComboBox.TabIndex = 0;
			this.ucFilteredComboBox.Dock=DockStyle.Fill;
			this.ucFilteredComboBox.EnterPress+=new EventHandler(OnEnterPress);
			this.Controls.Add(this.ucFilteredComboBox);
			this.Name = "ValidatedComboBox";
			this.ResumeLayout(false);
			
		}
	

		public override string Text
		{
			get{return this.ucFilteredComboBox.Text;}
			set{this.ucFilteredComboBox.Text=value;}
		}

	
		/// <summary>
		/// Content serialization lets the designer save the list entries themselves.
		/// </summary>
		[Localizable(true)]
		[Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ComboBox.ObjectCollection Items
		{
			get{return this.ucFilteredComboBox.Items;}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex
		{
			get{return ucFilteredComboBox.SelectedIndex;}
			set{ucFilteredComboBox.SelectedIndex=value;}
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Bindable(true)]
		public object SelectedItem
		{
			get{return ucFilteredComboBox.SelectedItem;}
			set{	ucFilteredComboBox.SelectedItem=value;}
		}

		[Localizable(true)]
		public int ItemHeight
		{
			get{return ucFilteredComboBox.ItemHeight;}
			set{ucFilteredComboBox.ItemHeight=value;}
		}

		private void ucFilteredComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.OnSelectionChangeCommitted();
		}

	}
}
