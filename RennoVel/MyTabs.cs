/*
 * Shows a row or column of tab buttons in a fixed-size panel, with an arrow button at each end
 * that scrolls the buttons when they do not all fit. The tab buttons sit on an inner strip panel,
 * and scrolling moves that strip's Location. Each button is paired by index with an optional
 * content panel, and switching tabs shows and raises that panel. AddTab, the close handler and tab
 * activation all go through ReDraw, which lays the buttons end to end and grows the strip, and
 * then through Refresh, so OnPaintBackground redraws the border line with a gap under the active
 * button. Changing Alignment must record the old sizes before SetControl runs, because the swap
 * between horizontal and vertical layouts depends on them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

/**************************************************

 * 一个支持拦动的TabButtons

 **************************************************/
namespace RennoVel {
    /// <summary>
    /// Owns three child panels: the scrolling strip and the two arrow panels, which lie over the
    /// strip's ends. The content panels passed to AddTab are only shown, hidden and raised here;
    /// they are not added to this control's children.
    /// </summary>
    public class MyTabs : Panel {
        /// <summary>
        /// Strip holding every tab button. While scrolled, its Location along the tab axis is zero
        /// or negative, and its length is the running total laid out by ReDraw.
        /// </summary>
        private Panel _mainPanel = new Panel();
        private Panel _leftPanel = new Panel();
        private Panel _rightPanel = new Panel();

        /// <summary>
        /// These two lists stay parallel: index i in the button list pairs with index i in the
        /// panel list. A panel entry may be null when a tab was added without a panel.
        /// </summary>
        private IList<MyTabButton> _myTabButtons = new List<MyTabButton>();
        private IList<Panel> _myTabPanels = new List<Panel>();

        private MyTabButtonAlignment _Alignment = MyTabButtonAlignment.Top;
        /// <summary>
        /// Holds the value from before the last Alignment set; SetControl reads it to decide
        /// whether width and height must be swapped.
        /// </summary>
        private MyTabButtonAlignment _oldAlignment = MyTabButtonAlignment.Top;

        private Color _BorderColour = Color.FromArgb(129, 169, 206);//用于整个Tabs的边框颜色

        /// <summary>
        /// In a vertical layout these widths are used as the heights of the arrow bars that run
        /// across the top and bottom.
        /// </summary>
        private int _leftButtonWidth = 10;//左边按钮的宽度
        private int _rightButtonWidth = 10;//右边按钮的宽度   


        public MyTabs() {
            //左侧按钮
            _leftPanel.Visible = false;
            // At construction ClientRectangle has the panel's initial size; OnSizeChanged redoes
            // these sizes and positions whenever the control is resized.
            _leftPanel.Location = new Point(0, 0);
            _leftPanel.Size = new Size(_leftButtonWidth, this.ClientRectangle.Height);
            _leftPanel.TabIndex = 1;
            _leftPanel.Click += new EventHandler(OnLeftPanelClick);
            _leftPanel.Paint += new PaintEventHandler(OnLeftPanelPaint);
            _leftPanel.MouseLeave += new EventHandler(OnLeftPanelMouseLeave);
            _leftPanel.MouseMove += new MouseEventHandler(OnLeftPanelMouseMove);
            _leftPanel.Enabled = true;

            //右侧的按钮
            _rightPanel.Visible = false;
            _rightPanel.TabIndex = 2;
            _rightPanel.Location = new Point(this.ClientRectangle.Width - _rightButtonWidth, 0);
            _rightPanel.Size = new Size(_rightButtonWidth, this.ClientRectangle.Height);
            _rightPanel.Click += new EventHandler(OnRightPanelClick);
            _rightPanel.Paint += new PaintEventHandler(OnRightPanelPaint);
            _rightPanel.MouseLeave += new EventHandler(OnRightPanelMouseLeave);
            _rightPanel.MouseMove += new MouseEventHandler(OnRightPanelMouseMove);
            _rightPanel.Enabled = true;

            //主面板，这儿放所有的Tab
            _mainPanel.TabIndex = 3;
            _mainPanel.Location = new Point(0, 0);
            // The strip starts with zero length and is widened by ReDraw as tabs are added. Its
            // height is one pixel short of the client height, which leaves the last row, where the
            // Top border line is drawn, uncovered.
            _mainPanel.Size = new Size(0, this.ClientRectangle.Height - 1);

            // Controls added first sit at the top of the z-order, so the strip starts above both
            // arrows. That is why every place that shows an arrow also calls BringToFront on it.
            this.Controls.Add(_mainPanel);
            this.Controls.Add(_leftPanel);
            this.Controls.Add(_rightPanel);

            this.Refresh();
        }

        /// <summary>
        /// Called only from the Alignment setter, after the old sizes are saved. When the
        /// orientation changes between horizontal and vertical, it swaps width and height of both
        /// this control and the strip; for example, a 300x24 horizontal control switched to Left
        /// becomes 24x300. Setting this.Size here runs OnSizeChanged with the new alignment already
        /// in effect. It then places the arrows at the two ends of the new axis.
        /// </summary>
        private void SetControl() {
            if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                if (_oldAlignment == MyTabButtonAlignment.Left || _oldAlignment == MyTabButtonAlignment.Right) {
                    this.Size = new Size(_oldSize.Height, _oldSize.Width);
                    _mainPanel.Size = new Size(_oldmainPanel.Height, _oldmainPanel.Width);
                }
                _mainPanel.Location = new Point(0, 0);
                _leftPanel.Location = new Point(0, 0);
                _leftPanel.Size = new Size(_leftButtonWidth, this.ClientRectangle.Height);
                _rightPanel.Location = new Point(this.ClientRectangle.Width - _rightButtonWidth, 0);
                _rightPanel.Size = new Size(_rightButtonWidth, this.ClientRectangle.Height);
            } else {
                // In this branch the alignment is always Left or Right, so this check always holds
                // and the strip returns to the start of the axis.
                if (_Alignment == MyTabButtonAlignment.Left || _Alignment == MyTabButtonAlignment.Right) {
                    _mainPanel.Location = new Point(0, 0);
                }

                if (_oldAlignment == MyTabButtonAlignment.Top || _oldAlignment == MyTabButtonAlignment.Bottom) {
                    this.Size = new Size(_oldSize.Height, _oldSize.Width);
                    _mainPanel.Size = new Size(_oldmainPanel.Height, _oldmainPanel.Width);
                }
                // Vertical arrows are bars across the full width, one at the top and one at the
                // bottom, each as thick as the configured button width.
                _leftPanel.Location = new Point(0, 0);
                _leftPanel.Size = new Size(this.ClientRectangle.Width, _leftButtonWidth);
                _rightPanel.Location = new Point(0, this.ClientRectangle.Height - _rightButtonWidth);
                _rightPanel.Size = new Size(this.ClientRectangle.Width, _rightButtonWidth);
            }
        }

        /// <summary>
        /// Draws the arrow panel at the start of the strip: a flat fill that is lighter while the
        /// mouse is over it, the optional image centred, then a one-pixel border.
        /// </summary>
        private void OnLeftPanelPaint(object sender, PaintEventArgs e) {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            //绘制背景
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(((Panel)sender).ClientRectangle);
            Color backColor = System.Drawing.Color.FromArgb(169, 209, 246);
            if (_leftMouseIn) {
                backColor = Color.FromArgb(189, 229, 255);
            }
            SolidBrush sb = new SolidBrush(backColor);
            e.Graphics.FillPath(sb, gp);
            sb.Dispose();
            gp.Dispose();
            //如果有图像
            //绘制箭头
            if (_LeftImage != null) {
                // Centring example: an 8x8 image in a 10x24 panel is drawn at (1, 8). An image
                // larger than the panel gets a negative offset and is clipped evenly on both
                // sides.
                int x = (((System.Windows.Forms.Panel)sender).ClientRectangle.Width - _LeftImage.Width) / 2;
                int y = (((System.Windows.Forms.Panel)sender).ClientRectangle.Height - _LeftImage.Height) / 2;
                e.Graphics.DrawImage(_LeftImage, x, y, _LeftImage.Width, _LeftImage.Height);
            }
            //绘制边框
            gp = new GraphicsPath();
            // The rectangle is one pixel smaller than the client area because a one-pixel pen on a
            // path covers its right and bottom edges, which would otherwise fall outside the
            // panel.
            gp.AddRectangle(new Rectangle(_leftPanel.ClientRectangle.X, _leftPanel.ClientRectangle.Y, _leftPanel.ClientRectangle.Width - 1, _leftPanel.ClientRectangle.Height - 1));
            // Arrow borders use this fixed colour, not BorderColor, so changing BorderColor does
            // not change them.
            Pen p = new Pen(Color.FromArgb(129, 169, 206), 1);
            e.Graphics.DrawPath(p, gp);
            p.Dispose();
            gp.Dispose();
        }

        /// <summary>
        /// Same drawing as the left arrow, using the right image and the right hover flag.
        /// </summary>
        private void OnRightPanelPaint(object sender, PaintEventArgs e) {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            //绘制背景
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(((Panel)sender).ClientRectangle);
            Color backColor = System.Drawing.Color.FromArgb(169, 209, 246);
            if (_rightMouseIn) {
                backColor = Color.FromArgb(189, 229, 255);
            }
            SolidBrush sb = new SolidBrush(backColor);
            e.Graphics.FillPath(sb, gp);
            sb.Dispose();
            gp.Dispose();

            //如果有图像
            //绘制箭头
            if (_RightImage != null) {
                int x = (((System.Windows.Forms.Panel)sender).ClientRectangle.Width - _RightImage.Width) / 2;
                int y = (((System.Windows.Forms.Panel)sender).ClientRectangle.Height - _RightImage.Height) / 2;
                e.Graphics.DrawImage(_RightImage, x, y, _RightImage.Width, _RightImage.Height);
            }

            //绘制边框
            gp = new GraphicsPath();
            gp.AddRectangle(new Rectangle(0, 0, _rightPanel.Width - 1, _rightPanel.Height - 1));
            Pen p = new Pen(Color.FromArgb(129, 169, 206), 1);
            e.Graphics.DrawPath(p, gp);
            p.Dispose();
            gp.Dispose();
        }
        /*****************鼠标离开按钮，重画按钮*****************/
        private void OnLeftPanelMouseLeave(object sender, EventArgs e) {
            // The flag check avoids repainting on a leave when the arrow was not highlighted.
            if (_leftMouseIn) {
                _leftMouseIn = false;
                _leftPanel.Refresh();
            }
        }
        /*****************在按钮上移动，改变背景色*****************/
        private void OnLeftPanelMouseMove(object sender, MouseEventArgs e) {
            // MouseMove fires repeatedly, so the flag limits the repaint to the first move over
            // the arrow. Clearing the other arrow's flag keeps at most one arrow highlighted at a
            // time.
            if (!_leftMouseIn) {
                _rightMouseIn = false;
                _rightPanel.Refresh();
                _leftMouseIn = true;
                _leftPanel.Refresh();
            }
        }

        /*****************鼠标离开按钮，重画按钮*****************/
        private void OnRightPanelMouseLeave(object sender, EventArgs e) {
            if (_rightMouseIn) {
                _rightMouseIn = false;
                _rightPanel.Refresh();
            }
        }
        /*****************在按钮上移动，改变背景色*****************/
        private void OnRightPanelMouseMove(object sender, MouseEventArgs e) {
            if (!_rightMouseIn) {
                _leftMouseIn = false;
                _leftPanel.Refresh();
                _rightMouseIn = true;
                _rightPanel.Refresh();
            }
        }

        /*****************点击左侧的按钮*****************/
        private void OnLeftPanelClick(object sender, EventArgs e) {

            // Moves the strip toward its start by at most 80 pixels per click, one pixel per step,
            // stopping at zero. Example: from X = -200 one click gives -120 and both arrows stay
            // shown; from X = -50 the loop stops after 50 steps at 0, and the left arrow is then
            // hidden.
            if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                for (int i = 1; i <= 80; i++) {
                    if (_mainPanel.Location.X == 0) {
                        break;
                    } else {
                        // Each step shows both arrows and raises them above the strip, since after
                        // a move there is content on both sides until a limit is reached.
                        _mainPanel.Location = new Point(_mainPanel.Location.X + 1, 0);
                        _rightPanel.Visible = true;
                        _rightPanel.BringToFront();
                        _leftPanel.Visible = true;
                        _leftPanel.BringToFront();
                    }
                }
                if (_mainPanel.Location.X == 0) {
                    _rightPanel.Visible = true;
                    _rightPanel.BringToFront();
                    _leftPanel.Visible = false;
                }
            }
            else {
                // Same stepping for a vertical strip, along Y.
                for (int i = 1; i <= 80; i++) {
                    if (_mainPanel.Location.Y == 0) {
                        break;
                    } else {
                        _mainPanel.Location = new Point(0, _mainPanel.Location.Y + 1);
                        _rightPanel.Visible = true;
                        _rightPanel.BringToFront();
                        _leftPanel.Visible = true;
                        _leftPanel.BringToFront();
                    }
                }
                if (_mainPanel.Location.Y == 0) {
                    _rightPanel.Visible = true;
                    _rightPanel.BringToFront();
                    _leftPanel.Visible = false;
                }
            }

            this.Refresh();
        }

        /*****************点击右侧的按钮*****************/
        private void OnRightPanelClick(object sender, EventArgs e) {
            if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                // rightX is the strip position at which its end lines up with this control's far
                // edge. For example, a 300-pixel control and a 500-pixel strip give -200, so
                // clicks starting from 0 land at -80, -160 and -200, where the right arrow is
                // hidden.
                int rightX = this.Width - _mainPanel.Width;
                // Each click scrolls the strip toward its end by at most 80 pixels, one pixel at a
                // time, and stops at rightX, or where it is when it already lies past rightX.
                for (int i = 1; i <= 80; i++) {
                    if (_mainPanel.Location.X <= rightX) {
                        break;
                    } else {
                        _mainPanel.Location = new Point(_mainPanel.Location.X - 1, 0);
                        _leftPanel.Visible = true;
                        _leftPanel.BringToFront();
                        _rightPanel.BringToFront();
                    }
                }

                if (_mainPanel.Location.X <= rightX) {
                    _leftPanel.Visible = true;
                    _leftPanel.BringToFront();
                    _rightPanel.Visible = false;
                }
            }
            else {
                // Vertical equivalent: at bottomY the strip's end lines up with this control's
                // bottom edge.
                int bottomY = this.Height - _mainPanel.Height;
                for (int i = 1; i <= 80; i++) {
                    if (_mainPanel.Location.Y <= bottomY) {
                        break;
                    } else {
                        _mainPanel.Location = new Point(0, _mainPanel.Location.Y - 1);
                        _leftPanel.Visible = true;
                        _leftPanel.BringToFront();
                        _rightPanel.BringToFront();
                    }
                }

                if (_mainPanel.Location.Y <= bottomY) {
                    _leftPanel.Visible = true;
                    _leftPanel.BringToFront();
                    _rightPanel.Visible = false;
                }
            }
            this.Refresh();
        }

        /*****************************************
		 * 用于重绘控件
		 * ***************************************/
        protected override void OnSizeChanged(EventArgs e) {
            // Keeps the strip's cross size and the arrow bars matched to the new client size. The
            // strip's length along the tab axis is left unchanged.
            base.OnSizeChanged(e);

            if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                _mainPanel.Size = new Size(_mainPanel.Width, this.ClientRectangle.Height - 1);
                _leftPanel.Location = new Point(0, 0);
                _leftPanel.Size = new Size(_leftButtonWidth, this.ClientRectangle.Height);
                _rightPanel.Location = new Point(this.ClientRectangle.Width - _rightButtonWidth, 0);
                _rightPanel.Size = new Size(_rightButtonWidth, this.ClientRectangle.Height);

                // The right arrow is shown whenever the strip is longer than the client area; the
                // left arrow's visibility is not changed here.
                if (this.ClientRectangle.Width < _mainPanel.Width) {
                    _rightPanel.Visible = true;
                    _rightPanel.BringToFront();
                } else {
                    _rightPanel.Visible = false;
                }
            } else {
                _mainPanel.Size = new Size(this.ClientRectangle.Width - 1, _mainPanel.Height);
                _leftPanel.Location = new Point(0, 0);
                _leftPanel.Size = new Size(this.ClientRectangle.Width, _leftButtonWidth);
                _rightPanel.Location = new Point(0, this.ClientRectangle.Height - _rightButtonWidth);
                _rightPanel.Size = new Size(this.ClientRectangle.Width, _rightButtonWidth);

                if (this.ClientRectangle.Height < _mainPanel.Height) {
                    _rightPanel.Visible = true;
                    _rightPanel.BringToFront();
                } else {
                    _rightPanel.Visible = false;
                }
            }
            this.Refresh();
        }

        /*****************点击Tab按钮*****************/
        void myTabButton_Click(object sender, EventArgs e) {
            //取消原先的激活状态
            if (_activeMyTabButton != null) {
                // Handler for a tab button's Click, wired in AddTab. The old button is deactivated
                // and its panel hidden first, then the panel at the clicked button's index is
                // shown and raised, and the method ends with layout, repaint and TabChanged with
                // the button as sender.
                _activeMyTabButton.Actived = false;
                if (_activePanel != null) {
                    _activePanel.Visible = false;
                }
            }

            //将点击的TAB按钮，设为激活状态
            _activeMyTabButton = (MyTabButton)sender;
            int idx = getTabIdx(_activeMyTabButton);
            if (idx >= 0) {
                // A null entry in the panel list throws when Visible is set. The exception is
                // swallowed, leaving _activePanel null, so the next switch skips hiding it.
                try {
                    _activePanel = _myTabPanels[idx];
                    _activePanel.Visible = true;
                    _activePanel.BringToFront();
                } catch (Exception) { }

            }


            // ReDraw re-lays the buttons end to end, and Refresh repaints the border line so its
            // gap moves under the new active button.
            ReDraw();
            this.Refresh();
            if (TabChanged != null) {
                TabChanged(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Activates the tab at index i from code; an index outside 0..Count-1 is ignored and no
        /// event is raised. Unlike a click, the previously active panel is not hidden here; the new
        /// panel is only made visible and raised above it.
        /// </summary>
        public void SetActiveTab(int i) {
            if (i < 0 || i >= _myTabButtons.Count) return;
            MyTabButton btn = _myTabButtons[i];
            if (btn != null) {
                //取消原先的激活状态
                if (_activeMyTabButton != null) {
                    _activeMyTabButton.Actived = false;
                }
                btn.Actived = true;
                _activeMyTabButton = btn;
                // If the panel entry is null, nothing is shown and _activePanel keeps its previous
                // value. The catch also covers an index that the button list has but the panel
                // list lacks.
                try {
                    Panel panel = _myTabPanels[i];
                    if (panel != null) {
                        panel.Visible = true;
                        panel.BringToFront();
                        _activePanel = panel;
                    }
                } catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
                ReDraw();
                this.Refresh();
                if (TabChanged != null) {
                    TabChanged(btn, new EventArgs());
                }
            }

        }

        /// <summary>
        /// 获取激活页的索引
        /// </summary>
        /// <returns></returns>
        public int GetActiveId() {
            // Returns -1 when nothing is active, or when the active button is no longer in the
            // list, as after the last tab is closed.
            int id = -1;
            if (_activeMyTabButton != null) {
                id = _myTabButtons.IndexOf(_activeMyTabButton);
            }
            return id;
        }
        /// <summary>
        /// 获取激活页
        /// </summary>
        /// <returns></returns>
        public MyTabButton GetActiveTab() {
            return _activeMyTabButton;
        }

        /// <summary>
        /// 获取激活的页面
        /// </summary>
        /// <returns></returns>
        public Panel GetActivePanel() {
            // Resolves the panel through the active button's current index. It returns null when
            // no tab is active or when the tab was added without a panel.
            Panel panel = null;
            int id = GetActiveId();
            if (id >= 0) {
                panel = _myTabPanels[id];
            }
            return panel;
        }

        /// <summary>
        /// Returns the internal list itself, not a copy. Adding or removing through it bypasses the
        /// parallel panel list and the layout.
        /// </summary>
        public IList<MyTabButton> GetTabs() {
            return _myTabButtons;
        }

        public int Count() {
            return _myTabButtons.Count;
        }
        /// <summary>
        /// Goes through the same handler as the button's close click, so both close events are
        /// raised. Tabs with ShowCloseBtn off are not closed this way.
        /// </summary>
        public void CloseActiveTab() {
            if (_activeMyTabButton != null && _activeMyTabButton.ShowCloseBtn) {
                myTabButton_CloseBtnClick(_activeMyTabButton, new EventArgs());
            }
        }

        /// <summary>
        /// Reference lookup; returns -1 when the button is not in the list.
        /// </summary>
        private int getTabIdx(MyTabButton tab) {
            return _myTabButtons.IndexOf(tab);
        }
        /*****************点击页签的关闭按钮*****************/
        /*
		 * 1.取得关闭按钮所在Tab按钮
		 * 2.触发事件AfterCloseBtnEvent,将Tab按钮传给侦听当前事件的程序
		 * 3.Tab按钮移除
		 **/
        void myTabButton_CloseBtnClick(object sender, EventArgs e) {
            // Handler for a tab's close button, also used by CloseActiveTab. TabCloseBtnClick is
            // raised before anything is removed, so listeners still find the tab at its index.
            // AfterCloseBtnEvent is raised at the end, after layout and repaint.
            if (TabCloseBtnClick != null) {
                TabCloseBtnClick(sender, e);
            }
            if (sender != null) {
                MyTabButton myTabButton = (MyTabButton)sender;
                int idx = _myTabButtons.IndexOf(myTabButton);
                if (idx >= 0) {
                    // The width is read before removal so the strip can be shortened by exactly
                    // the closed button's width.
                    int bWidth = myTabButton.Width;

                    _mainPanel.Controls.Remove(myTabButton);
                    _mainPanel.Width = _mainPanel.Width - bWidth;
                    // Both lists are cut at the same index, so the pairing between buttons and
                    // panels stays aligned.
                    _myTabButtons.Remove(myTabButton);
                    try {
                        _myTabPanels.RemoveAt(idx);
                    } catch (Exception) {
                    }

                    //重新设置激活页签

                    // Only a closed active tab hands activation to a neighbour; closing another
                    // tab leaves the active one as it is.
                    if (myTabButton == _activeMyTabButton && idx < _myTabButtons.Count) {
                        // The tab that followed the closed one moves into its index and becomes
                        // active. Example: with tabs A, B, C and B active, closing B makes C, now
                        // at index 1, active.
                        _myTabButtons[idx].Actived = true;
                        _activeMyTabButton = _myTabButtons[idx];
                        try {
                            _activePanel = _myTabPanels[idx];
                            _activePanel.Visible = true;
                            _activePanel.BringToFront();
                        } catch (Exception ex) {
                            Console.WriteLine(ex.Message);
                        }
                    }
                    else if (myTabButton == _activeMyTabButton) {
                        // Here the closed tab was the last one, so the new last tab becomes
                        // active: closing an active C from A, B, C activates B. When no tabs
                        // remain, the active button field still refers to the removed button, and
                        // GetActiveId returns -1 for it.
                        int last = _myTabButtons.Count - 1;
                        if (last >= 0) {
                            _myTabButtons[last].Actived = true;
                            _activeMyTabButton = _myTabButtons[last];
                            try {
                                _activePanel = _myTabPanels[last];
                                _activePanel.Visible = true;
                                _activePanel.BringToFront();
                            } catch (Exception ex) {
                                Console.WriteLine(ex.Message);
                            }
                        }
                    }
                }

                // Runs whenever sender is non-null, even if the button was not found in the list.
                ReDraw();
                this.Refresh();
                if (AfterCloseBtnEvent != null) {
                    AfterCloseBtnEvent(sender, new EventArgs());
                }
            }
        }

        /*****************取得Tab按钮的总宽度*****************/
        private int GetTabsWidth() {
            // Sums the button widths only. ReDraw's running position ends one pixel larger because
            // it starts at 1.
            int width = 0;
            for (int i = 0; i < _myTabButtons.Count; i++) {
                width += _myTabButtons[i].Width;
            }
            return width;
        }

        /*****************检测指定ID所对应的Tab是否存在*****************/
        public Boolean CheckTab(string opid) {
            // Activates the first tab whose Opid equals the given id and returns true; when none
            // matches it returns false and changes nothing. The previous panel is not hidden, only
            // covered by the new one being raised.
            Boolean exists = false;
            for (int i = 0; i < _myTabButtons.Count; i++) {
                MyTabButton myTabButton = _myTabButtons[i];
                if (myTabButton.Opid.Equals(opid)) {
                    exists = true;

                    //取消原先的激活状态
                    if (_activeMyTabButton != null) {
                        _activeMyTabButton.Actived = false;
                    }

                    //将点击的TAB按钮，设为激活状态
                    myTabButton.Actived = true;
                    _activeMyTabButton = myTabButton;

                    // The panel entry may be null or missing; then only the button state changes.
                    try {
                        Panel panel = _myTabPanels[i];
                        //按钮对应的Panel显示
                        if (panel != null) {
                            panel.Visible = true;
                            panel.BringToFront();
                            _activePanel = panel;
                        }
                    } catch (Exception ex) {
                        Console.WriteLine(ex.Message);
                    }

                    ReDraw();
                    this.Refresh();
                    if (TabChanged != null) {
                        TabChanged(_myTabButtons[i], new EventArgs());
                    }
                    // Stops at the first match, so when Opid values repeat, only the earliest tab
                    // is ever reached.
                    break;
                }
            }
            return exists;
        }

        /*****************添加一个TabButton*****************/
        public void AddTab(MyTabButton myTabButton, Panel panel) {
            // Adds a button and its content panel as a pair; the panel may be null. Even when
            // myTabButton is null, layout, arrow visibility and repaint still run.
            if (myTabButton != null) {
                //添加的时候，修正参数

                //设置圆角曲度
                myTabButton.Curvature = 3;
                //设置渐变方式
                myTabButton.GradientMode = MyLinearGradientMode.Vertical;
                // The border colour is copied at add time, so later BorderColor changes do not
                // reach buttons already added.
                myTabButton.BorderColor = _BorderColour;
                if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                    // Starts the button one pixel before the strip's end so its border overlaps
                    // the previous button's; ReDraw then re-lays all buttons from position 1.
                    myTabButton.Location = new Point(_mainPanel.Width - 1, 0);
                }
                else {
                    myTabButton.Location = new Point(0, _mainPanel.Height - 1);
                }
                myTabButton.Margin = new Padding(0);

                if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                    // The cross size matches the strip, so buttons fill its full height, or its
                    // full width in vertical layouts.
                    myTabButton.Height = _mainPanel.Height;
                } else {
                    myTabButton.Width = _mainPanel.Width;
                }

                myTabButton.Alignment = _Alignment;

                //绑定按钮事件
                myTabButton.Click += new EventHandler(myTabButton_Click);
                // Both handlers are wired on each add, so every button routes activation and
                // closing through this control.
                myTabButton.CloseBtnClick += new EventHandler(myTabButton_CloseBtnClick);

                //添加按钮
                _myTabButtons.Add(myTabButton);
                // The panel is only kept in the list; it is not added to any Controls collection
                // here, so where it lives is up to the caller.
                _myTabPanels.Add(panel);
                _mainPanel.Controls.Add(myTabButton);

                //修正按y按钮的大小
                myTabButton.Size = myTabButton.GetNewSize();
            }
            // ReDraw widens the strip to fit the new button, then setButton jumps the strip to its
            // end when it no longer fits.
            ReDraw();
            //设置箭头按钮显示
            setButton();
            this.Refresh();
        }

        public void AddTab(MyTabButton myTabButton) {
            AddTab(myTabButton, null);
        }

        /*****************设置按钮是否显示*****************/
        private void setButton() {
            // On overflow the strip jumps to X = Width - strip length - right arrow width, for
            // example 300 - 500 - 10 = -210, so the last tab clears the arrow area. Only the left
            // arrow is shown, because the strip already sits at or past its far limit. When
            // everything fits, the strip returns to 0 and both arrows are hidden.
            if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                if (this.Width < _mainPanel.Width) {
                    //之较长时，只显示左侧的按钮
                    _mainPanel.Location = new Point(this.Width - _mainPanel.Width - _rightPanel.Width, 0);
                    _leftPanel.Visible = true;
                    _rightPanel.Visible = false;
                    _leftPanel.BringToFront();
                } else {
                    //当Tab都显示完了，将Tab按钮位置归0
                    _mainPanel.Location = new Point(0, 0);
                    _leftPanel.Visible = false;
                    _rightPanel.Visible = false;
                }
            } else {
                // Vertical equivalent of the same check, using heights.
                if (this.Height < _mainPanel.Height) {
                    //之较长时，只显示左侧的按钮
                    _mainPanel.Location = new Point(0, this.Height - _mainPanel.Height - _rightPanel.Height);
                    _leftPanel.Visible = true;
                    _rightPanel.Visible = false;
                    _leftPanel.BringToFront();
                } else {
                    //当Tab都显示完了，将Tab按钮位置归0
                    _mainPanel.Location = new Point(0, 0);
                    _leftPanel.Visible = false;
                    _rightPanel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Lays the buttons end to end in list order from position 1 and sets each button's
        /// Alignment. Example: widths 60 and 80 give X positions 1 and 61 and a running total of
        /// 141. The strip only grows here and never shrinks; the close handler does the shrinking.
        /// Its cross size is reset to one pixel less than the client size.
        /// </summary>
        private void ReDraw() {
            int x = 1, y = 1;

            for (int i = 0; i < _myTabButtons.Count; i++) {
                MyTabButton myTabButton = _myTabButtons[i];
                myTabButton.Alignment = _Alignment;
                if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                    myTabButton.Location = new Point(x, 0);
                    x += myTabButton.Width;
                } else {
                    myTabButton.Location = new Point(0, y);
                    y += myTabButton.Height;
                }
            }

            if (_Alignment == MyTabButtonAlignment.Top || _Alignment == MyTabButtonAlignment.Bottom) {
                if (x > _mainPanel.Width) {
                    _mainPanel.Width = x;
                }
                _mainPanel.Height = this.ClientRectangle.Height - 1;
            } else {
                if (y > _mainPanel.Height) {
                    _mainPanel.Height = y;
                }
                _mainPanel.Width = this.ClientRectangle.Width - 1;
            }
        }

        /*****************绘制线条*****************/
        protected override void OnPaintBackground(PaintEventArgs e) {
            // Draws the one-pixel border along the edge facing the content: the bottom row for
            // Top, the top row for Bottom, the right column for Left and column 1 for Right. Under
            // the active button the line is drawn in white instead, leaving a gap that joins the
            // button to its content.
            base.OnPaintBackground(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Pen p = new Pen(_BorderColour, 1);
            if (_Alignment == MyTabButtonAlignment.Top) {
                if (_activeMyTabButton != null) {
                    // moveLen converts the button's strip coordinate into this control's
                    // coordinates. Example: with the strip at X = -100 and an active button at 161
                    // with width 80, the border runs from 0 to 63, white from 63 to 139, then
                    // border again from 139 to the client width.
                    int moveLen = -_mainPanel.Location.X;
                    //Top的线条
                    e.Graphics.DrawLine(p, this.ClientRectangle.X, this.ClientRectangle.Height - 1
                        , _activeMyTabButton.Location.X - moveLen + 2, this.ClientRectangle.Height - 1);
                    // The white segment starts 2 pixels inside the button's near edge and ends 2
                    // pixels before its far edge.
                    Pen p1 = new Pen(Color.White, 1);
                    e.Graphics.DrawLine(p1, _activeMyTabButton.Location.X - moveLen + 2, this.ClientRectangle.Height - 1
                        , _activeMyTabButton.Location.X - moveLen + _activeMyTabButton.Width - 2, this.ClientRectangle.Height - 1);
                    p1.Dispose();
                    e.Graphics.DrawLine(p, _activeMyTabButton.Location.X - moveLen + _activeMyTabButton.Width - 2, this.ClientRectangle.Height - 1
                        , this.ClientRectangle.Width, this.ClientRectangle.Height - 1);
                } else {
                    e.Graphics.DrawLine(p, this.ClientRectangle.X, this.ClientRectangle.Height - 1
                        , this.ClientRectangle.Width, this.ClientRectangle.Height - 1);
                }
            }
            if (_Alignment == MyTabButtonAlignment.Bottom) {
                if (_activeMyTabButton != null) {
                    // Same three segments as Top, drawn on the first row.
                    int moveLen = -_mainPanel.Location.X;
                    e.Graphics.DrawLine(p, this.ClientRectangle.X, this.ClientRectangle.Y
                        , _activeMyTabButton.Location.X - moveLen + 2, this.ClientRectangle.Y);
                    Pen p1 = new Pen(Color.White, 1);
                    e.Graphics.DrawLine(p1, _activeMyTabButton.Location.X - moveLen + 2, this.ClientRectangle.Y
                        , _activeMyTabButton.Location.X - moveLen + _activeMyTabButton.Width - 2, this.ClientRectangle.Y);
                    p1.Dispose();
                    e.Graphics.DrawLine(p, _activeMyTabButton.Location.X - moveLen + _activeMyTabButton.Width - 2, this.ClientRectangle.Y
                        , this.ClientRectangle.Width, this.ClientRectangle.Y);
                } else {
                    e.Graphics.DrawLine(p, this.ClientRectangle.X, this.ClientRectangle.Y
                        , this.ClientRectangle.Width, this.ClientRectangle.Y);
                }
            }
            if (_Alignment == MyTabButtonAlignment.Left) {
                if (_activeMyTabButton != null) {
                    // Same idea along Y, using the strip's vertical offset.
                    int moveLen = -_mainPanel.Location.Y;
                    e.Graphics.DrawLine(p, this.ClientRectangle.Width - 1, this.ClientRectangle.Y
                        , this.ClientRectangle.Width - 1, _activeMyTabButton.Location.Y - moveLen + 2);
                    Pen p1 = new Pen(Color.White, 1);
                    e.Graphics.DrawLine(p1, this.ClientRectangle.Width - 1, _activeMyTabButton.Location.Y - moveLen + 2
                        , this.ClientRectangle.Width - 1, _activeMyTabButton.Location.Y - moveLen + _activeMyTabButton.Height - 2);
                    p1.Dispose();
                    e.Graphics.DrawLine(p, this.ClientRectangle.Width - 1, _activeMyTabButton.Location.Y - moveLen + _activeMyTabButton.Height - 2
                        , this.ClientRectangle.Width - 1, this.ClientRectangle.Height);
                } else {
                    e.Graphics.DrawLine(p, this.ClientRectangle.Width - 1, this.ClientRectangle.Y
                        , this.ClientRectangle.Width - 1, this.ClientRectangle.Height);
                }
            }
            if (_Alignment == MyTabButtonAlignment.Right) {
                if (_activeMyTabButton != null) {
                    int moveLen = -_mainPanel.Location.Y;
                    e.Graphics.DrawLine(p, this.ClientRectangle.X + 1, this.ClientRectangle.Y
                        , this.ClientRectangle.X + 1, _activeMyTabButton.Location.Y - moveLen + 2);
                    Pen p1 = new Pen(Color.White, 1);
                    e.Graphics.DrawLine(p1, this.ClientRectangle.X + 1, _activeMyTabButton.Location.Y - moveLen + 2
                        , this.ClientRectangle.X + 1, _activeMyTabButton.Location.Y - moveLen + _activeMyTabButton.Height - 2);
                    p1.Dispose();
                    e.Graphics.DrawLine(p, this.ClientRectangle.X + 1, _activeMyTabButton.Location.Y - moveLen + _activeMyTabButton.Height - 2
                        , this.ClientRectangle.X + 1, this.ClientRectangle.Height);
                } else {
                    e.Graphics.DrawLine(p, this.ClientRectangle.X + 1, this.ClientRectangle.Y
                        , this.ClientRectangle.X + 1, this.ClientRectangle.Height);
                }
            }
            p.Dispose();
        }



        /// <summary>
        /// Passes the colour on to the strip and both arrow panels; the arrow paint handlers still
        /// fill over it with their fixed colours.
        /// </summary>
        public override Color BackColor {
            get {
                return base.BackColor;
            }
            set {
                base.BackColor = value;
                _mainPanel.BackColor = value;
                _leftPanel.BackColor = value;
                _rightPanel.BackColor = value;
            }
        }

        /// <summary>
        /// Setting an image does not repaint; it appears the next time the arrow paints.
        /// </summary>
        public Image RightImage {
            get {
                return _RightImage;
            }
            set {
                _RightImage = value;
            }
        }

        public Image LeftImage {
            get {
                return _LeftImage;
            }
            set {
                _LeftImage = value;
            }
        }

        /// <summary>
        /// Used for the background border line and for tab buttons added afterward; the setter
        /// repaints only this control.
        /// </summary>
        public Color BorderColor {
            get {
                return _BorderColour;
            }
            set {
                _BorderColour = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Takes effect at the next layout in OnSizeChanged or SetControl, not immediately.
        /// </summary>
        public int LeftButtonWidth {
            get {
                return _leftButtonWidth;
            }
            set {
                _leftButtonWidth = value;
            }
        }

        public int RightButtonWidth {
            get {
                return _rightButtonWidth;
            }
            set {
                _rightButtonWidth = value;
            }
        }

        /// <summary>
        /// Setter order matters: the current sizes and alignment are saved before the new value is
        /// stored, since SetControl reads them to swap dimensions. Existing buttons pick up the new
        /// alignment only at the next ReDraw, which runs on add, close or activation.
        /// </summary>
        public MyTabButtonAlignment Alignment {
            get {
                return _Alignment;
            }
            set {
                _oldmainPanel = _mainPanel.Size;
                _oldSize = this.Size;
                _oldAlignment = _Alignment;
                _Alignment = value;
                SetControl();
                this.Refresh();
            }
        }


        #region Tab Event
        /// <summary>
        /// Raised after a close finishes, with the closed button as sender.
        /// </summary>
        public event EventHandler AfterCloseBtnEvent;//用于通知关闭Tab后的触发事件
        /// <summary>
        /// Raised first, before the button is removed from the lists.
        /// </summary>
        public event EventHandler TabCloseBtnClick;//页签关闭按钮点击事件
        /// <summary>
        /// Raised after a tab is activated by click, SetActiveTab or CheckTab, with the activated
        /// button as sender.
        /// </summary>
        public event EventHandler TabChanged;//Tab按钮发生变化的时候

        #endregion

        protected override void Dispose(bool disposing) {

            // The strip (with the tab buttons on it) and the arrows are disposed here, then the
            // lists and child controls are emptied before base disposal, so disposal does not go
            // through the tab lists.
            if (disposing) {
                _mainPanel.Dispose();
                _leftPanel.Dispose();
                _rightPanel.Dispose();
            }
            _myTabPanels.Clear();

            _myTabButtons.Clear();

            _mainPanel.Controls.Clear();
            this.Controls.Clear();

            base.Dispose(disposing);
        }

        #region private members
        private MyTabButton _activeMyTabButton;//当前激活的TabButton
        private Panel _activePanel;//当前激活的Panel
        /// <summary>
        /// Control size saved by the Alignment setter; SetControl applies it with width and height
        /// swapped.
        /// </summary>
        private Size _oldSize;
        /// <summary>
        /// Strip size saved by the Alignment setter, for the same swap.
        /// </summary>
        private Size _oldmainPanel;
        #endregion

        #region two arrow Buttons
        private Image _LeftImage;
        private Image _RightImage;
        /// <summary>
        /// Hover flags read by the arrow paint handlers to pick the lighter fill.
        /// </summary>
        private bool _leftMouseIn;//鼠标进入左边按钮
        private bool _rightMouseIn;//鼠标进入右边按钮
        #endregion
    }
}
