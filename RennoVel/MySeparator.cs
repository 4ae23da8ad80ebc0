/*
 * Draws a 6-pixel-wide vertical divider as two adjacent one-pixel lines, a silver one and a
 * lighter one. It keeps its width at 6 whenever its size changes, while the height follows the
 * layout.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System;

namespace RennoVel
{
    /// <summary>
    /// 侧边分割栏
    /// </summary>
    public class MySeparator : Panel
    {
        public MySeparator()
        {
            this.SetDefaultControlStyles();
            this.Size = new Size(6, this.ClientRectangle.Height);
            // The minimum of 6 by 8 keeps the divider from shrinking below its drawn width.
            this.MinimumSize = new Size(6, 8);
        }

        private void SetDefaultControlStyles()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            int x, y;
            Rectangle rect = this.ClientRectangle;
            // With the width held at 6, x is 3, so the lines run at x = 3 and x = 4, from y = 2
            // down to 2 pixels above the bottom.
            x = rect.Width / 2;
            y = 2;
            Pen pen = new Pen(Color.Silver, 1);
            e.Graphics.DrawLine(pen, x, y, x, this.ClientRectangle.Height - y);
            // The first pen is disposed before the second replaces it.
            pen.Dispose();
            pen = new Pen(Color.FromArgb(225, 233, 241), 1);
            e.Graphics.DrawLine(pen, x + 1, y, x + 1, this.ClientRectangle.Height - y);
            pen.Dispose();
        }

        protected GraphicsPath GetPath()
        {
            GraphicsPath gp = new GraphicsPath();
            // The rectangle starts one pixel above and left of the client area and is one pixel
            // wider and taller than it.
            gp.AddRectangle(new Rectangle(-1, -1, this.ClientRectangle.Width + 1, this.ClientRectangle.Height + 1));
            return gp;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Any width set by the layout is forced back to 6, and the current height is kept.
            this.Size = new Size(6, this.Height);
        }
    }
}
