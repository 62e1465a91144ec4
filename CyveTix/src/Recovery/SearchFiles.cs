/*
 * Lays out a WinForms panel for entering a filename, picking a type and a size comparison, and
 * typing a size in digits. InitializeComponent loads the layout of each child control from
 * resources keyed by the SearchFiles type. It routes text and selection changes to
 * UpdateDescriptionText, and the SelectedDate setter calls the same handler. Subscribers attach to
 * ChangedFilter, which OnChangedFilter raises. The appearance properties copy colours and fonts
 * onto chosen child controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CalnoNo;
using CalnoNo.Validation;
using NordaRix;
using NordaRix.ValidatorControls;
using NordaRix.ValidatorControls.ConcreteConditions;
using CalnoNo.ValsafenClasses;
using Microsoft.Win32;

namespace CyveTix.Recovery
{
	public partial class SearchFiles : System.Windows.Forms.UserControl
	{
		private NordaRix.ValidatorControls.ValidatedTextBox txtFilename;
		private NordaRix.SilentComboBox cmbType;
		private System.Windows.Forms.Label lbFilename;
		private System.Windows.Forms.Label lbType;
		private NordaRix.ValidatorControls.ValidatedTextBox txtSize;
		private System.Windows.Forms.Label lbSize;
		private System.Drawing.Color _foreColor;
		/// <summary>
		/// Dispose releases this container only when it is non-null, and it starts as null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Stays DateTime.MinValue until SelectedDate is assigned.
		/// </summary>
		private System.DateTime selectedDate = DateTime.MinValue;
		private NordaRix.SilentComboBox cmbCompare;
		private NordaRix.ValidatorControls.ConcreteConditions.DigitInputCondition condDigitInput;
		private NordaRix.ValidatorControls.ConcreteConditions.FilenameInputCondition condFilenameInput;
		private NordaRix.ValidatorControls.ConcreteConditions.FilenameValidateCondition condFilenameValidate;
		private NordaRix.InfoBox lblDescription;
		/// <summary>
		/// Backing delegate for ChangedFilter; it is null while there are no subscribers.
		/// </summary>
		private System.EventHandler changedFilterHandler;
		private string _filterDescription;
    private Filter _searchFilter;

    protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(SearchFiles) );
			this.lblDescription = new NordaRix.InfoBox();
			this.txtFilename = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condFilenameInput = new NordaRix.ValidatorControls.ConcreteConditions.FilenameInputCondition();
			this.condFilenameValidate = new NordaRix.ValidatorControls.ConcreteConditions.FilenameValidateCondition();
			this.cmbType = new NordaRix.SilentComboBox();
			this.lbFilename = new System.Windows.Forms.Label();
			this.lbType = new System.Windows.Forms.Label();
			this.txtSize = new NordaRix.ValidatorControls.ValidatedTextBox();
			this.condDigitInput = new NordaRix.ValidatorControls.ConcreteConditions.DigitInputCondition();
			this.lbSize = new System.Windows.Forms.Label();
			this.cmbCompare = new NordaRix.SilentComboBox();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.AccessibleDescription = resources.GetString( "lblDescription.AccessibleDescription" );
			this.lblDescription.AccessibleName = resources.GetString( "lblDescription.AccessibleName" );
			this.lblDescription.AllowBold = false;
			this.lblDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "lblDescription.Anchor" ) ) );
			this.lblDescription.AutoScroll = ( (bool)( resources.GetObject( "lblDescription.AutoScroll" ) ) );
			this.lblDescription.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "lblDescription.AutoScrollMargin" ) ) );
			this.lblDescription.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "lblDescription.AutoScrollMinSize" ) ) );
			this.lblDescription.BackColor = System.Drawing.Color.Transparent;
			this.lblDescription.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "lblDescription.BackgroundImage" ) ) );
			this.lblDescription.BorderColor = System.Drawing.Color.Black;
			this.lblDescription.BorderThickness = 1;
			this.lblDescription.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "lblDescription.Dock" ) ) );
			this.lblDescription.Enabled = ( (bool)( resources.GetObject( "lblDescription.Enabled" ) ) );
			this.lblDescription.Font = ( (System.Drawing.Font)( resources.GetObject( "lblDescription.Font" ) ) );
			this.lblDescription.ImageMarginLeft = 10;
			this.lblDescription.ImageMarginTop = 10;
			this.lblDescription.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "lblDescription.ImeMode" ) ) );
			this.lblDescription.InfoImage = null;
			this.lblDescription.Location = ( (System.Drawing.Point)( resources.GetObject( "lblDescription.Location" ) ) );
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "lblDescription.RightToLeft" ) ) );
			this.lblDescription.Rtf = "";
			this.lblDescription.Size = ( (System.Drawing.Size)( resources.GetObject( "lblDescription.Size" ) ) );
			this.lblDescription.TabIndex = ( (int)( resources.GetObject( "lblDescription.TabIndex" ) ) );
			this.lblDescription.TextMarginBottom = 5;
			this.lblDescription.TextMarginLeft = 5;
			this.lblDescription.TextMarginRigth = 20;
			this.lblDescription.TextMarginTop = 15;
			this.lblDescription.Visible = ( (bool)( resources.GetObject( "lblDescription.Visible" ) ) );
			// 
			// txtFilename
			// 
			this.txtFilename.AccessibleDescription = resources.GetString( "txtFilename.AccessibleDescription" );
			this.txtFilename.AccessibleName = resources.GetString( "txtFilename.AccessibleName" );
			this.txtFilename.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "txtFilename.Anchor" ) ) );
			this.txtFilename.AutoScroll = ( (bool)( resources.GetObject( "txtFilename.AutoScroll" ) ) );
			this.txtFilename.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "txtFilename.AutoScrollMargin" ) ) );
			this.txtFilename.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "txtFilename.AutoScrollMinSize" ) ) );
			this.txtFilename.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "txtFilename.BackgroundImage" ) ) );
			this.txtFilename.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "txtFilename.Dock" ) ) );
			this.txtFilename.Enabled = ( (bool)( resources.GetObject( "txtFilename.Enabled" ) ) );
			this.txtFilename.Font = ( (System.Drawing.Font)( resources.GetObject( "txtFilename.Font" ) ) );
			this.txtFilename.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "txtFilename.ImeMode" ) ) );
			this.txtFilename.InputCondition = this.condFilenameInput;
			this.txtFilename.Location = ( (System.Drawing.Point)( resources.GetObject( "txtFilename.Location" ) ) );
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.PasswordChar = '\0';
			this.txtFilename.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "txtFilename.RightToLeft" ) ) );
			this.txtFilename.Size = ( (System.Drawing.Size)( resources.GetObject( "txtFilename.Size" ) ) );
			this.txtFilename.TabIndex = ( (int)( resources.GetObject( "txtFilename.TabIndex" ) ) );
			this.txtFilename.ValidatingCondition = this.condFilenameValidate;
			this.txtFilename.ValidatingName = resources.GetString( "txtFilename.ValidatingName" );
			this.txtFilename.Visible = ( (bool)( resources.GetObject( "txtFilename.Visible" ) ) );
			this.txtFilename.TextChanged += new System.EventHandler( this.UpdateDescriptionText );
			// 
			// cmbType
			// 
			this.cmbType.AccessibleDescription = resources.GetString( "cmbType.AccessibleDescription" );
			this.cmbType.AccessibleName = resources.GetString( "cmbType.AccessibleName" );
			this.cmbType.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "cmbType.Anchor" ) ) );
			this.cmbType.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "cmbType.BackgroundImage" ) ) );
			this.cmbType.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "cmbType.Dock" ) ) );
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Enabled = ( (bool)( resources.GetObject( "cmbType.Enabled" ) ) );
			this.cmbType.Font = ( (System.Drawing.Font)( resources.GetObject( "cmbType.Font" ) ) );
			this.cmbType.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "cmbType.ImeMode" ) ) );
			this.cmbType.IntegralHeight = ( (bool)( resources.GetObject( "cmbType.IntegralHeight" ) ) );
			this.cmbType.ItemHeight = ( (int)( resources.GetObject( "cmbType.ItemHeight" ) ) );
			this.cmbType.Location = ( (System.Drawing.Point)( resources.GetObject( "cmbType.Location" ) ) );
			this.cmbType.MaxDropDownItems = ( (int)( resources.GetObject( "cmbType.MaxDropDownItems" ) ) );
			this.cmbType.MaxLength = ( (int)( resources.GetObject( "cmbType.MaxLength" ) ) );
			this.cmbType.Name = "cmbType";
			this.cmbType.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "cmbType.RightToLeft" ) ) );
			this.cmbType.Size = ( (System.Drawing.Size)( resources.GetObject( "cmbType.Size" ) ) );
			this.cmbType.TabIndex = ( (int)( resources.GetObject( "cmbType.TabIndex" ) ) );
			this.cmbType.Text = resources.GetString( "cmbType.Text" );
			this.cmbType.Visible = ( (bool)( resources.GetObject( "cmbType.Visible" ) ) );
			this.cmbType.SelectedIndexChanged += new System.EventHandler( this.UpdateDescriptionText );
			// 
			// lbFilename
			// 
			this.lbFilename.AccessibleDescription = resources.GetString( "lbFilename.AccessibleDescription" );
			this.lbFilename.AccessibleName = resources.GetString( "lbFilename.AccessibleName" );
			this.lbFilename.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "lbFilename.Anchor" ) ) );
			this.lbFilename.AutoSize = ( (bool)( resources.GetObject( "lbFilename.AutoSize" ) ) );
			this.lbFilename.BackColor = System.Drawing.Color.Transparent;
			this.lbFilename.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "lbFilename.Dock" ) ) );
			this.lbFilename.Enabled = ( (bool)( resources.GetObject( "lbFilename.Enabled" ) ) );
			this.lbFilename.Font = ( (System.Drawing.Font)( resources.GetObject( "lbFilename.Font" ) ) );
			this.lbFilename.Image = ( (System.Drawing.Image)( resources.GetObject( "lbFilename.Image" ) ) );
			this.lbFilename.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbFilename.ImageAlign" ) ) );
			this.lbFilename.ImageIndex = ( (int)( resources.GetObject( "lbFilename.ImageIndex" ) ) );
			this.lbFilename.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "lbFilename.ImeMode" ) ) );
			this.lbFilename.Location = ( (System.Drawing.Point)( resources.GetObject( "lbFilename.Location" ) ) );
			this.lbFilename.Name = "lbFilename";
			this.lbFilename.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "lbFilename.RightToLeft" ) ) );
			this.lbFilename.Size = ( (System.Drawing.Size)( resources.GetObject( "lbFilename.Size" ) ) );
			this.lbFilename.TabIndex = ( (int)( resources.GetObject( "lbFilename.TabIndex" ) ) );
			this.lbFilename.Text = resources.GetString( "lbFilename.Text" );
			this.lbFilename.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbFilename.TextAlign" ) ) );
			this.lbFilename.Visible = ( (bool)( resources.GetObject( "lbFilename.Visible" ) ) );
			// 
			// lbType
			// 
			this.lbType.AccessibleDescription = resources.GetString( "lbType.AccessibleDescription" );
			this.lbType.AccessibleName = resources.GetString( "lbType.AccessibleName" );
			this.lbType.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "lbType.Anchor" ) ) );
			this.lbType.AutoSize = ( (bool)( resources.GetObject( "lbType.AutoSize" ) ) );
			this.lbType.BackColor = System.Drawing.Color.Transparent;
			this.lbType.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "lbType.Dock" ) ) );
			this.lbType.Enabled = ( (bool)( resources.GetObject( "lbType.Enabled" ) ) );
			this.lbType.Font = ( (System.Drawing.Font)( resources.GetObject( "lbType.Font" ) ) );
			this.lbType.Image = ( (System.Drawing.Image)( resources.GetObject( "lbType.Image" ) ) );
			this.lbType.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbType.ImageAlign" ) ) );
			this.lbType.ImageIndex = ( (int)( resources.GetObject( "lbType.ImageIndex" ) ) );
			this.lbType.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "lbType.ImeMode" ) ) );
			this.lbType.Location = ( (System.Drawing.Point)( resources.GetObject( "lbType.Location" ) ) );
			this.lbType.Name = "lbType";
			this.lbType.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "lbType.RightToLeft" ) ) );
			this.lbType.Size = ( (System.Drawing.Size)( resources.GetObject( "lbType.Size" ) ) );
			this.lbType.TabIndex = ( (int)( resources.GetObject( "lbType.TabIndex" ) ) );
			this.lbType.Text = resources.GetString( "lbType.Text" );
			this.lbType.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbType.TextAlign" ) ) );
			this.lbType.Visible = ( (bool)( resources.GetObject( "lbType.Visible" ) ) );
			this.lbType.Click += new System.EventHandler( this.lbType_Click );
			// 
			// txtSize
			// 
			this.txtSize.AccessibleDescription = resources.GetString( "txtSize.AccessibleDescription" );
			this.txtSize.AccessibleName = resources.GetString( "txtSize.AccessibleName" );
			this.txtSize.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "txtSize.Anchor" ) ) );
			this.txtSize.AutoScroll = ( (bool)( resources.GetObject( "txtSize.AutoScroll" ) ) );
			this.txtSize.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "txtSize.AutoScrollMargin" ) ) );
			this.txtSize.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "txtSize.AutoScrollMinSize" ) ) );
			this.txtSize.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "txtSize.BackgroundImage" ) ) );
			this.txtSize.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "txtSize.Dock" ) ) );
			this.txtSize.Enabled = ( (bool)( resources.GetObject( "txtSize.Enabled" ) ) );
			this.txtSize.Font = ( (System.Drawing.Font)( resources.GetObject( "txtSize.Font" ) ) );
			this.txtSize.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "txtSize.ImeMode" ) ) );
			this.txtSize.InputCondition = this.condDigitInput;
			this.txtSize.Location = ( (System.Drawing.Point)( resources.GetObject( "txtSize.Location" ) ) );
			this.txtSize.Name = "txtSize";
			this.txtSize.PasswordChar = '\0';
			this.txtSize.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "txtSize.RightToLeft" ) ) );
			this.txtSize.Size = ( (System.Drawing.Size)( resources.GetObject( "txtSize.Size" ) ) );
			this.txtSize.TabIndex = ( (int)( resources.GetObject( "txtSize.TabIndex" ) ) );
			this.txtSize.ValidatingCondition = null;
			this.txtSize.ValidatingName = resources.GetString( "txtSize.ValidatingName" );
			this.txtSize.Visible = ( (bool)( resources.GetObject( "txtSize.Visible" ) ) );
			this.txtSize.TextChanged += new System.EventHandler( this.UpdateDescriptionText );
			// 
			// lbSize
			// 
			this.lbSize.AccessibleDescription = resources.GetString( "lbSize.AccessibleDescription" );
			this.lbSize.AccessibleName = resources.GetString( "lbSize.AccessibleName" );
			this.lbSize.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "lbSize.Anchor" ) ) );
			this.lbSize.AutoSize = ( (bool)( resources.GetObject( "lbSize.AutoSize" ) ) );
			this.lbSize.BackColor = System.Drawing.Color.Transparent;
			this.lbSize.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "lbSize.Dock" ) ) );
			this.lbSize.Enabled = ( (bool)( resources.GetObject( "lbSize.Enabled" ) ) );
			this.lbSize.Font = ( (System.Drawing.Font)( resources.GetObject( "lbSize.Font" ) ) );
			this.lbSize.Image = ( (System.Drawing.Image)( resources.GetObject( "lbSize.Image" ) ) );
			this.lbSize.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbSize.ImageAlign" ) ) );
			this.lbSize.ImageIndex = ( (int)( resources.GetObject( "lbSize.ImageIndex" ) ) );
			this.lbSize.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "lbSize.ImeMode" ) ) );
			this.lbSize.Location = ( (System.Drawing.Point)( resources.GetObject( "lbSize.Location" ) ) );
			this.lbSize.Name = "lbSize";
			this.lbSize.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "lbSize.RightToLeft" ) ) );
			this.lbSize.Size = ( (System.Drawing.Size)( resources.GetObject( "lbSize.Size" ) ) );
			this.lbSize.TabIndex = ( (int)( resources.GetObject( "lbSize.TabIndex" ) ) );
			this.lbSize.Text = resources.GetString( "lbSize.Text" );
			this.lbSize.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "lbSize.TextAlign" ) ) );
			this.lbSize.Visible = ( (bool)( resources.GetObject( "lbSize.Visible" ) ) );
			// 
			// cmbCompare
			// 
			this.cmbCompare.AccessibleDescription = resources.GetString( "cmbCompare.AccessibleDescription" );
			this.cmbCompare.AccessibleName = resources.GetString( "cmbCompare.AccessibleName" );
			this.cmbCompare.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "cmbCompare.Anchor" ) ) );
			this.cmbCompare.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "cmbCompare.BackgroundImage" ) ) );
			this.cmbCompare.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "cmbCompare.Dock" ) ) );
			this.cmbCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCompare.Enabled = ( (bool)( resources.GetObject( "cmbCompare.Enabled" ) ) );
			this.cmbCompare.Font = ( (System.Drawing.Font)( resources.GetObject( "cmbCompare.Font" ) ) );
			this.cmbCompare.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "cmbCompare.ImeMode" ) ) );
			this.cmbCompare.IntegralHeight = ( (bool)( resources.GetObject( "cmbCompare.IntegralHeight" ) ) );
			this.cmbCompare.ItemHeight = ( (int)( resources.GetObject( "cmbCompare.ItemHeight" ) ) );
			this.cmbCompare.Items.AddRange( new object[] {
																												resources.GetString( "cmbCompare.Items" ),
																												resources.GetString( "cmbCompare.Items1" ),
																												resources.GetString( "cmbCompare.Items2" )} );
			this.cmbCompare.Location = ( (System.Drawing.Point)( resources.GetObject( "cmbCompare.Location" ) ) );
			this.cmbCompare.MaxDropDownItems = ( (int)( resources.GetObject( "cmbCompare.MaxDropDownItems" ) ) );
			this.cmbCompare.MaxLength = ( (int)( resources.GetObject( "cmbCompare.MaxLength" ) ) );
			this.cmbCompare.Name = "cmbCompare";
			this.cmbCompare.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "cmbCompare.RightToLeft" ) ) );
			this.cmbCompare.Size = ( (System.Drawing.Size)( resources.GetObject( "cmbCompare.Size" ) ) );
			this.cmbCompare.TabIndex = ( (int)( resources.GetObject( "cmbCompare.TabIndex" ) ) );
			this.cmbCompare.Text = resources.GetString( "cmbCompare.Text" );
			this.cmbCompare.Visible = ( (bool)( resources.GetObject( "cmbCompare.Visible" ) ) );
			this.cmbCompare.SelectedIndexChanged += new System.EventHandler( this.UpdateDescriptionText );
			// 
			// SearchFiles
			// 
			this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
			this.AccessibleName = resources.GetString( "$this.AccessibleName" );
			this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
			this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
			this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.Controls.Add( this.cmbCompare );
			this.Controls.Add( this.lblDescription );
			this.Controls.Add( this.txtFilename );
			this.Controls.Add( this.cmbType );
			this.Controls.Add( this.lbFilename );
			this.Controls.Add( this.lbType );
			this.Controls.Add( this.txtSize );
			this.Controls.Add( this.lbSize );
			this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
			this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
			this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
			this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
			this.Name = "SearchFiles";
			this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
			this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
			this.ResumeLayout( false );

		}

		#region ChangedFilter Event
		public event EventHandler ChangedFilter
		{
			add
			{
				changedFilterHandler += value;
			}
			remove
			{
				changedFilterHandler -= value;
			}
		}

		protected virtual void OnChangedFilter()
		{
			// The null check is needed because invoking a delegate with no subscribers throws
			// NullReferenceException.
			if (changedFilterHandler != null)
			{
				changedFilterHandler(this, EventArgs.Empty);
			}
		}
		#endregion
		/// <summary>
		/// Retorna la descripción del filtro.
		/// </summary>
		public string FilterDescription
		{
			get
			{
				return _filterDescription;
			}
		}

		private void lbType_Click( object sender, System.EventArgs e )
		{
		
		}

		public CalnoNo.ValsafenClasses.Filter SearchFilter
		{
			get
			{
				return _searchFilter;
			}
		}

		public DateTime SelectedDate
		{
			set
			{
				selectedDate = value;
				// A new object is passed as the sender, so the handler cannot assume the sender is
				// one of the child controls.
				UpdateDescriptionText( new object(), new EventArgs() );
			}
		}

		/// <summary>
		/// The getter returns the stored _foreColor, not the inherited colour, so it gives
		/// Color.Empty until a value is set. The setter colours only the description box and the
		/// three labels.
		/// </summary>
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return( _foreColor );
			}
			set
			{
				_foreColor = value;
				lblDescription.ForeColor = value;
				lbFilename.ForeColor = value;
				lbType.ForeColor = value;
				lbSize.ForeColor = value;
			}
		}

		/// <summary>
		/// The getter reads txtFilename alone. The setter also colours cmbType and txtSize, but
		/// cmbCompare keeps its own colour.
		/// </summary>
		public System.Drawing.Color TextBoxForeColor
		{
			get
			{
				return( this.txtFilename.ForeColor );
			}
			set
			{
				this.txtFilename.ForeColor = value;
				this.cmbType.ForeColor = value;
				this.txtSize.ForeColor = value;
			}
		}

		/// <summary>
		/// The getter reflects lbFilename only. Setting either value replaces the resource-loaded
		/// fonts of all three labels with new 8.25-point fonts.
		/// </summary>
		public bool BoldLabels
		{
			get
			{
				return( this.lbFilename.Font.Bold );
			}
			set
			{
				if( value == true )
				{
					this.lbFilename.Font = new Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)) );
					this.lbSize.Font = new Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)) );
					this.lbType.Font = new Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)) );
				}
				else
				{
					this.lbFilename.Font = new Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)) );
					this.lbSize.Font = new Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)) );
					this.lbType.Font = new Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)) );
				}
			}
		}

		/// <summary>
		/// Content serialization makes the designer save the InfoBox's own property values as part
		/// of this control.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public NordaRix.InfoBox DescriptionBox
		{
			get
			{
				return( this.lblDescription );
			}
		}
	}
}
