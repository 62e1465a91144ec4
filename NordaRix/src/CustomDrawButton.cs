/*
 * An abstract owner-drawn button. Mouse events move a private state between Normal, MouseOver and
 * Clicked. OnPaint uses that state and the Enabled flag to pick one of four abstract background
 * painters, then draws the text, then a focus rectangle if the button has focus. Subclasses supply
 * only the backgrounds; text painting is shared and can be overridden through PaintText or
 * OnPaintText. Each property setter here calls Invalidate, so changing a colour, the text or
 * Enabled repaints at once.
 */
namespace NordaRix
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Text;
	
	[ToolboxBitmap(typeof(Button))]
	[Designer(typeof(ColorButtonDesigner))]
	public abstract class CustomDrawButton : Button
	{
		public CustomDrawButton()
		{
			// DoubleBuffer together with AllPaintingInWmPaint draws background and text in one
			// buffered pass, so state changes don't flicker. ResizeRedraw repaints the whole face
			// on resize, because the focus rectangle and the text centring both depend on the
			// size.
			this.SetStyle(ControlStyles.DoubleBuffer|ControlStyles.AllPaintingInWmPaint|ControlStyles.UserMouse|ControlStyles.Selectable|ControlStyles.ResizeRedraw,true);
		}
		[System.ComponentModel.Localizable(true)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// Declared with new rather than override, so the Invalidate in this setter runs only when
		/// the control is used through this type. Setting Enabled through a Button or Control
		/// reference reaches the base property directly.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
		
			set
			{
				base.Enabled = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Changed only while Enabled. A button disabled during a click keeps its last state, and
		/// OnPaint ignores that state until the button is enabled again.
		/// </summary>
		private CustomDrawButton.States _state = CustomDrawButton.States.Normal;
		private Color	_disableForeColor=Color.DarkGray;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Text Colors"), Description("The disable text color"),System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "DarkGray")]
		public Color DisableForeColor
		{
			get {return _disableForeColor;}
			set
			{
				_disableForeColor=value;
				this.Invalidate();
			}
		}



		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Text Colors"), Description("The text color")]
		public override Color ForeColor
		{
			get{return base.ForeColor;}
			set
			{
				base.ForeColor=value;
				this.Invalidate();
			}
		}


		private Color _focusColor=Color.Black;
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Text Colors"), Description("The focus color"), System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black") ]
		public virtual Color FocusColor
		{
			get{return _focusColor;}
			set{_focusColor = value; Invalidate();}
		}


		protected override void OnMouseLeave (EventArgs e)
		{
			if (this.Enabled)
			{
				_state = CustomDrawButton.States.Normal;
				this.Invalidate();
			}
			base.OnMouseLeave (e);
		}

		protected override void OnMouseEnter (EventArgs e)
		{
			if( this.Enabled )
			{
				_state = CustomDrawButton.States.MouseOver;
				this.Invalidate();
			}
			base.OnMouseEnter (e);
		}

		/// <summary>
		/// Releasing the mouse returns to MouseOver rather than Normal; the pointer leaving is
		/// handled separately by OnMouseLeave.
		/// </summary>
		protected override void OnMouseUp (MouseEventArgs e)
		{
			if (this.Enabled)
			{
				_state = CustomDrawButton.States.MouseOver;
				this.Invalidate();
			}
			base.OnMouseUp (e);
		}

		protected override void OnMouseDown (MouseEventArgs e)
		{
			if( this.Enabled )
			{
				_state = CustomDrawButton.States.Clicked;
				this.Invalidate();
			}
			base.OnMouseDown (e);
		}

		protected override void OnEnter (EventArgs e)
		{
			base.OnEnter (e);
			this.Invalidate();
		}

		protected override void OnLostFocus (EventArgs e)
		{
			base.OnLostFocus (e);
			this.Invalidate();
		}

		/// <summary>
		/// Paints through the base Button's OnPaint and then the shared text, without any of the
		/// state-based backgrounds.
		/// </summary>
		protected void ButtonPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.PaintText(e);
		}

		/// <summary>
		/// Order matters: background first, then text over it, then the focus rectangle on top.
		/// Painting the text first would let the background cover it.
		/// </summary>
		protected override void OnPaint (PaintEventArgs e)
		{
			if (this.Enabled)
			{
				switch(_state)
				{
					case CustomDrawButton.States.Normal:
						this.OnPaintNormalBackground(e);
						break;
					case CustomDrawButton.States.MouseOver:
						this.OnPaintMouseOverBackground(e);
						break;
					case CustomDrawButton.States.Clicked:
						this.OnPaintClickedBackground(e);
						break;
				}
			}
			else
			{
				this.OnPaintDisableBackground(e);
			}
			OnPaintText(e);
			if (this.Focused)
			{
				DrawFocus(e);
			}
		}
		protected virtual void DrawFocus(PaintEventArgs e)
		{
			// Inset 4 pixels on every side: on a 75x23 button the rectangle is (4, 4, 67, 15).
			Rectangle focusRectangle = new Rectangle(4, 4, this.Width-8, this.Height-8);
			ControlPaint.DrawFocusRectangle(e.Graphics, focusRectangle);
		}
		protected virtual void PaintText(PaintEventArgs e)
		{
			StringFormat  stringFormat = new StringFormat();
			stringFormat.HotkeyPrefix = HotkeyPrefix.Show;
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment =StringAlignment.Center;

			Rectangle clientRectangle = this.ClientRectangle;
			// Shifts the text one pixel right and down while pressed, giving a pushed-in look. The
			// text stays centred in the shifted rectangle.
			if(_state ==States.Clicked)
			{
				clientRectangle.Offset(1,1);
			}
			// Disabled text uses DisableForeColor instead of ForeColor. HotkeyPrefix.Show
			// underlines the character after an ampersand, so '&Save' is drawn as Save with the S
			// underlined.
			if(this.Enabled)
			{
				e.Graphics.DrawString(this.Text, 
						this.Font, 
					new System.Drawing.SolidBrush(this.ForeColor), 	
					clientRectangle, 
					stringFormat); 
			}
			else
			{
				e.Graphics.DrawString(this.Text, 
					this.Font, 
					new System.Drawing.SolidBrush(_disableForeColor), 	
					clientRectangle, 
					stringFormat); 
			}

		}

		protected virtual void OnPaintText(PaintEventArgs e)
		{
			this.PaintText(e);
		}


		protected abstract void OnPaintNormalBackground(PaintEventArgs e);
		protected abstract void OnPaintMouseOverBackground(PaintEventArgs e);
		protected abstract void OnPaintClickedBackground(PaintEventArgs e);
		protected abstract void OnPaintDisableBackground(PaintEventArgs e);
		private Image Image
		{
			get
			{
				return base.Image;
			}
			set
			{
				base.Image=value;
			}
		}
		/// <summary>
		/// There is no disabled member: the disabled look comes from Enabled in OnPaint, not from
		/// this state.
		/// </summary>
		private enum States
		{
			Normal,
			MouseOver,
			Clicked,
		}

	}
}
