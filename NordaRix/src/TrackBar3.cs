/*
 * Draws a horizontal track with a tick for each integer from Min to Max and an image thumb at
 * Value, and moves the thumb to the nearest tick on a mouse click. OnPaint and OnMouseDown compute
 * the same tick span and step from the width and the thumb image, so their insets must change
 * together. Only a click raises ValueChanged; setting Value in code just repaints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
namespace NordaRix
{
	/// <summary>
	/// Summary description for TrackBar3.
	/// </summary>
	public class TrackBar3 : Control
	{
		private System.ComponentModel.Container components = null;

		public TrackBar3(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			this.SetStyle(ControlStyles.ResizeRedraw,true);
			this.SetStyle(ControlStyles.UserPaint,true);


			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);

			// A transparent BackColor is accepted only after SupportsTransparentBackColor is set,
			// so this assignment must come after the SetStyle calls.
			BackColor=Color.FromArgb(0,0,0,0);

		}

		public TrackBar3()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.ResizeRedraw,true);
			this.SetStyle(ControlStyles.UserPaint,true);


			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);


			BackColor=Color.FromArgb(0,0,0,0);

			System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly(); 
			Stream myStream = myAssembly.GetManifestResourceStream("NordaRix.Track.png");
			// The thumb image is read from an embedded resource here, so a control built with the
			// container constructor starts with no thumb.
			img=Image.FromStream(myStream);
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private Image img=null;


		int val=0;
		int min=0;
		int max=2;
		public int Value
		{
			get{return val;}
			set{
				val=value;
				// Out-of-range values are clamped into [min, max], which also catches clicks
				// beyond the track ends.
				if(val<min){val=min;}
				if(val>max){val=max;}
				Invalidate();
			}
		}
		public int Min
		{
			get{return min;}
			set{
				min=value;
				// Keeping min at least one below max keeps max-min positive, so the step division
				// in painting and clicking never divides by zero; with max 2, setting Min to 5
				// yields 1.
				if(min>max-1){min=max-1;}
				if(val<min){val=min;}
				Invalidate();
			}
		}
		public int Max
		{
			get{return max;}
			set{
				max=value;
				if(max<min+1){max=min+1;}
				if(val>max){val=max;}			
				Invalidate();
			}
		}
		/// <summary>
		/// Horizontal inset in pixels of the track line from each edge.
		/// </summary>
		int shift=9;

		public Image Img
		{
			set{
				img=value;
				Invalidate();
			}
			get{
				return img;
		
			}
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g=pe.Graphics;
			
			if(BackgroundImage!=null){
				using(Brush b=new TextureBrush(BackgroundImage)){
					g.FillRectangle(b,0,0,Width,Height);
				}
			}else{
				using(Brush b=new SolidBrush(BackColor)){
					g.FillRectangle(b,0,0,Width,Height);
				}
			}

			using(Pen p=new Pen(Color.FromArgb(64,64,64),1)){
				g.DrawLine(p,new Point(shift,Height/2),new Point(Width-shift-1,Height/2));
			}

			using (Pen p=new Pen(Color.FromArgb(128,128,128),1)){
				g.DrawLine(p,new Point(shift-1,Height/2+1),new Point(shift-1,Height/2-1));
				g.DrawLine(p,new Point(shift-1,Height/2-1),new Point(Width-shift+1,Height/2-1));
			}
			g.DrawLine(Pens.White,new Point(shift-1,Height/2+2),new Point(Width-shift+1,Height/2+2));
			g.DrawLine(Pens.White,new Point(Width-shift+1,Height/2+1),new Point(Width-shift+1,Height/2-1));


			int shft=shift+4;
			// Without an image the ticks span fixed insets; with one, half the thumb width is used
			// so the thumb stays inside the track at both ends.
			int sfhtr=Width-shift-4;
			if(img!=null){
				shft=shift+img.Width/2-1;
				sfhtr=Width-shift-img.Width/2+1;
			}
			

			int vshft;
			if(img!=null){
				vshft=img.Height/2+2;
			}else{
				vshft=3*4;
			}	


			// Example: width 100 with no image gives shft 13 and sfhtr 87; with range 2 the step
			// is 37 and ticks fall at 13, 50 and 87.
			double step=(double)(sfhtr-shft)/(max-min);

			using(Pen p=new Pen(ForeColor,1)){
				// The step>0 test stops an endless loop when the control is too narrow for any
				// span.
				for(double xx=shft;step>0&&xx<=sfhtr;xx=xx+step){
					g.DrawLine(p,new Point((int)xx,Height/2-vshft),new Point((int)xx,Height/2-vshft-1*3));
				}
			}
			if(img!=null){
				g.DrawImage(img,(int)(shft+((double)val-min)*step-img.Width/2),Height/2-img.Height/2);
			}
		}
		//  event
		public event EventHandler ValueChanged;
	
		protected virtual void OnValueChanged()
		{
			if (ValueChanged!=null)
			{
				ValueChanged(this,EventArgs.Empty);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			int shft=shift+4;
			int sfhtr=Width-shift-4;
			if(img!=null){
				shft=shift+img.Width/2-1;
				sfhtr=Width-shift-img.Width/2+1;
			}
			double step=(double)(sfhtr-shft)/(max-min);
			// Adding half a step rounds to the nearest tick: with step 37 and shft 13, a click at
			// x=40 gives (27+18.5)/37, truncated to 1, so Value becomes min+1.
			int newVal=(int)(((double)e.X-shft+step/2)/step)+min;
			if(Value!=newVal){
				Value=newVal;
				OnValueChanged();
			}
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
