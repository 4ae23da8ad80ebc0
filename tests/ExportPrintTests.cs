/*
 * Drives the Windows Forms application through the Gui helpers. Two tests log in, open module
 * 92014, load its rows through the query dialog's 全部 button and work its master grid. Each closes
 * the main form in finally, so a failed assertion does not leave it open for the next test. The
 * blank-cell test instead builds a COpForm holding a bare DataGridViewEx and a GridUnits menu, so
 * it needs no login or query. The print test waits for a new PDF in the user's PDF folder and
 * reads its text with pdftotext.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using RennoVel;
using Xunit;
using static Selvatec.Tests.Gui;

namespace Selvatec.Tests
{
    /// <summary>
    /// The grid's right-click menu (GridUnits: 复制, 呈现为Excel) and 打印 of module 92014's receipt on the
    /// default printer (the CUPS PDF queue), on module 92014 as MainForm opens it, after 查询 → 全部.
    /// </summary>
    public class ExportPrintTests
    {
        /// <summary>
        /// Reaches instance members of any visibility: the protected OnMouseDown of Control and the
        /// form's non-public menu field.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>Opens 92014 as its side-menu item does; returns its master grid.</summary>
        static DataGridView Open(MainForm main)
        {
            // Find looks in what Gui.Open returns for the control named master_dgv, so every test
            // here depends on that control name.
            return Find<DataGridView>(Gui.Open(main, "92014"), "master_dgv");
        }

        static void QueryAll(MainForm main)
        {
            Click(main, "btnSearch");
            // Last with Visible picks the most recently opened FrmQuery that is showing, skipping
            // any hidden ones still listed in OpenForms.
            Click(Application.OpenForms.OfType<FrmQuery>().Last(f => f.Visible), "btnAll");
        }

        /// <summary>Right-clicks the grid, then clicks the item of the menu that shows.</summary>
        static void Menu(DataGridView grid, string item)
        {
            // OnMouseDown is protected, so it is invoked by reflection with one right-button click
            // at (5,5), as a real right-click would reach the grid.
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
            // The menu is read from the master_contextMenuStrip field of MMdeForm, so this helper
            // works only on grids whose form is an MMdeForm.
            ContextMenuStrip menu = (ContextMenuStrip)typeof(MMdeForm).GetField("master_contextMenuStrip", Any).GetValue(grid.FindForm());
            Assert.True(menu.Visible);
            ToolStripItem it = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == item);
            Assert.True(it.Enabled);
            it.PerformClick();
            // The menu is closed after the click so it is not left showing when the next
            // right-click opens it again.
            menu.Close();
        }

        [Fact]
        public void GridMenu_CopiesTheCellAndExportsTheRowsToExcel()
        {
            // The export is expected under 导出的文件 in the application base, named 销售单_ plus today's
            // date as yyyyMMdd. Deleting it first means any file found later was written by this
            // run.
            string file = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "导出的文件", "销售单_" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx");
            File.Delete(file);
            MainForm main = Gui.Login();
            try
            {
                DataGridView grid = Open(main);
                string[] texts;
                // Before the query the grid has no rows, so the export must only show a message.
                // Gui.Answer presses 确定 on it and the shown texts come back in texts.
                Gui.Answer("确定", () => { Menu(grid, "呈现为Excel(E)"); return 0; }, out texts);
                Assert.Contains("没有数据可以呈现到Excel！", texts);
                Assert.False(File.Exists(file));

                QueryAll(main);
                // Row 2 of the queried bills is expected to hold 华联便利 as its customer. 复制 must
                // copy just that cell's text.
                grid.CurrentCell = grid.Rows[2].Cells["customer"];
                Menu(grid, "复制");
                Assert.Equal("华联便利", Clipboard.GetText());

                Gui.Answer("确定", () => { Menu(grid, "呈现为Excel(E)"); return 0; }, out texts);
                Assert.Contains(texts, t => t.StartsWith("数据已经成功呈现到Excel") && t.Contains("导出的文件"));
                // No FrmProgress may still be open once the success message has been answered.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FrmProgress);
                var sheet = new XSSFWorkbook(file).GetSheetAt(0);
                var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToList();
                // The sheet's first row holds only the visible columns' headers, in grid order.
                Assert.Equal(cols.Select(c => c.HeaderText), sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                // LastRowNum is zero-based, so 3 means one header row plus three data rows.
                Assert.Equal(3, sheet.LastRowNum);
                // Sheet row 2 is the second bill. Every cell is written as a string, the amount
                // 52.70 and the blank last column included.
                Assert.Equal(new[] { "2", "2", "XS2024030002", "0101", "散客", "2024-03-02 15:40:00", "52.70", "" },
                    sheet.GetRow(2).Cells.Select(c => c.StringCellValue));
            }
            finally
            {
                Gui.Close(main);
            }
        }

        [Fact]
        public void GridMenu_CopiesAnEmptyCellAndExportsEmptyCellsUnderTheirHeaders()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, "导出的文件", "空格_" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx");
            File.Delete(file);
            COpForm form = new COpForm { BtnUsableSets = new Dictionary<string, bool> { { "saveto", true } } };
            DataGridViewEx grid = new DataGridViewEx();
            form.Controls.Add(grid);
            form.Show();
            grid.Columns.Add("id", "ID");
            grid.Columns.Add("name", "名称");
            grid.Columns.Add("memo", "备注");
            // The hidden id column must be left out of the export, which leaves only 名称 and 备注.
            grid.Columns["id"].Visible = false;
            // One row is added. Rows[1] is then the grid's empty new-row line, which DataGridView
            // shows by default and which the test copies and exports.
            grid.Rows.Add(null, "甲", "x");
            ContextMenuStrip menu = new GridUnits(grid, "空格", form).getGridMenu();
            Func<string, ToolStripItem> item = t => menu.Items.Cast<ToolStripItem>().Single(i => i.Text == t);
            try
            {
                // The clipboard starts with other text, so the test can tell that copying a blank
                // cell replaced it with an empty string.
                Clipboard.SetText("旧");
                grid.CurrentCell = grid.Rows[1].Cells["name"];
                item("复制").PerformClick();
                Assert.Equal("", Clipboard.GetText());

                string[] texts;
                Gui.Answer("确定", () => { item("呈现为Excel(E)").PerformClick(); return 0; }, out texts);
                Assert.Contains(texts, t => t.StartsWith("数据已经成功呈现到Excel"));
                var sheet = new XSSFWorkbook(file).GetSheetAt(0);
                Assert.Equal(new[] { "名称", "备注" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                Assert.Equal(new[] { "甲", "x" }, sheet.GetRow(1).Cells.Select(c => c.StringCellValue));
                // The empty new-row line is exported too, as empty strings under the two visible
                // headers.
                Assert.Equal(new[] { "", "" }, sheet.GetRow(2).Cells.Select(c => c.StringCellValue));
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void Print_92014PrintsTheSelectedBillsReceiptOnTheDefaultPrinter()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(dir);
            // Listing the existing PDFs first lets the loop look only at files created by this
            // print.
            string[] before = Directory.GetFiles(dir, "*.pdf");
            MainForm main = Gui.Login();
            try
            {
                DataGridView grid = Open(main);
                QueryAll(main);
                // btnPrint prints the bill of the current row. Row 1 is expected to be bill
                // XS2024030002.
                grid.CurrentCell = grid.Rows[1].Cells["billno"];
                Click(main, "btnPrint");
            }
            finally
            {
                Gui.Close(main);
            }
            string text = "";
            // Polls up to 60 times, 500 ms apart (about 30 seconds), because the PDF appears some
            // time after the print. It stops as soon as a matching text contains 合计.
            for (int i = 0; i < 60 && !text.Contains("合计"); i++)
            {
                Thread.Sleep(500);
                foreach (string pdf in Directory.GetFiles(dir, "*.pdf").Except(before))
                {
                    // With - as the output file, pdftotext writes to standard output. That output
                    // is read to the end before WaitForExit, so a full pipe cannot stall the
                    // process.
                    Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                    // Runs of spaces and tabs become one space, so the receipt's column spacing
                    // does not affect the comparison.
                    string t = Regex.Replace(p.StandardOutput.ReadToEnd(), "[ \t]+", " ");
                    p.WaitForExit();
                    // Only a PDF mentioning this bill number is taken, so other new PDFs in the
                    // folder are ignored.
                    if (t.Contains("XS2024030002")) text = t;
                }
            }
            // Each line is trimmed and blank lines are dropped, leaving the bill number, customer
            // and date, two item lines and the total.
            Assert.Equal(new[] { "销售单号：XS2024030002", "客户：散客 日期：2024-03-02 15:40", "洗衣液 1.00 x 39.90 = 39.90",
                "全麦面包 1.00 x 12.80 = 12.80", "合计：52.70" }, text.Split('\n').Select(l => l.Trim()).Where(l => l != ""));
        }
    }
}
