/*
 * Draws a horizontal storage bar for an account: a tick scale with size labels, then stacked
 * gradient segments for space used by this item, space used by others, planned additions and any
 * overflow past the quota, with a red vertical line at the quota. Setting any of the four size
 * properties calls RecalcScale, which picks a rounded tick step, rebuilds the labels and MaxScale,
 * and invalidates. OnPaint then maps megabytes to pixels from those results. ScaleStrings starts
 * empty, so the first paint only triggers RecalcScale and the bar is drawn on the following paint.
 * Both methods lock the label list while they rebuild or read it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using VALSAFEN.Resources;


namespace NordaRix
{
    /// <summary>
    /// Красиво отображает количество свободного места в аккаунте
    /// </summary>
    public class UltraProgress : Control
    {

        #region Описание данных класса

        /// <summary>
        /// Byte counts; the starting values (200 MB used, 150 MB of it by this item, 1 GB quota,
        /// 1250 MB to add) show an over-quota bar until real values are set.
        /// </summary>
        private long _UsedSpace = 200L * 1024L * 1024L;
        private long _UsedThisSpace = 150L * 1024L * 1024L;
        private long _AccountSpace = 1024L * 1024L * 1024L;
        private long _AddSpace = 1250L * 1024L * 1024L;

		private Color _UsedThisColor1 = Color.FromArgb(255, 52, 52, 52);
		private Color _UsedThisColor2 = Color.FromArgb(255, 82, 82, 82);
		private Color _UsedOtherColor1 = Color.FromArgb(255, 102, 102, 102);
		private Color _UsedOtherColor2 = Color.FromArgb(255, 145, 145, 145);
		private Color _GreenColor1 = Color.FromArgb(255, 0, 149, 74);
		private Color _GreenColor2 = Color.FromArgb(255, 89, 204, 13);
		private Color _RedColor1 = Color.FromArgb(255, 192, 29, 1);
		private Color _RedColor2 = Color.FromArgb(255, 240, 71, 4);

		/// <summary>
		/// Tick labels from zero up to MaxScale at equal steps, written only by RecalcScale; also
		/// the lock object shared with OnPaint. Its count sets how many ticks are drawn.
		/// </summary>
		private StringCollection ScaleStrings = new StringCollection();

		/// <summary>
		/// Value in megabytes of the last label, the right end of the scale; OnPaint divides the
		/// pixel width by it.
		/// </summary>
		private double MaxScale = 0;

        #endregion

        #region Конструктор

        /// <summary>
        /// Создает элемент управления
        /// </summary>
        public UltraProgress()
        {
            //Исправление ошибки GDI+
            LanriVo.Services.FW11_GDI_BugFix();
            //Перерисовка при изменении размеров
            SetStyle( ControlStyles.ResizeRedraw, true );

            //Отключить прорисовку фона при перерисовке
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );

            //Прорисовывать элемент самостоятельно
            SetStyle( ControlStyles.UserPaint, true );

            //Включить двойную буферизацию
            SetStyle( ControlStyles.DoubleBuffer, true );

            //Поддержка прозрачного фона
            SetStyle( ControlStyles.SupportsTransparentBackColor, true );

            // Fully transparent; WinForms accepts a transparent BackColor only because
            // SupportsTransparentBackColor is enabled above, so this line must stay after that
            // call.
            BackColor = Color.FromArgb( 0, 0, 0, 0 );
        }
        #endregion


        #region Работа с данными

		/// <summary>
		/// Размер используемого пространства в байтах
		/// </summary>
		public long UsedSpace
		{
			get
			{
				return _UsedSpace;
			}

			set
			{
				// Equal values return early, so repeated sets neither rebuild labels nor repaint.
				if ( _UsedSpace == value )
					return;

				_UsedSpace = value;
				RecalcScale();
			}
		}

		/// <summary>
		/// Размер для текущей используемого пространства в байтах
		/// </summary>
		public long UsedThisSpace
		{
			get
			{
				return _UsedThisSpace;
			}

			set
			{
				if ( _UsedThisSpace == value )
					return;
				_UsedThisSpace = value;
				RecalcScale();
			}
		}

		/// <summary>
		/// Размер пространства, занятого другими, в байтах
		/// </summary>
		public long UsedOtherSpace
		{
			get
			{
				// Derived and has no setter; it changes through UsedSpace or UsedThisSpace, and
				// OnPaint draws it as the second segment.
				return _UsedSpace - _UsedThisSpace;
			}
		}

		/// <summary>
		///  Место в аккаунте в байтах
		/// </summary>
		public long AccountSpace
		{
			get
			{
				return _AccountSpace;
			}

			set
			{
				if ( _AccountSpace == value )
					return;
				_AccountSpace = value;
				RecalcScale();
			}
		}

		/// <summary>
		/// Пользователь планирует добавить данных в байтах
		/// </summary>
		public long AddSpace
		{
			get
			{
				return _AddSpace;
			}

			set
			{
				if ( _AddSpace == value )
					return;
				_AddSpace = value;
				RecalcScale();
			}
		}

		/// <summary>
		/// Цвет 'занятого этим' (левая граница)
		/// </summary>
		public Color UsedThisColor1
		{
			get
			{
				return _UsedThisColor1;
			}
			set
			{
				// Colours only need a repaint, not RecalcScale, because the scale depends on sizes
				// alone.
				_UsedThisColor1 = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Цвет 'занятого этим' (правая граница)
		/// </summary>
		public Color UsedThisColor2
		{
			get
			{
				return _UsedThisColor2;
			}
			set
			{
				_UsedThisColor2 = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Цвет 'занятого другим' (левая граница)
		/// </summary>
		public Color UsedOtherColor1
		{
			get
			{
				return _UsedOtherColor1;
			}
			set
			{
				_UsedOtherColor1 = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Цвет занятого другим (правая граница)
		/// </summary>
		public Color UsedOtherColor2
		{
			get
			{
				return _UsedOtherColor2;
			}
			set
			{
				_UsedOtherColor2 = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Зелёный цвет (левая граница)
		/// </summary>
		public Color GreenColor1
		{
			get
			{
				return _GreenColor1;
			}
			set
			{
				_GreenColor1 = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Зелёный цвет (правая граница)
		/// </summary>
		public Color GreenColor2
		{
			get
			{
				return _GreenColor2;
			}
			set
			{
				_GreenColor2 = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Красный цвет (левая граница)
		/// </summary>
		public Color RedColor1
		{
			get
			{
				return _RedColor1;
			}
			set
			{
				_RedColor1 = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Красный цвет (правая граница)
		/// </summary>
		public Color RedColor2
		{
			get
			{
				return _RedColor2;
			}
			set
			{
				_RedColor2 = value;
				Invalidate();
			}
		}
        #endregion
        #region Прорисовка
        #region OnPaint
        /// <summary>
        /// Переопределяет прорисовку
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
			// The count is read under the lock so a rebuild in progress is not seen half done.
			// With no labels yet, RecalcScale fills them and invalidates, so drawing happens on
			// the next paint.
			int scaleCount;
			lock ( ScaleStrings )
				scaleCount = ScaleStrings.Count;
			if ( scaleCount == 0 )
			{
				RecalcScale();
				return;
			}

			lock ( ScaleStrings )
			{
				Graphics g = pe.Graphics;

				int count = ScaleStrings.Count;
			
				int leftBorder = 4;
				Font f = new Font("Tahoma", 10, GraphicsUnit.Pixel);
				// The right end is pulled in by half the last label's width plus 2 px, so that
				// label stays inside the control when centred on its tick.
				int rightBorder = Size.Width -((int)g.MeasureString(ScaleStrings[count-1], f).Width)/2-2;
				// RecalcScale always yields t above zero and a positive step, so there are at
				// least two labels and count-1 is not zero.
				float step = (rightBorder - leftBorder)/(count-1f);

				double UsedSpaceMb     = UsedSpace     / 1048576.0;
				double UsedThisSpaceMb = UsedThisSpace / 1048576.0;
				double UsedOtherSpaceMb = UsedOtherSpace / 1048576.0;
				double AccountSpaceMb  = AccountSpace  / 1048576.0;
				double AddSpaceMb      = AddSpace / 1048576.0;

				// Pixels per megabyte, chosen so MaxScale lands on rightBorder; with the default
				// MaxScale of 1536 MB, a 300 px span gives about 0.195 px per MB.
				double scale = (rightBorder - leftBorder)/MaxScale;

				int usedRightBorder = (int )((UsedSpaceMb+AddSpaceMb)*scale) + leftBorder;
				int accountRightBorder = (int )(scale*AccountSpaceMb + leftBorder);
                                            
				if( BackgroundImage != null)
				{
					//Пробуем нарисовать фоновую картинку
					using ( TextureBrush tb = new TextureBrush( this.BackgroundImage ) )
						g.FillRectangle(tb,0,0,Width,Height);
				}
				else
				{
					//Заливаем фоном поверхность
					using ( System.Drawing.SolidBrush backBrush = new System.Drawing.SolidBrush(this.BackColor) )
						g.FillRectangle(backBrush, 0, 0, Width, Height);
				}

				g.DrawLine(Pens.Red, new Point(accountRightBorder, 2), new Point(accountRightBorder, 33));

				// Each label gets a 15 px tick with a white shadow line one pixel to its left.
				// Every label except zero is centred below its tick, and an 8 px half tick sits
				// midway to the next label.
				for (int i=0; i<count; i++)
				{
					int x;
					x = (int)(leftBorder + i*step);
					// Делалем тень
					g.DrawLine(Pens.White, new Point(x-1, 0), new Point(x-1, 14));
					g.DrawLine(Pens.Black, new Point(x, 0), new Point(x, 15));
					if (i!=0)
					{
						float w = g.MeasureString(ScaleStrings[i], f).Width;
						x -= (int)(w/2);              
						using ( Brush foreBrush = new SolidBrush(this.ForeColor) )
							g.DrawString(ScaleStrings[i], f, foreBrush, x, 15);
					}
					x = (int)(leftBorder + (i+0.5f)*step);
					g.DrawLine(Pens.White, new Point(x-1, 0), new Point(x-1, 7));
					g.DrawLine(Pens.Black, new Point(x, 0), new Point(x, 8));
				}
                
				g.DrawLine(Pens.White, new Point(leftBorder, 4), new Point(usedRightBorder, 4));
				// Dark gray base under the coloured segments, reaching usedRightBorder, with a
				// white highlight line just above it.
				g.FillRectangle(Brushes.DarkGray, leftBorder+2, 5, usedRightBorder-leftBorder+1, 10);

				// rightCoord is the last pixel covered so far. Each segment starts at rightCoord+1
				// and advances it by its own width, so segments meet without gaps. A zero-sized
				// part is skipped and leaves rightCoord unchanged.
				int rightCoord = leftBorder-1; 
				if (UsedThisSpace != 0)
				{
					using ( LinearGradientBrush brush = new LinearGradientBrush(new Point(leftBorder-1, 5), new Point(leftBorder + (int)(UsedThisSpaceMb*scale), 13), UsedThisColor1, UsedThisColor2) )
						g.FillRectangle(brush, leftBorder, 5, (int)(UsedThisSpaceMb*scale), 8);
					rightCoord += (int)(UsedThisSpaceMb*scale);
				}

				if (UsedOtherSpace != 0)
				{
					using ( LinearGradientBrush brush = new LinearGradientBrush(new Point(rightCoord, 5), new Point(rightCoord+1 + (int)(UsedOtherSpaceMb*scale), 13), UsedOtherColor1, UsedOtherColor2) )
						g.FillRectangle(brush, rightCoord+1, 5, (int)(UsedOtherSpaceMb*scale), 8);
					rightCoord += (int)(UsedOtherSpaceMb*scale);
				}

				if (_AddSpace != 0)
				{
					int addedWidth;
					// When over quota (compared in bytes), green stops at the quota line and the
					// remainder is drawn red next; otherwise green runs to the end of used plus
					// added.
					if (_UsedSpace+_AddSpace > _AccountSpace)
						addedWidth = accountRightBorder - rightCoord;
					else
						addedWidth = usedRightBorder - rightCoord;

					using ( LinearGradientBrush brush = new LinearGradientBrush(new Point(rightCoord, 5), new Point(rightCoord+1 + addedWidth, 13), GreenColor1, GreenColor2) )
						g.FillRectangle(brush, rightCoord+1, 5, addedWidth, 8);
				}

				// The red part spans from the quota line to usedRightBorder, which is the used
				// plus planned data beyond AccountSpace.
				if (_UsedSpace+_AddSpace > _AccountSpace)
					using ( LinearGradientBrush brush = new LinearGradientBrush(new Point(accountRightBorder-1, 5), new Point(usedRightBorder+1, 13), RedColor1, RedColor2) )
						g.FillRectangle(brush, accountRightBorder, 5, usedRightBorder-accountRightBorder+1, 8);

				// Dark top and left edges with white bottom and right edges give a sunken frame.
				g.DrawLine(Pens.DarkGray, new Point(0, 0), new Point(0, Size.Height));
				g.DrawLine(Pens.DarkGray, new Point(0, 0), new Point(Size.Width, 0));
                
				g.DrawLine(Pens.White, new Point(Size.Width - 1, Size.Height - 1), new Point(0, Size.Height - 1));
				g.DrawLine(Pens.White, new Point(Size.Width - 1, Size.Height - 1), new Point(Size.Width - 1, 0));
			}
    }
		#endregion

		/// <summary>
		/// Chooses a tick step for the larger of used-plus-added and the quota, then fills
		/// ScaleStrings and MaxScale under the lock.
		/// </summary>
		private void RecalcScale()
		{
			lock ( ScaleStrings )
			{
				double UsedSpaceMb = UsedSpace /1048576.0;
				double AccountSpaceMb = AccountSpace / 1048576.0;
				double AddSpaceMb = AddSpace / 1048576.0;
				double v;

				// t is in megabytes. The scale must reach the larger of two values: the data after
				// the planned addition, or the quota.
				double t = Math.Max(UsedSpaceMb+AddSpaceMb, AccountSpaceMb);
				// An empty scale would leave no labels, so it spans at least one megabyte.
				if (t <= 0)
					t = 1;
					
				// Below 1024 MB, labels are in megabytes and the first step is the power of ten
				// nearest t, refined by n. For example, t=300 gives log 2.48, rounded to 2, so
				// step 100 and n=3; n is under 5, so step becomes 50 and labels run from 0 to 300
				// Mb.
				if (t < 1024)
				{
					double k = Math.Log(t, 10);
					k = Math.Round(k)+1;

					double delta = Math.Pow(10, k);
					double step = delta/10;
					double n = t / step;

					if (n < 1)
						step /= 10;
					else if (n < 2)
						step /= 5;
					else if (n < 3)
						step /= 4;
					else if (n < 5)
						step /= 2;

					ScaleStrings.Clear();
					// The loop stops at the first v not below t+step, so the last label is the
					// smallest multiple of step at or above t, and v-step equals it; for example,
					// t=45 with step 10 ends at 50.
					for (v = 0; v < t+step; v+=step)
						ScaleStrings.Add(((int)v).ToString()+" "+SR.Size.Mb);

					MaxScale = v - step;
				}
				else
				{
					// Here t is in gigabytes and the step is divided by 8, 4 or 2. With the
					// defaults, t=1450/1024≈1.42, step 1 and n≈1.42, so step becomes 0.25. That
					// gives labels 0, 256, 512 and 768 Mb, then 1, 1.25 and 1.5 Gb, with MaxScale
					// 1536.
					t = t / 1024;
					double k = Math.Log(t, 10);
					k = Math.Round(k)+1;

					double delta = Math.Pow(10, k);
					double step = delta/10;
					double n = t / step;

					if (n < 1)
						step /= 8;
					else if (n < 2)
						step /= 4;
					else if (n < 5)
						step /= 2;

					// A step of 0.4 GB or more is redone with the divisors used in the megabyte
					// branch. For example, t=25 gives step 10 and n=2.5, which ends as 2.5 instead
					// of 5.
					if (step >= 0.4)
					{
						step = delta/10;
						n = t / step;
						if (n < 1)
							step /= 10;
						else if (n < 2)
							step /= 5;
						else if (n < 3)
							step /= 4;
						else if (n < 5)
							step /= 2;
					}

					ScaleStrings.Clear();
					for (v = 0; v < t+step; v += step)
						if (v < 1.0)
							ScaleStrings.Add(((int)(v*1024)).ToString()+" "+SR.Size.Mb);
						else
							ScaleStrings.Add((Math.Round(v, 2)).ToString()+" "+SR.Size.Gb);

					// MaxScale stays in megabytes in both branches, as OnPaint's scale calculation
					// expects.
					MaxScale = (v-step)*1024;
				}
			}
			// Invalidate runs after the lock is released, so the next paint reads the rebuilt
			// labels.
			Invalidate();
		}
        #endregion
        #region OnResize
        /// <summary>
        /// Переопределяет изменение размеров
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            //Вызов базового метода
            base.OnResize( e );
            //Перерисовка
            Invalidate();
        }
        #endregion

    }
}
