using System.Drawing;
using System.Windows.Forms;

namespace NordaRix {
	/// <summary>
	/// Derived ComboBox, removing from it the built-in processing Enter.
	/// </summary>
	[ToolboxBitmap(typeof(ComboBox))]
	public class SilentComboBox: System.Windows.Forms.ComboBox {
		/// <summary>
		/// The default constructor
		/// </summary>
		public SilentComboBox() {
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
