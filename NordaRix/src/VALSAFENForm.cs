namespace NordaRix
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The branded base form. TitleText is the window caption.
	/// </summary>
	public class VALSAFENForm : Form
	{
		public VALSAFENForm()
		{
		}

		public virtual string TitleText
		{
			get { return this.Text; }
			set { this.Text = value; }
		}
	}
}
