/*
 * Main shell window: it loads the operation list from a remote view into the left outlook bar and
 * opens each operation as an embedded form on its own top tab. ReCreateItemBar fills OpLsts and
 * LeftBars, and the bar clicks, the keyword search box and OpenOpid all read them. OpenOpid
 * downloads an operation's package, reads its config and builds a SteForm or MMdeForm inside a new
 * panel under Windows_Panel. Whenever the active tab changes or a tab is closed, the toolbar
 * buttons are all disabled and then re-enabled from the active form's BtnUsableSets. The login
 * constructor must run before Load, because Load reads the current user and calls the server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Windows.Forms;

using RennoVel;
using JalveRen;

namespace Selvatec
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            this.InitializeComponent();
            this.main_menu.BackColor = Color.FromArgb(159, 199, 236);
            // Raises the process-wide limit on concurrent HTTP connections per host to 50.
            ServicePointManager.DefaultConnectionLimit = 50;
            // The left tabs and the home tab are built before setBtnUnUsable, so the toolbar
            // starts fully disabled even though the designer leaves some buttons enabled.
            CreateLeftBar();
            this.CreateTopBar();
            this.setBtnUnUsable();
            this.SearchboxItems = new List<CbItem>();
            // The search result popup is created in code and added straight to the form's
            // Controls. It floats over the layout and is shown with BringToFront; the same
            // geometry is reapplied in MainForm_SizeChanged.
            this.SearchResultPanel = new Panel();
            this.SearchResultPanel.Visible = false;
            this.SearchResultPanel.Margin = new Padding(0);
            this.SearchResultPanel.Width = 250;
            this.SearchResultPanel.Location = new Point(0, 57);
            this.SearchResultPanel.Height = this.Height - 116;
            this.Controls.Add(this.SearchResultPanel);

            this.SearchResultBox = new ListBox();
            this.SearchResultBox.BorderStyle = BorderStyle.None;
            this.SearchResultBox.ItemHeight = 22;
            this.SearchResultBox.Font = new Font("宋体", 10.0f);
            // OwnerDrawVariable sends every row through the MeasureItem and DrawItem handlers
            // below, which draw the CbItem Name.
            this.SearchResultBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.SearchResultBox.Margin = new Padding(0);
            this.SearchResultBox.Dock = DockStyle.Fill;

            this.SearchResultBox.DrawItem += new DrawItemEventHandler(this.SearchResultBox_DrawItem);
            this.SearchResultBox.MeasureItem += new MeasureItemEventHandler(this.SearchResultBox_MeasureItem);
            this.SearchResultBox.DoubleClick += new EventHandler(this.SearchResultBox_DoubleClick);
            this.SearchResultBox.Enter += new EventHandler(this.SearchResultBox_Enter);

            this.SearchResultPanel.Controls.Add(this.SearchResultBox);
        }

        /// <summary>
        /// Opens the main window for the user of a login reply; the user's accounting unit is read
        /// before the window shows, so its title names the company.
        /// </summary>
        public MainForm(ParamCommand loginreply) : this()
        {
            // ReadUserinfo fills the shared userruninfo object from the login reply, and its auth
            // string goes to RemoteConnector before Load runs the remote menu queries.
            RemoteConnector.setAuthstring(this.ReadUserinfo(loginreply).getAuthstring());
            this.userruninfo.getEntryid();
        }

        private void SearchResultBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The initial brush is only a placeholder. Both branches replace it with a new
            // SolidBrush, and that brush is disposed at the end.
            Brush backBrush = Brushes.Black;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                backBrush = new SolidBrush(Color.FromArgb(0, 120, 215));
            }
            else
            {
                backBrush = new SolidBrush(Color.White);
            }
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            e.DrawFocusRectangle();
            StringFormat stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;

            // A negative index means an empty list is being painted; only the background and focus
            // rectangle are drawn then.
            object item = e.Index < 0 ? null : SearchResultBox.Items[e.Index];
            if (item != null)
            {
                CbItem cb = item as CbItem;
                if (cb != null)
                {
                    using (Brush fore = new SolidBrush(e.ForeColor))
                        e.Graphics.DrawString(cb.Name, e.Font, fore, e.Bounds, stringFormat);
                }
            }
            backBrush.Dispose();
            stringFormat.Dispose();
        }

        private void SearchResultBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Fixed 22 px rows, matching ItemHeight set in the constructor.
            e.ItemHeight = 22;

        }

        /// <summary>
        /// Rebuilds the outlook bar in two queries. The first loads the top-level groups (OPID =
        /// 0), and the second loads every operation and places it under its group and optional
        /// subgroup. Both lists are cleared first, so it can be run again by the refresh button.
        /// </summary>
        private void ReCreateItemBar()
        {
            this.Cursor = Cursors.WaitCursor;
			this.myOutlookBar1.Clear();
            this.LeftBars.Clear();
            this.OpLsts.Clear();
            this.lbStatus.Text = "正在加载功能模块列表...";
            // Lets the status text and wait cursor paint before the blocking remote query.
            Application.DoEvents();
            RemotesqlHelper sQLHelper = new RemotesqlHelper();
			string command = "select a.OPID,a.GROUPNAME,a.iconame,a.ALIASNAME from ZX_HD_OP_LIST_V a where a.OPID=0 order by a.IDXNO";
			DBTableModel dbTable = null;
            try
            {
                dbTable = sQLHelper.doSelect(command, 0, 999);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.lbStatus.Text = "就续...";
                MessageUnits.ShowErrorMessage("提示", "执行SQL语句失败！", ex.Message);
                return;
            }
			if (dbTable != null && dbTable.getRowCount() > 0)
			{
                ItemPanel itemPanel = null;
                for (int i = 0; i < dbTable.getRowCount(); i++)
                {
                    string iconame = dbTable.getItemValue(i, "iconame");
                    Image icon = null;
                    // Only group rows whose iconame is "0" get the large folder icon; any other
                    // value leaves the group without an icon.
                    if(iconame.Equals("0"))
                    {
                        icon = Selvatec.Properties.Resources.fileopen_big;
                    }
                    // Groups are added with opid "0", which is how getLeftBar and the click
                    // handler tell a group from an operation.
                    itemPanel = this.myOutlookBar1.AddItem(dbTable.getItemValue(i, "GROUPNAME"), dbTable.getItemValue(i, "OPID"), icon);
                    LeftBars.Add(itemPanel);
                }
			}
			command = "select a.* from ZX_HD_OP_LIST_V a where a.OPID<>0 order by a.IDXNO";
			dbTable = null;
            try
            {
                dbTable = sQLHelper.doSelect(command, 0, 999);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                this.lbStatus.Text = "就续...";
                MessageUnits.ShowErrorMessage("提示", "执行SQL语句失败！", ex.Message);
                return;
            }
            if (dbTable != null && dbTable.getRowCount() > 0)
			{
                ItemPanel itemPanel = null;
                for (int i = 0; i < dbTable.getRowCount(); i++)
				{
                    string opid = dbTable.getItemValue(i, "opid");
                    string opname = dbTable.getItemValue(i, "opname");
                    string opcode = dbTable.getItemValue(i, "opcode");
                    string iconame = dbTable.getItemValue(i, "iconame");
                    string groupname = dbTable.getItemValue(i, "groupname");
                    string Aliasname = dbTable.getItemValue(i, "aliasname");
                    string otherwhere = dbTable.getItemValue(i, "otherwhere");
                    Op op = new Op();
                    op.OpId = opid;
                    op.OpName = opname;
                    op.OpCode = opcode;
                    op.GroupName = groupname;
                    op.Aliasname = Aliasname;
                    op.OtherWhere = otherwhere;
                    // Every operation row goes into OpLsts even if its group is not found below.
                    // That row stays reachable through the search box and OpenOpid but gets no
                    // entry on the bar.
                    this.OpLsts.Add(op);
					// GROUPNAME holds "group" or "group-subgroup"; for example, "销售-零售" splits
					// into the group "销售" and the subgroup "零售". Only the first two parts are
					// used.
					string[] gps = groupname.Split('-');
					Image icon = null;
					// Icon codes "1", "2" and "3" choose the orange, blue or green grid image. Any
					// other value leaves the item without an icon.
					if (iconame.Equals("1"))
					{
                        icon = Selvatec.Properties.Resources.grid_orange;
					}
					if (iconame.Equals("2"))
					{
                        icon = Selvatec.Properties.Resources.grid_blue;
					}
					if (iconame.Equals("3"))
					{
                        icon = Selvatec.Properties.Resources.grid_green;
					}
                    ItemPanel group = this.getLeftBar(gps[0], "0");
					if (group != null)
					{
						if (gps.Length > 1)
						{
                            // The subgroup is looked up by caption across all group entries, not
                            // only under this group. The first entry with that caption and opid
                            // "0" receives the item.
                            ItemPanel subGroup = this.getLeftBar(gps[1], "0");
							if (subGroup == null)
							{
                                // The first operation of a new subgroup creates the subgroup entry
                                // with opid "0". Later rows find it through getLeftBar.
                                ItemPanel newSubGroup = this.myOutlookBar1.AddItem(group.Id, gps[1], "0", Selvatec.Properties.Resources.fileopen);
                                LeftBars.Add(newSubGroup);
                                itemPanel = this.myOutlookBar1.AddItem(newSubGroup.Id, dbTable.getItemValue(i, "ALIASNAME"), dbTable.getItemValue(i, "OPID"), icon);
                                LeftBars.Add(itemPanel);
                            }
							else
							{
                                itemPanel = this.myOutlookBar1.AddItem(subGroup.Id, dbTable.getItemValue(i, "ALIASNAME"), dbTable.getItemValue(i, "OPID"), icon);
                                LeftBars.Add(itemPanel);
                            }
						}
						else
						{
                            itemPanel = this.myOutlookBar1.AddItem(group.Id, dbTable.getItemValue(i, "ALIASNAME"), dbTable.getItemValue(i, "OPID"), icon);
                            LeftBars.Add(itemPanel);
                        }
					}
				}
			}
			this.Cursor = Cursors.Default;
			this.lbStatus.Text = "就续...";
			Application.DoEvents();
        }
        /// <summary>
        /// Linear search of OpLsts that returns the first operation with this id, or null when none
        /// matches.
        /// </summary>
        private Op getOpInfo(string opid)
        {
            Op op = null;
            IEnumerator<Op> enumerator = this.OpLsts.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.OpId.Equals(opid))
                {
                    op = enumerator.Current;
                    break;
                }
            }
            return op;
        }
        /// <summary>
        /// Returns the first bar entry whose caption and opid both match exactly, or null. Callers
        /// pass opid "0" to find group and subgroup entries.
        /// </summary>
        private ItemPanel getLeftBar(string caption, string opid)
        {
            ItemPanel itemPanel = null;
            IEnumerator<ItemPanel> enumerator = this.LeftBars.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current.Caption.Equals(caption) && enumerator.Current.Opid.Equals(opid))
                {
                    itemPanel = enumerator.Current;
                    break;
                }
            }
            return itemPanel;
        }
        private void CreateItemBar()
        {
        }
        /// <summary>
        /// Builds the permanent home tab at index 0 with no close button. Other handlers recognise
        /// it by its caption "首页" and skip form actions for it.
        /// </summary>
        private void CreateTopBar()
        {
            MyTabButton tabButton = new MyTabButton();
            tabButton.ShowCloseBtn = false;
            tabButton.Actived = false;
            tabButton.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
            tabButton.BackColor = Color.FromArgb(169, 209, 246);
            tabButton.TextSpace = 2;
            tabButton.CloseBtnDefaultImage = Selvatec.Properties.Resources.btn_close;
            tabButton.CloseBtnHoverImage = Selvatec.Properties.Resources.btn_close_hover;
            tabButton.Name = "myTopTab0";
            tabButton.MinimumSize = new Size(80, 31);
            tabButton.TabImage = Selvatec.Properties.Resources.Hd;
            tabButton.TextFont = new Font("微软雅黑", 9.75f);
            tabButton.Caption = "首页";
            this.WellCome_panel.Dock = DockStyle.Fill;
            FrmWellcome child = new FrmWellcome();
            // The welcome form is embedded before the tab is added, so the panel already holds its
            // content when SetActiveTab(0) shows it.
            this.ShowForm(this.WellCome_panel, child);
            this.myTopTabs.AddTab(tabButton, this.WellCome_panel);
            this.myTopTabs.SetActiveTab(0);
        }
        /// <summary>
        /// Creates the two left tabs, each owning one item-bar panel, and activates the first one,
        /// which hosts myOutlookBar1.
        /// </summary>
        private void CreateLeftBar()
        {

            MyTabButton tabButton = new MyTabButton();
            tabButton.ShowCloseBtn = false;
            tabButton.Actived = false;
            tabButton.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
            tabButton.BackColor = Color.FromArgb(169, 209, 246);
            tabButton.TextSpace = 2;
            tabButton.CloseBtnDefaultImage = Selvatec.Properties.Resources.btn_close;
            tabButton.CloseBtnHoverImage = Selvatec.Properties.Resources.btn_close_hover;
            tabButton.Name = "myLeftTab1";
            tabButton.TabImage = Selvatec.Properties.Resources.leftbar1;
            tabButton.TextFont = new Font("微软雅黑", 9.75f);
            tabButton.Caption = "功能列表";
            this.itembar_panel1.Dock = DockStyle.Fill;
            this.itembar_panel1.Visible = false;
            this.myLeftTabs.AddTab(tabButton, this.itembar_panel1);

            tabButton = new MyTabButton();
            tabButton.ShowCloseBtn = false;
            tabButton.Actived = false;
            tabButton.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
            tabButton.BackColor = Color.FromArgb(169, 209, 246);
            tabButton.TextSpace = 2;
            tabButton.CloseBtnDefaultImage = Selvatec.Properties.Resources.btn_close;
            tabButton.CloseBtnHoverImage = Selvatec.Properties.Resources.btn_close_hover;
            tabButton.Name = "myLeftTab2";
            tabButton.TabImage = Selvatec.Properties.Resources.leftbar2;
            tabButton.TextFont = new Font("微软雅黑", 9.75f);
            tabButton.Caption = "常用功能";
            this.itembar_panel2.Dock = DockStyle.Fill;
            this.itembar_panel2.Visible = false;
            this.myLeftTabs.AddTab(tabButton, this.itembar_panel2);


            this.myLeftTabs.SetActiveTab(0);
        }


        /// <summary>
        /// Embeds a form in a panel. Any existing children are removed first, so a panel holds one
        /// form at a time.
        /// </summary>
        public void ShowForm(Panel panel, Form form)
        {
            panel.Controls.Clear();
            // WinForms throws when a top-level form is added to another control's collection, so
            // TopLevel must be false before Controls.Add.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.Parent = panel;
            panel.Controls.Add(form);
            form.Show();
        }
        /// <summary>
        /// Copies the login reply's fields into the shared userruninfo object (the current user
        /// obtained when the form was created) and returns that same object.
        /// </summary>
        private Userruninfo ReadUserinfo(ParamCommand loginreply)
        {
            Userruninfo userruninfo = this.userruninfo;
            userruninfo.setUserid(loginreply.getValue("userid"));
            userruninfo.setUsername(loginreply.getValue("username"));
            userruninfo.setDeptid(loginreply.getValue("deptid"));
            userruninfo.setDeptname(loginreply.getValue("deptname"));
            userruninfo.setAuthstring(loginreply.getValue("authstring"));
            userruninfo.setAuthareaid(loginreply.getValue("areaid"));
            userruninfo.setAuthareaname(loginreply.getValue("areaname"));
            userruninfo.putParam("employeeopcode", loginreply.getValue("employeeopcode"));
            userruninfo.putParam("deptopcode", loginreply.getValue("deptopcode"));
            userruninfo.setMac(loginreply.getValue("mac"));
            string authunit = loginreply.getValue("authunit") ?? "";
            // A missing "extern" value counts as "false". Only the exact lowercase string "true"
            // marks the user as external.
            string external = loginreply.getValue("extern") ?? "false";
            userruninfo.setExternal(external.Equals("true"));
            userruninfo.putParam("存在门店授权模式", loginreply.getValue("存在门店授权模式"));
            return userruninfo;
        }
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            using FrmAbout frmAbout = new FrmAbout();
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// Asks for confirmation and cancels the close unless the dialog returns OK. Only on a
        /// confirmed close are the ping thread stopped and the session logged out.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            using FrmMessage frmMessage = new FrmMessage("确定退出当前程序？");
            frmMessage.ShowDialog();
            if (frmMessage.DialogResult != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }
            DefaultNPParam.stopPingThread();
            DefaultNPParam.logout();
        }

        /// <summary>
        /// Toggles the left pane. The button's image and caption are swapped so they name the
        /// action the next click will take.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            if (!this.splitContainer1.Panel1Collapsed)
            {
                this.btnHide.Image = Selvatec.Properties.Resources.right;
                this.btnHide.Caption = "显示";
                this.splitContainer1.Panel1Collapsed = true;
                return;
            }
            this.btnHide.Image = Selvatec.Properties.Resources.left;
            this.btnHide.Caption = "隐藏";
            this.splitContainer1.Panel1Collapsed = false;
        }

        private void myOutlookBar1_ItemClickClicked(object sender, EventArgs e)
        {
            ItemPanel itemPanel = sender as ItemPanel;
            // Group entries carry opid "0" and only expand on the bar, so only leaf operations are
            // opened.
            if (itemPanel != null && !itemPanel.Opid.Equals("0"))
            {
                this.OpenOpid(itemPanel.Opid);
            }
        }

        /// <summary>
        /// Fills the placeholders in an operation's extra filter with the current user's values.
        /// For example, "DEPT=&lt;部门ID&gt;" for a user in department 12 becomes "DEPT=12". Null or
        /// empty input gives "".
        /// </summary>
        private string initOpOtherWhere(string where)
        {
            string text = "";
            if (where != null && where.Length > 0)
            {
                text = where.Replace("<独立单元ID>", ClientUserManager.getCurrentUser().getEntryid());
                text = text.Replace("<部门ID>", ClientUserManager.getCurrentUser().getDeptid());
            }
            return text;
        }
        /// <summary>
        /// Opens an operation in a new top tab. The operation must be in OpLsts, its package must
        /// download, and its config optype, compared without case, must be "stegeneral" or
        /// "mmdegeneral". Any other optype opens nothing and shows no message.
        /// </summary>
        private void OpenOpid(string opid)
        {
            Op opInfo = this.getOpInfo(opid);
            if (opInfo == null)
            {
                MessageUnits.ShowErrorMessage("提示", "未找到对应功能！", "功能ID：" + opid + "不存在！");
                return;
            }
            Zxzipdownloader zxzipdownloader = new Zxzipdownloader(opid);
            // A failed download stops here with a message, before any config is read.
            if (!zxzipdownloader.Down())
            {
                MessageUnits.ShowErrorMessage("提示", "打开功能失败！", "下载功能ID：" + opid + "专项包失败！");
                return;
            }
            ParamCommand config = ZipFileUitls.getConfig(opid);
            // When CheckTab reports a tab for this opid, no second form or tab is created.
            if (config.getValue("optype").ToLower().Equals("stegeneral") && !this.myTopTabs.CheckTab(opid))
            {
                SteForm steForm = new SteForm();
                steForm.setConfig(config);
                steForm.Otherwhere = this.initOpOtherWhere(opInfo.OtherWhere);
                // The config and the resolved filter are set before InitControl, which builds the
                // form's controls from them.
                steForm.InitControl();
                Panel panel = new Panel();
                panel.Visible = false;
                panel.Font = new Font("宋体", 9.0f);
                // The new panel is added hidden and docked over Windows_Panel next to the other
                // tab panels.
                this.Windows_Panel.Controls.Add(panel);
                panel.Dock = DockStyle.Fill;
                this.ShowForm(panel, steForm);
                MyTabButton tabButton = new MyTabButton();
                tabButton.Opid = opid;
                tabButton.ShowCloseBtn = true;
                tabButton.Actived = false;
                tabButton.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
                tabButton.BackColor = Color.FromArgb(169, 209, 246);
                tabButton.TextSpace = 2;
                tabButton.CloseBtnDefaultImage = Selvatec.Properties.Resources.btn_close;
                tabButton.CloseBtnHoverImage = Selvatec.Properties.Resources.btn_close_hover;
                // Names follow the tab count: with the home tab and two others open, the new
                // button is "myTopTab4".
                tabButton.Name = "myTopTab" + (this.myTopTabs.GetTabs().Count + 1);
                tabButton.MinimumSize = new Size(80, 31);
                tabButton.TabImage = Selvatec.Properties.Resources.Hd;
                tabButton.TextFont = new Font("微软雅黑", 9.75f);
                tabButton.Caption = steForm.getTitle();
                this.myTopTabs.AddTab(tabButton, panel);
                // The new tab is last, so Count() - 1 makes it active.
                this.myTopTabs.SetActiveTab(this.myTopTabs.Count() - 1);
            }
            if (config.getValue("optype").ToLower().Equals("mmdegeneral") && !this.myTopTabs.CheckTab(opid))
            {
                MMdeForm mMdeForm = new MMdeForm();
                mMdeForm.setConfig(config);
                mMdeForm.Otherwhere = this.initOpOtherWhere(opInfo.OtherWhere);
                mMdeForm.InitControl();
                Panel panel2 = new Panel();
                panel2.Visible = false;
                panel2.Font = new Font("宋体", 9.0f);
                this.Windows_Panel.Controls.Add(panel2);
                panel2.Dock = DockStyle.Fill;
                this.ShowForm(panel2, mMdeForm);
                MyTabButton tabButton2 = new MyTabButton();
                tabButton2.Opid = opid;
                tabButton2.ShowCloseBtn = true;
                tabButton2.Actived = false;
                tabButton2.ActivedTextFont = new Font("微软雅黑", 9.75f, FontStyle.Bold);
                tabButton2.BackColor = Color.FromArgb(169, 209, 246);
                tabButton2.TextSpace = 2;
                tabButton2.CloseBtnDefaultImage = Selvatec.Properties.Resources.btn_close;
                tabButton2.CloseBtnHoverImage = Selvatec.Properties.Resources.btn_close_hover;
                tabButton2.Name = "myTopTab" + (this.myTopTabs.GetTabs().Count + 1);
                tabButton2.MinimumSize = new Size(80, 31);
                tabButton2.TabImage = Selvatec.Properties.Resources.Hd;
                tabButton2.TextFont = new Font("微软雅黑", 9.75f);
                tabButton2.Caption = mMdeForm.getTitle();
                this.myTopTabs.AddTab(tabButton2, panel2);
                this.myTopTabs.SetActiveTab(this.myTopTabs.Count() - 1);
            }
        }
        /// <summary>
        /// Opens a modeless query window for the active operation form. Nothing happens on the home
        /// tab or when the active panel holds no COpForm.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            MyTabButton activeTab = this.myTopTabs.GetActiveTab();
            if (activeTab != null && !activeTab.Caption.Equals("首页"))
            {
                COpForm activeForm = this.getActiveForm();
                if (activeForm != null)
                {
                    string opid = activeTab.Opid;
                    ZipFileUitls.getConfig(opid);
                    FrmQuery frmQuery = new FrmQuery(activeForm, activeTab.Opid, activeTab.Caption);
                    frmQuery.Show();
                }
            }
        }
        /// <summary>
        /// Returns the COpForm hosted as the first control of the active tab's panel. It returns
        /// null when no panel is active, when the first control is some other type, or when the
        /// panel is empty; an empty panel also shows an error message.
        /// </summary>
        public COpForm getActiveForm()
        {
            COpForm cOpForm = null;
            Panel activePanel = this.myTopTabs.GetActivePanel();
            if (activePanel != null)
            {
                try
                {
                    cOpForm = (activePanel.Controls[0] as COpForm);
                }
                catch (Exception ex)
                {
                    MessageUnits.ShowErrorMessage("提示", "查询失败！", "错误信息：" + Environment.NewLine + ex.Message);
                }
            }
            return cOpForm;
        }
        /// <summary>
        /// Re-syncs the toolbar with the newly active tab: everything is disabled first, and only a
        /// non-home tab re-enables the buttons listed in its form's BtnUsableSets.
        /// </summary>
        private void myTopTabs_TabChanged(object sender, EventArgs e)
        {
            MyTabButton activeTab = this.myTopTabs.GetActiveTab();
            if (activeTab != null)
            {
                this.setBtnUnUsable();
                if (!activeTab.Caption.Equals("首页"))
                {
                    COpForm activeForm = this.getActiveForm();
                    IEnumerator<KeyValuePair<string, bool>> enumerator = activeForm.BtnUsableSets.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<string, bool> current = enumerator.Current;
                        this.setBtnUsable(current.Key, current.Value);
                    }
                }
            }
        }
        /// <summary>
        /// Disables the 17 form-action buttons. Refresh, Hide, Close and the link button are not
        /// touched.
        /// </summary>
        private void setBtnUnUsable()
        {
            this.btnAdd.Enabled = false;
            this.btnEdit.Enabled = false;
            this.btnDel.Enabled = false;
            this.btnAddDtl.Enabled = false;
            this.btnDelDtl.Enabled = false;
            this.btnSave.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnSearch.Enabled = false;
            this.btnPrintview.Enabled = false;
            this.btnPrint.Enabled = false;
            this.btnSaveTo.Enabled = false;
            this.btnCheck.Enabled = false;
            this.btnRecheck.Enabled = false;
            this.btnFirst.Enabled = false;
            this.btnLastLine.Enabled = false;
            this.btnNextLine.Enabled = false;
            this.btnEnd.Enabled = false;
        }
        /// <summary>
        /// Maps a BtnUsableSets key, compared in lowercase, to its button; "FirstLine" and
        /// "firstline" both reach btnFirst, for example. Unknown keys are ignored.
        /// </summary>
        private void setBtnUsable(string name, bool usable)
        {
            switch (name.ToLower())
            {
                case "add":
                    this.btnAdd.Enabled = usable;
                    break;
                case "edit":
                    this.btnEdit.Enabled = usable;
                    break;
                case "del":
                    this.btnDel.Enabled = usable;
                    break;
                case "adddtl":
                    this.btnAddDtl.Enabled = usable;
                    break;
                case "deldtl":
                    this.btnDelDtl.Enabled = usable;
                    break;
                case "save":
                    this.btnSave.Enabled = usable;
                    break;
                case "cancel":
                    this.btnCancel.Enabled = usable;
                    break;
                case "search":
                    this.btnSearch.Enabled = usable;
                    break;
                case "printview":
                    this.btnPrintview.Enabled = usable;
                    break;
                case "print":
                    this.btnPrint.Enabled = usable;
                    break;
                case "saveto":
                    this.btnSaveTo.Enabled = usable;
                    break;
                case "check":
                    this.btnCheck.Enabled = usable;
                    break;
                case "recheck":
                    this.btnRecheck.Enabled = usable;
                    break;
                case "firstline":
                    this.btnFirst.Enabled = usable;
                    break;
                case "lastline":
                    this.btnLastLine.Enabled = usable;
                    break;
                case "nextline":
                    this.btnNextLine.Enabled = usable;
                    break;
                case "endline":
                    this.btnEnd.Enabled = usable;
                    break;
            }
        }
        /// <summary>
        /// Closes whichever top tab is active through the tab control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.myTopTabs.CloseActiveTab();
        }
        /// <summary>
        /// Loads the bar from the server, puts the current user, company and business unit in the
        /// title, then starts the ping thread that FormClosing stops.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.ReCreateItemBar();
            Userruninfo cur = ClientUserManager.getCurrentUser();
            String busno = cur.getMdmBusno();
            this.Text = "示例软件公司 【" + cur.getUsername() + "-" + cur.getUserid() + "】 企业：" + cur.getEntryname() + " 业务机构：" + busno + " "+ cur.getShortName();
            DefaultNPParam.startPingThread();
            AppUnit.getVer();
        }

        /// <summary>
        /// Reloads the whole bar and OpLsts from the server.
        /// </summary>
        private void btnRefurbish_Click(object sender, EventArgs e)
        {
            this.ReCreateItemBar();
        }

        private void myFlatTextBox1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Filters OpLsts by a case-insensitive substring of the operation code or name and lists
        /// the matches in the popup. Empty text hides the popup.
        /// </summary>
        private void myFlatTextBox1_MyTextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.myFlatTextBox1.Text))
            {
                if (!this.SearchResultPanel.Visible)
                {
                    this.SearchResultPanel.Visible = true;
                    this.SearchResultPanel.BringToFront();
                }
                string key = this.myFlatTextBox1.Text.ToLower();
                this.SearchboxItems = new List<CbItem>();
                // The DataSource is detached before Items.Clear, because WinForms does not allow
                // Items to be changed while a data source is bound.
                this.SearchResultBox.DataSource = null;
                if (this.SearchResultBox.Items.Count > 0)
                {
                    this.SearchResultBox.Items.Clear();
                }
                for (int i = 0; i < this.OpLsts.Count; i++)
                {
                    Op op = this.OpLsts[i];
                    if (op != null && (op.OpCode.ToLower().Contains(key) || op.OpName.ToLower().Contains(key)))
                    {
                        string[] gps = op.GroupName.Split('-');
                        // The label is the operation's 1-based position in OpLsts, the last group
                        // segment and the name. The operation at index 4 in group "销售-零售" named
                        // "零售单" shows as "5.[零售] 零售单". Value keeps the opid for OpenOpid.
                        CbItem cb = new CbItem {Name = ((i + 1)+ ".[" + gps[gps.Length - 1]+"] "+op.OpName),Value = op.OpId };
                        this.SearchboxItems.Add(cb);
                    }
                    
                }
                this.SearchResultBox.DataSource = this.SearchboxItems;
                this.SearchResultBox.DisplayMember = "Name";
                return;
            }
            this.SearchResultPanel.Visible = false;
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged can fire during InitializeComponent, before the constructor has created
            // the popup panel.
            if (this.SearchResultPanel != null)
            {
                this.SearchResultPanel.Width = 250;
                this.SearchResultPanel.Location = new Point(0, 57);
                this.SearchResultPanel.Height = this.Height - 116;
            }
        }

        /// <summary>
        /// Hides the search popup on any click on the form surface outside the search box. The
        /// click point is mapped from form coordinates to screen coordinates and then into the text
        /// box's own coordinates.
        /// </summary>
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.myFlatTextBox1.ClientRectangle.Contains(this.myFlatTextBox1.PointToClient(this.PointToScreen(e.Location))))
            {
                this.SearchResultPanel.Visible = false;
            }
        }

        /// <summary>
        /// Opens the chosen operation, hides the popup and clears the search text.
        /// </summary>
        private void SearchResultBox_DoubleClick(object sender, EventArgs e)
        {
            object selectedItem = this.SearchResultBox.SelectedItem;
            if (selectedItem != null)
            {
                CbItem cb = (selectedItem as CbItem);
                if (cb != null && !string.IsNullOrEmpty(cb.Value))
                {
                    this.OpenOpid(cb.Value);
                    this.SearchResultPanel.Visible = false;
                    // The text-change handler is detached while the text is cleared, so clearing
                    // does not run the search again; it is attached again right after.
                    this.myFlatTextBox1.MyTextChanged -= new EventHandler(this.myFlatTextBox1_MyTextChanged);
                    this.myFlatTextBox1.Text = "";
                    this.myFlatTextBox1.MyTextChanged += new EventHandler(this.myFlatTextBox1_MyTextChanged);
                }
            }
        }

        private void SearchResultBox_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the search box regains focus with text still in it, the previous results are shown
        /// again.
        /// </summary>
        private void myFlatTextBox1_Enter(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.myFlatTextBox1.Text))
            {
                this.SearchResultPanel.Visible = true;
                this.SearchResultPanel.BringToFront();
                return;
            }
            this.SearchResultPanel.Visible = false;
        }

        /// <summary>
        /// Sends print to the active operation form. The home tab and panels without a COpForm are
        /// ignored.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            MyTabButton activeTab = this.myTopTabs.GetActiveTab();
            if (activeTab != null && !activeTab.Caption.Equals("首页"))
            {
                COpForm activeForm = this.getActiveForm();
                if (activeForm != null)
                {
                    activeForm.doPrint();
                }
            }
        }

        /// <summary>
        /// Runs the same toolbar re-sync as myTopTabs_TabChanged for the tab left active after a
        /// close.
        /// </summary>
        private void myTopTabs_AfterCloseBtnEvent(object sender, EventArgs e)
        {
            MyTabButton activeTab = this.myTopTabs.GetActiveTab();
            if (activeTab != null)
            {
                this.setBtnUnUsable();
                if (!activeTab.Caption.Equals("首页"))
                {
                    COpForm activeForm = this.getActiveForm();
                    IEnumerator<KeyValuePair<string, bool>> enumerator = activeForm.BtnUsableSets.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<string, bool> current = enumerator.Current;
                        this.setBtnUsable(current.Key, current.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Set by a field initializer, which runs before any constructor body, so ReadUserinfo can
        /// fill this object from the login reply.
        /// </summary>
        private Userruninfo userruninfo = ClientUserManager.getCurrentUser();
        /// <summary>
        /// Every group, subgroup and operation entry added to the bar, in insertion order.
        /// getLeftBar searches it by caption and opid.
        /// </summary>
        private IList<ItemPanel> LeftBars = new List<ItemPanel>();
        /// <summary>
        /// Operations from the second menu query. OpenOpid looks them up here, and the search box
        /// filters them by position.
        /// </summary>
        private IList<Op> OpLsts = new List<Op>();
        private Panel SearchResultPanel;
        private ListBox SearchResultBox;
        private DataTable SearchboxDb;
        /// <summary>
        /// Rebuilt as a new list on each search and bound to SearchResultBox as its data source.
        /// </summary>
        private IList<CbItem> SearchboxItems;

        /// <summary>
        /// Opens a new modeless FrmLsxs window on each click, outside the tab area.
        /// </summary>
        private void 零售销售ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmLsxs f = new FrmLsxs();
            f.Show();
        }
    }
}
