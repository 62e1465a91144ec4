namespace NordaRix
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// A read-only rich text header or footer: no border, no tab stop, and it never keeps the focus.
	/// </summary>
	public class RichTextBoxNotEdit : RichTextBox
	{
		public RichTextBoxNotEdit()
		{
			this.ReadOnly = true;
			this.TabStop = false;
			this.BorderStyle = BorderStyle.None;
			this.Cursor = Cursors.Default;
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			if (this.Parent != null)
				this.Parent.SelectNextControl(this, true, true, true, true);
		}
	}
}

namespace VALSAFEN.Resources
{
}
