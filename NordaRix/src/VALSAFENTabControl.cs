using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NordaRix
{
    /// <summary>
    /// Draws its own tabs: the first tab has a slanted left edge as wide as the tab is high, the
    /// others a small bevel at the top left. The selected tab is drawn bold and lighter, and opens
    /// into its page.
    /// </summary>
    [System.Drawing.ToolboxBitmapAttribute(typeof(TabControl))]
    public class VALSAFENTabControl : TabControl 
    {
        /// <summary>
        /// UserPaint routes the drawing of this native control through OnPaint; without it the
        /// painting overrides below are not used.
        /// </summary>
        public VALSAFENTabControl() : base()
        {
            //Set styles to reduce flickering
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Lets BackColor take an alpha below 255; setting such a colour without this style
            // throws.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            //Set Defaults
            selectedTabFont = new Font(Font, FontStyle.Bold);
            // Both defaults are taken once, from the font and colour in effect now; later changes
            // to Font or ForeColor do not carry over to the selected tab.
            selectedTabForeColor = ForeColor;
        }

        #region Public Properties

        [System.ComponentModel.Browsable(true)]
        public int SelectedIndex
        {
            set
            {
                base.SelectedIndex = value;
            }

            get
            {
                return base.SelectedIndex;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public TabPage SelectedPage
        {
            set
            {
                base.SelectedTab = value;
            }

            get
            {
                return base.SelectedTab;
            }
        }

        private BorderStyle pagesBorderStyle = BorderStyle.FixedSingle;
        /// <summary>
        /// Sets the Borders of the pages
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public BorderStyle PagesBorderStyle
        {
            get
            {
                return pagesBorderStyle;
            }

            set
            {
                // Reaches only pages already in TabPages; pages added afterwards keep their own
                // border style.
                pagesBorderStyle = value;
                foreach (TabPage tab in this.TabPages)
                {
                    tab.BorderStyle = value;
                }
            }
        }

        private Color backgroundColor;
        /// <summary>
        /// Sets the Background Color of the pages
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Color BackgroundColor
        {
            set
            {
                // Like PagesBorderStyle, this reaches only the pages present at the time of the
                // call.
                backgroundColor = value;
                foreach (TabPage tab in this.TabPages)
                {
                    tab.BackColor = value;
                }                
            }

            get
            {
                return backgroundColor;
            }
        }

        private Font selectedTabFont;
        /// <summary>
        /// Sets the Font of the Selected Tab
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Font SelectedTabFont
        {
            set
            {
                selectedTabFont = value;
            }

            get
            {
                return selectedTabFont;
            }
        }

        /// <summary>
        /// Sets the Forecolor of the Tab
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Color FontColor
        {
            set
            {
                ForeColor = value;
            }

            get
            {
                return ForeColor;
            }
        }

        private Color selectedTabForeColor;
        /// <summary>
        /// Sets the Forecolor of the Font of the Selected Tab
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Color SelectedTabForeColor
        {
            set
            {
                selectedTabForeColor = value;
            }

            get
            {
                return selectedTabForeColor;
            }
        }

        #endregion Publiv Properties

        #region Public Members

        #endregion

        #region Overriden Painting Functions

        //EventHandler
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (DesignMode)
            {
                //Cover the background, as it is not covered when it is at the design time
                LinearGradientBrush backgroundBrush = new LinearGradientBrush(Bounds,
                            SystemColors.ControlLightLight, SystemColors.ControlLight,
                            LinearGradientMode.Vertical);

                pevent.Graphics.FillRectangle(backgroundBrush, Bounds);
                //dispose the resources
                backgroundBrush.Dispose();
            }
            else
            {
                //if not at design time, the background will be filled by the default code.
                //Paint the background as that of Parent
                //Actually the parent is painting the background bcoz of the painting parameters.

                InvokePaintBackground(Parent, pevent);
                // Paints the parent into this control's surface so the area around the tabs shows
                // what is behind it. Parent is used here and in the page border, so the control
                // must be hosted before it paints.
                InvokePaint(Parent, pevent);
            }
        }

        
        protected override void OnPaint(PaintEventArgs e)
        {
            // Order matters: the strip under the selected tab is drawn last so it covers the page
            // border and the tab's own bottom edge, joining the tab to its page.
            PaintAllTheTabs(e);

            PaintTheTabPageBorder(e);

            PaintTheSelectedTab(e);
        }

        #endregion Overriden Painting Functions

        #region Painting Functions

        /// <summary>
        /// Paints the All the Tabs.
        /// </summary>
        private void PaintAllTheTabs(PaintEventArgs e)
        {
            //Only when there is atleast one tab, paint
            if (TabCount > 0)
            {
                for (int i = 0; i < TabCount; i++)
                {
                    //once for each tab, paint
                    PaintTab(e, i);
                }
            }
        }

        private void PaintTab(PaintEventArgs e, int index)
        {
            //first get the path that the Tab will cover
            GraphicsPath path = GetPath(index);

            //then paint the Background of the Tab
            PaintTabBackground(e.Graphics , index, path);

            //paint the borders of the Tab
            PaintTabBorder(e.Graphics, index, path);

            //Write the text of the Tab
            PaintTabText(e.Graphics, index);
        }

        private void PaintTabBackground(Graphics graph, int index, GraphicsPath path)
        {
            Rectangle bounds = GetTabRect(index);

            // A gradient brush cannot be built from a zero-width rectangle, so a width is
            // substituted before the brush is created.
            if (bounds.Width == 0)
            {
                bounds.Width = 100;
            }

            Brush brush = new LinearGradientBrush(bounds, SystemColors.ControlLightLight,
                SystemColors.ControlLight, LinearGradientMode.Vertical);
            

            //if it is the selected index, change the color
            if (index == SelectedIndex)
            {
                // Solid ControlLightLight matches the strip drawn under the selected tab, so the
                // two read as one surface.
                brush = new SolidBrush(SystemColors.ControlLightLight);
            }

            graph.FillPath(brush, path);
            brush.Dispose();
        }

        private void PaintTabBorder(Graphics graph, int index, GraphicsPath path)
        {
            //create a new pen, and specify the color
            Pen pen = new Pen(SystemColors.ControlDark);

            if (index == SelectedIndex)
            {
                pen = new Pen(Color.DimGray);
            }

            //Draw the path on the graphics object using the pen.
            graph.DrawPath(pen, path);
            //Dispose the Object
            pen.Dispose();
        }

        private void PaintTabText(Graphics graph, int index)
        {
            //get the bounds 
            Rectangle bounds = GetTabRect(index);

            // get the bounds for the text, to specify where to draw
            Rectangle textBounds = new Rectangle(bounds.Left + bounds.Height + 2, bounds.Top, 
                                                bounds.Width - bounds.Height, bounds.Height);

            // The first tab's text starts past its slanted edge, e.g. at Left 0 and Height 20 it
            // starts at x 22; later tabs need only 8 pixels to clear the bevel.
            if (index > 0)
            {
                textBounds = new Rectangle(bounds.Left + 8, bounds.Top,
                                                bounds.Width - 6, bounds.Height);
            }
            //get the text, to write
            string text = TabPages[index].Text;

            //definition of how the text will be aligned
            StringFormat stringFormat = new StringFormat();

            //specify where to align the text within the text bounds
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;

            //specify how to deal with character overshoot.
            stringFormat.Trimming = StringTrimming.EllipsisCharacter;

            SolidBrush brush;

            if (SelectedIndex == index)
            {
                //make a brush of the Color of the ForeColor desired
                brush = new SolidBrush(selectedTabForeColor);

                graph.DrawString(text, SelectedTabFont, brush, (RectangleF)textBounds, stringFormat);
            }
            else
            {
                brush = new SolidBrush(ForeColor);

                graph.DrawString(text, Font, brush, textBounds, stringFormat);
            }

            //dispose the brush
            brush.Dispose();
        }


        /// <summary>
        /// Paints the The Borders of the TabPage
        /// </summary>
        private void PaintTheTabPageBorder(PaintEventArgs e)
        {
            //Only when there is at least one tab page, paint border
            if (TabCount > 0)
            {
                //get first page's boudaries
                Rectangle borderRect = TabPages[0].Bounds;

                //inflate them by 1 pixel because we need to draw side and bottom borders.
                //this way top line will not be visible
                borderRect.Inflate(1, 1);

                //Call the ControlPaint function to DrawBorder, with color of the Primary Form 
                ControlPaint.DrawBorder(e.Graphics, borderRect, Parent.BackColor, ButtonBorderStyle.Solid);
            }
        }

        private void PaintTheSelectedTab(PaintEventArgs e)
        {
            switch (SelectedIndex)
            {
                // -1 means no tab is selected, so there is no strip to draw.
                case -1:
                    {
                        //Do Nothing
                        break;
                    }

                // The first tab's slanted edge meets the bottom at Left + 1, so its strip starts
                // at Left + 2 to stay inside the tab.
                case 0:
                    {
                        Rectangle tabRect = GetTabRect(SelectedIndex);

                        // 2. paint strip at bottom
                        int width = tabRect.Right;
                        // Bottom + 1 is the row where GetPath puts the tab's bottom edge, so this
                        // line covers it.
                        e.Graphics.DrawLine(SystemPens.ControlLightLight, tabRect.Left + 2, tabRect.Bottom + 1, width - 2, tabRect.Bottom + 1);
                        break;
                    }

                default:
                    {
                        Rectangle tabRect = GetTabRect(SelectedIndex);

                        // 2. paint strip at bottom
                        int width = tabRect.Right;
                        e.Graphics.DrawLine(SystemPens.ControlLightLight, tabRect.Left, tabRect.Bottom + 1, width - 2, tabRect.Bottom + 1);
                        break;
                    }                                
            }
        }

        /// <summary>
        /// Gets the Path enclosing the Tab according to the index
        /// </summary>
        private GraphicsPath GetPath(int index)
        {
            //define a graphics path object
            GraphicsPath grPath = new GraphicsPath();

            // then clear it
            grPath.Reset();
            
            // get bounds for tab rectangle
            Rectangle bounds = GetTabRect(index);
            // The first tab gets this shape whether or not it is selected. Its path has no bottom
            // line, so DrawPath leaves the bottom unbordered while FillPath still closes the area.
            if (index == 0)
            {
                // add diagonal line on left side
                grPath.AddLine(bounds.Left + 1, bounds.Bottom + 1, bounds.Left + bounds.Height, bounds.Top + 2);
                // add horizontal line on top side of rectangle 
                grPath.AddLine(bounds.Left + bounds.Height + 4, bounds.Top, bounds.Right - 3, bounds.Top);
                // add vertical line on right side of rectangle 
                grPath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom + 1);

            }
            else if (index == SelectedIndex)
            {
                // add diagonal line on left side
                grPath.AddLine(bounds.Left + 1, bounds.Top + 5, bounds.Left + 4, bounds.Top + 2);
                // add horizontal line on top side of rectangle 
                grPath.AddLine(bounds.Left + 8, bounds.Top, bounds.Right - 3, bounds.Top);
                // add vertical line on right side of rectangle 
                grPath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom + 1);
                // Unlike the first tab's path, this one has a bottom line; PaintTheSelectedTab
                // covers it afterwards.
                grPath.AddLine(bounds.Right - 1, bounds.Bottom + 1, bounds.Left + 1, bounds.Bottom + 1);
            }
            else
            {
                // add diagonal line on left side
                grPath.AddLine(bounds.Left, bounds.Top + 6, bounds.Left + 4, bounds.Top + 2);
                // add horizontal line on top side of rectangle 
                grPath.AddLine(bounds.Left + 8, bounds.Top, bounds.Right - 3, bounds.Top);
                // add vertical line on right side of rectangle 
                grPath.AddLine(bounds.Right - 1, bounds.Top + 2, bounds.Right - 1, bounds.Bottom + 1);
                // The bottom edge of an unselected tab stays visible, separating it from the page.
                grPath.AddLine(bounds.Right - 1, bounds.Bottom + 1, bounds.Left, bounds.Bottom + 1);
            }
            return grPath;
        }


        #endregion Painting Functions

    }
}
