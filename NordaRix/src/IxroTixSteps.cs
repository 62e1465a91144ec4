/*
 * A step indicator control that splits its width into equal segments, one for each added step
 * label. Every step up to the current index is shaded as passed, and the rest as pending. AddStep
 * and ClearSteps change the list and repaint. CurrentStep runs from -1, meaning no step passed, to
 * the last index and sets where the shading changes. Any exception while painting is caught and
 * passed to SysLog.LogError instead of propagating.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Specialized;
using System.Windows.Forms;
using LanriVo;

namespace NordaRix
{
	public class IxroTixSteps : Control  
	{
		private StringCollection _steps;
		private int _currentStep;
	
	

		public IxroTixSteps()
		{
			// -1 means no step is passed yet, so every segment paints in the pending style.
			_currentStep	= -1;
			_steps			= new StringCollection();
		}
	
		public int StepsCount
		{
			get
			{
				return _steps.Count;
			}
		}

		public int CurrentStep
		{
			get
			{
				return _currentStep;
			}
			set
			{
				// An empty list allows only -1. With three steps, -1 through 2 are accepted.
				if (value < -1 || value >= _steps.Count)
				{
					throw new ArgumentOutOfRangeException("value", value, "'value' should be between '-1' and '" + (_steps.Count - 1) + "'.");
				}
				_currentStep = value;
				this.Invalidate();
			}
		}

	

		public void ClearSteps()
		{
			// Reset before clearing so the index never points past the now empty list.
			_currentStep	= -1;
			_steps.Clear();
			this.Invalidate();
		}

		public void AddStep(string stepText)
		{
			_steps.Add(stepText);
			this.Invalidate();
		}


		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				Graphics g = e.Graphics;
				using(Pen borderPen= new Pen(Color.FromArgb(199,199,199)))
				{
					g.DrawRectangle(borderPen,0,0,this.Width-1,this.Height-1);
				}

				g.FillRectangle(Brushes.White,1,1,this.Width-2,this.Height-2);
		
				Point gradOrigine=new Point(0,2);
				Point gradEnd=new Point(0,this.Height-3);
				using(Brush gradBrushNormal= new LinearGradientBrush(gradOrigine ,gradEnd ,
																		Color.FromArgb(210, 210, 210), 
																		Color.FromArgb(181, 181, 181)))
				{
					using(Brush gradBrushPassed = new LinearGradientBrush(gradOrigine,
						gradEnd,
						Color.FromArgb(141, 168, 195), 
						Color.FromArgb(60, 102, 152)))
					{			
						for (int i = 0; i < _steps.Count; i++)
						{
							// Multiplying before dividing keeps the last right edge at exactly
							// Width-2. For Width 302 and 3 steps the inner width is 300, giving
							// segments [2,100], [102,200] and [202,300], each starting 2 pixels
							// after the previous one ends.
							int left	= i*(this.Width-2)/_steps.Count + 2;
							int right	= (i+1)*(this.Width-2)/_steps.Count;
							Brush gradBrush;
							Brush txtBrush;
							Font ft;
							// Steps up to and including _currentStep get the passed gradient with
							// white bold text; later steps get the grey gradient with black
							// regular text.
							if(i>_currentStep)
							{
								gradBrush	= gradBrushNormal;
								txtBrush	= Brushes.Black;
								ft			= new System.Drawing.Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel);
							}
							else
							{
								gradBrush	= gradBrushPassed;
								txtBrush	= Brushes.White;
								ft			= new System.Drawing.Font("Tahoma", 11, FontStyle.Bold, GraphicsUnit.Pixel);
							}
							Rectangle buttonBackRectangle = new Rectangle(left  ,2 ,right - left ,this.Height - 4);
							g.FillRectangle(gradBrush, buttonBackRectangle);
							// The text is inset 2 pixels on each side, right-aligned and
							// vertically centred within the segment.
							Rectangle stepTextRectangle =  new Rectangle(left  +2 ,2 ,right - left -4 ,this.Height - 4);
							StringFormat zih=new StringFormat();
							zih.Alignment=StringAlignment.Far;
							zih.LineAlignment=StringAlignment.Center;
							g.DrawString(_steps[i],ft,txtBrush,stepTextRectangle,zih);
						}
					}
				}
			}
			catch(Exception ex)
			{
				SysLog.LogError(ex,"Draw IxroTix Steps");
			}
		}
	}
}
