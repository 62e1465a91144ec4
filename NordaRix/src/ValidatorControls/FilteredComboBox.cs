using System;
using System.Windows.Forms;

namespace NordaRix.ValidatorControls {
	/// <summary>
	/// Filtered extended combo box
	/// </summary>
	internal class FilteredComboBox: SilentComboBox, IFiltered {
		/// <summary>
		/// The notification code travels in the high word of wParam of a WM_COMMAND message.
		/// </summary>
		private const int WM_COMMAND = 0x0111;
		private const int EN_UPDATE = 1024;

		/// <summary>
		/// The default constructor
		/// </summary>
		public FilteredComboBox() {
		}

		#region public properties

		/// <summary>
		/// Getting or setting Condition for filtering
		/// </summary>
		public BaseCondition Condition {
			get {return _condition;}
			set {
				_condition = value;
				// Reassigning runs the filtering setter, trimming the current text to the new
				// condition.
				Text = Text;
			}
		} // Condition

		#endregion // public properties

        /// <summary>
        /// Represents the filtered control itself
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

		#region events

		/// <summary>
		/// Represents the definition of the event handler
		/// </summary>
		public event EventHandler LossChar;
		/// <summary>
		/// Represents the definition of the event handler
		/// </summary>
		public event EventHandler EnterPress;

		#endregion // events

		#region event methods

		/// <summary>
		/// Method is invoked when there is a lost char in control
		/// </summary>
		protected void OnLossChar() {
			if (LossChar != null) {
				LossChar(this, EventArgs.Empty);
			}
		} // OnLossChar

        /// <summary>
        /// Method is invoked when enter is pressed in control
        /// </summary>
        protected void OnEnterPress(object sender, System.EventArgs args)
        {
            if (EnterPress != null)
            {
                EnterPress(sender, args);
            }
        } // OnEnterPress

		#endregion // event methods

		#region private fields

		private string _prevText = string.Empty;

		#endregion // private fields

        #region protected methods
        /// <summary>
        /// FilteredComboBox processing
        /// </summary>
        /// <param name="m">User-coded message</param>
        protected override void WndProc(ref Message m) {
            // Only edit updates with a condition set are filtered; every other message passes
            // unchanged.
            if (_condition == null || m.Msg != WM_COMMAND || (((int) m.WParam) >> 16) != EN_UPDATE) {
				base.WndProc(ref m);
				return;
			}
			int selStart;
			int selLength;
			string insText;
			string newText = Text;
			FilterCharProvider.FindInsert(_prevText, newText, out selStart, out selLength, out insText);
			bool loss;
			// Rebuilds the change against the last accepted text, so a paste keeps only the
			// characters the condition allows.
			string firstText = FilterCharProvider.InsertText(_prevText, insText,  selStart, selLength, _condition, out loss);
			if (firstText != newText) {
				Text = firstText;
				// Places the caret after what was actually inserted; for example, if 3 chars were
				// pasted and 1 kept, it moves by 1.
				SelectionStart = selStart + firstText.Length - _prevText.Length;
				OnLossChar();
			}
			// Stores the accepted text as the base for comparing the next update.
			_prevText = firstText;
			base.WndProc(ref m);
		} // WndProc

		/// <summary>
		/// Processes a key message and generates the appropriate control events.
		/// </summary>
        /// <param name="e">A KeyPressEventArgs that contains the event data</param>
        protected override void OnKeyPress(KeyPressEventArgs e) {
			// A null condition accepts every key.
			FilterCharProvider.HandledKeyPress(Text, SelectionStart, SelectionLength, e, _condition);
			if (e.Handled) {
				OnLossChar();
			}
			// The Enter handling in the base class runs here, so the Enter key does not reach the
			// normal KeyPress handlers.
			base.OnKeyPress(e);
			// EnterPress is still raised for Enter after the base call.
			if (e.KeyChar == (char)13) {
                OnEnterPress(this, System.EventArgs.Empty);
			}
		} // OnKeyPress

		#endregion // protected methods

		#region private fields

		/// <summary>
		/// Filter condition
		/// </summary>
		private BaseCondition _condition;

		#endregion // private fields

		#region overrides

		/// <summary>
		/// Represents a select text in control
		/// </summary>
		public override string Text {
			get {return base.Text;}
			set {
				// Null and passing values are set unchanged.
				if (_condition == null || value == null || _condition.IsValidString(value)) {
					base.Text = value;
					return;
				}
				string text = string.Empty;
				foreach (char ch in value) {
					// Keeps each character whose addition still passes; "abc!d" under a
					// letters-only rule becomes "abcd", and a length cap keeps only the leading
					// part.
					if (_condition.IsValidString(text + ch)) {
						text += ch;
					}
				}
				base.Text = text;
			}
		} // Text

		#endregion // overrides
	}

}
