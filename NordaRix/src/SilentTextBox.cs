using System.Drawing;
using System.Windows.Forms;

namespace NordaRix {
	/// <summary>
	/// Derived TextBox, removing from it the builtin processing Enter.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class SilentTextBox: System.Windows.Forms.TextBox {
		/// <summary>
		/// The default constructor
		/// </summary>
		public SilentTextBox() {
		}

		#region protected methods

        /// <summary>
        /// Raises the KeyPress event.
        /// </summary>
        /// <param name="e">A KeyPressEventArgs that contains the event data</param>
        protected override void OnKeyPress(KeyPressEventArgs e) {
			// Enter is marked handled and not passed on, so KeyPress handlers never receive it and
			// the control does not react.
			if (e.KeyChar == (char)13) {
				e.Handled = true;
				return;
			}
			base.OnKeyPress (e);
		}

		#endregion
	}
}
