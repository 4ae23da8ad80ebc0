/*
 * Builds one collapsible entry of a sidebar: a title row plus a content panel that holds nested
 * entries of the same type. Calling ShowContent flips the expanded flag and asks the owning bar to
 * lay everything out again. RedrawBands stacks the direct sub-items top to bottom, sizing each as
 * one row plus the total height of its expanded descendants. The title must be added before the
 * content panel, because layout reaches the title through Controls[0].
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RennoVel
{
    /// <summary>
    /// 侧边导航栏的项: Controls[0] 为标题栏, Controls[1] 为子项容器
    /// </summary>
    public class ItemPanel : Panel
    {
        private Color _itemBackColor;
        private ItemTitle _title;
        private Panel _itemContent = new Panel();
        private IList<ItemPanel> _subItem = new List<ItemPanel>();

        public MyOutlookBar Owner { get; private set; }
        public string Id { get; private set; }
        public string Caption { get; private set; }
        public string Opid { get; set; }
        public Int32 Classid { get; set; }
        public ItemPanel PartentItem { get; set; }
        public Image ItemImage { get; set; }
        public Font TitleFont { get; set; }
        public Image LeftIco { get; set; }
        public Image LeftIcoOpen { get; set; }
        public Image RightIco { get; set; }
        public Image RightIcoOpen { get; set; }
        public bool ShowContentPanel { get; private set; }

        public IList<ItemPanel> SubItem
        {
            get { return _subItem; }
        }

        public Panel ItemContent
        {
            get { return _itemContent; }
        }

        public Color ItemBackColor
        {
            get { return _itemBackColor; }
            set
            {
                // The title exists from the constructor onward, so this setter can update its
                // colour directly.
                _itemBackColor = value;
                //标题栏在构造时已取色,改色时同步
                _title.BackColor = value;
            }
        }

        public ItemPanel(MyOutlookBar owner, string id, string parentid, string caption, Image image)
        {
            Owner = owner;
            Id = id;
            Caption = caption;
            ItemImage = image;
            this.Margin = new Padding(0);
            // Adding the title first makes it Controls[0], and RedrawBands depends on that index.
            _title = new ItemTitle(this, caption);
            this.Controls.Add(_title);
            _itemContent.Margin = new Padding(0);
            this.Controls.Add(_itemContent);
        }

        public void AddItem(ItemPanel item)
        {
            // Nothing is laid out again here, and PartentItem is left unset.
            _subItem.Add(item);
            _itemContent.Controls.Add(item);
        }

        /// <summary>
        /// 展开或折叠子项,再由 Owner 重新排列
        /// </summary>
        public void ShowContent()
        {
            ShowContentPanel = !ShowContentPanel;
            Owner.RedrawBands();
        }

        /// <summary>
        /// 排列直接子项: 每项高度为一行加上其展开的内容
        /// </summary>
        public void RedrawBands()
        {
            int width = this.ItemContent.Width;
            int itemHeight = Owner.ItemHeight;
            int top = 0;
            foreach (ItemPanel item in _subItem)
            {
                int contentHeight = GetContentHeight(item);
                item.Location = new Point(0, top);
                // For example, with ItemHeight 30 and an expanded item that has two collapsed
                // children, contentHeight is 60, so the item is 90 high and the next item starts
                // 90 lower.
                item.Size = new Size(width, itemHeight + contentHeight);
                item.Controls[0].Location = new Point(0, 0);
                item.Controls[0].Size = new Size(width, itemHeight);
                item.ItemContent.Location = new Point(0, itemHeight);
                item.ItemContent.Size = new Size(width, contentHeight);
                top += item.Height;
            }
        }

        private int GetContentHeight(ItemPanel item)
        {
            int height = 0;
            // A collapsed item adds nothing, however many sub-items it holds.
            if (item.ShowContentPanel)
            {
                foreach (ItemPanel sub in item.SubItem)
                {
                    // Each visible child adds one row, and the recursion only goes deeper below
                    // children that are expanded.
                    height += Owner.ItemHeight + GetContentHeight(sub);
                }
            }
            return height;
        }
    }
}
