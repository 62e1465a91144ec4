/*
 * Turns on user painting and transparency styles and clears the background only when
 * SetTransparent is called.
 */
using System.Windows.Forms;
using System.Drawing;
namespace NordaRix{
    [System.Drawing.ToolboxBitmapAttribute(typeof(GroupBox))]
    public class TransparentGroupBox : GroupBox{
        public virtual void SetTransparent() {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Must follow the SupportsTransparentBackColor style, which a transparent BackColor
            // requires.
            this.BackColor = Color.FromArgb(0,0,0,0);
        }
    }
}
