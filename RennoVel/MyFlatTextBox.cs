/*
 * Wraps a borderless TextBox in a user control that draws an optional image at the left or right,
 * an optional border, and a Label overlaid as an empty-text hint. Text, PasswordChar and the hint
 * properties pass straight through to the inner controls. Image and ImageAlignment call
 * LayoutTextBox, which OnLayout also runs, so the box and hint always fill the space the image
 * leaves. The inner TextChanged is re-raised as MyTextChanged with this control as sender, after
 * the hint visibility is updated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 扁平文本框: 无边框 TextBox 加图片、边框和空文本提示
    /// </summary>
    [DefaultEvent("MyTextChanged")]
    public class MyFlatTextBox : UserControl
    {
        /// <summary>
        /// 文本修改事件
        /// </summary>
        public event EventHandler MyTextChanged;

        private TextBox _textBox = new TextBox();
        private Label _tipLabel = new Label();
        private Image _image;
        private MyImageAlignment _imageAlignment = MyImageAlignment.Left;

        public bool ShowBorder { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWith { get; set; }

        [Browsable(true)]
        public override string Text
        {
            get { return _textBox.Text; }
            // The visible Text lives only in the inner box; the base UserControl text is not set.
            set { _textBox.Text = value; }
        }

        public char PasswordChar
        {
            get { return _textBox.PasswordChar; }
            set { _textBox.PasswordChar = value; }
        }

        public Image Image
        {
            get { return _image; }
            // Re-lays out at once, and LayoutTextBox invalidates, so the new image is also
            // painted.
            set { _image = value; LayoutTextBox(); }
        }

        public MyImageAlignment ImageAlignment
        {
            get { return _imageAlignment; }
            set { _imageAlignment = value; LayoutTextBox(); }
        }

        public string EmptyTextTip
        {
            get { return _tipLabel.Text; }
            set { _tipLabel.Text = value; }
        }

        public Font EmptyTextFont
        {
            get { return _tipLabel.Font; }
            set { _tipLabel.Font = value; }
        }

        public Color EmptyTextTipColor
        {
            get { return _tipLabel.ForeColor; }
            set { _tipLabel.ForeColor = value; }
        }

        public MyFlatTextBox()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            _textBox.BorderStyle = BorderStyle.None;
            _textBox.TextChanged += OnTextBoxTextChanged;
            //提示文字盖在文本框上,只在文本为空时显示,点击时把焦点交给文本框
            _tipLabel.AutoSize = false;
            _tipLabel.TextAlign = ContentAlignment.MiddleLeft;
            _tipLabel.BackColor = Color.Transparent;
            _tipLabel.ForeColor = Color.DarkGray;
            _tipLabel.Click += (s, e) => _textBox.Focus();
            // Added first, the label sits above the text box in z-order; that is why clicks on it
            // must be forwarded to the box.
            Controls.Add(_tipLabel);
            Controls.Add(_textBox);
            BorderWith = 1;
        }

        private void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            // The hint shows exactly when the box is empty. Setting Text through the property also
            // raises TextChanged, so programmatic changes update the hint too.
            _tipLabel.Visible = _textBox.Text.Length == 0;
            if (MyTextChanged != null)
            {
                MyTextChanged(this, e);
            }
        }

        private Rectangle ImageRectangle()
        {
            if (_image == null)
            {
                return Rectangle.Empty;
            }
            // Sits 3 pixels in from the chosen edge and is centered vertically; for example, width
            // 200, height 30 and a right-aligned 16x16 image give x = 181, y = 7.
            int x = _imageAlignment == MyImageAlignment.Left ? 3 : Width - _image.Width - 3;
            return new Rectangle(x, (Height - _image.Height) / 2, _image.Width, _image.Height);
        }

        /// <summary>
        /// 文本框垂直居中,左右让出图片
        /// </summary>
        private void LayoutTextBox()
        {
            Rectangle imageRect = ImageRectangle();
            // Margins are 4 pixels by default. A left image at x 3 that is 16 wide moves the text
            // to 19 + 3 = 22.
            int left = 4, right = Width - 4;
            if (_image != null)
            {
                if (_imageAlignment == MyImageAlignment.Left)
                    left = imageRect.Right + 3;
                else
                    right = imageRect.Left - 3;
            }
            // Width is floored at 1, so a control narrower than its image and margins still gets
            // valid bounds. The label takes the full height so its MiddleLeft text lines up with
            // the centered box.
            _textBox.Bounds = new Rectangle(left, (Height - _textBox.Height) / 2, Math.Max(right - left, 1), _textBox.Height);
            _tipLabel.Bounds = new Rectangle(left, 0, Math.Max(right - left, 1), Height);
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Runs on every layout pass, including resizes, so nothing else has to reposition the
            // inner controls.
            LayoutTextBox();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image != null)
            {
                e.Graphics.DrawImage(_image, ImageRectangle());
            }
            if (ShowBorder && BorderWith > 0)
            {
                using (var pen = new Pen(BorderColor, BorderWith))
                {
                    // Same half-pen offset as elsewhere, keeping the border inside the control.
                    e.Graphics.DrawRectangle(pen, BorderWith / 2, BorderWith / 2, Width - BorderWith, Height - BorderWith);
                }
            }
        }
    }
}
