/*
 * Builds a collapsible side navigation list of ItemPanel controls stacked inside an inner panel,
 * with a vertical scroll bar on the right that appears only when the items are taller than the
 * control. AddItem creates each item and attaches it to the inner panel when the parent id is "0",
 * or to its parent item otherwise. It also records the item in a flat list used to find parents by
 * id, then calls RedrawBands. RedrawBands adds up header heights and the heights of expanded
 * children, sizes the inner panel and scroll bar, and stacks the top-level items. Scrolling moves
 * the inner panel up or down instead of moving the items.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System;
using System.Collections.Generic;

namespace RennoVel
{ 
    /// <summary>
    /// 侧边导航栏
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class MyOutlookBar : Panel
    {
        public delegate void ItemClickHandle(object sender, EventArgs e);
        /// <summary>
        /// Raised by Itemclick, with the clicked ItemPanel as sender.
        /// </summary>
        public event ItemClickHandle ItemClickClicked;
        /// <summary>
        /// Last scroll bar value already applied to the inner panel's position; the next
        /// ValueChanged compares against it to find how far to move.
        /// </summary>
        public int CrrentValue = 0;
        private int changeValue = 0;
        private VScrollBar vScrollBar1 = new VScrollBar();
        /// <summary>
        /// Height in pixels of each item header; it is also the unit for content heights and for
        /// the scroll range.
        /// </summary>
        private int _itemHeight = 35;
        /// <summary>
        /// Holds only the top-level items; its height follows the list and its Y position is the
        /// scroll offset.
        /// </summary>
        private Panel _mainPanel;
        private Color _itemBackColor;
        private Color itemHoverColor;
        private Color itemSelectColor;
        private Font _itemFont = new Font("宋体", 11);
        private Image _itemRightIco;
        private Image _itemRightIcoOpen;
        private Image _itemLeftIco;
        private Image _itemLeftIcoOpen;
        /// <summary>
        /// Every item at any depth, in the order it was added; its count gives the next id, and
        /// getItem searches it.
        /// </summary>
        private IList<ItemPanel> _subItems = new List<ItemPanel>();

        /// <summary>
        /// AddItem copies these appearance values onto each new item, so setting them later does
        /// not change items already added.
        /// </summary>
        public Color ItemBackColor
        {
            get { return _itemBackColor; }
            set { _itemBackColor = value; }
        }

        public Color ItemHoverColor
        {
            get { return itemHoverColor; }
            set { itemHoverColor = value; }

        }

        public Color ItemSelectColor
        {
            get { return itemSelectColor; }
            set { itemSelectColor = value; }
        }

        public Font ItemFont
        {
            get { return _itemFont; }
            set { _itemFont = value; }
        }

        public Image ItemRightIco
        {
            get { return _itemRightIco; }
            set { _itemRightIco = value; }
        }

        public Image ItemRightIcoOpen
        {
            get { return _itemRightIcoOpen; }
            set { _itemRightIcoOpen = value; }
        }

        public Image ItemLeftIco
        {
            get { return _itemLeftIco; }
            set { _itemLeftIco = value; }
        }

        public Image ItemLeftIcoOpen
        {
            get { return _itemLeftIcoOpen; }
            set { _itemLeftIcoOpen = value; }
        }

        public int ItemHeight
        {
            get { return _itemHeight; }
            set { _itemHeight = value; }
        }

        /// <summary>
        /// 构造方法 
        /// </summary>
        public MyOutlookBar()
        {
            this.SetDefaultControlStyles();
            this.vScrollBar1.Scroll += new ScrollEventHandler(vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
            this.Controls.Add(this.vScrollBar1);
            this.vScrollBar1.Dock = DockStyle.Right;
            // Hidden until RedrawBands finds the items taller than the control.
            this.vScrollBar1.Visible = false;

            this._mainPanel = new Panel();
            this._mainPanel.Location = new Point(0, 0);
            this._mainPanel.Margin = new Padding(0,0,0,0);
            this.Controls.Add(this._mainPanel);
            this.Margin = new Padding(0, 0, 0, 0);
            this.Visible = true;

            // Starts with zero height, which top-level AddItem calls and RedrawBands then grow.
            this._mainPanel.Size = new Size(this.ClientRectangle.Width, 0);
            this.SizeChanged += new EventHandler(this.SizeChangedEvent);
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            // A value the offset already reflects needs no move.
            if (CrrentValue == vScrollBar1.Value)
            {
                return;
            }
            changeValue = this.CrrentValue - vScrollBar1.Value;

            // Both branches come to Y + changeValue * 30, so each scroll step moves the panel 30
            // pixels: going from 0 to 2 gives changeValue -2 and moves it up 60 pixels, and going
            // back to 0 moves it down 60.
            if (changeValue > 0)
            {
                this._mainPanel.Location = new Point(this._mainPanel.Location.X, this._mainPanel.Location.Y - ((changeValue * 25 + changeValue * 5) * -1));
            }
            else
            {
                this._mainPanel.Location = new Point(this._mainPanel.Location.X, this._mainPanel.Location.Y + ((changeValue * 25 + changeValue * 5)));
            }
            CrrentValue = vScrollBar1.Value;
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
         
        }

        /// <summary>
        /// 触发项点击事件
        /// </summary>
        /// <param name="_item"></param>
        public void Itemclick(ItemPanel _item)
        {
            // Does nothing when no handler is attached.
            if (this.ItemClickClicked != null)
            {
                this.ItemClickClicked(_item, new EventArgs());
            }
        }

        private void SetDefaultControlStyles()
        {
            // Double buffering with user painting lets the control paint off screen before showing
            // it, which cuts flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ItemPanel AddItem(string caption, string opid)
        {
            // Parent id "0" marks a top-level item.
            return AddItem("0", caption, opid, null);
        }

        public ItemPanel AddItem(string caption, string opid, Image _image)
        {
            return AddItem("0", caption, opid, _image);
        }

        /// <summary>
        /// The parent id must belong to an item already added, because the new item's Classid is
        /// read from that parent.
        /// </summary>
        public ItemPanel AddItem(string _parentid, string caption, string opid, Image _image)
        {
            int index = _subItems.Count;
            // The id is the item's 1-based place in the flat list, so the first item gets "1" and
            // the second "2".
            ItemPanel _item = new ItemPanel(this, (index + 1).ToString(), _parentid, caption, _image);
            _item.Height = _itemHeight;
            _item.Width = this.ClientRectangle.Width;
            _item.RightIco = this.ItemRightIco;
            _item.RightIcoOpen = this.ItemRightIcoOpen;
            _item.LeftIco = this.ItemLeftIco;
            _item.LeftIcoOpen = this.ItemLeftIcoOpen;
            _item.TitleFont = _itemFont;
            _item.Opid = opid;
            if (_parentid == "0")
            {
                _item.ItemBackColor = this.ItemBackColor;
                // Classid is the nesting depth: 0 at the top level, and the parent's depth plus
                // one below it.
                _item.Classid = 0;
                this._mainPanel.Height += this.ItemHeight;
                this._mainPanel.Controls.Add(_item);
            }
            else
            {
                ItemPanel parentItem = getItem(_parentid);
                _item.PartentItem = parentItem;
                _item.Classid = parentItem.Classid + 1;
                _item.BackColor = Color.White;
                _item.ItemBackColor = Color.White;
                parentItem.AddItem(_item);
            }
            _subItems.Add(_item);
            // The full layout is rebuilt after each add, so heights and positions stay in step
            // with the tree.
            this.RedrawBands();
            return _item;
        }

        private ItemPanel getItem(string _id)
        {
            ItemPanel found = null;
            for (int i = 0; i < _subItems.Count; i++)
            {
                ItemPanel _item = _subItems[i];
                if (_item.Id == _id)
                {
                    found = _item;
                    break;
                }
            }
            return found;
        }

        public void RedrawBands()
        {
            int height = 0;
            int i;
            ItemPanel _item;
            // Each top-level item adds its header plus the expanded content under it.
            for (i = 0; i < _mainPanel.Controls.Count; i++)
            {
                height += this.ItemHeight;
                _item = _mainPanel.Controls[i] as ItemPanel;
                height += getContentHeight(_item);
            }
            this._mainPanel.Size = new Size(this.ClientRectangle.Width, height);
            if (height > this.Height)
            {
                this._mainPanel.Size = new Size(this.ClientRectangle.Width - this.vScrollBar1.Width, height);
                // The range is counted in item heights: a total height of 400 with 35-pixel items
                // gives 400 / 35 + 1 = 12.
                this.vScrollBar1.Maximum = (height / this._itemHeight) + 1;
                this.vScrollBar1.Visible = true;
            }
            else
            {
                this._mainPanel.Size = new Size(this.ClientRectangle.Width, height);
                this.vScrollBar1.Maximum = 0;
                this.vScrollBar1.Visible = false;
            }

            // Items are stacked from y = 0 at x = 1, each directly below the full height of the
            // one before it.
            int _top = 0;
            for (i = 0; i < _mainPanel.Controls.Count; i++)
            {
                _item = _mainPanel.Controls[i] as ItemPanel;
                Point point = new Point(1, _top);
                RecalcLayout(_item, point);
                RedrawBands(_item);
                _top += _item.Height;
            }
        }

        /// <summary>
        /// Goes down only through expanded items and lets each lay out its own children; a
        /// collapsed branch is skipped with everything under it.
        /// </summary>
        private void RedrawBands(ItemPanel _item)
        {
            if (_item != null)
            {
                if (_item.ShowContentPanel)
                {
                    _item.RedrawBands();
                    for (int i = 0; i < _item.SubItem.Count; i++)
                    {
                        ItemPanel _subitem = _item.SubItem[i];
                        RedrawBands(_subitem);
                    }
                }
            }
        }

        /// <summary>
        /// A collapsed item adds nothing. An expanded item with three children, one of them
        /// expanded with two children, gives 3 * 35 + 2 * 35 = 175 at the default height.
        /// </summary>
        private int getContentHeight(ItemPanel _item)
        {
            int height = 0;
            if (_item.ShowContentPanel)
            {
                height = _item.SubItem.Count * this._itemHeight;
                for (int i = 0; i < _item.SubItem.Count; i++)
                {
                    ItemPanel _subitem = _item.SubItem[i];
                    height += getContentHeight(_subitem);
                }
            }
            return height;
        }

        private void RecalcLayout(ItemPanel itempanel, Point point)
        {
            // The item takes its header plus expanded content. Its first child control becomes the
            // header strip at the top, and ItemContent fills the rest or gets zero height when
            // collapsed.
            int height = _itemHeight;
            height += getContentHeight(itempanel);
            itempanel.Location = point;
            itempanel.Size = new Size(this._mainPanel.Width, height);
            itempanel.Controls[0].Location = new Point(0, 0);
            itempanel.Controls[0].Size = new Size(this._mainPanel.Width, _itemHeight);
            itempanel.ItemContent.Location = new Point(0, _itemHeight);
            if (itempanel.ShowContentPanel)
            {
                itempanel.ItemContent.Size = new Size(this._mainPanel.Width, height - _itemHeight);
            }
            else
            {
                itempanel.ItemContent.Size = new Size(this._mainPanel.Width, 0);
            }
        }

        private void SizeChangedEvent(object sender, EventArgs e)
        {
            // The sender is this control, so this keeps its own height and then re-lays out the
            // items for the new width.
            this.Size = new Size(this.Size.Width, ((Control)sender).Size.Height);
            this.RedrawBands();
        }

        private void DisposeItem(ItemPanel itempanel)
        {
            // Children are disposed depth-first, before the item that holds them.
            for (int i = 0; i < itempanel.SubItem.Count; i++)
            {
                ItemPanel _item = itempanel.SubItem[i];
                DisposeItem(_item);
            }
            itempanel.Dispose();
        }

        /// <summary>
        /// Items are disposed only when disposing is true (never from the finalizer), and the lists
        /// are emptied before the base panel is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                for (int i = _mainPanel.Controls.Count - 1; i >= 0; i--)
                {
                    ItemPanel _item = _mainPanel.Controls[i] as ItemPanel;
                    DisposeItem(_item);
                } 
                this._mainPanel.Controls.Clear();
                this._subItems.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 清空所有项
        /// </summary>
        public void Clear()
        {
            // Walks the top-level items backwards and disposes each whole tree, then empties the
            // inner panel and the flat list, so new ids start again at "1".
            for (int i = _mainPanel.Controls.Count - 1; i >= 0; i--)
            {
                ItemPanel _item = _mainPanel.Controls[i] as ItemPanel;
                DisposeItem(_item);
            }
            this._mainPanel.Controls.Clear();
            this._subItems.Clear();
        }
    }
}
