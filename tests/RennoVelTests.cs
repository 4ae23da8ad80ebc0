/*
 * Tests the custom controls and helpers, each set up the way MainForm, FrmQuery or the module
 * forms use them: the side-menu bar, bordered controls, the tab strip, the flat text box, the date
 * picker popup and the rule reader for module packages. Controls are built directly and driven by
 * raising their protected handlers through reflection, so no real input is needed. Shown forms are
 * disposed in using blocks, and the rule test restores the zip path it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using JalveRen;
using RennoVel;
using Xunit;

namespace Selvatec.Tests
{
    public class RennoVelTests
    {
        // A user's click or mouse press, raised through the control's own handler.
        private static void Raise(Control c, string method, EventArgs e)
        {
            // Only methods declared on Control are looked up; Invoke still dispatches to a
            // control's override.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        // As MainForm.LoadItems builds the side menu: a group, a sub-group under it, modules under each.
        [Fact]
        public void OutlookBar_ClickFoldsGroupsAndRaisesLeafItem()
        {
            var bar = new MyOutlookBar { Size = new Size(200, 600) };
            // AddItem without a parent id creates a group, and with one it nests under that item;
            // Classid records depth 0, 1, 2.
            ItemPanel group = bar.AddItem("销售", "0", null);
            ItemPanel sub = bar.AddItem(group.Id, "日报", "0", null);
            ItemPanel module = bar.AddItem(sub.Id, "销售日报", "92014", null);
            ItemPanel module2 = bar.AddItem(group.Id, "客户", "92001", null);
            Assert.Same(group, sub.PartentItem);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { group.Classid, sub.Classid, module.Classid });
            // A title bar is 35 pixels, so a closed group is one row tall.
            Assert.Equal(35, group.Height);

            object clicked = null;
            bar.ItemClickClicked += (s, e) => clicked = s;
            // Opening a group raises no ItemClickClicked; only the leaf module below does.
            Raise(group.Controls[0], "OnClick", EventArgs.Empty);
            Assert.True(group.ShowContentPanel);
            Assert.Null(clicked);
            // An open group counts its title plus its visible rows: group, 日报 and 客户 make 3 × 35.
            // module2 follows the closed sub-group at y 35.
            Assert.Equal(3 * 35, group.Height);
            Assert.Equal(new Point(0, 35), module2.Location);

            Raise(sub.Controls[0], "OnClick", EventArgs.Empty);
            // Opening the sub-group adds its module's row, which grows the group to 4 × 35 and
            // pushes module2 down to 70.
            Assert.Equal(4 * 35, group.Height);
            Assert.Equal(new Point(0, 2 * 35), module2.Location);

            Raise(module.Controls[0], "OnClick", EventArgs.Empty);
            Assert.Same(module, clicked);

            // Closing the group collapses its content to height 0 and the group back to one row.
            Raise(group.Controls[0], "OnClick", EventArgs.Empty);
            Assert.False(group.ShowContentPanel);
            Assert.Equal(35, group.Height);
            Assert.Equal(0, group.ItemContent.Height);
        }

        // A border takes from the client area only: a resized bar, separator or tab keeps the size it was given.
        [Fact]
        public void BorderedControls_KeepTheirSize()
        {
            Assert.Equal(600, new MyOutlookBar { BorderStyle = BorderStyle.FixedSingle, Size = new Size(200, 600) }.Height);
            Assert.Equal(22, new MySeparator { BorderStyle = BorderStyle.FixedSingle, Size = new Size(6, 22) }.Height);
            Assert.Equal(new Size(80, 31), new MyTabButton { BorderStyle = BorderStyle.FixedSingle, Size = new Size(80, 31) }.Size);
        }

        // As MainForm's 刷新 clears the side menu and closing the window disposes it.
        [Fact]
        public void OutlookBar_ClearAndDisposeReleaseEveryItem()
        {
            var bar = new MyOutlookBar { Size = new Size(200, 600) };
            var items = new[] { bar.AddItem("销售", "0", null), bar.AddItem("采购", "0", null), bar.AddItem("库存", "0", null) };
            // Clear disposes every item. The second set checks that items added after Clear are
            // still disposed along with the bar.
            bar.Clear();
            Assert.All(items, i => Assert.True(i.IsDisposed));

            items = new[] { bar.AddItem("销售", "0", null), bar.AddItem("采购", "0", null), bar.AddItem("库存", "0", null) };
            bar.Dispose();
            Assert.All(items, i => Assert.True(i.IsDisposed));
        }

        // As MainForm.OpenOpid adds module tabs and the close button removes them.
        [Fact]
        public void Tabs_AddActivateCheckAndClose()
        {
            var tabs = new MyTabs { Size = new Size(600, 31), Alignment = MyTabButtonAlignment.Top };
            var changed = new List<object>();
            object closed = null;
            tabs.TabChanged += (s, e) => changed.Add(s);
            tabs.AfterCloseBtnEvent += (s, e) => closed = s;
            var buttons = new List<MyTabButton>();
            foreach (string opid in new[] { "0", "92001", "92014" })
            {
                // The tab with opid 0 is built without a close button.
                var b = new MyTabButton { Opid = opid, ShowCloseBtn = opid != "0", Caption = "模块" + opid, TextFont = new Font("微软雅黑", 9.75f) };
                tabs.AddTab(b, new Panel());
                // Each SetActiveTab raises TabChanged with the button as sender, so the three
                // buttons are recorded in order.
                tabs.SetActiveTab(tabs.Count() - 1);
                buttons.Add(b);
            }
            Assert.Equal(buttons.Cast<object>(), changed);
            Assert.Same(buttons[2], tabs.GetActiveTab());

            // CheckTab activates the tab with that opid and reports whether one exists; an unknown
            // opid returns false.
            Assert.True(tabs.CheckTab("92001"));
            Assert.Same(buttons[1], tabs.GetActiveTab());
            Assert.False(buttons[2].Actived);
            Assert.False(tabs.CheckTab("99999"));

            // Closing the active tab raises AfterCloseBtnEvent with its button and makes
            // buttons[2] active.
            tabs.CloseActiveTab();
            Assert.Same(buttons[1], closed);
            Assert.Equal(2, tabs.Count());
            Assert.Same(buttons[2], tabs.GetActiveTab());
            Assert.False(tabs.CheckTab("92001"));

            tabs.SetActiveTab(0);
            closed = null;
            // The tab without a close button stays open, and no event is raised.
            tabs.CloseActiveTab();
            Assert.Null(closed);
            Assert.Equal(2, tabs.Count());
        }

        // Many module tabs in a narrow strip: the right arrow stops at the last tab; a tab closed behind the active one leaves it active.
        [Fact]
        public void Tabs_ScrollRightStopsAtEndAndCloseBehindKeepsActive()
        {
            using (var form = new Form { ShowInTaskbar = false })
            {
                var tabs = new MyTabs { Size = new Size(300, 31), Alignment = MyTabButtonAlignment.Top };
                form.Controls.Add(tabs);
                // The form is shown so that layout and arrow visibility are worked out.
                form.Show();
                var buttons = new List<MyTabButton>();
                for (int i = 0; i < 8; i++)
                {
                    var b = new MyTabButton { Opid = "9200" + i, ShowCloseBtn = true, Caption = "模块9200" + i, TextFont = new Font("微软雅黑", 9.75f) };
                    tabs.AddTab(b, new Panel());
                    buttons.Add(b);
                }
                Panel strip = (Panel)buttons[0].Parent;
                // Eight tabs make the strip wider than the control, and at 320 pixels the arrows
                // are still needed.
                Assert.True(strip.Width > 400);
                tabs.Width = 320;
                // The right arrow is the panel other than the strip that sits away from the left
                // edge.
                Panel right = tabs.Controls.OfType<Panel>().Single(p => p != strip && p.Left > 0);
                Assert.True(right.Visible);
                // Taken before the clicks: two right clicks must leave the strip where it is and
                // hide the arrow, so the strip is already at its end.
                int end = strip.Left;
                Raise(right, "OnClick", EventArgs.Empty);
                Raise(right, "OnClick", EventArgs.Empty);
                Assert.Equal(end, strip.Left);
                Assert.False(right.Visible);

                tabs.SetActiveTab(7);
                // The close handler is a private field on MyTabButton, invoked directly to close a
                // tab that is not active.
                EventHandler close = (EventHandler)typeof(MyTabButton).GetField("CloseBtnClick", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(buttons[2]);
                close(buttons[2], EventArgs.Empty);
                Assert.Equal(7, tabs.Count());
                // Closing tab 2 while tab 7 is active leaves tab 7 active and no other tab marked
                // active.
                Assert.Same(buttons[7], tabs.GetActiveTab());
                Assert.Equal(new[] { buttons[7] }, tabs.GetTabs().Where(b => b.Actived));
            }
        }

        // As MainForm's search box: typing raises MyTextChanged; clearing it with the handler detached does not.
        [Fact]
        public void FlatTextBox_RaisesMyTextChanged()
        {
            var box = new MyFlatTextBox { EmptyTextTip = "请输入关键字", Image = new Bitmap(16, 16), ImageAlignment = MyImageAlignment.MiddleRight };
            var seen = new List<string>();
            EventHandler handler = (s, e) => seen.Add(((MyFlatTextBox)s).Text);
            box.MyTextChanged += handler;
            // Only the change made while the handler is attached is recorded; the detached clear
            // adds nothing, and reattaching does not replay it.
            box.Text = "销售";
            box.MyTextChanged -= handler;
            box.Text = "";
            box.MyTextChanged += handler;
            Assert.Equal(new[] { "销售" }, seen);
        }

        // As FrmQuery's date conditions: a press on the picker opens the popup, 确定 returns the date picked there.
        [Fact]
        public void DateTimePicker_ReturnsDatePickedInPopup()
        {
            using (var form = new Form { ShowInTaskbar = false })
            {
                var picker = new MyDateTimePicker { CurrentTime = new DateTime(2020, 1, 5, 8, 30, 0) };
                form.Controls.Add(picker);
                form.Show();
                int selected = 0;
                picker.SelectedDateTimeEvent += (s, e) => selected++;

                // A left press opens the FrmAnchor popup, whose MyDateTimeSelectPanel starts at
                // the picker's time.
                Raise(picker, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Form popup = Application.OpenForms.OfType<FrmAnchor>().Single(f => f.Visible);
                var panel = popup.Controls.OfType<MyDateTimeSelectPanel>().Single();
                Assert.Equal(picker.CurrentTime, panel.CurrentTime);
                panel.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2021, 3, 9, 8, 30, 0);
                // 确定 copies the panel's value to CurrentTime, raises SelectedDateTimeEvent once
                // and hides the popup.
                panel.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();

                Assert.Equal(1, selected);
                Assert.Equal(new DateTime(2021, 3, 9, 8, 30, 0), picker.CurrentTime);
                Assert.False(popup.Visible);

                Raise(picker, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                popup = Application.OpenForms.OfType<FrmAnchor>().Single(f => f.Visible);
                panel = popup.Controls.OfType<MyDateTimeSelectPanel>().Single();
                panel.Controls.OfType<DateTimePicker>().Single().Value = new DateTime(2022, 1, 1);
                // 取消 hides the popup and keeps the earlier time.
                panel.Controls.OfType<Button>().Single(b => b.Text == "取消").PerformClick();
                Assert.Equal(new DateTime(2021, 3, 9, 8, 30, 0), picker.CurrentTime);
                Assert.False(popup.Visible);
                // Any FrmAnchor left in OpenForms is disposed, so later lookups with Single see
                // only their own popup.
                foreach (Form f in Application.OpenForms.OfType<FrmAnchor>().ToList()) f.Dispose();
            }
        }

        // As SteForm/MMdeForm read a module package's rule entry (GBK text in the opid's zip).
        [Fact]
        public void GetRule_BuildsRulesFromRuleEntry()
        {
            // A unique folder per run. It ends with a separator because the package path is joined
            // by concatenation, opid plus .zip.
            string dir = Path.Combine(Path.GetTempPath(), "rv" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            string old = DefaultNPParam.zxzippath;
            try
            {
                // Each <rule> block holds a name, a qx value and an optional value line; the value
                // is trimmed, and a missing value reads as null.
                string rule = "<rule>\n屏蔽删除\n1\n</rule>\n<rule>\n设置下拉选择\n1\n  goodsid,select 1  \n</rule>\n";
                using (var zip = new ZipOutputStream(File.Create(dir + "91001.zip")))
                {
                    zip.PutNextEntry(new ZipEntry("ste.rule"));
                    byte[] bytes = Encoding.GetEncoding("GBK").GetBytes(rule);
                    zip.Write(bytes, 0, bytes.Length);
                }
                // Set only after the zip is written, and restored in finally so other tests see
                // the original path.
                DefaultNPParam.zxzippath = dir;
                IList<MyRule> rules = ZipFileUitls.getRule("91001", "ste.rule");
                Assert.Equal(2, rules.Count);
                Assert.Equal(new[] { "屏蔽删除", "1", null }, new[] { rules[0].RuleName, rules[0].RuleQx, rules[0].RuleValue });
                Assert.Equal(new[] { "设置下拉选择", "1", "goodsid,select 1" }, new[] { rules[1].RuleName, rules[1].RuleQx, rules[1].RuleValue });
                // Asking for an entry the zip lacks yields an empty list, not an error.
                Assert.Empty(ZipFileUitls.getRule("91001", "mmde.rule"));
            }
            finally
            {
                DefaultNPParam.zxzippath = old;
                Directory.Delete(dir, true);
            }
        }
    }
}
