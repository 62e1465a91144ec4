/*
 * Draws an etched divider across the middle of the control in the chosen orientation: a dark line
 * with a light line one pixel beside it, redrawn on resize or when the orientation changes.
 */
namespace NordaRix
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A thin etched line, horizontal or vertical, drawn through the middle of the control.
	/// </summary>
	public class SeparatorLine : UserControl
	{
		private Orientation _orientation = Orientation.Horizontal;

		public SeparatorLine()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public Orientation Orientation
		{
			get { return _orientation; }
			set
			{
				_orientation = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_orientation == Orientation.Horizontal)
			{
				// For a control 10 pixels high, the dark line is at y 5 and the light one at y 6.
				int y = this.Height / 2;
				e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, this.Width, y);
				e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, this.Width, y + 1);
			}
			else
			{
				int x = this.Width / 2;
				e.Graphics.DrawLine(SystemPens.ControlDark, x, 0, x, this.Height);
				e.Graphics.DrawLine(SystemPens.ControlLightLight, x + 1, 0, x + 1, this.Height);
			}
		}
	}
}
