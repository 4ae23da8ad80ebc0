/*
 * Two owner-drawn buttons. MyFlatButton paints an optional hover fill, then an image and a
 * single-line caption, each placed in a content rectangle by a ContentAlignment, then an optional
 * border. MyFlatSplitButton narrows that content rectangle by DropDownButtonWidth, draws a
 * drop-down glyph in the freed strip, and opens a ContextMenuStrip when the mouse is released
 * there. Mouse enter and leave set the hover flag and swap the images, and the Caption and Image
 * setters invalidate so the next paint uses them. ContentRectangle is virtual, so base painting
 * and the subclass's hit test both use the narrower area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 扁平按钮: 图片和文字按对齐方式绘制,鼠标移入时换背景色和图片
    /// </summary>
    public class MyFlatButton : Control
    {
        private string _caption = "";
        private Image _image;
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave; OnPaint reads it to decide whether to
        /// draw the hover fill.
        /// </summary>
        private bool _mouseEnter;

        public Color TextColor { get; set; }
        public ContentAlignment TextAlign { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public Color HoverColor { get; set; }
        public Color BackColorLeave { get; set; }
        public Image ImageLeave { get; set; }
        public Image ImageMove { get; set; }
        public bool ShowBorder { get; set; }
        public Color BorderColor { get; set; }
        /// <summary>
        /// Pen width in pixels; zero or less turns the border off even when ShowBorder is true.
        /// </summary>
        public int BorderWith { get; set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Invalidate(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        public MyFlatButton()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TextColor = Color.Black;
            TextAlign = ContentAlignment.MiddleCenter;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// 图片和文字的绘制区域
        /// </summary>
        protected virtual Rectangle ContentRectangle
        {
            // Insets the client area by two pixels on every side; for example, a 100x30 control
            // yields (2, 2, 96, 26).
            get { return Rectangle.Inflate(ClientRectangle, -2, -2); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _mouseEnter = true;
            if (ImageMove != null)
            {
                // Assigning through the property also invalidates. The previous image is not kept,
                // so only ImageLeave can restore it on mouse leave.
                Image = ImageMove;
            }
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseEnter = false;
            if (ImageLeave != null)
            {
                Image = ImageLeave;
            }
            if (!BackColorLeave.IsEmpty)
            {
                // Only leave sets a background color. Enter never changes BackColor; the hover
                // look is painted in OnPaint instead.
                BackColor = BackColorLeave;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            // The hover fill covers the whole client area, not just the content rectangle, and is
            // skipped while the control is disabled.
            if (_mouseEnter && Enabled && !HoverColor.IsEmpty)
            {
                using (var brush = new SolidBrush(HoverColor))
                {
                    g.FillRectangle(brush, ClientRectangle);
                }
            }
            Rectangle rect = ContentRectangle;
            if (_image != null)
            {
                Rectangle imageRect = Align(rect, _image.Size, ImageAlign);
                if (Enabled)
                {
                    g.DrawImage(_image, imageRect);
                }
                else
                {
                    // Disabled drawing uses only the aligned corner. imageRect already has the
                    // image's own size, so both branches cover the same area.
                    ControlPaint.DrawImageDisabled(g, _image, imageRect.X, imageRect.Y, BackColor);
                }
            }
            if (!string.IsNullOrEmpty(_caption))
            {
                // Measuring first lets Align place the text block exactly. Text wider than the
                // content rectangle gets a negative centering offset and spills past the left
                // edge.
                Size textSize = TextRenderer.MeasureText(g, _caption, Font);
                Rectangle textRect = Align(rect, textSize, TextAlign);
                TextRenderer.DrawText(g, _caption, Font, textRect, Enabled ? TextColor : SystemColors.GrayText, TextFormatFlags.SingleLine);
            }
            if (ShowBorder && BorderWith > 0)
            {
                using (var pen = new Pen(BorderColor, BorderWith))
                {
                    // Offsetting by half the pen width keeps the centered pen inside the control;
                    // for example, width 2 on a 100x30 control draws (1, 1, 98, 28).
                    g.DrawRectangle(pen, BorderWith / 2, BorderWith / 2, Width - BorderWith, Height - BorderWith);
                }
            }
        }

        /// <summary>
        /// 按 ContentAlignment 把 size 放进 rect
        /// </summary>
        private static Rectangle Align(Rectangle rect, Size size, ContentAlignment align)
        {
            int x = rect.X, y = rect.Y;
            // The masks pick ContentAlignment columns and rows: 0x222 the center column, 0x444 the
            // right column, 0x070 the middle row and 0x700 the bottom row. Left and top need no
            // shift. For example, MiddleCenter with a 16x16 image in (2, 2, 96, 26) gives x = 2 +
            // 80/2 = 42 and y = 2 + 10/2 = 7.
            int a = (int)align;
            if ((a & 0x222) != 0) x += (rect.Width - size.Width) / 2;
            if ((a & 0x444) != 0) x += rect.Width - size.Width;
            if ((a & 0x070) != 0) y += (rect.Height - size.Height) / 2;
            if ((a & 0x700) != 0) y += rect.Height - size.Height;
            return new Rectangle(new Point(x, y), size);
        }
    }

    /// <summary>
    /// 带下拉部分的扁平按钮: Style 为 DropDown 时右侧画下拉图片,点在此处弹出 DropDown
    /// </summary>
    public class MyFlatSplitButton : MyFlatButton
    {
        public MyStyle Style { get; set; }
        public ContextMenuStrip DropDown { get; set; }
        public Image DropDownButtonImage { get; set; }
        public int DropDownButtonWidth { get; set; }

        protected override Rectangle ContentRectangle
        {
            get
            {
                Rectangle rect = base.ContentRectangle;
                if (Style == MyStyle.DropDown)
                {
                    // The glyph strip is taken from the right of the base content area, exactly
                    // DropDownButtonWidth wide; that width is not clamped.
                    rect.Width -= DropDownButtonWidth;
                }
                return rect;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style == MyStyle.DropDown && DropDownButtonImage != null)
            {
                Rectangle rect = ContentRectangle;
                // The glyph is centered on the whole control height and starts at the content
                // rectangle's right edge, at its natural size; for example, height 30 and a
                // 16-high glyph give y = 7.
                int y = (Height - DropDownButtonImage.Height) / 2;
                if (Enabled)
                {
                    e.Graphics.DrawImage(DropDownButtonImage, rect.Right, y, DropDownButtonImage.Width, DropDownButtonImage.Height);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(e.Graphics, DropDownButtonImage, rect.Right, y, BackColor);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a release at or right of the content area opens the menu, placed at (0, Height)
            // so it appears below the button. The base MouseUp has already run either way.
            if (Style == MyStyle.DropDown && DropDown != null && e.X >= ContentRectangle.Right)
            {
                DropDown.Show(this, 0, Height);
            }
        }
    }
}
