using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Derived validator derived control. This control validate more then one value.
	/// </summary>
	[ToolboxBitmap(typeof(CustomValidator))]
	public class CustomValidator: System.Windows.Forms.Control, IValidated {
		/// <summary>
		/// Event handler for the app of validation
		/// </summary>
		public delegate void IsValidEventHandler(object sender, IsValidEventArgs args);

		#region public events

		/// <summary>
		/// Occurs when derivative the validation of several values needed to derivative validate 'IsValid' property.
		/// </summary>
		public event IsValidEventHandler OnIsValid; // IsValid

		/// <summary>
		/// Occurs if needs know about error
		/// </summary>
		public event EventHandler OnShowError;

		/// <summary>
		/// Occurs if needs know about error recover
		/// </summary>
		public event EventHandler OnHideError;

		#endregion // public events

		#region constructors

		/// <summary>
		/// The default constructor
		/// </summary>
		public CustomValidator() {
			// Hidden at run time; it only renders an icon in the designer.
			Visible = false;
		}

		/// <summary>
		/// Initializes an instance and add CustomValidator in container
		/// </summary>
		public CustomValidator(System.ComponentModel.IContainer container) {
			Visible= false;
			// Registers with the designer container so the container disposes it.
			container.Add(this);
		}

		#endregion // constructors

		#region public properties

        /// <summary>
        /// The attributes sit before the XML comment, so that comment is not bound to the property.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
		/// <summary>
		/// This property be always false
		/// </summary>
		public new bool Visible {
			// Hidden from the designer and not serialized, so the constructor value holds unless
			// code sets it.
			get {return base.Visible;}
			set {base.Visible = value;}
		}

		#endregion // public properties

		#region public methods

		/// <summary>
		/// This method returns an empty string if the check was successful or error message if the check was not performed.
		/// </summary>
		/// <returns>Return error message</returns>
		public string GetError() {
			if (IsValid) {
				return string.Empty;
			}
			// The trailing newline lets several validators' messages be joined line by line.
			return _errorMessage + Environment.NewLine;
		} // GetError

		/// <summary>
		/// This property tests validation status of control
		/// </summary>
		public bool IsValid {
			get {
				// A disabled validator, or one with no handler, always counts as valid.
				if (!Enabled || OnIsValid == null) {
					return true;
				}
				IsValidEventArgs e = new IsValidEventArgs();
				// Raised on every read of IsValid, so GetError runs the handlers again.
				OnIsValid(this, e);
				// Args start as valid, so handlers must set false to fail.
				return e.IsValid;
			}
		} // IsValid

		#endregion // public methods

		#region public properties

		/// <summary>
		/// This property should be set by user to represent its messages
		/// </summary>
        [
        Localizable(true),
        Browsable(true)
        ]
		public string ErrorMessage {
			get {return _errorMessage;}
			set {_errorMessage = value;}
		} // ErrorMesage

		#endregion // public propertirs

		#region public methods (implements IValidated)

		/// <summary>
		/// This method gives notification about validation error, but only if it is not
		/// overriden by OnShowError property (which is default)
		/// </summary>
		public void ShowError() {
			// With no subscriber, nothing is shown.
			if (OnShowError != null) {
				OnShowError(this, EventArgs.Empty);
			}
		} // ShowError

		/// <summary>
		/// This method gives notification about elimination of validation error, but only if it is not
		/// overriden by OnHideError property (which is default)
		/// </summary>
		public void HideError() {
			// With no subscriber, nothing is hidden.
			if (OnHideError != null) {
				OnHideError(this, EventArgs.Empty);
			}
		} // HideError

		#endregion // public methods

		#region protected methods

		/// <summary>
		/// Paint the control only in Design mode
		/// </summary>
		/// <param name="e">Paint Event Arguments</param>
		protected override void OnPaint(PaintEventArgs e) {
			// At run time nothing is painted, since the control is hidden.
			if (DesignMode) {
				base.OnPaint(e);
				// The stream is null if the resource name does not match, and Image.FromStream
				// then throws.
				Stream str = GetType().Assembly.GetManifestResourceStream("NordaRix.ValidatorControls.CustomValidator.bmp");
				Image img = Image.FromStream(str);
				e.Graphics.DrawImage(img, 0, 0);
				e.Graphics.DrawString(this.Name, this.Font, Brushes.Black, img.Width, 0);
			}
		} // OnPaint

		#endregion // protected methods

		#region Data for the IsValid event

		/// <summary>
		/// Provides data for the IsValid event.
		/// </summary>
		public class IsValidEventArgs: EventArgs {
			
			#region constructors

			/// <summary>
			/// The default constructor
			/// </summary>
			public IsValidEventArgs() {
				_isValid = true;
			}

			#endregion // constructors

			#region public properties

			/// <summary>
			/// Represents the result of validation for subscribing control
			/// </summary>
			public bool IsValid {
				get {return _isValid;}
				set {_isValid = value;}
			}

			#endregion // public properties

			#region private fields

			/// <summary>
			/// Local variable storing the result
			/// </summary>
			private bool _isValid;

			#endregion // private fields
		}

		#endregion // Data for the IsValid event

		#region private fields

		/// <summary>
		/// Null until set; GetError then returns only the newline.
		/// </summary>
		string _errorMessage; // text custom errors
		#endregion
	}
}
