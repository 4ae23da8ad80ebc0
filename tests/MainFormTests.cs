/*
 * Drives the logged-in main window through reflection and simulated events, checking the side
 * menu, search box, module tabs, toolbar buttons, menus, closing and the placeholder filling of
 * module filters. Each test starts with Gui.Login and ends with Gui.Close, most of them in a
 * finally block. Private helpers find controls by their designer names and read private fields by
 * name. Renaming a control or field in MainForm therefore breaks these tests at run time, not at
 * compile time. Captions, opids and column lists are the values these tests expect the logged-in
 * session to produce.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalveRen;
using RennoVel;
using Xunit;
using static Selvatec.Tests.Gui;

namespace Selvatec.Tests
{
    /// <summary>
    /// The main window's jobs as a user runs them after logging in: side menu, search box, modules
    /// and their tabs, the help and window menus, closing; against the server stand-in.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Covers private, public, instance and static members, so one flag set serves both the
        /// private instance-field reads and the static field read from DefaultNPParam.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Designer names of the toolbar buttons, in the order Enabled reports them; expected
        /// arrays are compared in this order, not in the order of clicking.
        /// </summary>
        static readonly string[] Toolbar = { "btnAdd", "btnEdit", "btnDel", "btnAddDtl", "btnDelDtl", "btnSave", "btnCancel", "btnSearch",
            "btnPrintview", "btnPrint", "btnSaveTo", "btnCheck", "btnRecheck", "btnFirst", "btnLastLine", "btnNextLine", "btnEnd" };

        /// <summary>
        /// Looks the field up on the object's runtime type. A misspelt name makes GetField return
        /// null, and GetValue then throws, failing the test. Private fields declared only on a base
        /// type are not found this way.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>
        /// Expects the bar to hold exactly one Panel, with the top-level groups as its ItemPanel
        /// children; Single throws if that layout changes.
        /// </summary>
        static List<ItemPanel> Groups(MainForm main)
        {
            MyOutlookBar bar = Find<MyOutlookBar>(main, "myOutlookBar1");
            return bar.Controls.OfType<Panel>().Single().Controls.OfType<ItemPanel>().ToList();
        }

        /// <summary>Clicks a side-menu entry's title bar.</summary>
        static void Click(ItemPanel item)
        {
            // The click goes to the entry's first child control, raised directly, so no mouse
            // position or window focus is needed.
            Raise(item.Controls[0], "OnClick");
        }

        static ItemPanel Module(MainForm main, string caption)
        {
            // The recursive lambda is declared as null first so that its body can refer to itself.
            Func<IEnumerable<ItemPanel>, IEnumerable<ItemPanel>> all = null;
            // Flattens the menu depth first, each item followed by all of its descendants, for
            // example 销售管理, 销售单, 日报, 销售日报.
            all = items => items.SelectMany(i => new[] { i }.Concat(all(i.SubItem)));
            // Single makes a caption that appears twice anywhere in the menu fail the lookup
            // instead of silently picking one.
            return all(Groups(main)).Single(i => i.Caption == caption);
        }

        static string[] Enabled(MainForm main)
        {
            // Keeps Toolbar's order, so the result can be compared with an ordered expected array.
            return Toolbar.Where(b => Find<Control>(main, b).Enabled).ToArray();
        }

        static ListBox SearchList(MainForm main, string text)
        {
            // Setting Text is what runs the search; the private result list is then read straight
            // away.
            Find<MyFlatTextBox>(main, "myFlatTextBox1").Text = text;
            return Field<ListBox>(main, "SearchResultBox");
        }

        [Fact]
        public void SideMenu_GroupsSubgroupModulesWithIconsFoldOpenRefreshAndHide()
        {
            MainForm main = Gui.Login();
            try
            {
                List<ItemPanel> groups = Groups(main);
                Assert.Equal(new[] { "基础资料", "销售管理" }, groups.Select(g => g.Caption));
                ItemPanel sales = groups[1], daily = sales.SubItem[1];
                // Caption:Opid pairs show that a sub-group such as 日报 carries opid 0, while a
                // module carries its own id.
                Assert.Equal(new[] { "销售单:92014", "日报:0" }, sales.SubItem.Select(i => i.Caption + ":" + i.Opid));
                Assert.Equal("销售日报:92002", daily.SubItem.Single().Caption + ":" + daily.SubItem.Single().Opid);
                // Every level must have an icon: groups, sub-groups and modules alike.
                Assert.All(groups.Concat(sales.SubItem).Concat(daily.SubItem).Concat(groups[0].SubItem), i => Assert.NotNull(i.ItemImage));

                // Two clicks on the same group toggle its content open and then shut again.
                Click(sales);
                Assert.True(sales.ShowContentPanel);
                Click(sales);
                Assert.False(sales.ShowContentPanel);

                MyTabs tabs = Find<MyTabs>(main, "myTopTabs");
                // Opening the single module under 基础资料 adds a second tab after the home tab and
                // makes that tab active.
                Click(groups[0].SubItem.Single());
                Assert.Equal(2, tabs.Count());
                Assert.Equal("商品资料", tabs.GetActiveTab().Caption);

                // After 刷新 the menu has the same groups and sub-item count, and the search still
                // finds exactly two xs entries, so the rebuild neither drops nor duplicates items.
                Raise(Find<Control>(main, "btnRefurbish"), "OnClick");
                Assert.Equal(new[] { "基础资料", "销售管理" }, Groups(main).Select(g => g.Caption));
                Assert.Equal(2, Groups(main)[1].SubItem.Count);
                Assert.Equal(2, SearchList(main, "xs").Items.Count);

                SplitContainer split = Find<SplitContainer>(main, "splitContainer1");
                MyFlatButton hide = Find<MyFlatButton>(main, "btnHide");
                // The hide button collapses the left panel and swaps its own caption between 显示
                // and 隐藏; a second click restores both.
                Raise(hide, "OnClick");
                Assert.True(split.Panel1Collapsed);
                Assert.Equal("显示", hide.Caption);
                Raise(hide, "OnClick");
                Assert.False(split.Panel1Collapsed);
                Assert.Equal("隐藏", hide.Caption);
            }
            finally
            {
                // Closing in finally means a failed assertion does not leave the window and its
                // session open for the tests that follow.
                Gui.Close(main);
            }
        }

        [Fact]
        public void SearchBox_ListsMatchesByCodeOrNameAndDoubleClickOpens()
        {
            MainForm main = Gui.Login();
            try
            {
                Panel panel = Field<Panel>(main, "SearchResultPanel");
                // Matching ignores case (XS here, xs elsewhere). Each entry is numbered and
                // prefixed with its parent's caption in brackets.
                ListBox list = SearchList(main, "XS");
                Assert.True(panel.Visible);
                Assert.Equal(new[] { "2.[销售管理] 销售单", "3.[日报] 销售日报" }, list.Items.Cast<CbItem>().Select(c => c.Name));
                // A fragment of a module's caption finds that module.
                Assert.Equal("1.[基础资料] 商品资料", SearchList(main, "商品").Items.Cast<CbItem>().Single().Name);

                // list is the same ListBox object, now holding only the 商品 match from the last
                // search, so index 0 opens 商品资料. The double-click also clears the box and hides
                // the panel.
                list.SelectedIndex = 0;
                Raise(list, "OnDoubleClick");
                Assert.Equal("商品资料", Find<MyTabs>(main, "myTopTabs").GetActiveTab().Caption);
                Assert.Equal("", Find<MyFlatTextBox>(main, "myFlatTextBox1").Text);
                Assert.False(panel.Visible);

                SearchList(main, "xs");
                Assert.True(panel.Visible);
                // A search with no match leaves the list empty.
                ListBox none = SearchList(main, "无此模块");
                Assert.Empty(none.Items);
                // Index -1 checks that the draw handler copes with no item to draw. OnDrawItem is
                // protected, so it is invoked through reflection.
                using (Graphics g = none.CreateGraphics())
                    typeof(ListBox).GetMethod("OnDrawItem", Any).Invoke(none, new object[] { new DrawItemEventArgs(g, none.Font, new Rectangle(0, 0, none.Width, 22), -1, DrawItemState.None) });
                // An empty search text hides the result panel again.
                SearchList(main, "");
                Assert.False(panel.Visible);
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void OpenStegeneral_DownloadsPackageBuildsGridWithListAndOrderInOneTab()
        {
            // The package is deleted first, so the File.Exists check below proves that opening the
            // module fetched it rather than reusing a file from an earlier run.
            string zip = DefaultNPParam.zxzippath + "92001.zip";
            File.Delete(zip);
            MainForm main = Gui.Login();
            try
            {
                MyTabs tabs = Find<MyTabs>(main, "myTopTabs");
                Click(Module(main, "商品资料"));
                Assert.True(File.Exists(zip));
                // getActiveForm returns the module form behind the active tab; 商品资料 opens as an
                // SteForm.
                SteForm ste = Assert.IsType<SteForm>(main.getActiveForm());
                Assert.Equal("商品资料", tabs.GetActiveTab().Caption);
                DataGridView grid = Find<DataGridView>(ste, "master_dgv");
                // _IDX comes first, ahead of the view's own columns.
                Assert.Equal(new[] { "_IDX", "goodsid", "goodsname", "goodstype", "spec", "price", "createdate" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                // goodstype is shown as a combo column whose DataSource rows pair CBVALUE with
                // CBNAME.
                DataGridViewComboBoxColumn type = Assert.IsType<DataGridViewComboBoxColumn>(grid.Columns["goodstype"]);
                Assert.Equal(new[] { "1:食品", "2:日用品", "3:饮料" },
                    ((DataTable)type.DataSource).Rows.Cast<DataRow>().Select(r => r["CBVALUE"] + ":" + r["CBNAME"]));
                Assert.Equal("goodsid asc", ste.Orderby);
                Assert.Equal("compid=1001", ste.Otherwhere);

                // Clicking an already open module switches to its tab: the count stays at 3 (home
                // plus two modules) and the same form instance is active.
                Click(Module(main, "销售日报"));
                Click(Module(main, "商品资料"));
                Assert.Equal(3, tabs.Count());
                Assert.Same(ste, main.getActiveForm());
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void OpenMmdegeneral_BuildsMasterAndBothDetailGridsWithTheirOwnLists()
        {
            MainForm main = Gui.Login();
            try
            {
                Click(Module(main, "销售单"));
                MMdeForm mmde = Assert.IsType<MMdeForm>(main.getActiveForm());
                Assert.Equal("销售单", Find<MyTabs>(main, "myTopTabs").GetActiveTab().Caption);
                // Lists a grid's column names in display order.
                Func<string, string[]> columns = name => Find<DataGridView>(mmde, name).Columns.Cast<DataGridViewColumn>().Select(c => c.Name).ToArray();
                Assert.Equal(new[] { "_IDX", "billid", "billno", "busno", "customer", "billdate", "amount", "memo" }, columns("master_dgv"));
                // Both detail grids include billid, which links their rows to a master bill.
                Assert.Equal(new[] { "_IDX", "dtlid", "billid", "goodsid", "goodsname", "qty", "price", "amount" }, columns("detail1_dgv"));
                Assert.Equal(new[] { "_IDX", "payid", "billid", "paytype", "payamt", "paytime" }, columns("detail2_dgv"));
                DataGridViewComboBoxColumn pay = Assert.IsType<DataGridViewComboBoxColumn>(Find<DataGridView>(mmde, "detail2_dgv").Columns["paytype"]);
                // paytype in the second detail has its own list, separate from the master grid's
                // lists.
                Assert.Equal(new[] { "现金", "刷卡", "微信" }, ((DataTable)pay.DataSource).Rows.Cast<DataRow>().Select(r => r["CBNAME"]));
                // Each grid keeps its own order: Orderby for the master, Orderby1 and Orderby2 for
                // the two details.
                Assert.Equal(new[] { "billid asc", "dtlid asc", "payid asc" }, new[] { mmde.Orderby, mmde.Orderby1, mmde.Orderby2 });
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void Tabs_SwitchingSetsTheModulesButtonsAndCloseClosesTheActiveTab()
        {
            MainForm main = Gui.Login();
            try
            {
                MyTabs tabs = Find<MyTabs>(main, "myTopTabs");
                Click(Module(main, "商品资料"));
                Click(Module(main, "销售单"));
                // Both modules enable only these three buttons, listed in Toolbar's order.
                string[] usable = { "btnSearch", "btnPrint", "btnSaveTo" };
                // BtnUsableSets maps lower-case keys to flags; the keys of the true entries are
                // sorted so that dictionary order does not matter.
                Assert.Equal(new[] { "print", "saveto", "search" }, main.getActiveForm().BtnUsableSets.Where(s => s.Value).Select(s => s.Key).OrderBy(k => k));
                Assert.Equal(usable, Enabled(main));

                // Tab 0 is the home tab, and activating it disables every toolbar button.
                Raise(tabs.GetTabs()[0], "OnClick");
                Assert.Empty(Enabled(main));
                Raise(tabs.GetTabs()[1], "OnClick");
                Assert.Equal("商品资料", tabs.GetActiveTab().Caption);
                Assert.Equal(usable, Enabled(main));

                Raise(tabs.GetTabs()[0], "OnClick");
                // btnClose on the home tab closes nothing, so the count stays at 3.
                Raise(Find<Control>(main, "btnClose"), "OnClick");
                Assert.Equal(3, tabs.Count());
                // Closing the last tab (销售单) leaves 商品资料 active, with its buttons enabled again.
                Raise(tabs.GetTabs()[2], "OnClick");
                Raise(Find<Control>(main, "btnClose"), "OnClick");
                Assert.Equal(new[] { "首页", "商品资料" }, tabs.GetTabs().Select(t => t.Caption));
                Assert.IsType<SteForm>(main.getActiveForm());
                Assert.Equal(usable, Enabled(main));
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void Menus_AboutRetailAndTheHomeWelcomeOpen()
        {
            MainForm main = Gui.Login();
            try
            {
                // The home panel hosts the welcome form as its first child.
                Assert.IsType<FrmWellcome>(Find<Panel>(main, "WellCome_panel").Controls[0]);
                Assert.True(Find<Panel>(main, "WellCome_panel").Controls[0].Visible);

                Func<string, ToolStripMenuItem> menu = name => Find<MenuStrip>(main, "main_menu").Items.Cast<ToolStripMenuItem>()
                    .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).Single(m => m.Name == name);
                string about = null;
                // Tick runs on the UI thread, so it can find the visible about box and close it
                // even while PerformClick is still inside that dialog's message loop. Stopping the
                // timer first keeps a later tick from acting on the closing form.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    FrmAbout f = Application.OpenForms.OfType<FrmAbout>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    timer.Stop();
                    about = f.Text;
                    f.Close();
                };
                timer.Start();
                menu("AboutMenuItem").PerformClick();
                // Disposed once the click returns, so the timer cannot fire during later tests.
                timer.Dispose();
                Assert.Equal("关于", about);

                menu("零售销售ToolStripMenuItem").PerformClick();
                // Single also requires that no earlier FrmLsxs is still open.
                FrmLsxs lsxs = Application.OpenForms.OfType<FrmLsxs>().Single();
                Assert.True(lsxs.Visible);
                lsxs.Close();
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void Closing_CancelKeepsRunningOkStopsPingAndLogsOut()
        {
            MainForm main = Gui.Login();
            // pct is a private static thread on DefaultNPParam. It is captured before closing so
            // the test can check that it ends afterwards.
            Thread ping = (Thread)typeof(DefaultNPParam).GetField("pct", Any).GetValue(null);
            string[] texts;
            // Answering 取消 to the exit prompt must leave the window visible, the thread running
            // and the session live, so getentry still gets +OK.
            Gui.Answer("取消", () => { main.Close(); return 0; }, out texts);
            Assert.Contains("确定退出当前程序？", texts);
            Assert.False(main.IsDisposed);
            Assert.True(main.Visible);
            Assert.True(ping.IsAlive);
            Assert.StartsWith("+OK", SendHelper.sendRequest(new ClientRequest("npclient:getentry")).getCommand());

            // After the real close, the thread must end within 5 seconds and the same request now
            // gets -ERROR.
            Gui.Close(main);
            Assert.True(ping.Join(5000));
            Assert.StartsWith("-ERROR", SendHelper.sendRequest(new ClientRequest("npclient:getentry")).getCommand());
        }

        [Fact]
        public void InitOpOtherWhere_FillsUnitAndDepartmentPlaceholders()
        {
            MainForm main = Gui.Login();
            try
            {
                // initOpOtherWhere is private and is invoked by reflection. Every occurrence of a
                // placeholder is replaced, not just the first, and text without placeholders
                // passes through unchanged.
                Func<string, string> fill = w => (string)typeof(MainForm).GetMethod("initOpOtherWhere", Any).Invoke(main, new object[] { w });
                Assert.Equal("compid=1001 and busno='0101' and 1001=1001", fill("compid=<独立单元ID> and busno='<部门ID>' and <独立单元ID>=1001"));
                Assert.Equal("billid>0", fill("billid>0"));
                // Both empty and null yield an empty string.
                Assert.Equal("", fill(""));
                Assert.Equal("", fill(null));
            }
            finally
            {
                Gui.Close(main);
            }
        }
    }
}
