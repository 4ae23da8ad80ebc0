/*
 * Owner-drawn tab header that can sit on any of four edges, with an optional image, a caption, and
 * a close button shown only while active. Setters store a value and repaint; Actived, TextSpace
 * and Alignment also resize, using GetNewSize to measure image, caption and close button along the
 * tab's length against MinimumSize. All drawing happens in OnPaintBackground: a flat fill, the tab
 * shape from DrawInnerStroke, the images, then the text, each placed inside the area getPaintSize
 * reports. Painting records where the close button sits, and the mouse handlers hit-test against
 * that point. A click on an inactive tab activates it; a click on the active tab's close button
 * raises CloseBtnClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Security.Permissions;

namespace RennoVel
{
    [Serializable()]
    public class MyTabButton : UserControl
    {
        /// <summary>
        /// 标记位，该按钮是否被激活
        /// </summary>
        private bool _Actived = false;

        /// <summary>
        /// 背景图片
        /// </summary>
        private Image _tabImage = null;

        /// <summary>
        /// MouseIn
        /// </summary>
        private bool _MouseIn = false;

        /// <summary>
        /// 标记位，鼠标是否在关闭按钮内
        /// </summary>
        private bool _MouseInCloseBtn = false;

        /// <summary>
        /// 关闭按钮默认图片
        /// </summary>
        private Image _CloseBtnDefaultImage = null;

        /// <summary>
        /// 关闭按钮鼠标滑过图片
        /// </summary>
        private Image _CloseBtnHoverImage = null;

        /// <summary>
        /// 按钮文本区间距
        /// </summary>
        private int _textSpace = 0;

        /// <summary>
        /// _oldSize(大小变化的时候使用)
        /// </summary>
        private Size _oldSize = new Size();

        /// <summary>
        /// 背景色1
        /// </summary>
        private Color _BackColour1 = Color.FromArgb(238, 248, 255);

        /// <summary>
        /// 背景色2
        /// </summary>
        private Color _BackColour2 = Color.FromArgb(202, 234, 255);

        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color _BorderColour = Color.FromArgb(129, 169, 206);

        /// <summary>
        /// 激活按钮背景色
        /// </summary>
        private Color _ActiveBackColor = Color.White;

        /// <summary>
        /// 边框宽度
        /// </summary>
        private int _BorderWidth = 1;

        /// <summary>
        /// 曲率度
        /// </summary>
        private int _Curvature = 3;

        /// <summary>
        /// 文本
        /// </summary>
        private string _Caption = "";

        /// <summary>
        /// 位置
        /// </summary>
        private MyTabButtonAlignment _Alignment = MyTabButtonAlignment.Top;

        /// <summary>
        /// 原来的位置
        /// </summary>
        private MyTabButtonAlignment _oldAlignment = MyTabButtonAlignment.Top;

        /// <summary>
        /// 渐变模式
        /// </summary>
        private MyLinearGradientMode _GradientMode = MyLinearGradientMode.Vertical;

        /// <summary>
        /// 激活按钮字体
        /// </summary>
        private Font _ActivedTextFont = new Font("宋体", 10.5f, FontStyle.Bold);

        /// <summary>
        /// 按钮字体
        /// </summary>
        private Font _TextFont = new Font("宋体", 10.5f);

        /// <summary>
        /// 关闭按钮的位置
        /// </summary>
        private Point _CloseBtnPoint = new Point(-100, -100);

        /// <summary>
        /// 是否显示关闭按钮
        /// </summary>
        private bool _showCloseBtn = true;

        /// <summary>
        /// Backing value for Opid; the control itself never reads it.
        /// </summary>
        private string _opid = "";

        /// <summary>
        /// 本菜单项的功操作id.（用于查找此菜单项属于哪个功能，或者一些快捷操作，实际上和菜单项的tag属性一样）
        /// </summary>
        public string Opid
        {
            get { return _opid; }
            set { _opid = value; }
        }

        /// <summary>
        /// MyStyle1 draws rounded shapes only for hovered or active tabs and paints over the border
        /// edge that meets the content. MyStyle2 draws plain rectangles and also outlines inactive
        /// tabs.
        /// </summary>
        private MyStyle _Style = MyStyle.MyStyle1;

        /// <summary>
        /// Style
        /// </summary>
        public MyStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        /// <summary>
        /// Replaces the inherited BackColor: the setter stores the value only, neither forwarding
        /// it nor repainting. DrawBackground fills the whole client area with it.
        /// </summary>
        private Color _backColor = Color.FromArgb(169, 209, 246);

        /// <summary>
        /// 设置控件背景色
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                _backColor = value;
            }
        }

        /// <summary>
        /// 是否显示按钮关闭按钮
        /// </summary>
        public bool ShowCloseBtn
        {
            // Stored without resizing or repainting. GetNewSize counts the close image only on the
            // next Actived or TextSpace change.
            get { return _showCloseBtn; }
            set { _showCloseBtn = value; }
        }

        /// <summary>
        /// 获得输入的按钮在前面空出来的位置
        /// </summary>
        public int TextSpace
        {
            get
            {
                return _textSpace;
            }
            set
            {
                _textSpace = value;

                // The size is recomputed before repainting so the new spacing is measured. Only
                // Left and Right tabs use the spacing, so Top and Bottom sizes do not change.
                this.Size = GetNewSize(_Actived);

                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置关闭按钮的鼠标Hover图片
        /// </summary>
        public Image CloseBtnHoverImage
        {
            get { return _CloseBtnHoverImage; }
            set
            {
                _CloseBtnHoverImage = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置关闭按钮的默认图片
        /// </summary>
        public Image CloseBtnDefaultImage
        {
            get { return _CloseBtnDefaultImage; }
            set
            {
                // Repaints but does not resize, so the tab's length includes this image only after
                // the next Actived or TextSpace change.
                _CloseBtnDefaultImage = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 文本字体
        /// </summary>
        public Font TextFont
        {
            get { return _TextFont; }
            set
            {
                _TextFont = value;
                // Affects drawing at once, but the size measured with it is applied only on the
                // next Actived or TextSpace change; the same holds for the image, caption and
                // close-image setters.
                this.Refresh();
            }
        }

        /// <summary>
        /// 激活按钮文本字体
        /// </summary>
        public Font ActivedTextFont
        {
            get { return _ActivedTextFont; }
            set
            {
                _ActivedTextFont = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 按钮上的图片
        /// </summary>
        public Image TabImage
        {
            get { return _tabImage; }
            set
            {
                _tabImage = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取渐变色
        /// </summary>
        public MyLinearGradientMode GradientMode
        {
            get { return _GradientMode; }
            set
            {
                _GradientMode = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public MyTabButtonAlignment Alignment
        {
            get { return _Alignment; }
            set
            {
                // The old size and alignment are captured before the change so SetControl can swap
                // width and height when the tab turns between horizontal and vertical.
                _oldSize = this.Size;
                _oldAlignment = _Alignment;
                _Alignment = value;
                if (_Alignment == MyTabButtonAlignment.Left || _Alignment == MyTabButtonAlignment.Right)
                {
                    // MinimumSize is set before the swap. For example, an 80x31 Top tab turned
                    // Left first grows to 80x80 under the new minimum, then SetControl sets 31x80
                    // from the captured size, which the minimum raises to 32x80.
                    this.MinimumSize = new Size(32, 80);
                }
                else
                {
                    this.MinimumSize = new Size(80, 32);
                }

                SetControl();

                this.Refresh();
            }
        }

        private void SetControl()
        {
            // Swaps only across orientations; Top to Bottom or Left to Right keeps the current
            // size.
            if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom)
            {
                if (_oldAlignment == MyTabButtonAlignment.Left || _oldAlignment == MyTabButtonAlignment.Right)
                {
                    // Width and height are exchanged from the size captured before the change; for
                    // example, 120x31 becomes 31x120.
                    this.Size = new Size(_oldSize.Height, _oldSize.Width);
                }
            }
            if (_Alignment == MyTabButtonAlignment.Left || _Alignment == MyTabButtonAlignment.Right)
            {
                if (_oldAlignment == MyTabButtonAlignment.Top || _oldAlignment == MyTabButtonAlignment.Bottom)
                {
                    this.Size = new Size(_oldSize.Height, _oldSize.Width);
                }
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set
            {
                _Caption = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获得新的文本大小
        /// </summary>
        /// <returns></returns>
        public Size GetNewSize()
        {
            return GetNewSize(_Actived);
        }

        /// <summary>
        /// 获得新的文本大小
        /// </summary>
        /// <param name="active">是否激活</param>
        /// <returns></returns>
        public Size GetNewSize(bool active)
        {
            // The cross axis keeps the current size; only the length along the tab's direction is
            // recomputed.
            int tmpHeight = this.Height;
            int tmpWidth = this.Width;
            int len = 0;
            Size textSize;

            int _tmpHight;
            Size charOneSize;

            if (_Alignment == MyTabButtonAlignment.Bottom || _Alignment == MyTabButtonAlignment.Top)
            {
                // Horizontal length is a 3-pixel lead, the image width, the caption width, the
                // close image only when sizing for an active tab, and 1 pixel more. For example, a
                // 16 px image, a 40 px caption and a 12 px close image give 3 + 16 + 40 + 12 + 1 =
                // 72, which the 80 minimum raises to 80.
                len = 3;
                if (_tabImage != null)
                {
                    len += _tabImage.Width;
                }

                textSize = getTextSize(_Caption);

                len += textSize.Width;

                if (active && _showCloseBtn && _CloseBtnDefaultImage != null)
                {
                    len += _CloseBtnDefaultImage.Width;
                }
                ++len;

                if (len < this.MinimumSize.Width)
                {
                    tmpWidth = this.MinimumSize.Width;
                }
                else
                {
                    tmpWidth = len;
                }
            }
            else
            {
                // Vertical captions are drawn one character per row, so each character counts as
                // one measured 字 height plus TextSpace. For example, 4 characters of height 14
                // with TextSpace 2, with no image or close button, give 3 + 4 × 16 + 2 = 69,
                // raised to the 80 minimum.
                _tmpHight = 3;
                if (_tabImage != null)
                {
                    _tmpHight += _tabImage.Height;
                }
                charOneSize = getTextSize("字");
                char[] charAry = _Caption.ToCharArray();
                foreach (char ca in charAry)
                {
                    _tmpHight += charOneSize.Height + _textSpace;
                }
                _tmpHight += 2;
                if (active && _showCloseBtn && _CloseBtnDefaultImage != null)
                {
                    // In the vertical case the close image also gets a 1-pixel gap.
                    _tmpHight += _CloseBtnDefaultImage.Height + 1;
                }

                if (_tmpHight < this.MinimumSize.Height)
                {
                    tmpHeight = this.MinimumSize.Height;
                }
                else
                {
                    tmpHeight = _tmpHight;
                }
            }

            return new Size(tmpWidth, tmpHeight);
        }

        /// <summary>
        /// 设置该按钮是否被激活
        /// </summary>
        public bool Actived
        {
            get { return _Actived; }
            set
            {
                // The state is stored before GetNewSize runs so the resize uses the new state's
                // font and close button. Both hover flags are cleared, so the new look starts
                // without hover.
                _Actived = value;

                //重新计算宽度
                this.Size = GetNewSize(_Actived);
                _MouseIn = false;
                _MouseInCloseBtn = false;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置按钮曲率（上面四个角的曲线弧度大小）
        /// </summary>
        public int Curvature
        {
            get { return _Curvature; }
            set
            {
                _Curvature = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 激活按钮背景色
        /// </summary>
        public Color ActiveBackColor
        {
            get { return _ActiveBackColor; }
            // Unlike most other appearance setters this one never repaints; the change appears on
            // the next paint.
            set { _ActiveBackColor = value; }
        }

        /// <summary>
        /// 背景色1
        /// </summary>
        public Color BackColor1
        {
            get { return _BackColour1; }
            set
            {
                _BackColour1 = value;
                // These color and border setters repaint only in the designer; at run time a
                // change appears on the next paint.
                if (this.DesignMode)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 背景色2
        /// </summary>
        public Color BackColor2
        {
            get { return _BackColour2; }
            set
            {
                _BackColour2 = value;
                if (this.DesignMode)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 控件边框色
        /// </summary>
        public Color BorderColor
        {
            get { return _BorderColour; }
            set
            {
                _BorderColour = value;
                if (this.DesignMode)
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 控件边框宽度
        /// </summary>
        public int BorderWidth
        {
            get { return _BorderWidth; }
            set
            {
                _BorderWidth = value;
                if (this.DesignMode)
                {
                    this.Invalidate();
                }
            }

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MyTabButton()
        {
            // InitializeComponent sets the default 80x31 size before the paint styles are applied.
            InitializeComponent();
            SetDefaultControlStyles();
        }

        /// <summary>
        /// 设置控件默认样式
        /// </summary>
        private void SetDefaultControlStyles()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Caps _Curvature at half the client width, then at half the height, so opposite corner
        /// curves cannot meet; zero or a negative value gives 0. For example, curvature 20 on an
        /// 80x31 client passes the width cap of 40, then is cut to 31 / 2 = 15.
        /// </summary>
        private int adjustedCurve
        {
            get
            {
                int _curvature = 0;
                if (_Curvature > 0)
                {
                    if (_Curvature > (this.ClientRectangle.Width / 2))
                    {
                        _curvature = MyTabButton.DoubleToInt(this.ClientRectangle.Width / 2);
                    }
                    else
                    {
                        _curvature = _Curvature;
                    }

                    if (_curvature > (this.ClientRectangle.Height / 2))
                    {
                        _curvature = MyTabButton.DoubleToInt(this.ClientRectangle.Height / 2);
                    }
                }

                return _curvature;
            }
        }

        /// <summary>
        /// double转成int
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int DoubleToInt(double value)
        {
            // Converts through the value's text form into decimal, rounds to nearest with
            // midpoints going to even, then converts to int; for example, 7.5 becomes 8 and 6.5
            // becomes 6. Callers here pass integer-division results, which come back unchanged.
            return decimal.ToInt32(decimal.Round(decimal.Parse(value.ToString())));
        }

        #region 重载的方法
        /// <summary>
        /// 获取GdiPath
        /// </summary>
        /// <returns></returns>
        protected GraphicsPath GetPath()
        {
            // A plain rectangle over the whole client area; DrawBackground disposes it after
            // filling.
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(this.ClientRectangle);
            return path;
        }

        /// <summary>
        /// 重绘背景，绘制新
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Order matters: flat fill, then the tab shape and its border, then image and close
            // button, then text on top. Each later step paints over the earlier ones, all in this
            // one background pass.
            base.OnPaintBackground(e);

            // Anti-aliasing and bicubic interpolation set here apply to every later draw in this
            // pass, including the scaled images.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            DrawBackground(e.Graphics);

            DrawInnerStroke(e.Graphics);

            DrawImage(e.Graphics);

            DrawText(e.Graphics);
        }

        /// <summary>
        /// 转变态RoundRect方法
        /// </summary>
        /// <param name="r"></param>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <param name="r3"></param>
        /// <param name="r4"></param>
        /// <returns></returns>
        private GraphicsPath RoundRect(RectangleF r, float r1, float r2, float r3, float r4)
        {
            //Declare Local Parameters
            float X = r.X;
            float Y = r.Y;
            float width = r.Width;
            float height = r.Height;

            // r1 to r4 are the radii of the top-left, top-right, bottom-right and bottom-left
            // corners. Each alignment rounds only the two corners on the side it names. Each
            // corner is a cubic Bézier whose middle control points sit on the sharp corner, so the
            // arc bends toward it.
            GraphicsPath gp = new GraphicsPath();
            if (_Style == MyStyle.MyStyle2)
            {
                // MyStyle2 ignores the radii and gives a sharp rectangle.
                gp.AddRectangle(r);
            }
            else
            {
                switch (_Alignment)
                {
                    case MyTabButtonAlignment.Top:
                        {
                            gp.AddBezier(X, Y + r1, X, Y, X + r1, Y, X + r1, Y);
                            gp.AddLine(X + r1, Y, X + width - r2, Y);
                            gp.AddBezier(X + width - r2, Y, X + width, Y, X + width, Y + r2, X + width, Y + r2);
                            gp.AddLine(X + width, Y + r2, X + width, Y + height);
                            gp.AddLine(X + width, Y + height, X, Y + height);
                            gp.AddLine(X, Y + height, X, Y + r1);
                        }
                        break;
                    case MyTabButtonAlignment.Bottom:
                        {
                            gp.AddLine(X, Y, X + width, Y);
                            gp.AddLine(X + width, Y, X + width, Y + height - r3);
                            gp.AddBezier(X + width, Y + height - r3, X + width, Y + height, X + width - r3, Y + height, X + width - r3, Y + height);
                            gp.AddLine(X + width - r3, Y + height, X + r4, Y + height);
                            gp.AddBezier(X + r4, Y + height, X, Y + height, X, Y + height - r4, X, Y + height - r4);
                            gp.AddLine(X, Y + height - r4, X, Y);
                        }
                        break;
                    case MyTabButtonAlignment.Left:
                        {
                            gp.AddBezier(X, Y + r1, X, Y, X + r1, Y, X + r1, Y);
                            gp.AddLine(X + r1, Y, X + width, Y);
                            gp.AddLine(X + width, Y, X + width, Y + height);
                            gp.AddLine(X + width, Y + height, X + r4, Y + height);
                            gp.AddBezier(X + r4, Y + height, X, Y + height, X, Y + height - r4, X, Y + height - r4);
                            gp.AddLine(X, Y + height - r4, X, Y + r1);
                        }
                        break;
                    case MyTabButtonAlignment.Right:
                        {
                            gp.AddLine(X, Y, X + width - r2, Y);
                            gp.AddBezier(X + width - r2, Y, X + width, Y, X + width, Y + r2, X + width, Y + r2);
                            gp.AddLine(X + width, Y + r2, X + width, Y + height - r3);
                            gp.AddBezier(X + width, Y + height - r3, X + width, Y + height, X + width - r3, Y + height, X + width - r3, Y + height);
                            gp.AddLine(X + width - r3, Y + height, X, Y + height);
                            gp.AddLine(X, Y + height, X, Y);
                        }
                        break;
                }
            }
            
            return gp;
        }

        /// <summary>
        /// 画按钮上面侧边框
        /// </summary>
        /// <param name="g"></param>
        private void DrawInnerStroke(Graphics g)
        {
            // A hovered or active tab gets the full shape. Otherwise only MyStyle2 draws anything,
            // so an inactive, unhovered MyStyle1 tab shows just the flat background.
            if (_MouseIn || _Actived)
            {
                // The shape is sized to getPaintSize and pushed against the side away from the
                // alignment edge. For example, an inactive, hovered 80x31 Top tab in MyStyle1 gets
                // a 78x24 paint size, so its shape spans y 7 to 30.
                Size ptSize = getPaintSize();
                Rectangle Rect = new Rectangle(1, this.ClientRectangle.Height - ptSize.Height, ptSize.Width, ptSize.Height - 1);
                if (_Style == MyStyle.MyStyle2)
                {
                    Rect = new Rectangle(0, this.ClientRectangle.Height - ptSize.Height, ptSize.Width, ptSize.Height - 1);
                }
                // This default rectangle, path and brush are rebuilt in each of the four cases
                // below, which set the per-alignment position.
                GraphicsPath path = RoundRect(new RectangleF((float)1, (float)this.ClientRectangle.Height - ptSize.Height, (float)ptSize.Width, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                if (_Style == MyStyle.MyStyle2)
                {
                    path = RoundRect(new RectangleF((float)0, (float)this.ClientRectangle.Height - ptSize.Height, (float)ptSize.Width, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                }
                LinearGradientBrush LGB;
                if (_GradientMode == MyLinearGradientMode.None)
                {
                    // With gradient mode None both brush colors are equal, giving a solid fill. An
                    // active tab always fills solid with ActiveBackColor, whatever the mode.
                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Vertical);
                }
                else
                {
                    // The cast is by number, so each non-None MyLinearGradientMode member selects
                    // the LinearGradientMode with the same value.
                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                }

                switch (_Alignment)
                {
                    case MyTabButtonAlignment.Top:
                        {
                            // Top: sits against the bottom edge and is one pixel narrower for
                            // MyStyle1; MyStyle2 starts at x 0 with the full width.
                            Rect = new Rectangle(1, this.ClientRectangle.Height - ptSize.Height, ptSize.Width - 1, ptSize.Height - 1);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                Rect = new Rectangle(0, this.ClientRectangle.Height - ptSize.Height, ptSize.Width, ptSize.Height - 1);
                            }
                            path = RoundRect(new RectangleF((float)1, (float)this.ClientRectangle.Height - ptSize.Height, (float)ptSize.Width - 1, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                path = RoundRect(new RectangleF((float)0, (float)this.ClientRectangle.Height - ptSize.Height, (float)ptSize.Width, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                            }
                            LGB.Dispose();
                            if (_GradientMode == MyLinearGradientMode.None)
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Vertical);
                            }
                            else
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                            }
                        }
                        break;
                    case MyTabButtonAlignment.Bottom:
                        {
                            // Bottom: hangs from y 0 and keeps the same one-pixel left inset for
                            // MyStyle1.
                            Rect = new Rectangle(1, 0, ptSize.Width - 1, ptSize.Height - 1);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                Rect = new Rectangle(0, 0, ptSize.Width, ptSize.Height - 1);
                            }
                            path = RoundRect(new RectangleF((float)1, 0, (float)ptSize.Width - 1, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                path = RoundRect(new RectangleF(0, (float)0, (float)ptSize.Width, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                            }
                            LGB.Dispose();
                            if (_GradientMode == MyLinearGradientMode.None)
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Vertical);
                            }
                            else
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                            }
                        }
                        break;
                    case MyTabButtonAlignment.Left:
                        {
                            // Left: pushed against the right edge at x = Width - ptSize.Width;
                            // MyStyle1 starts one pixel down.
                            Rect = new Rectangle(this.ClientRectangle.Width - ptSize.Width, 1, ptSize.Width - 1, ptSize.Height - 1);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                Rect = new Rectangle(this.ClientRectangle.Width - ptSize.Width, 0, ptSize.Width - 1, ptSize.Height);
                            }
                            path = RoundRect(new RectangleF(this.ClientRectangle.Width - ptSize.Width, 1, (float)ptSize.Width - 1, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                path = RoundRect(new RectangleF(this.ClientRectangle.Width - ptSize.Width, 0, (float)ptSize.Width - 1, (float)ptSize.Height), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature); ;
                            }
                            LGB.Dispose();
                            if (_GradientMode == MyLinearGradientMode.None)
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Horizontal);
                            }
                            else
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                            }
                        }
                        break;
                    case MyTabButtonAlignment.Right:
                        {
                            // Right: starts at x 0; MyStyle1 starts one pixel down and is one
                            // pixel shorter.
                            Rect = new Rectangle(0, 1, ptSize.Width - 1, ptSize.Height - 1);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                Rect = new Rectangle(0, 0, ptSize.Width - 1, ptSize.Height);
                            }
                            path = RoundRect(new RectangleF(0, 1, (float)ptSize.Width - 1, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                            if (_Style == MyStyle.MyStyle2)
                            {
                                path = RoundRect(new RectangleF(0, 0, (float)ptSize.Width - 1, (float)ptSize.Height), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                            }
                            LGB.Dispose();
                            if (_GradientMode == MyLinearGradientMode.None)
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Horizontal);
                            }
                            else
                            {
                                LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                            }
                        }
                        break;
                }
                // Fill first, then outline, so the border stays on top of the gradient.
                g.FillPath(LGB, path);
                LGB.Dispose();

                // The outline runs around the whole path in BorderColor at BorderWidth, including
                // the edge toward the content that MyStyle1 paints over below.
                Pen p = new Pen(_BorderColour, (float)_BorderWidth);
                g.DrawPath(p, path);
                // An active tab also gets a second line one border width in from its outer edge.
                // For example, an active 80x31 Top tab in MyStyle1 has Rect (1, 2, 77, 28), so the
                // line runs along y 3 from x 2 to 76.
                if (_Actived)
                {
                    switch (_Alignment)
                    {
                        case MyTabButtonAlignment.Top:
                            g.DrawLine(p, Rect.X + _BorderWidth, Rect.Y + _BorderWidth, Rect.Width - _BorderWidth, Rect.Y + _BorderWidth);
                            break;
                        case MyTabButtonAlignment.Bottom:
                            // For example, an active 80x31 Bottom tab in MyStyle1 has Rect (1, 0,
                            // 77, 28), so the line runs along y 27 from x 2 to 76, inside the
                            // rounded bottom.
                            g.DrawLine(p, Rect.X + _BorderWidth, Rect.Height - _BorderWidth, Rect.Width - _BorderWidth, Rect.Height - _BorderWidth);
                            break;
                        case MyTabButtonAlignment.Left:
                            g.DrawLine(p, Rect.X + _BorderWidth, Rect.Y + _BorderWidth, Rect.X + _BorderWidth, Rect.Height - _BorderWidth);
                            break;
                        case MyTabButtonAlignment.Right:
                            g.DrawLine(p, Rect.Width - _BorderWidth, Rect.Y + _BorderWidth, Rect.Width - _BorderWidth, Rect.Height - _BorderWidth);
                            break;
                    }
                }
                p.Dispose();

                if (_Style == MyStyle.MyStyle1)
                {
                    //画按钮内容下方边框成透明色
                    p = new Pen(_BackColour2, (float)_BorderWidth);
                    // The edge that meets the content is redrawn in the color the fill ends with:
                    // BackColor2 when hovered, ActiveBackColor when active. This hides the border
                    // there so the tab looks joined to the area beside it; for example, an active
                    // 80x31 Top tab overwrites y 30 from x 2 to 77.
                    if (_Actived)
                    {
                        p.Dispose();
                        p = new Pen(_ActiveBackColor, (float)_BorderWidth);
                    }
                    switch (_Alignment)
                    {
                        case MyTabButtonAlignment.Top:
                            g.DrawLine(p, Rect.X + _BorderWidth, Rect.Y + Rect.Height, Rect.Width, Rect.Y + Rect.Height);
                            break;
                        case MyTabButtonAlignment.Bottom:
                            g.DrawLine(p, Rect.X + _BorderWidth, 0, Rect.Width, 0);
                            break;
                        case MyTabButtonAlignment.Left:
                            g.DrawLine(p, Rect.X + Rect.Width, Rect.Y + _BorderWidth, Rect.X + Rect.Width, Rect.Height);
                            break;
                        case MyTabButtonAlignment.Right:
                            g.DrawLine(p, Rect.X, Rect.Y + _BorderWidth, Rect.X, Rect.Height);
                            break;
                    }

                    p.Dispose();
                }
            }
            else
            {
                // Inactive, unhovered MyStyle2 tabs still get a sharp rectangle filled from
                // BackColor1 to BackColor2 and outlined in BorderColor, placed like the hover
                // shape.
                if (_Style == MyStyle.MyStyle2)
                {
                    Size ptSize = getPaintSize();
                    Rectangle Rect = new Rectangle(0, this.ClientRectangle.Height - ptSize.Height, ptSize.Width, ptSize.Height - 1);
                    GraphicsPath path = RoundRect(new RectangleF((float)0, (float)this.ClientRectangle.Height - ptSize.Height, (float)ptSize.Width, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);

                    LinearGradientBrush LGB;
                    if (_GradientMode == MyLinearGradientMode.None)
                    {
                        LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Vertical);
                    }
                    else
                    {
                        LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                    }

                    switch (_Alignment)
                    {
                        case MyTabButtonAlignment.Top:
                            {
                                Rect = new Rectangle(0, this.ClientRectangle.Height - ptSize.Height, ptSize.Width, ptSize.Height - 1);
                                path = RoundRect(new RectangleF((float)0, (float)this.ClientRectangle.Height - ptSize.Height, (float)ptSize.Width, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                                LGB.Dispose();
                                if (_GradientMode == MyLinearGradientMode.None)
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Vertical);
                                }
                                else
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                                }
                            }
                            break;
                        case MyTabButtonAlignment.Bottom:
                            {
                                Rect = new Rectangle(0, 0, ptSize.Width, ptSize.Height - 1);
                                path = RoundRect(new RectangleF((float)0, 0, (float)ptSize.Width, (float)ptSize.Height - 1), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                                LGB.Dispose();
                                if (_GradientMode == MyLinearGradientMode.None)
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Vertical);
                                }
                                else
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                                }
                            }
                            break;
                        case MyTabButtonAlignment.Left:
                            {
                                Rect = new Rectangle(this.ClientRectangle.Width - ptSize.Width, 0, ptSize.Width - 1, ptSize.Height);
                                path = RoundRect(new RectangleF(this.ClientRectangle.Width - ptSize.Width, 0, (float)ptSize.Width - 1, (float)ptSize.Height), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                                LGB.Dispose();
                                if (_GradientMode == MyLinearGradientMode.None)
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Horizontal);
                                }
                                else
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                                }
                            }
                            break;
                        case MyTabButtonAlignment.Right:
                            {
                                Rect = new Rectangle(0, 0, ptSize.Width - 1, ptSize.Height);
                                path = RoundRect(new RectangleF(0, 0, (float)ptSize.Width - 1, (float)ptSize.Height), (float)_Curvature, (float)_Curvature, (float)_Curvature, (float)_Curvature);
                                LGB.Dispose();
                                if (_GradientMode == MyLinearGradientMode.None)
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour1, LinearGradientMode.Horizontal);
                                }
                                else
                                {
                                    LGB = new LinearGradientBrush(Rect, _Actived ? _ActiveBackColor : _BackColour1, _Actived ? _ActiveBackColor : _BackColour2, (LinearGradientMode)_GradientMode);
                                }
                            }
                            break;
                    }

                    g.FillPath(LGB, path);
                    LGB.Dispose();

                    Pen p = new Pen(_BorderColour, (float)_BorderWidth);
                    g.DrawPath(p, path);
                    if (_Actived)
                    {
                        switch (_Alignment)
                        {
                            case MyTabButtonAlignment.Top:
                                g.DrawLine(p, Rect.X + _BorderWidth, Rect.Y + _BorderWidth, Rect.Width - _BorderWidth, Rect.Y + _BorderWidth);
                                break;
                            case MyTabButtonAlignment.Bottom:
                                g.DrawLine(p, Rect.X + _BorderWidth, Rect.Height - _BorderWidth, Rect.Width - _BorderWidth, Rect.Height - _BorderWidth);
                                break;
                            case MyTabButtonAlignment.Left:
                                g.DrawLine(p, Rect.X + _BorderWidth, Rect.Y + _BorderWidth, Rect.X + _BorderWidth, Rect.Height - _BorderWidth);
                                break;
                            case MyTabButtonAlignment.Right:
                                g.DrawLine(p, Rect.Width - _BorderWidth, Rect.Y + _BorderWidth, Rect.Width - _BorderWidth, Rect.Height - _BorderWidth);
                                break;
                        }
                    }
                    p.Dispose();
                }
            }
        }

        /// <summary>
        /// 大小改变
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            this.Size = new Size(this.Width, this.Height);
            base.OnSizeChanged(e);
        }
        #endregion

        /// <summary>
        /// 定义事件：关闭按钮事件处理函数
        /// </summary>
        public event EventHandler CloseBtnClick;

        /// <summary>
        /// 画背景
        /// </summary>
        /// <param name="g"></param>
        private void DrawBackground(Graphics g)
        {
            Rectangle r = this.ClientRectangle;
            r.Width -= 1;
            r.Height -= 1;
            // The whole client rectangle is filled with the BackColor field, which gives the strip
            // beside the tab shape its color.
            using (GraphicsPath path = GetPath())
            {
                using (SolidBrush brush = new SolidBrush(_backColor))
                {
                    g.FillPath(brush, path);
                }
            }
        }

        /// <summary>
        /// 写字
        /// </summary>
        /// <param name="g"></param>
        private void DrawText(Graphics g)
        {
            StringFormat _stringformat;
            // Vertical alignments draw with a vertical string format, one character at a time, so
            // each glyph is rotated and stacked along the tab.
            if (_Alignment == MyTabButtonAlignment.Bottom || _Alignment == MyTabButtonAlignment.Top)
            {
                _stringformat = new StringFormat();
            }
            else
            {
                _stringformat = new StringFormat(StringFormatFlags.DirectionVertical);
            }
            Size ptSize = getPaintSize();

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            Size textSize = getTextSize(_Caption);
            // Drawing uses the same state-dependent font that getTextSize measures with, so the
            // computed position and the glyphs agree.
            Font textFont = _Actived ? _ActivedTextFont : _TextFont;
            SolidBrush brush = new SolidBrush(this.ForeColor);
            // Text starts 3 pixels after the image and is centered in the paint height. For
            // example, an active Top tab 31 high in MyStyle1 (paint height 29) with text 14 high
            // puts y at 31 - 29 + (29 - 14) / 2 = 9.
            Point ptStart = new Point(_tabImage == null ? 3 : _tabImage.Width + 3, this.ClientRectangle.Height - ptSize.Height + MyTabButton.DoubleToInt((ptSize.Height - textSize.Height) / 2));
            switch (_Alignment)
            {
                case MyTabButtonAlignment.Top:
                    ptStart = new Point(_tabImage == null ? 3 : _tabImage.Width + 3, this.ClientRectangle.Height - ptSize.Height + MyTabButton.DoubleToInt((ptSize.Height - textSize.Height) / 2));
                    break;
                case MyTabButtonAlignment.Bottom:
                    ptStart = new Point(_tabImage == null ? 3 : _tabImage.Width + 3, MyTabButton.DoubleToInt((ptSize.Height - textSize.Height) / 2));
                    break;
                case MyTabButtonAlignment.Left:
                    // Vertical tabs center one 字 cell across the paint width, with the +2 shifting
                    // it one pixel, and start 3 pixels below the image. For example, a 32-wide
                    // active Left tab in MyStyle1 with a 16-wide cell gives x = 2 + 8 = 10.
                    textSize = getTextSize("字");
                    ptStart = new Point(this.ClientRectangle.Width - ptSize.Width + MyTabButton.DoubleToInt((ptSize.Width + 2 - textSize.Width) / 2), _tabImage == null ? 3 : _tabImage.Height + 3);
                    break;
                case MyTabButtonAlignment.Right:
                    textSize = getTextSize("字");
                    ptStart = new Point(MyTabButton.DoubleToInt((ptSize.Width + 2 - textSize.Width) / 2), _tabImage == null ? 3 : _tabImage.Height + 3);
                    break;
            }

            if (_Alignment == MyTabButtonAlignment.Left || _Alignment == MyTabButtonAlignment.Right)
            {
                char[] textAry = _Caption.ToCharArray();
                Point ptTmp = ptStart;
                foreach (char tmpc in textAry)
                {
                    g.DrawString(tmpc.ToString(), textFont, brush, ptTmp, _stringformat);
                    // Each character advances by the 字 height plus TextSpace, the same step
                    // GetNewSize sums for the tab's height.
                    ptTmp = new Point(ptTmp.X, ptTmp.Y + textSize.Height + _textSpace);
                }
            }
            else
            {
                // Horizontal captions go out in a single call from ptStart; the part past the
                // control's edge is cut off unless GetNewSize has widened the tab.
                g.DrawString(_Caption, textFont, brush, ptStart, _stringformat);
            }
            brush.Dispose();
            _stringformat.Dispose();
        }

        /// <summary>
        /// 写图片文字
        /// </summary>
        /// <param name="g"></param>
        private void DrawImage(Graphics g)
        {
            // The tab image sits 3 pixels from the leading edge and is centered across the paint
            // area, matching the 3-pixel lead GetNewSize counts.
            if (_tabImage != null)
            {
                Size ptSize = getPaintSize();
                Rectangle R = new Rectangle(3, this.ClientRectangle.Height - ptSize.Height + MyTabButton.DoubleToInt((ptSize.Height - _tabImage.Height) / 2), _tabImage.Width, _tabImage.Height);
                switch (_Alignment)
                {
                    case MyTabButtonAlignment.Top:
                        R = new Rectangle(3, this.ClientRectangle.Height - ptSize.Height + MyTabButton.DoubleToInt((ptSize.Height - _tabImage.Height) / 2), _tabImage.Width, _tabImage.Height);
                        break;
                    case MyTabButtonAlignment.Bottom:
                        R = new Rectangle(3, MyTabButton.DoubleToInt((ptSize.Height - _tabImage.Height) / 2), _tabImage.Width, _tabImage.Height);
                        break;
                    case MyTabButtonAlignment.Left:
                        R = new Rectangle(this.ClientRectangle.Width - ptSize.Width + MyTabButton.DoubleToInt((ptSize.Width - _tabImage.Width) / 2), 3, _tabImage.Width, _tabImage.Height);
                        break;
                    case MyTabButtonAlignment.Right:
                        R = new Rectangle(MyTabButton.DoubleToInt((ptSize.Width - _tabImage.Width) / 2), 3, _tabImage.Width, _tabImage.Height);
                        break;
                }

                g.DrawImage(_tabImage, R);
            }

            //按钮激活时显示关闭当前菜单二级构件按钮
            if (_showCloseBtn && _Actived)
            {
                //关闭按钮默认图片
                if (_CloseBtnDefaultImage != null)
                {
                    // Painting records _CloseBtnPoint and OnMouseMove hit-tests against it, so the
                    // close button responds only after an active paint has placed it. Until then
                    // the point is (-100, -100), outside the control.
                    Size ptSize = getPaintSize();
                    // Horizontal tabs put the close button 3 pixels from the right edge, centered
                    // in the paint height. For example, an active 80x31 Top tab in MyStyle1 with a
                    // 12x12 image puts it at (65, 10).
                    _CloseBtnPoint = new Point(this.ClientRectangle.Width - _CloseBtnDefaultImage.Width - 3, this.ClientRectangle.Height - ptSize.Height + MyTabButton.DoubleToInt((ptSize.Height - _CloseBtnDefaultImage.Height) / 2));
                    Rectangle R = new Rectangle(_CloseBtnPoint.X, _CloseBtnPoint.Y, _CloseBtnDefaultImage.Width, _CloseBtnDefaultImage.Height);
                    switch (_Alignment)
                    {
                        case MyTabButtonAlignment.Top:
                            _CloseBtnPoint = new Point(this.ClientRectangle.Width - _CloseBtnDefaultImage.Width - 3, this.ClientRectangle.Height - ptSize.Height + MyTabButton.DoubleToInt((ptSize.Height - _CloseBtnDefaultImage.Height) / 2));
                            R = new Rectangle(_CloseBtnPoint.X, _CloseBtnPoint.Y, _CloseBtnDefaultImage.Width, _CloseBtnDefaultImage.Height);
                            break;
                        case MyTabButtonAlignment.Bottom:
                            _CloseBtnPoint = new Point(this.ClientRectangle.Width - _CloseBtnDefaultImage.Width - 3, MyTabButton.DoubleToInt((ptSize.Height - _CloseBtnDefaultImage.Height) / 2));
                            R = new Rectangle(_CloseBtnPoint.X, _CloseBtnPoint.Y, _CloseBtnDefaultImage.Width, _CloseBtnDefaultImage.Height);
                            break;
                        case MyTabButtonAlignment.Left:
                            // Vertical tabs put it 3 pixels above the bottom, centered across the
                            // paint width. For example, an active 32x100 Left tab in MyStyle1 with
                            // a 12x12 image gives (11, 85).
                            _CloseBtnPoint = new Point(this.ClientRectangle.Width - ptSize.Width + MyTabButton.DoubleToInt((ptSize.Width - _CloseBtnDefaultImage.Width) / 2), this.ClientRectangle.Height - _CloseBtnDefaultImage.Height - 3);
                            R = new Rectangle(_CloseBtnPoint.X, _CloseBtnPoint.Y, _CloseBtnDefaultImage.Width, _CloseBtnDefaultImage.Height);
                            break;
                        case MyTabButtonAlignment.Right:
                            _CloseBtnPoint = new Point(MyTabButton.DoubleToInt((ptSize.Width - _CloseBtnDefaultImage.Width) / 2), this.ClientRectangle.Height - _CloseBtnDefaultImage.Height - 3);
                            R = new Rectangle(_CloseBtnPoint.X, _CloseBtnPoint.Y, _CloseBtnDefaultImage.Width, _CloseBtnDefaultImage.Height);
                            break;
                    }

                    g.DrawImage(_CloseBtnDefaultImage, R);
                }

                //关闭按钮激活时的图片
                if (_MouseInCloseBtn && _CloseBtnHoverImage != null)
                {
                    // The hover image is drawn over the default one at the same point, at its own
                    // size.
                    Rectangle tmpRect = new Rectangle(_CloseBtnPoint.X, _CloseBtnPoint.Y, _CloseBtnHoverImage.Width, _CloseBtnHoverImage.Height);

                    g.DrawImage(_CloseBtnHoverImage, tmpRect);
                }
            }
        }

        /// <summary>
        /// 获得正在显示的控件中的文本需要的大小
        /// </summary>
        /// <returns></returns>
        private Size getPaintSize()
        {
            // Returns the client size shrunk by the tab's insets. The axis toward the edge loses 2
            // pixels when active and 7 when inactive, so inactive tabs look lower; the other axis
            // loses 2 in MyStyle1 and 1 otherwise. For example, an 80x31 Top tab in MyStyle1 gives
            // 78x29 active and 78x24 inactive.
            int tmpWidth = 0;
            int tmpHeight = 0;

            tmpWidth = this.ClientRectangle.Width;
            tmpHeight = this.ClientRectangle.Height;

            if (_Actived)
            {
                switch (_Alignment)
                {
                    case MyTabButtonAlignment.Top:
                        tmpHeight = tmpHeight - 2;
                        if (_Style == MyStyle.MyStyle1)
                            tmpWidth = tmpWidth - 2;
                        else
                            --tmpWidth;
                        break;
                    case MyTabButtonAlignment.Bottom:
                        tmpHeight = tmpHeight - 2;
                        if (_Style == MyStyle.MyStyle1)
                            tmpWidth = tmpWidth - 2;
                        else
                            --tmpWidth;
                        break;
                    case MyTabButtonAlignment.Left:
                        tmpWidth = tmpWidth - 2;
                        if (_Style == MyStyle.MyStyle1)
                            tmpHeight = tmpHeight - 2;
                        else
                            --tmpHeight;
                        break;
                    case MyTabButtonAlignment.Right:
                        tmpWidth = tmpWidth - 2;
                        if (_Style == MyStyle.MyStyle1)
                            tmpHeight = tmpHeight - 2;
                        else
                            --tmpHeight;
                        break;
                }
            }
            else
            {
                switch (_Alignment)
                {
                    case MyTabButtonAlignment.Top:
                        tmpHeight = tmpHeight - 7;
                        if (_Style == MyStyle.MyStyle1)
                            tmpWidth = tmpWidth - 2;
                        else
                            --tmpWidth;
                        break;
                    case MyTabButtonAlignment.Bottom:
                        tmpHeight = tmpHeight - 7;
                        if (_Style == MyStyle.MyStyle1)
                            tmpWidth = tmpWidth - 2;
                        else
                            --tmpWidth;
                        break;
                    case MyTabButtonAlignment.Left:
                        tmpWidth = tmpWidth - 7;
                        if (_Style == MyStyle.MyStyle1)
                            tmpHeight = tmpHeight - 2;
                        else
                            --tmpHeight;
                        break;
                    case MyTabButtonAlignment.Right:
                        tmpWidth = tmpWidth - 7;
                        if (_Style == MyStyle.MyStyle1)
                            tmpHeight = tmpHeight - 2;
                        else
                            --tmpHeight;
                        break;
                }
            }

            return new Size(tmpWidth, tmpHeight);
        }

        /// <summary>
        /// 按钮点击(关闭按钮事件)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Only clicking an inactive tab raises Click, after the Actived setter has resized and
            // repainted it. A click on an active tab never raises Click.
            if (!_Actived)
            {
                //设置选项卡按钮状态
                Actived = !_Actived;
                this.Refresh();
                base.OnClick(e);
            }
            else
            {
                //鼠标在关闭按钮内,按下关闭按钮时触发CloseBtnClick事件
                if (_showCloseBtn && _MouseInCloseBtn)
                {
                    //关闭按钮鼠标Hover图片显示标记位
                    _MouseInCloseBtn = false;
                    // The hover flag is cleared and the tab repainted before CloseBtnClick is
                    // raised, so the hover image is already gone whatever the handler does.
                    this.Refresh();

                    if (CloseBtnClick != null)
                    {
                        CloseBtnClick(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// 按钮滑过色
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Inactive tabs only track hover and repaint once, on entry. Active tabs track the
            // close button instead, so the hover shape does not change while active.
            if (!_Actived)
            {
                if (!_MouseIn)
                {
                    //鼠标在选项卡按钮上
                    _MouseIn = true;
                    this.Refresh();
                }
            }
            else
            {
                //鼠标在关闭按钮上
                if (_showCloseBtn && _CloseBtnDefaultImage != null)
                {
                    // The bounds are strict, so the close image's outer pixel rows and columns do
                    // not count. For example, point (65, 10) with a 12x12 image accepts x 66 to 76
                    // and y 11 to 21.
                    if (e.X > _CloseBtnPoint.X && e.X < (_CloseBtnPoint.X + _CloseBtnDefaultImage.Width) && e.Y > _CloseBtnPoint.Y && e.Y < (_CloseBtnPoint.Y + _CloseBtnDefaultImage.Height))
                    {
                        if (!_MouseInCloseBtn)
                        {
                            //关闭按钮鼠标Hover图片显示标记位
                            _MouseInCloseBtn = true;
                            this.Refresh();
                        }
                    }
                    else
                    {
                        if (_MouseInCloseBtn)
                        {
                            //关闭按钮鼠标Hover图片显示标记位
                            _MouseInCloseBtn = false;
                            this.Refresh();
                        }
                    }
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// 按钮滑过色消除
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            // Active tabs keep their look on leave; only the close-button hover is reset below.
            if (!_Actived)
            {
                if (_MouseIn)
                {
                    //鼠标离开 
                    _MouseIn = false;
                    this.Refresh();
                }
            }

            //关闭按钮鼠标Hover图片显示标记位
            _MouseInCloseBtn = false;
            // Repaints every time, even when no flag changed.
            this.Refresh();

            base.OnMouseLeave(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Losing focus also clears both hover flags, whether or not the tab is active.
            base.OnLeave(e);
            if (_MouseIn)
            {//鼠标离开 
                _MouseIn = false;
            }
            //关闭按钮鼠标Hover图片显示标记位
            _MouseInCloseBtn = false;
            this.Refresh();
        }

        /// <summary>
        /// 获得新的文本大小
        /// </summary>
        /// <param name="txt">文本</param>
        /// <returns></returns>
        private Size getTextSize(string txt)
        {
            int tmpHeight = 0;
            int tmpWidth = 0;

            //用TextRenderer替换Graphics的MeasureString方法来计算文本大小
            //原因如下描述
            //Graphics.MeasureString method and the TextRenderer class. The Graphics.MeasureString method includes trailing spaces in its measurements, but the TextRenderer class does not.
            //GDI 带TEXTRENDER_GFX标志的分类代码和TextRenderer一样的，但Graphics.MeasureString
            //方法测量的时候包含了尾部的空格，而 TextRenderer 类没有.
            //如果文本末尾有空格，更能断定上述问题。
            SizeF tSizeF = TextRenderer.MeasureText(txt, _Actived ? _ActivedTextFont : _TextFont);
            // The size depends on the current _Actived state, because the active font differs.
            // TextRenderer measures in whole pixels, so the casts lose nothing.
            tmpWidth = (int)tSizeF.Width;
            tmpHeight = (int)tSizeF.Height;

            return new Size(tmpWidth, tmpHeight);
        }

        #region 控件Designer、init、dispose

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyTabButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MyTabButton";
            this.Size = new System.Drawing.Size(80, 31);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
