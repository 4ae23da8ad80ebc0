/*
 * Exercises the query dialog that 查询 opens on a module: adding and removing condition rows,
 * picking list values and dates, and the where text that 确定 hands back to the module. Module tests
 * open a form with Open, add rows with Add and check the grid the module refills. The last tests
 * build FrmQuery on a bare COpForm, so the where text can be compared exactly and then run as SQL.
 * Expected rows and counts are those the zx_goods_v and sales bill data yield.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalveRen;
using RennoVel;
using Xunit;
using static Selvatec.Tests.Gui;

namespace Selvatec.Tests
{
    /// <summary>
    /// 查询 → FrmQuery on the modules as MainForm opens them, against the server stand-in, and the
    /// SQL the query rests on.
    /// </summary>
    public class QueryTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Clicks 查询 on the toolbar and returns the query window it shows.</summary>
        static FrmQuery Query(MainForm main)
        {
            Click(main, "btnSearch");
            // Taking the last visible window finds the shown dialog even if hidden query windows
            // remain in OpenForms.
            return Application.OpenForms.OfType<FrmQuery>().Last(f => f.Visible);
        }

        /// <summary>Selects the candidate field with this title and clicks the add arrow.</summary>
        static DataGridViewRow Add(FrmQuery q, string title, string op, string v1 = null, string v2 = null)
        {
            DataGridView cols = Find<DataGridView>(q, "dgvQueryCols");
            // Making the TITLE cell current selects that field for btnAdd; First throws if no
            // candidate field has that title.
            cols.CurrentCell = cols.Rows.Cast<DataGridViewRow>().First(r => r.Cells["TITLE"].Value.Equals(title)).Cells["TITLE"];
            Click(q, "btnAdd");
            DataGridView items = Find<DataGridView>(q, "dgvQueryItem");
            // The new condition is expected to be appended as the last row.
            DataGridViewRow row = items.Rows[items.Rows.Count - 1];
            row.Cells["OPERATION0"].Value = op;
            // Null values leave VALUES1 and VALUES2 as the dialog set them.
            if (v1 != null) row.Cells["VALUES1"].Value = v1;
            if (v2 != null) row.Cells["VALUES2"].Value = v2;
            return row;
        }

        static string[] Column(COpForm form, string grid, string col)
        {
            DataGridView g = Find<DataGridView>(form, grid);
            // FormattedValue makes combo columns yield their display text rather than the stored
            // code.
            return g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].FormattedValue.ToString()).ToArray();
        }

        /// <summary>Makes the condition's value cell current and picks the date in the popup of its date button.</summary>
        static void PickDate(DataGridViewRow row, DateTime date)
        {
            DataGridView items = row.DataGridView;
            // Making the value cell current brings up its date editor; DoEvents lets the editor
            // become visible before it is looked up.
            items.CurrentCell = row.Cells["VALUES1"];
            Application.DoEvents();
            MyDateTimePicker picker = items.Controls.OfType<MyDateTimePicker>().Single(p => p.Visible);
            // A left press opens the FrmAnchor popup; its DateTimePicker and 确定 button commit the
            // date.
            Raise(picker, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            FrmAnchor popup = Application.OpenForms.OfType<FrmAnchor>().Last(f => f.Visible);
            popup.Controls[0].Controls.OfType<DateTimePicker>().Single().Value = date;
            popup.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            // Lets the picked date reach the cell before the caller reads it.
            Application.DoEvents();
        }

        [Fact]
        public void Stegeneral_QueryConditionsFillTheGridWithMatchingRows()
        {
            MainForm main = Gui.Login();
            try
            {
                COpForm form = Open(main, "92001");
                DataGridView grid = Find<DataGridView>(form, "master_dgv");
                FrmQuery q = Query(main);
                DataGridView items = Find<DataGridView>(q, "dgvQueryItem");
                // The _IDX header doubles as a row counter: 5 after adding every field, 4 after
                // one delete and 0 once emptied.
                Click(q, "btnAddAll");
                Assert.Equal("5", items.Columns["_IDX"].HeaderText);
                // Row 1 is 商品名称, the second field, so it is the one removed.
                items.CurrentCell = items.Rows[1].Cells["TITLE"];
                Click(q, "btnDel");
                Assert.Equal("4", items.Columns["_IDX"].HeaderText);
                Assert.Equal(new[] { "商品ID", "商品类别", "单价", "建档时间" }, items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TITLE"].Value));
                Click(q, "btnDelAll");
                Assert.Equal(0, items.Rows.Count);
                Assert.Equal("0", items.Columns["_IDX"].HeaderText);

                // Four conditions: price 3 to 40, name not Tom's 薯片 (the apostrophe exercises
                // quoting), created on or after 2024-02-01, and type 1 or 2. Only 洗衣液 and 全麦面包
                // meet all of them.
                Add(q, "单价", "范围介于", "3", "40");
                Add(q, "商品名称", "不等于", "Tom's 薯片");
                PickDate(Add(q, "建档时间", "大于等于"), new DateTime(2024, 2, 1));
                Add(q, "商品类别", "存在于", "1,2");
                // The picked date is stored as yyyy-MM-dd text.
                Assert.Equal("2024-02-01", items.Rows[2].Cells["VALUES1"].Value);
                Click(q, "btnOk");
                // 确定 hides the dialog and refills the grid, whose _IDX header then shows 2 rows.
                Assert.False(q.Visible);
                Assert.Equal(new[] { "洗衣液", "全麦面包" }, Column(form, "master_dgv", "goodsname"));
                Assert.Equal("2", grid.Columns["_IDX"].HeaderText);

                // Reopening the dialog shows the previous conditions with their values.
                q = Query(main);
                items = Find<DataGridView>(q, "dgvQueryItem");
                Assert.Equal(new[] { "3|40", "Tom's 薯片|", "2024-02-01|", "1,2|" },
                    items.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["VALUES1"].Value + "|" + r.Cells["VALUES2"].Value));
                // btnAll ignores the conditions and loads all 5 goods.
                Click(q, "btnAll");
                Assert.Equal(5, grid.Rows.Count);
                Assert.Equal("5", grid.Columns["_IDX"].HeaderText);
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void Stegeneral_ListConditionPicksTheRuleValueFromItsDropdown()
        {
            MainForm main = Gui.Login();
            try
            {
                COpForm form = Open(main, "92001");
                FrmQuery q = Query(main);
                // A list-typed field's value cell shows a combo of display names, while the cell
                // itself stores the rule value.
                DataGridViewRow row = Add(q, "商品类别", "等于");
                DataGridViewRow date = Add(q, "建档时间", "大于等于", "2024-01-01");
                row.DataGridView.CurrentCell = row.Cells["VALUES1"];
                Application.DoEvents();
                ComboBox list = row.DataGridView.Controls.OfType<ComboBox>().Single(c => c.Visible);
                Assert.Equal(new[] { "食品", "日用品", "饮料" }, list.Items.Cast<object>().Select(list.GetItemText));
                // Picking 饮料 (index 2) and moving to another cell hides the combo and stores 3.
                // The other row's typed date is left as it was.
                list.SelectedIndex = 2;
                row.DataGridView.CurrentCell = date.Cells["VALUES1"];
                Application.DoEvents();
                Assert.False(list.Visible);
                Assert.Equal("3", row.Cells["VALUES1"].Value);
                Assert.Equal("2024-01-01", date.Cells["VALUES1"].Value);
                Click(q, "btnOk");
                Assert.Equal(new[] { "矿泉水", "绿茶" }, Column(form, "master_dgv", "goodsname"));
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void Mmdegeneral_SelectingAMasterRowFillsBothDetailsByTheirFk()
        {
            MainForm main = Gui.Login();
            try
            {
                COpForm form = Open(main, "92014");
                FrmQuery q = Query(main);
                // The first condition matches customers containing an apostrophe and the second
                // matches 散客. They are joined by 或者, which gives two bills.
                Add(q, "客户", "包含", "'");
                Add(q, "客户", "等于", "散客").Cells["RELATION"].Value = "或者";
                Click(q, "btnOk");
                Assert.Equal(new[] { "XS2024030001", "XS2024030002" }, Column(form, "master_dgv", "billno"));
                // With the first bill current, each detail grid shows only that bill's rows: three
                // items and one payment.
                Assert.Equal(new[] { "1", "2", "3" }, Column(form, "detail1_dgv", "dtlid"));
                Assert.Equal(new[] { "1" }, Column(form, "detail2_dgv", "payid"));

                DataGridView master = Find<DataGridView>(form, "master_dgv");
                // Moving to the second bill refills both details for it; DoEvents lets the
                // selection change run before the grids are read.
                master.CurrentCell = master.Rows[1].Cells["billno"];
                Application.DoEvents();
                Assert.Equal(new[] { "4", "5" }, Column(form, "detail1_dgv", "dtlid"));
                Assert.Equal(new[] { "2", "3" }, Column(form, "detail2_dgv", "payid"));
                Assert.Equal("2", Find<DataGridView>(form, "detail2_dgv").Columns["_IDX"].HeaderText);

                q = Query(main);
                // A condition matching no bill empties the master and both details, and the detail
                // header count falls to 0.
                Click(q, "btnDelAll");
                Add(q, "客户", "等于", "无此客户");
                Click(q, "btnOk");
                Assert.Empty(Column(form, "master_dgv", "billno"));
                Assert.Empty(Column(form, "detail1_dgv", "dtlid"));
                Assert.Empty(Column(form, "detail2_dgv", "payid"));
                Assert.Equal("0", Find<DataGridView>(form, "detail2_dgv").Columns["_IDX"].HeaderText);
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void SteForm_SqlJoinsOtherwhereAndUserOtherWhereThenOrders()
        {
            MainForm main = Gui.Login();
            try
            {
                COpForm form = Open(main, "92001");
                Assert.Equal("compid=1001", form.Otherwhere);
                // Each case lists Otherwhere, UserOtherWhere, Orderby, the expected SQL tail and
                // the expected row count.
                string select = "select goodsid,goodsname,goodstype,spec,price,createdate from zx_goods_v";
                foreach (object[] c in new[]
                {
                    new object[] { "compid=1001", "price > 3", "goodsid asc", " where compid=1001 and price > 3 order by goodsid asc", 4 },
                    new object[] { "compid=1001", "", "", " where compid=1001", 5 },
                    new object[] { null, null, null, "", 5 },
                    new object[] { "", "price > 3", "price desc", " where price > 3 order by price desc", 4 },
                })
                {
                    // The two filters are joined with and; an empty or null part is dropped, where
                    // appears only if some filter remains, and order by appears only when Orderby
                    // is set. For example, '' with 'price > 3' and 'price desc' gives ' where
                    // price > 3 order by price desc'.
                    form.Otherwhere = (string)c[0];
                    form.UserOtherWhere = (string)c[1];
                    form.Orderby = (string)c[2];
                    form.doQuery();
                    // sqltxt is private to SteForm and is read by reflection after doQuery.
                    Assert.Equal(select + c[3], typeof(SteForm).GetField("sqltxt", Any).GetValue(form));
                    Assert.Equal(c[4].ToString(), Find<DataGridView>(form, "master_dgv").Columns["_IDX"].HeaderText);
                }
                // The last case leaves the grid sorted by price descending: goods 3, 4, 2, 5.
                Assert.Equal(new[] { "3", "4", "2", "5" }, Column(form, "master_dgv", "goodsid"));
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void FrmQuery_OpensWithAFieldListedTwiceAndItsDateEditorPicks()
        {
            // The same field is added twice; the dialog must still open and its date editor must
            // still work.
            COpForm form = new COpForm();
            form.QueryColumns.Add(new DBColumnDisplayInfo("createdate", "date", "建档时间"));
            form.QueryColumns.Add(new DBColumnDisplayInfo("createdate", "date", "建档时间"));
            FrmQuery q = new FrmQuery(form, "0", "查询");
            q.Show();
            DataGridViewRow row = Add(q, "建档时间", "等于");
            PickDate(row, new DateTime(2024, 3, 12));
            Assert.Equal("2024-03-12", row.Cells["VALUES1"].Value);
            q.Close();
        }

        /// <summary>The where text 确定 hands to the module for these condition rows (brackets, column, type, operator, values, relation).</summary>
        static string Where(params string[][] rows)
        {
            // A bare COpForm receives the result in UserOtherWhere once 确定 is clicked.
            COpForm form = new COpForm();
            FrmQuery q = new FrmQuery(form, "0", "查询");
            q.Show();
            // Rows go straight into the dialog's DataTable, bypassing Add, so any column, type and
            // operator combination can be set.
            DataTable dt = (DataTable)Find<DataGridView>(q, "dgvQueryItem").DataSource;
            foreach (string[] r in rows)
            {
                DataRow row = dt.NewRow();
                string[] names = { "OPERATION1", "COLNAME", "COLTYPE", "OPERATION0", "VALUES1", "VALUES2", "OPERATION2", "RELATION" };
                // Missing trailing values become empty strings, so shorter rows are allowed.
                for (int i = 0; i < names.Length; i++) row[names[i]] = i < r.Length ? r[i] : "";
                dt.Rows.Add(row);
            }
            Click(q, "btnOk");
            return form.UserOtherWhere;
        }

        [Fact]
        public void FrmQuery_WhereTextForEachOperatorAndTypeRunsOnTheServer()
        {
            DefaultNPParam.guidpath = System.IO.Path.GetTempPath();
            // Strings double their single quotes, dates use date'…' literals, and like wraps the
            // value in %…%. For varchar, 存在于 quotes each list item that is not already quoted, so
            // 'Tom''s 薯片',绿茶 becomes ('Tom''s 薯片','绿茶'). 为空 ignores its value.
            foreach (object[] c in new[]
            {
                new object[] { "price", "number", "等于", "6.5", "", " price = 6.5 ", 1 },
                new object[] { "goodsname", "varchar", "等于", "Tom's 薯片", "", " goodsname = 'Tom''s 薯片' ", 1 },
                new object[] { "createdate", "date", "等于", "2024-01-05", "", " createdate = date'2024-01-05' ", 0 },
                new object[] { "price", "number", "范围介于", "3", "13", " price between 3 and 13 ", 3 },
                new object[] { "goodsname", "varchar", "范围介于", "A", "Z", " goodsname between 'A' and 'Z' ", 1 },
                new object[] { "createdate", "date", "范围介于", "2024-01-01", "2024-02-01", " createdate between date'2024-01-01' and date'2024-02-01' ", 2 },
                new object[] { "goodsname", "varchar", "不等于", "绿茶", "", " goodsname <> '绿茶'", 4 },
                new object[] { "price", "number", "大于", "12.8", "", " price > 12.8", 1 },
                new object[] { "createdate", "date", "大于等于", "2024-03-12", "", " createdate >= date'2024-03-12' ", 2 },
                new object[] { "price", "number", "小于", "3.5", "", " price < 3.5", 1 },
                new object[] { "goodstype", "varchar", "小于等于", "2", "", " goodstype <= '2'", 3 },
                new object[] { "goodsname", "varchar", "包含", "'s", "", " goodsname like  '%''s%'", 1 },
                new object[] { "createdate", "date", "包含", "2024-03", "", " createdate like  '%2024-03%'", 2 },
                new object[] { "goodsname", "varchar", "不包含", "茶", "", " goodsname not like  '%茶%'", 4 },
                new object[] { "goodstype", "varchar", "存在于", "1,2", "", " goodstype in  (1,2)", 3 },
                new object[] { "goodsname", "varchar", "存在于", "'Tom''s 薯片',绿茶", "", " goodsname in  ('Tom''s 薯片','绿茶')", 2 },
                new object[] { "goodstype", "varchar", "不存在于", "3", "", " goodstype not in  (3)", 3 },
                new object[] { "spec", "varchar", "为空", "x", "", " spec is null", 0 },
                new object[] { "spec", "varchar", "不为空", "", "", " spec is not null", 5 },
            })
            {
                // Each case is one row. Its exact where text is checked, and then the matching
                // goods are counted on the server, which shows the text is valid SQL.
                string where = Where(new[] { "", (string)c[0], (string)c[1], (string)c[2], (string)c[3], (string)c[4], "", "并且" });
                Assert.Equal(c[5], where);
                DBTableModel m = new RemotesqlHelper().doSelect("select count(*) n from zx_goods_v where " + where, 0, 1);
                Assert.Equal(c[6].ToString(), m.getItemValue(0, "n"));
            }
            // OPERATION1 and OPERATION2 wrap the first two rows in brackets. Each row's RELATION
            // joins it to the row before, so the second row's 或者 gives or, the third row's 并且
            // gives and, and the first row's relation is unused.
            Assert.Equal(" ( goodsid = 1  or  goodsid = 2  )  and  price > 5",
                Where(new[] { "(", "goodsid", "number", "等于", "1", "", "", "并且" },
                      new[] { "", "goodsid", "number", "等于", "2", "", ")", "或者" },
                      new[] { "", "price", "number", "大于", "5", "", "", "并且" }));
        }
    }
}
