/*
 * Image-only owner-drawn button with a hand cursor. It centers its current Image and, on mouse
 * enter and leave, swaps in ImageMove or ImageLeave through the Image setter, which invalidates.
 * When disabled it draws the image greyed against BackColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 图片按钮: 鼠标移入显示 ImageMove,移出显示 ImageLeave
    /// </summary>
    public class MyImageButton : Control
    {
        private Image _image;

        public Image ImageLeave { get; set; }
        public Image ImageMove { get; set; }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        public MyImageButton()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Cursor = Cursors.Hand;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (ImageMove != null)
            {
                // Nothing stores the image shown before hovering, so without ImageLeave the hover
                // image stays after the mouse leaves.
                Image = ImageMove;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (ImageLeave != null)
            {
                Image = ImageLeave;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image != null)
            {
                //图片居中
                int x = (Width - _image.Width) / 2, y = (Height - _image.Height) / 2;
                // For example, a 40x30 control with a 24x24 image draws it at (8, 3). A larger
                // image gets negative offsets and is cropped evenly on both sides.
                if (Enabled)
                {
                    e.Graphics.DrawImage(_image, x, y, _image.Width, _image.Height);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(e.Graphics, _image, x, y, BackColor);
                }
            }
        }
    }
}
