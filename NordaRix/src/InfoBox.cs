/*
 * Shows read-only rich text beside an optional image, with margins and an optional border. Rtf
 * keeps the text as given and pushes a copy into an inner RichTextBoxNotEdit, with bold codes
 * stripped when AllowBold is false. OnLayout places that box to the right of the image, and
 * OnPaint draws the image and border on the control itself. The text box takes its background from
 * the nearest opaque ancestor, recomputed when the back colour or the parent changes.
 */
namespace NordaRix
{
	using System;
	using System.Drawing;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	/// <summary>
	/// An information panel: an optional image at the image margins and read-only rich text inside
	/// the four text margins, with an optional border. Rtf returns the text as it was set.
	/// </summary>
	public class InfoBox : UserControl
	{
		private RichTextBoxNotEdit rtbText;
		private string _rtf = "";
		private bool _allowBold = true;
		private Image _infoImage;
		private Color _borderColor = Color.Empty;
		private int _borderThickness;
		private int _imageMarginLeft, _imageMarginTop;
		private int _textMarginLeft, _textMarginTop, _textMarginRigth, _textMarginBottom;

		public InfoBox()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			rtbText = new RichTextBoxNotEdit();
			rtbText.ScrollBars = RichTextBoxScrollBars.None;
			this.Controls.Add(rtbText);
		}

		/// <summary>
		/// Reassigning Rtf reapplies the stored text, so toggling this redraws the same text with
		/// or without bold.
		/// </summary>
		public bool AllowBold { get { return _allowBold; } set { _allowBold = value; Rtf = _rtf; } }
		public Image InfoImage { get { return _infoImage; } set { _infoImage = value; PerformLayout(); Invalidate(); } }
		public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }
		public int BorderThickness { get { return _borderThickness; } set { _borderThickness = value; Invalidate(); } }
		public int ImageMarginLeft { get { return _imageMarginLeft; } set { _imageMarginLeft = value; PerformLayout(); } }
		public int ImageMarginTop { get { return _imageMarginTop; } set { _imageMarginTop = value; PerformLayout(); } }
		public int TextMarginLeft { get { return _textMarginLeft; } set { _textMarginLeft = value; PerformLayout(); } }
		public int TextMarginTop { get { return _textMarginTop; } set { _textMarginTop = value; PerformLayout(); } }
		public int TextMarginRigth { get { return _textMarginRigth; } set { _textMarginRigth = value; PerformLayout(); } }
		public int TextMarginBottom { get { return _textMarginBottom; } set { _textMarginBottom = value; PerformLayout(); } }

		// Label members the designer blocks set on this field; they change nothing here.
		public bool AutoEllipsis { get; set; }
		public FlatStyle FlatStyle { get; set; }
		public Image Image { get; set; }
		public ContentAlignment ImageAlign { get; set; }
		public int ImageIndex { get; set; }
		public ContentAlignment TextAlign { get; set; }

		public string Rtf
		{
			get { return _rtf; }
			set
			{
				_rtf = value == null ? "" : value;
				// Removes the \b and \b0 control words together with one following space, while
				// the lookahead keeps longer words such as \bullet; {\rtf1 \b Hi\b0 } becomes
				// {\rtf1 Hi}. Text that does not start with {\rtf is shown as plain text.
				string shown = _allowBold ? _rtf : Regex.Replace(_rtf, @"\\b0?(?![a-z])\s?", "");
				if (shown.StartsWith(@"{\rtf"))
					rtbText.Rtf = shown;
				else
					rtbText.Text = shown;
			}
		}

		public override string Text
		{
			get { return rtbText.Text; }
			set
			{
				// Clearing the stored rich text stops Rtf, and any later AllowBold change, from
				// bringing the old content back over this plain text.
				_rtf = "";
				rtbText.Text = value;
			}
		}

		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				base.ForeColor = value;
				rtbText.ForeColor = value;
			}
		}

		public override Font Font
		{
			get { return base.Font; }
			set
			{
				base.Font = value;
				rtbText.Font = value;
			}
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			SetTextBackColor();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			SetTextBackColor();
		}

		private void SetTextBackColor()
		{
			Control c = this;
			// A RichTextBox cannot show a see-through background, so the walk stops at the first
			// control whose colour is fully opaque; if there is none, the system control colour is
			// used.
			while (c != null && c.BackColor.A < 255)
				c = c.Parent;
			rtbText.BackColor = c == null ? SystemColors.Control : c.BackColor;
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int left = _textMarginLeft;
			if (_infoImage != null)
				left = Math.Max(left, _imageMarginLeft + _infoImage.Width + 4);
			rtbText.SetBounds(left, _textMarginTop,
				Math.Max(0, this.ClientSize.Width - left - _textMarginRigth),
				Math.Max(0, this.ClientSize.Height - _textMarginTop - _textMarginBottom));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_infoImage != null)
				e.Graphics.DrawImage(_infoImage, _imageMarginLeft, _imageMarginTop, _infoImage.Width, _infoImage.Height);
			if (_borderThickness > 0 && _borderColor != Color.Empty)
			{
				// A pen's stroke is centred on the line, so the rectangle is inset by half the
				// thickness to keep the whole border inside the control; thickness 4 draws from
				// 2,2 with width and height reduced by 4.
				using (Pen pen = new Pen(_borderColor, _borderThickness))
					e.Graphics.DrawRectangle(pen, _borderThickness / 2, _borderThickness / 2,
						this.Width - _borderThickness, this.Height - _borderThickness);
			}
		}
	}
}
