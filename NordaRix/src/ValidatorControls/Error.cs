using System;
using System.Windows.Forms;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Represents simple data structure which stores error message and control index
	/// </summary>
	internal class Error {
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="control">Control</param>
		/// <param name="text">Error Message</param>
		public Error(Control control, string text) {
			_control = control;
			_text = text;
		}
        
		/// <summary>
		/// Tab Index of control which generate error
		/// </summary>
		public int Index {
			// Read from the control each time, so a later TabIndex change is not reflected in an
			// already sorted collection.
			get {return Control.TabIndex;}
		}
        
		/// <summary>
		/// Error message 
		/// </summary>
		public string Text {
			get {return _text;}
		}

		/// <summary>
		/// Control which generate error
		/// </summary>
		public Control Control {
			get {return _control;}
		}

		#region private fields

		/// <summary>
		/// Control which generate error
		/// </summary>
		private Control _control;
		/// <summary>
		/// Error message
		/// </summary>
		private string _text;

		#endregion // private fields
	}
}
