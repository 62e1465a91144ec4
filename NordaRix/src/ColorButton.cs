/*
 * Paints a button's background in each of four states as a gradient between two colours plus a
 * one-pixel border, with one colour pair and border per state. Each state override passes its
 * colours to the single PaintGradient helper, and every property setter calls Invalidate so a
 * change appears on the next repaint.
 */
namespace NordaRix
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// A CustomDrawButton that fills each state with a two-colour gradient and a one-pixel border.
	/// The clicked state uses the hover colours reversed.
	/// </summary>
	public class ColorButton : CustomDrawButton
	{
		private Color _normalColorA = Color.White;
		private Color _normalColorB = Color.FromArgb(189, 230, 248);
		private Color _normalBorderColor = Color.DarkGray;
		private Color _hoverColorA = Color.White;
		private Color _hoverColorB = Color.LightSkyBlue;
		private Color _hoverBorderColor = Color.DarkGray;
		private Color _disableColorA = Color.White;
		private Color _disableColorB = Color.LightGray;
		private Color _disableBorderColor = Color.Silver;
		/// <summary>
		/// Sets the direction from colour A to colour B for every state; Vertical puts A at the top
		/// and B at the bottom.
		/// </summary>
		private LinearGradientMode _gradientStyle = LinearGradientMode.Vertical;

		public Color NormalColorA { get { return _normalColorA; } set { _normalColorA = value; Invalidate(); } }
		public Color NormalColorB { get { return _normalColorB; } set { _normalColorB = value; Invalidate(); } }
		public Color NormalBorderColor { get { return _normalBorderColor; } set { _normalBorderColor = value; Invalidate(); } }
		public Color HoverColorA { get { return _hoverColorA; } set { _hoverColorA = value; Invalidate(); } }
		public Color HoverColorB { get { return _hoverColorB; } set { _hoverColorB = value; Invalidate(); } }
		public Color HoverBorderColor { get { return _hoverBorderColor; } set { _hoverBorderColor = value; Invalidate(); } }
		public Color DisableColorA { get { return _disableColorA; } set { _disableColorA = value; Invalidate(); } }
		public Color DisableColorB { get { return _disableColorB; } set { _disableColorB = value; Invalidate(); } }
		public Color DisableBorderColor { get { return _disableBorderColor; } set { _disableBorderColor = value; Invalidate(); } }
		public LinearGradientMode GradientStyle { get { return _gradientStyle; } set { _gradientStyle = value; Invalidate(); } }

		private void PaintGradient(PaintEventArgs e, Color colorA, Color colorB, Color border)
		{
			Rectangle rect = this.ClientRectangle;
			// A collapsed button, with zero or negative size, is skipped because a
			// LinearGradientBrush cannot be built on an empty rectangle.
			if (rect.Width <= 0 || rect.Height <= 0)
				return;
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, colorA, colorB, _gradientStyle))
				e.Graphics.FillRectangle(brush, rect);
			// DrawRectangle covers one pixel more than the size it is given, so the border uses
			// width-1 and height-1; a 75 by 23 button gets a rectangle from 0,0 to 74,22.
			using (Pen pen = new Pen(border))
				e.Graphics.DrawRectangle(pen, 0, 0, rect.Width - 1, rect.Height - 1);
		}

		protected override void OnPaintNormalBackground(PaintEventArgs e)
		{
			PaintGradient(e, _normalColorA, _normalColorB, _normalBorderColor);
		}

		protected override void OnPaintMouseOverBackground(PaintEventArgs e)
		{
			PaintGradient(e, _hoverColorA, _hoverColorB, _hoverBorderColor);
		}

		protected override void OnPaintClickedBackground(PaintEventArgs e)
		{
			// The pressed look swaps hover colours A and B, so the gradient runs the other way
			// while the mouse is down.
			PaintGradient(e, _hoverColorB, _hoverColorA, _hoverBorderColor);
		}

		protected override void OnPaintDisableBackground(PaintEventArgs e)
		{
			PaintGradient(e, _disableColorA, _disableColorB, _disableBorderColor);
		}
	}

	/// <summary>
	/// Design-time designer named by CustomDrawButton.
	/// </summary>
	public class ColorButtonDesigner : System.Windows.Forms.Design.ControlDesigner
	{
	}
}
