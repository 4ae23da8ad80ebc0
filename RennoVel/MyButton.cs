/*
 * A Button that, while it has focus or is the form's default button, draws a 2-pixel border in
 * FocusColor on top of the normal button look.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 自定义按钮,按钮具有获得焦点的效果
    /// </summary>
    public class MyButton : Button
    {
    
        /// <summary>
        /// Default border color; FocusColor reads and writes this field, and a change shows on the
        /// next paint.
        /// </summary>
        private Color _focusColor = Color.FromArgb(208, 71, 71);

        public Color FocusColor
        {
            get { return _focusColor; }
            set { _focusColor = value; }
        }

        public MyButton()
        {

        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (Focused || IsDefault)
            {
                pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                pevent.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                var myPen = new System.Drawing.Pen(_focusColor, 2);
                // The four lines run along the top, right, bottom and left edges, using Width - 1
                // and Height - 1 as the last pixel column and row.
                pevent.Graphics.DrawLine(myPen, 0, 0, ClientRectangle.Width - 1, 0);
                pevent.Graphics.DrawLine(myPen, ClientRectangle.Width - 1, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
                pevent.Graphics.DrawLine(myPen, ClientRectangle.Width - 1, ClientRectangle.Height - 1, 1, ClientRectangle.Height - 1);
                pevent.Graphics.DrawLine(myPen, 0, ClientRectangle.Height - 1, 0, 0);
                myPen.Dispose();
            }
        }


    }
}
