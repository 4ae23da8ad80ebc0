/*
 * Draws and drives the clickable header row of an ItemPanel, reading its colors, font, icons and
 * height from the parent and the parent's Owner. The parent's Classid picks the layout: 0 puts an
 * expand icon at the right and draws white text, while any other value indents the text further
 * and shows a left tree icon only when the item has sub-items. Mouse movement and leaving swap the
 * background between the hover and normal colors. A click asks the parent to show its content,
 * then reports items without sub-items to the Owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 项目标题栏
    /// </summary>
    public class ItemTitle : Panel
    {
        /// <summary>
        /// Parent item whose settings feed every paint; it must have a non-null Owner, since the
        /// constructor reads the Owner's ItemHeight.
        /// </summary>
        private ItemPanel _parentItem;
        private String _caption;
        private Image _rigthImage;
        private Image _tree;
        /// <summary>
        /// True while the hover color is applied; it stops repeated mouse moves or leaves from
        /// refreshing more than once per change.
        /// </summary>
        private Boolean mouseEnter;
        public ItemTitle(ItemPanel parentItem, String caption)
        {
            this.Margin = new Padding(0);
            this.Padding = new Padding(0);
            //设置边框
            BorderStyle = BorderStyle.None;
            _caption = caption;
            this.Visible = true;
            this.Enabled = true;
            _parentItem = parentItem;
            this.BackColor = _parentItem.ItemBackColor;
            // These icon choices last only until the first paint, which recomputes both fields
            // from Classid and the parent's open state.
            if (_parentItem.Classid == 0)
            {
                _rigthImage = _parentItem.RightIco;
                _tree = null;
            }
            else
            {
                _tree = _parentItem.LeftIco;
                _rigthImage = null;
            }
            //设置高度
            this.Height = _parentItem.Owner.ItemHeight;
            Click += ClickItemTitlePanel;
            MouseLeave += OnMouseLeave;
            MouseMove += OnMouseMove;
            Invalidate();
        }

        private void OnMouseMove(Object sender, MouseEventArgs args)
        {
            // Hover starts only when the pointer is more than 2 pixels inside the right edge; with
            // a width of 200, an X of 198 does not switch the color.
            if (args.X < Size.Width - 2)
            {
                // The vertical test keeps the same 2-pixel margin at the bottom edge as at the
                // right edge.
                if (args.Y < Size.Height - 2)
                {
                    if (!mouseEnter)
                    {
                        BackColor = _parentItem.Owner.ItemHoverColor;
                        mouseEnter = true;
                        Refresh();
                    }
                }
            }
        }

        private void OnMouseLeave(Object sender, EventArgs e)
        {
            if (mouseEnter)
            {
                this.BackColor = _parentItem.ItemBackColor;
                mouseEnter = false;
                Refresh();
            }
        }

        private void ClickItemTitlePanel(Object sender, EventArgs e)
        {
            // ShowContent runs first so the Refresh below paints the open or closed icon that
            // matches the parent's new ShowContentPanel state.
            _parentItem.ShowContent();
            Refresh();
            // Only items without sub-items are reported to the Owner; items with children just
            // expand or collapse.
            if (_parentItem.SubItem.Count <= 0)
            {
                //事件，选择栏目后
                _parentItem.Owner.Itemclick(_parentItem);
            }
        }

        protected System.Drawing.Drawing2D.GraphicsPath GetPath()
        {
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            // The rectangle starts at -1 and is one pixel larger each way, so the antialiased fill
            // covers the whole client area up to its edges.
            path.AddRectangle(new Rectangle(-1, -1, ClientRectangle.Width + 1, ClientRectangle.Height + 1));
            return path;
        }
        //绘制背景和文字
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            //绘制背景
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            using (var path = GetPath())
            {
                using (var brs = new SolidBrush(this.BackColor))
                {
                    e.Graphics.FillPath(brs, path);
                }
            }
            //绘制文字
            var titleFont = _parentItem.TitleFont;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            //第一阶和第二阶 文字偏右
            Int32 textX = 30;
            // Each branch sets the text indent and which of the two icons to draw; case 2 and the
            // default case behave the same.
            switch (_parentItem.Classid)
            {
                case 1:
                    textX = 55;
                    //标题为第一级别显示节点缩放图示
                    _rigthImage = null;
                    if (_parentItem.SubItem.Count <= 0)
                    {
                        _tree = null;
                    }
                    else
                    {
                        _tree = _parentItem.ShowContentPanel ? _parentItem.LeftIcoOpen : _parentItem.LeftIco;
                    }
                    break;
                case 2:
                    textX = 68;
                    //标题为第二级别隐藏右边压缩图标就显示节点树图标
                    _rigthImage = null;
                    if (_parentItem.SubItem.Count <= 0)
                    {
                        _tree = null;
                    }
                    else
                    {
                        _tree = _parentItem.ShowContentPanel ? _parentItem.LeftIcoOpen : _parentItem.LeftIco;
                    }
                    break;
                case 0:
                    _tree = null;
                    _rigthImage = _parentItem.ShowContentPanel ? _parentItem.RightIcoOpen : _parentItem.RightIco;
                    textX = 50;
                    break;
                default:
                    textX = 68;
                    //标题为第二级别隐藏右边压缩图标就显示节点树图标
                    _rigthImage = null;
                    if (_parentItem.SubItem.Count <= 0)
                    {
                        _tree = null;
                    }
                    else
                    {
                        _tree = _parentItem.ShowContentPanel ? _parentItem.LeftIcoOpen : _parentItem.LeftIco;
                    }
                    break;


            }
            // Text is centred vertically: a 40-pixel row with a 17-pixel font gives y = (40 - 17)
            // / 2 = 11.
            var point = new Point(textX, (ClientRectangle.Height - titleFont.Height) / 2);
            var textColor = this.ForeColor;

            if (_parentItem.Classid == 0)
            {
                textColor = Color.White;
            }
            TextRenderer.DrawText(e.Graphics, this._caption, titleFont, point, textColor);
            //绘制右图
            if (_rigthImage != null)
            {
                // The right icon is pinned 35 pixels in from the right edge and centred
                // vertically.
                e.Graphics.DrawImage(this._rigthImage, (ClientRectangle.Width - 35), (ClientRectangle.Height - this._rigthImage.Height) / 2, this._rigthImage.Width, this._rigthImage.Height);
            }
            //绘制左图
            if (_tree != null)
            {
                e.Graphics.DrawImage(this._tree, 19, (ClientRectangle.Height - this._tree.Height) / 2, this._tree.Width, this._tree.Height);
            }
            //绘制图标
            if (_parentItem.ItemImage != null)
            {
                // The item image sits left of the text: at x 22 for Classid 0 (50 - 28), and at 35
                // or 48 for the indented levels (55 or 68 minus 20).
                e.Graphics.DrawImage(this._parentItem.ItemImage, _parentItem.Classid == 0 ? textX - 28 : textX - 20, (ClientRectangle.Height - _parentItem.ItemImage.Height) / 2, this._parentItem.ItemImage.Width, this._parentItem.ItemImage.Height);
            }
            //绘制底线
            var myPen = new System.Drawing.Pen(Color.White, 1);
            // A 1-pixel white line on the last row separates this title from the next one.
            e.Graphics.DrawLine(myPen, 0, ClientRectangle.Height - 1, ClientRectangle.Width, ClientRectangle.Height - 1);
            myPen.Dispose();
        }
        //控制是否重绘控件，所有自定义的控件都可以通过重载OnResize事件控制是否重绘控件．
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Refresh repaints the whole row because the right icon position, the vertical
            // centring and the bottom line all depend on the current size.
            Refresh();
        }

    }
}
